/*
 * Drives a camera shutter through the RTS and/or DTR control lines of a serial port, as an
 * exposure-control plugin for a host program. Initialize must run first: it stores the host in
 * static fields, loads the saved settings and creates the SerialPort. Activate then opens the port
 * through Connect, and Inactivate closes it through Disconnect. In between, StartExposuring and
 * StopExposuring switch the chosen lines, using on and off levels that Connect derives from the
 * active-low setting. ShowConfig lets the user edit the settings in a dialog, saves them, and then
 * opens and closes the port once.
 */
using System;

using com.bridenia.iAG.PluginHost;

using System.IO.Ports;
using System.Threading;

namespace com.bridenia.iAG.IO.ExposureControlSerialPort
{
    public class ExposureControlSerialPort : IExposureControlPlugin, IDisposable
    {
        //**************************************************
        // Constant Values
        //**************************************************
        const String PLUGIN_NAME = "SerialPort";
        const String VERSION_STRING = "2.0.0";

        /// <summary>
        /// Created in Initialize and reused across every Connect and Disconnect cycle.
        /// </summary>
        private SerialPort port;
        
        // *************************************************
        // Private Variables
        // *************************************************
        private string comPortName = "";
        private bool isUseRTS = true;
        private bool isUseDTR = false;
        private bool isUseActiveLow = false;
        /// <summary>
        /// Gates StartExposuring and StopExposuring; it is set true at the start of Connect and
        /// Initialize, and cleared when opening or creating the port throws.
        /// </summary>
        private bool canUse;
        /// <summary>
        /// These are the levels written to RTS/DTR for shutter on and off. Connect recomputes them
        /// from isUseActiveLow, so a change to that setting takes effect only on the next Connect.
        /// </summary>
        private bool shutterOnValue = true;
        private bool shutterOffValue = false;

        /// <summary>
        /// Static, so shared by every instance of the plugin; it is set from the host in Initialize
        /// and refreshed in Activate.
        /// </summary>
        private static bool isLoggingEnable;
        private static IiAGPluginHost pluginHost;

        // ***************************************************
        // Public Properties
        // ***************************************************
        /// <summary>
        /// Name of Using COM port
        /// </summary>
        public string ComPortName
        {
            get { return comPortName; }
            set { comPortName = value; }
        }

        /// <summary>
        /// Is RTS Used for Shutter Control
        /// </summary>
        public bool IsUseRTS
        {
            get { return isUseRTS; }
            set { isUseRTS = value; }
        }

        /// <summary>
        /// Is DTR Used for Shutter Control
        /// </summary>
        public bool IsUseDTR
        {
            get { return isUseDTR;}
            set {isUseDTR = value;}
        }

        /// <summary>
        /// Is On state defined as ActiveLow(false state means shute On) otherwise Active  High.
        /// </summary>
        public bool IsUseActiveLow
        {
            get { return isUseActiveLow; }
            set {isUseActiveLow = value;}
        }



