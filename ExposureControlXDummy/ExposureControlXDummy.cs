/*
 * A placeholder exposure-control plugin that satisfies the host's plugin contract but performs no
 * exposure work and reports itself as unusable. Initialize stores the host and reads its logging
 * flag. Activate and Inactivate then write debug log lines only when that flag is set. Initialize
 * must run before Activate, because Activate reads the host's logging flag again.
 */
using System;
using System.Windows.Forms;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;

namespace ExposureControlXDummy
{
    public class ExposureControlXDummy
        : IExposureControlPlugin, IDisposable
    {
        private const string PLUGIN_NAME = "Dummy";
        private const string VERSION_STRING = "2.0.0";
        private const string EXPLANATION_STRING
                                = "This plugin provides Dummy ExposureControl Function.";

        /// <summary>
        /// Cached logging switch. Inactivate reads only this cached value and does not ask the host
        /// again.
        /// </summary>
        private static bool isLoggingEnable;
        /// <summary>
        /// Static, so every instance shares one host reference; the most recent Initialize call
        /// replaces it.
        /// </summary>
        private static IiAGPluginHost pluginHost;

        #region "IiAGPlugin Impliments"
        public void Activate()
        {
            // pluginHost is still null if Initialize has not run, so this property access throws
            // NullReferenceException.
            isLoggingEnable = pluginHost.IsLoggingEnable;
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Debug
                        , "iAG ExposureControl Plugin for Dummy is activated.");
            }
        }

        /// <summary>
        /// Always false, whatever state Initialize or Activate have set.
        /// </summary>
        public Boolean CanUse
                            { get { return false; } }

        public String Explanation
                            { get { return EXPLANATION_STRING; } }

        /// <summary>
        /// Joins the name and version with a space, giving "Dummy 2.0.0".
        /// </summary>
        public String FullName
                            { get { return PLUGIN_NAME + " " + VERSION_STRING; } }

        public void Inactivate()
        {
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Debug
                                , "iAG ExposureControl Plugin for Dummy is inactivated.");
            }
        }

        public void Initialize(IiAGPluginHost _host)
        {
            pluginHost = _host;
            isLoggingEnable = pluginHost.IsLoggingEnable;
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Debug
                        , "iAG ExposureControl Plugin for Dummy " + VERSION_STRING
                            + " is initialized.");
            }
        }

        public Int32 InterfaceVersion
                            { get { return 1; } }

        public String Name
                            { get { return PLUGIN_NAME; } }

        public String SettingInfo
                            { get { return ""; } }

        public void ShowConfig()
        {
            MessageBox.Show("iAG ExposureControl Plugin for Dummy " + VERSION_STRING,
                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
        #region "IiAGExposureControlPlugin Implements"
        /// <summary>
        /// Intentionally empty, as is StopExposuring, so calling either has no effect.
        /// </summary>
        public void StartExposuring()
        {
        }
        public void StopExposuring()
        {
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
        }
        #endregion
    }
}
