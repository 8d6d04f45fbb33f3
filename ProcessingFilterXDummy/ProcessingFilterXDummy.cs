/*
 * Implements the host's processing-filter plugin contract as a pass-through: each RA or DEC value
 * written through an input property is read back unchanged from the matching output property,
 * because each pair shares one backing field. Initialize stores the host and its logging flag in
 * static fields, so every instance shares them and the most recent Initialize call wins for all of
 * them. Activate logs only after that flag has been set. The enable, skip and StDev256 properties
 * just store and return whatever callers assign, and the correction, prediction and notice methods
 * change no state.
 */
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.ProcessingFilter.ProcessingFilterXDummy
{
    public class ProcessingFilterXDummy: IProcessingFilterPlugin
    {
        public ProcessingFilterXDummy()
        {
        }
        #region IProcessingFilterPlugin メンバ

        public void Activate()
        {
            // Before Initialize runs, isLoggingEnable is still false, so this line never reaches
            // the unset host.
            if (isLoggingEnable) filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Dummy Plugin " + PLUGIN_VERSION_STRING + " is activated.");
        }

        public void Correct()
        {
            
        }

        public string FullName
        {
            // With the constants below, this returns "Dummy 1.0.0".
            get { return (PLUGIN_NAME + " " + PLUGIN_VERSION_STRING);}
        }

        public void Inactivate()
        {
            
        }

        public void Initialize(PluginHost.IiAGPluginHost _host)
        {
            filterHost = _host;
            // The flag is copied once, so a later change on the host takes effect only when
            // Initialize runs again.
            isLoggingEnable = filterHost.IsLoggingEnable;
            if (isLoggingEnable) filterHost.Logging(Loglevel.Info, "iAG ProcessingFilter Dummy Plugin " + PLUGIN_VERSION_STRING + " is initialized.");
       }

        public long InputDECValue
        {
            get
            {
                return (decValue);
            }
            set
            {
                decValue = value;
            }
        }

        public long InputRAValue
        {
            get
            {
                return (raValue);
            }
            set
            {
                raValue = value;
            }
        }

        public int InterfaceVersion
        {
            get { return (INTERFACE_VERSION); }
        }

        public bool IsEnableDEC
        {
            get
            {
                return (isDecEnable);
            }
            set
            {
                isDecEnable = value;
            }
        }

        public bool IsEnableRA
        {
            get
            {
                return (isRaEnable);
            }
            set
            {
                isRaEnable = value;
            }
        }

        public bool IsSkip
        {
            get
            {
                return (isSkip);
            }
            set
            {
                isSkip = value;
            }
        }

        public string Name
        {
            get { return (PLUGIN_NAME); }
        }

        public void NoticeControlDec(int magDec)
        {
           
        }

        public void NoticeControlRa(int magRa)
        {
            
        }

        public long OutputDECValue
        {
            // This reads the same field the input setter writes, so setting InputDECValue to 1200
            // makes this return 1200.
            get { return (decValue); }
        }

        public long OutputRAValue
        {
            get { return (raValue); }
        }

        public void Predict()
        {
            
        }

        public void Refresh()
        {
            
        }

        public string SettingInfo
        {
            // An empty string, because there are no settings to report.
            get { return (""); }
        }

        public void ShowConfig()
        {
            
        }

        public int StDev256
        {
            get
            {
                return (sigma256);
            }
            set
            {
                sigma256 = value;
            }
        }

        #endregion
        #region フィールド変数
        /// <summary>
        /// Static, so every instance of this class uses the same host.
        /// </summary>
        private static IiAGPluginHost filterHost;
        private static bool isLoggingEnable;
        private const string PLUGIN_VERSION_STRING = "1.0.0";
        private const int INTERFACE_VERSION = 1;
        private const string PLUGIN_NAME = "Dummy";
        private int sigma256;
        private long raValue, decValue;
        /// <summary>
        /// Both axes start enabled, and isSkip starts false.
        /// </summary>
        private bool isRaEnable = true;
        private bool isDecEnable = true;
        private bool isSkip;
        #endregion
    }
}