        /// <summary>
        /// Open COM Port
        /// </summary>
        private void Connect()
        {
            // Active low inverts the levels: with isUseActiveLow true, StartExposuring writes
            // false to the lines and StopExposuring writes true.
            if (isUseActiveLow)
            {
                shutterOnValue = false;
                shutterOffValue = true;
            }
            else
            {
                shutterOnValue = true;
                shutterOffValue = false;
            }
            // Set before the try so that the StopExposuring call below is not skipped; the catch
            // clears it again if the port cannot be opened.
            canUse = true;

            // With no saved name, fall back to the first port the system lists. If there are none,
            // the name stays empty, and setting PortName to an empty string throws into the catch.
            if (comPortName == "")
            {
                String[] ports = SerialPort.GetPortNames();
                if (ports.Length > 0)
                    comPortName = ports[0];

            }


            try
            {
                port.PortName = comPortName;

                port.Handshake = Handshake.None;

                // Writing the off level before Open means the lines are at the shutter-off level
                // once the port opens.
                StopExposuring();
                port.Open();
            }
            catch (Exception e)
            {
                // Failures are logged only when the host enables logging. Either way canUse
                // becomes false, which turns later exposure calls into no-ops.
                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Error, e.Message);
                    pluginHost.Logging(Loglevel.Error, e.StackTrace);
                }
                canUse = false;
            }

        }

        /// <summary>
        /// Close Opened COM Port
        /// </summary>
        private void Disconnect()
        {
            try
            {
                // Only an open port is touched, so calling Disconnect twice, or after a failed
                // Connect, does nothing.
                if (port.IsOpen)
                {
                    // Drop the lines to the off level and wait 100 ms before closing; any
                    // exception in this sequence is ignored.
                    StopExposuring();
                    Thread.Sleep(100);
                    port.Close();
                }
            }
            catch (Exception)
            {

            }
        }


        #region IAGPlugin メンバ


        /// <summary>
        /// Activate
        /// </summary>
        public void Activate()
        {

            // Re-read on each activation, so a change in the host's logging setting applies from
            // here on.
            isLoggingEnable = pluginHost.IsLoggingEnable;

            //Open COM port
            Connect();

            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Info, "iAG ExposureControl Plugin for SerialPort(" + comPortName + ") is activated.");
            }
        }

        /// <summary>
        /// Show Config Form
        /// </summary>
        public void ShowConfig()
        {
            // When OK is pressed, the dialog writes the chosen values into this object's
            // properties; ShowDialog blocks until the form closes.
            FormConfig fConfig = new FormConfig(this);

            fConfig.ShowDialog();

            // Saved unconditionally, including when the dialog closed itself because no port was
            // found.
            saveConfig();
            
            // Opening and closing once applies the new settings to the port and leaves it closed
            // with the lines off; canUse afterwards reflects whether the new port could be opened.
            Connect();
            Thread.Sleep(100);
            Disconnect();
            Thread.Sleep(100);

        }



        /// <summary>
        /// Inactivate
        /// </summary>
        public void Inactivate()
        {
            //Close COM Port
            Disconnect();

            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Info, "iAG ExposureControl Plugin for SerialPort is inactivated.");
            }
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="host"></param>
        public void Initialize(IiAGPluginHost host)
        {

            // Stored in a static field shared by all instances. Activate, Connect and Inactivate
            // use it, so Initialize must come first.
            pluginHost = host;

            isLoggingEnable = pluginHost.IsLoggingEnable;

            // IsDoneUpdated is false in a fresh settings store, so Upgrade imports user values
            // from an earlier installation once. The flag is then saved as true, and later runs
            // only load.
            if (!Properties.Settings.Default.IsDoneUpdated)
            {
                Properties.Settings.Default.Upgrade();
                loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                saveConfig();
                Properties.Settings.Default.Save();
                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Info, "iAG ExposureControl Plugin for SerialPort:User config data is imported from previous version if exists.");
                }
            }
            else
            {
                loadConfig();
            }

            // canUse here only records whether the SerialPort could be created; Connect sets it
            // again.
            canUse = true;
            try
            {
                port = new SerialPort();
            }
            catch
            {
                canUse = false;
            }

        }

        public int InterfaceVersion
        {
            get { return 1; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return PLUGIN_NAME; }
        }

        /// <summary>
        /// Get Config Info
        /// </summary>
        public string SettingInfo
        {
            get 
            {
                return ""; 
            }
        }

        #endregion


        #region IExposureControlPlugin メンバ

        /// <summary>
        /// Plugin can be used flag
        /// </summary>
        public bool CanUse
        {
            get { return canUse; }
        }

        /// <summary>
        /// Function Explanation
        /// </summary>
        public string Explanation
        {
            get { return "This plugin provides ExposureControl Function by RTS or DTR of SerialPort."; }
        }

        /// <summary>
        /// Full plugin name with version
        /// </summary>
        public string FullName
        {
            get {return  PLUGIN_NAME + " " + VERSION_STRING; }
        }

        /// <summary>
        /// Start Exposure
        /// </summary>
        public void StartExposuring()
        {
            // Nothing happens unless the port is usable. RTS and DTR are set independently: with
            // both enabled both lines switch, and with neither enabled nothing switches.
            if (canUse)
            {
                if (isUseRTS)
                {
                    port.RtsEnable = shutterOnValue;
                }
                if (isUseDTR)
                {
                    port.DtrEnable = shutterOnValue;
                }
            }
        }

        /// <summary>
        /// Stop Exposure
        /// </summary>
        public void StopExposuring()
        {
            if (canUse)
            {
                if (isUseRTS)
                {
                    port.RtsEnable = shutterOffValue;
                }
                if (isUseDTR)
                {
                    port.DtrEnable = shutterOffValue;
                }
            }
        }

        #endregion

        public void Dispose()
        {

        }




        /// <summary>
        /// Load config values from configuration data 
        /// </summary>
        private void loadConfig()
        {
            // On first run these are the defaults declared in Settings: RTS on, DTR off,
            // active-high, and an empty port name.
            isUseRTS = Properties.Settings.Default.IsUseRTS;
            isUseDTR = Properties.Settings.Default.IsUseDTR;
            isUseActiveLow = Properties.Settings.Default.IsUseActiveLow;
            comPortName = Properties.Settings.Default.ComPortName;
        }

        /// <summary>
        /// Save config values in configuration data
        /// </summary>
        private void saveConfig()
        {
            // Ends with Save, so every call writes the settings store.
            Properties.Settings.Default.IsUseRTS = isUseRTS;
            Properties.Settings.Default.IsUseDTR = isUseDTR;
            Properties.Settings.Default.IsUseActiveLow = isUseActiveLow;
            Properties.Settings.Default.ComPortName = comPortName;
            Properties.Settings.Default.Save();
        }
    }
}
