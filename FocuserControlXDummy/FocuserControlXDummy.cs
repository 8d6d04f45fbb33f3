/*
 * Stands in as a focuser plugin that drives no hardware: it reports itself unusable and never
 * moving, with position 0 and relative steps of 1, and its move, stop and config calls do nothing.
 * Its only effect is logging through the host on initialize, activate and inactivate, once
 * Initialize has stored the host and its logging flag.
 */
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.IO.FocuserControlXDummy
{
    public class FocuserControlXDummy : IFocuserControlPlugin
    {
        private IiAGPluginHost host;

        #region Constant variables

        private const string PLUGIN_NAME = "Dummy";
        private const string VERSION_STRING = "1.0.0";
        private const string EXPLANATION = "Focuser Control Dummy Plugin";

        #endregion

        #region IFocuserControlPlugin member

        public void Activate()
        {
            // isLoggingEnable starts false, so a call before Initialize skips the host, which is
            // still null then.
            if (isLoggingEnable)
                host.Logging(Loglevel.Info, "iAG FocuserControl Dummy Plugin is activated.");
        }

        public bool CanUse
        {
            get { return false; }
        }

        public string Explanation
        {
            get
            {
                return EXPLANATION;
            }
        }

        public string FullName
        {
            get
            {
                // Hard-coded text equal to PLUGIN_NAME and VERSION_STRING joined by a space;
                // editing those constants leaves this unchanged.
                return "Dummy 1.0.0";
            }
        }

        public void Inactivate()
        {
            if (isLoggingEnable)
                host.Logging(Loglevel.Info, "iAG FocuserControl Dummy Plugin " + VERSION_STRING + " is inactivated.");
        }

        public void Initialize(IiAGPluginHost _host)
        {
            host = _host;
            // The flag is read once here, so later changes to the host's setting are not seen.
            isLoggingEnable = _host.IsLoggingEnable;
            if (isLoggingEnable)
                host.Logging(Loglevel.Info, "iAG FocuserControl Dummy Plugin " + VERSION_STRING + " is initialized.");
        }

        public int InterfaceVersion
        {
            get
            {
                return 1;
            }
        }

        public bool IsAbsolute
        {
            get
            {
                return false;
            }
        }

        public bool IsMoving
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The position is ignored: IsMoving stays false and Position stays 0.
        /// </summary>
        public void Move(int position)
        {

        }

        public string Name
        {
            get
            {
                return PLUGIN_NAME;
            }
        }

        public long Position
        {
            get { return 0; }
        }

        public string SettingInfo
        {
            get { return ""; }
        }

        public void ShowConfig()
        {

        }

        public double StepSize
        {
            get { return 1; }
        }

        public void Stop()
        {

        }

        #endregion

        /// <summary>
        /// The false default keeps Activate and Inactivate from logging before Initialize runs.
        /// </summary>
        private bool isLoggingEnable = false;
    }
}
