/*
 * Drives a USB-IO device as an exposure-control plugin for a host that calls Initialize, then
 * Activate, and later Inactivate. The selected output is an index, currentNum, into two parallel
 * tables. One table picks the port and the other the value written to start exposing. Stopping
 * writes a fixed value to the same port. The index is kept in user settings: it is loaded in
 * Initialize and saved after the config dialog closes. Host and logging flag are static, so all
 * instances share them and they hold whatever the last Initialize set.
 */
namespace com.bridenia.iAG.IO.ExposureControlUSBIO
{
    using com.bridenia.iAG.PluginHost;
    using com.bridenia.IO.USBIO;
    using System;

    public class ExposureControlUSBIO : IExposureControlPlugin, IDisposable
    {
        private const string PLUGIN_NAME = "USB-IO";
        /// <summary>
        /// Port per index: entries 0–7 give port 0 and 8–11 give port 1, matching the twelve combo
        /// box labels in FormConfig; e.g. index 9 writes to port 1.
        /// </summary>
        private int[] portArray = new int[] { 
            0, 0, 0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x01, 0x01, 1, 1
         };
        private const string VERSION_STRING = "2.0.0";
        private const int USBIO_ALL_OFF = 0xff;
        /// <summary>
        /// Start value per index, looked up with the same index as portArray, so both tables must
        /// keep twelve entries in the same order.
        /// </summary>
        private int[] writeValueArray = new int[] { 
            0xfe, 0xfd, 0xfb, 0xf7, 0xef, 0xdf, 0xbf, 0x7f, 0xfe, 0xfd, 0xfb, 0xf7
         };
        private static bool isLoggingEnable;
        /// <summary>
        /// Activate, Inactivate and all logging read this, so Initialize must run first or they
        /// throw a null reference.
        /// </summary>
        private static IiAGPluginHost pluginHost;
        private int currentNum;

        public void Activate()
        {
            isLoggingEnable = pluginHost.IsLoggingEnable;
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Info, "iAG ExposureControl Plugin for USB-IO is activated.");
            }
        }

        public int CurrentNum
        {
            get
            {
                return this.currentNum;
            }
            set
            {
                this.currentNum = value;
            }
        }

        public bool CanUse
        {
            get
            {
                // A zero result counts as device found, the same test Initialize uses before
                // logging its warning.
                return (USBIO.uio_find() == 0);
            }
        }

        public string Explanation
        {
            get
            {
                return "This plugin provides ExposureControl Function by USB-IO.";
            }
        }

        public string FullName
        {
            get
            {
                return "USB-IO 2.0.0";
            }
        }

        public void Inactivate()
        {
            // Writes the stop value for the current selection so an exposure left running ends
            // when the plugin is inactivated.
            this.StopExposuring();
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Info, "iAG ExposureControl Plugin for USB-IO is inactivated.");
            }
        }

        public void Initialize(IiAGPluginHost _host)
        {
            pluginHost = _host;
            isLoggingEnable = pluginHost.IsLoggingEnable;
            try
            {
                if (USBIO.uio_find() != 0)
                {
                    if (isLoggingEnable)
                    {
                        pluginHost.Logging(Loglevel.Warning, "Cannot use Exposure function for not detecting USB-IO");
                    }
                }
                else if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Info, "iAG ExposureControl Plugin for USB-IO 2.0.0 is initialized.");
                }
            }
            catch (Exception exception)
            {
                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Error, exception.Message);
                    pluginHost.Logging(Loglevel.Error, exception.StackTrace);
                }
                // Rethrown after logging, so the settings below are never loaded when the device
                // check throws.
                throw;
            }
            // IsDoneUpdated defaults to False, so this runs once per fresh settings store: Upgrade
            // imports earlier-version user settings, loadConfig reads the imported ParamNum, then
            // the saved flag sends later starts to the else branch.
            if (!Properties.Settings.Default.IsDoneUpdated)
            {
                Properties.Settings.Default.Upgrade();
                this.loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                this.saveConfig();
                Properties.Settings.Default.Save();
                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Info, "iAG ExposureControl Plugin for USB-IO:User config data is imported from previous version if exists.");
                }
            }
            else
            {
                this.loadConfig();
            }
        }

        public int InterfaceVersion
        {
            get
            {
                return 1;
            }
        }

        public string Name
        {
            get
            {
                return "USB-IO";
            }
        }

        public string SettingInfo
        {
            get
            {
                return "";
            }
        }

        public void ShowConfig()
        {
            // Modal; only the dialog's OK handler changes CurrentNum, and it is saved afterwards
            // whether or not it changed.
            using (FormConfig f = new FormConfig(this)) f.ShowDialog();
            this.saveConfig();
        }

        public void StartExposuring()
        {
            // currentNum must be 0–11; any other value makes the array lookup throw before
            // anything is written.
            USBIO.uio_out(this.portArray[this.currentNum], this.writeValueArray[this.currentNum], 0);
        }

        /// <summary>
        /// Leaves currentNum untouched, so the config dialog can test a selection before committing
        /// it.
        /// </summary>
        public void StartExposuring(int _currentNum)
        {
            USBIO.uio_out(this.portArray[_currentNum], this.writeValueArray[_currentNum], 0);
        }

        public void StopExposuring()
        {
            // Targets the port of currentNum as it is now, not as it was when Start ran.
            USBIO.uio_out(this.portArray[this.currentNum], USBIO_ALL_OFF, 0);
        }

        public void StopExposuring(int _currentNum)
        {
            USBIO.uio_out(this.portArray[_currentNum], USBIO_ALL_OFF, 0);
        }

        public void Dispose()
        {
        }

        private void loadConfig()
        {
            // ParamNum defaults to 0, so a fresh settings store selects the first entry.
            this.currentNum = Properties.Settings.Default.ParamNum;
        }

        private void saveConfig()
        {
            Properties.Settings.Default.ParamNum = this.currentNum;
            Properties.Settings.Default.Save();
        }
    }
}
