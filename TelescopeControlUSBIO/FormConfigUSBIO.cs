/*
 * Lets the user assign four telescope directions (RA+, RA-, DEC+, DEC-) to bits 0 to 3 of USB-IO
 * port 1, test each assignment on the hardware and save it. The constructor loads the parent's
 * four bit numbers into the combo boxes. A test button's MouseDown writes a pattern with that
 * direction's bit cleared, and any test button's MouseUp restores all bits and unlocks the
 * controls. OK writes the selections back to the parent only when they form a one-to-one mapping
 * onto the four bits.
 */
using System;
using System.Windows.Forms;

using com.bridenia.iAG.IO.TelescopeControlUSBIO.Properties;

namespace com.bridenia.iAG.IO.TelescopeControlUSBIO
{
    public partial class FormConfigUSBIO : Form
    {
        /// <summary>
        /// Binary 1111, with all four low bits of port 1 set; used both as the idle output and as
        /// the mask a valid assignment must fill exactly.
        /// </summary>
        private const int USBIO_ALL_OFF = 15;
        /// <summary>
        /// Parent whose four bit-number properties are read in the constructor and written back
        /// only by a successful OK.
        /// </summary>
        private TelescopeControlUSBIO telescopeControlUSBIO;

        public FormConfigUSBIO(TelescopeControlUSBIO _parent)
        {
            telescopeControlUSBIO = _parent;
            InitializeComponent();

            // load setting param
            this.comboBoxRAPlus.SelectedIndex = telescopeControlUSBIO.UsbioRaPlusNum;
            // These assignments must follow InitializeComponent, because the combo items are added
            // there; each stored value is a combo index, which equals the bit number.
            this.comboBoxRAMinus.SelectedIndex = telescopeControlUSBIO.UsbioRaMinusNum;
            this.comboBoxDECPlus.SelectedIndex = telescopeControlUSBIO.UsbioDecPlusNum;
            this.comboBoxDECMinus.SelectedIndex = telescopeControlUSBIO.UsbioDecMinusNum;
        }

        /// <summary>
        /// setting param is OK?
        /// </summary>
        private Boolean isOkUSBIOParam()
        {
            Boolean ret = true;
            int[] bitNum = new int[] { 
                this.comboBoxRAPlus.SelectedIndex , 
                this.comboBoxRAMinus.SelectedIndex , 
                this.comboBoxDECPlus.SelectedIndex , 
                this.comboBoxDECMinus.SelectedIndex
             };
            // Each index sets one bit, so the result is 15 only when the four indexes are 0 to 3
            // with each used once. Example: 0, 1, 2, 2 gives 1|2|4|4 = 7 and is rejected. An index
            // of -1 (nothing selected) makes C# shift by 31, giving a negative value that is also
            // rejected.
            int outValue = 1 << bitNum[0] | 1 << bitNum[1] | 1 << bitNum[2] | 1 << bitNum[3];

            if (outValue != USBIO_ALL_OFF)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Do Test Movement
        /// </summary>
        /// <param name="sindex">selected index</param>
        /// <param name="num">num</param>
        private void testMove (int sindex , int num)
        {
            this.comboBoxRAPlus.Enabled = false;
            this.comboBoxRAMinus.Enabled = false;
            this.comboBoxDECPlus.Enabled = false;
            this.comboBoxDECMinus.Enabled = false;
            // num identifies the caller (0 RA+, 1 RA-, 2 DEC+, 3 DEC-); only that button stays
            // enabled, and every other input stays locked until buttonTestMouseUp.
            if (num != 0)
            {
                this.buttonTestRAPlus.Enabled = false;
            }
            if (num != 1)
            {
                this.buttonTestRAMinus.Enabled = false;
            }
            if (num != 2)
            {
                this.buttonTestDecPlus.Enabled = false;
            }
            if (num != 3)
            {
                this.buttonTestDecMinus.Enabled = false;
            }

            // Clears only the selected bit and leaves the other three set: sindex 2 gives 15 - 4 =
            // 11, binary 1011. It uses the combo's current, possibly unsaved, selection.
            com.bridenia.IO.USBIO.USBIO.uio_out((int)com.bridenia.IO.USBIO.USBIO.PORT.PORT1, 
                USBIO_ALL_OFF - (int)Math.Pow(2, sindex), (int)com.bridenia.IO.USBIO.USBIO.UIOMODE.UIO_NORMAL);
        }

        /// <summary>
        /// Test Event
        /// </summary>
        private void buttonTestMouseUp(object sender, MouseEventArgs e)
        {
            // All OFF
            com.bridenia.IO.USBIO.USBIO.uio_out((int)com.bridenia.IO.USBIO.USBIO.PORT.PORT1, USBIO_ALL_OFF , (int)com.bridenia.IO.USBIO.USBIO.UIOMODE.UIO_NORMAL);
            // Every control is re-enabled, whichever test button was released.
            this.comboBoxRAPlus.Enabled = true;
            this.comboBoxRAMinus.Enabled = true;
            this.comboBoxDECPlus.Enabled = true;
            this.comboBoxDECMinus.Enabled = true;
            this.buttonTestRAPlus.Enabled = true;
            this.buttonTestRAMinus.Enabled = true;
            this.buttonTestDecPlus.Enabled = true;
            this.buttonTestDecMinus.Enabled = true;
        }

        private void buttonTestRAPlus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxRAPlus.SelectedIndex , 0);
        }

        private void buttonTestRAMinus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxRAMinus.SelectedIndex, 1);
        }

        private void buttonTestDecPlus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxDECPlus.SelectedIndex, 2);
        }

        private void buttonTestDecMinus_MouseDown(object sender, MouseEventArgs e)
        {
            testMove(this.comboBoxDECMinus.SelectedIndex, 3);
        }

        /// <summary>
        /// OK button
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The parent's values change only when validation passes; otherwise the form stays
            // open and nothing is saved.
            if (isOkUSBIOParam())
            {
                this.telescopeControlUSBIO.UsbioRaPlusNum = this.comboBoxRAPlus.SelectedIndex;
                this.telescopeControlUSBIO.UsbioRaMinusNum = this.comboBoxRAMinus.SelectedIndex;
                this.telescopeControlUSBIO.UsbioDecPlusNum = this.comboBoxDECPlus.SelectedIndex;
                this.telescopeControlUSBIO.UsbioDecMinusNum = this.comboBoxDECMinus.SelectedIndex;

                Close();
            }
            else
            {
                MessageBox.Show("Your USB-IO setting is not correct.Please check it.");
            }
        }
    }
}
