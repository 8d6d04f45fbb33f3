/*
 * Carries an ASCOM Telescope handle plus ra and dec time and ratio values as public, writable
 * fields.
 */
using ASCOM.DriverAccess;
using System.Windows.Forms;

namespace com.bridenia.iAG.IO.TelescopeControlASCOM {
    class PortableGuideInformation {
        /// <summary>
        /// Stays null until a caller assigns one.
        /// </summary>
        public Telescope ts = null;
        public int raTimeValue = 0;
        public int decTimeValue = 0;
        public double raRatioValue = 0;
        public double decRatioValue = 0;
    }
}
