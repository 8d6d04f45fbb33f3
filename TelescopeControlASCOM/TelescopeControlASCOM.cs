/*
 * Links the iAG guiding host to an ASCOM telescope driver picked by its ProgID, and turns each
 * guide correction into either timed PulseGuide calls or timed changes to the axis rates.
 * Initialize stores the host and loads the saved settings. Activate creates and reconnects the
 * driver, caches its capability flags in static fields, unparks it, turns tracking on and pushes
 * the rates. After that, Move sends each correction down one of four paths: async PulseGuide
 * checked through IsPulseGuiding, async PulseGuide on one thread per axis, one serial PulseGuide
 * on the thread pool, or rate-change threads timed with a Stopwatch. The static volatile flags
 * isRaLocked and isDecLocked are shared by Move, the static workers and Inactivate, and they keep
 * two commands from overlapping on one axis.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using com.bridenia.iAG.PluginHost;
using ASCOM;
using ASCOM.Interface;

namespace com.bridenia.iAG.IO.TelescopeControlASCOM
{
    /// <summary>
    /// 望遠鏡コントロールプラグイン (ASCOM)
    /// </summary>
    public class TelescopeControlASCOM : ITelescopeControlPlugin
    {
        /// <summary>
        /// 動作モジュールのインターフェイスパージョン
        /// </summary>
        private const int INTERFACE_VERSION = 3;

        /// <summary>
        /// モジュールの識別名
        /// </summary>
        private const string PLUGIN_NAME = "ASCOM";

        /// <summary>
        /// モジュールのバージョン番号
        /// </summary>
        private const string PLUGIN_VERSION_STRING = "1.3.0";

        /// <summary>
        /// ロック状態
        /// </summary>
        private const bool STATUS_LOCKED = true;

        /// <summary>
        /// アンロック状態
        /// </summary>
        private const bool STATUS_UNLOCKED = false;

        /// <summary>
        /// 赤経か、赤緯軸のどちらかが長時間動作しているという状態の基準。これを越えていると強制的にとめる
        /// </summary>
        private const int MAX_LIMIT_PLUS_TIME = 30000;

        /// <summary>
        /// 赤経か、赤緯軸のどちらかが長時間動作しているという状態の基準。これを越えていると強制的にとめる
        /// </summary>
        private const int MAX_LIMIT_MINUS_TIME = -30000;

        /// <summary>
        /// 解説
        /// </summary>
        private const string EXPLANATION_STRING = "This plugin provides TelescopeControl function by ASCOM Platform.";

        // ==============

        private string progID = "";
        /// <summary>
        /// Rates used by rate-change guiding and by StartMoving. loadConfig overwrites these
        /// defaults in Initialize. The workers do not read these fields; they read the copies that
        /// SetRate places in portableGuideInformation during Activate.
        /// </summary>
        private double raRate = 1.0F;
        private double decRate = 1.0F;
        /// <summary>
        /// Guide rates sent to the driver by SetRate, and only when both isUsePulseGuide and
        /// isUseGuideRate are set and the driver reports CanSetGuideRates.
        /// </summary>
        private double raGuideRate = 0.004;
        private double decGuideRate = 0.004;


        /// <summary>
        /// Static because the static worker methods log through it. Initialize must run before any
        /// member that logs, Activate included.
        /// </summary>
        private static IiAGPluginHost telescopeControlHost;

        /// <summary>
        /// Defaults to true, so Initialize logs before the host's setting is known. Activate copies
        /// the host's value over it.
        /// </summary>
        private static bool isLoggingEnable = true;

        /// <summary>
        /// Per-axis busy flags. Move sets them on the caller's thread and worker threads clear
        /// them, hence volatile. Because they are static, every instance of the plugin shares them.
        /// </summary>
        private static volatile bool isDecLocked = false;
        private static volatile bool isRaLocked = false;

        /// <summary>
        /// Only reported through IsLocked. Activate and every worker write it as unlocked, and no
        /// member of this class sets it to locked.
        /// </summary>
        private static volatile bool isLocked = false;

        /// <summary>
        /// Capability flags read once from the driver in Activate. They are set to false if reading
        /// the driver property throws. They are static so that the static workers can check them
        /// without an instance.
        /// </summary>
        private static bool canSetRaRateCache = false;
        private static bool canSetDecRateCache = false;
        private static bool canPulseGuideCache = false;
        private static bool canSetGuideRatesCache = false;
        /// <summary>
        /// True only if reading IsPulseGuiding did not throw during Activate. It decides whether
        /// Move and the lock properties ask the driver or rely on the worker-managed flags.
        /// </summary>
        private static bool canUseIsPulseGuiding = false;

        /// <summary>
        /// Callback queued on the thread pool for the sync PulseGuide mode.
        /// </summary>
        private WaitCallback waitCallBackSyncPulseGuide = SyncPulseGuideWorker;
        /// <summary>
        /// Set by Activate: false when isForceExclusiveAxisControl is on, which sends pulses
        /// through SyncPulseGuideWorker one axis after the other.
        /// </summary>
        private static bool isAsyncPulseGuide;


        /// <summary>
        /// A new dialog is created on each ShowConfig call.
        /// </summary>
        private FormConfigASCOM fm = null;
        /// <summary>
        /// Created in Activate and disposed in Inactivate. The same object is handed to the static
        /// workers through portableGuideInformation.ts.
        /// </summary>
        private ASCOM.DriverAccess.Telescope telescope = null;

        // ==============



        private bool canDualAxisGuide;
        /// <summary>
        /// Read live by Move, IsRaLocked and IsDecLocked, so changing it after Activate switches
        /// paths at once. SetRate, however, applied the rates for the mode that was in effect at
        /// Activate.
        /// </summary>
        private bool isUsePulseGuide;
        private bool isUseGuideRate;
        /// <summary>
        /// Only read in Activate, where it picks sync or async pulse guiding, so a change takes
        /// effect at the next activation.
        /// </summary>
        private bool isForceExclusiveAxisControl;



        //=====
        private PortableGuideInformation portableGuideInformation;
        //====



        /// <summary>
        /// 制御の開始
        /// </summary>
        public void Activate()
        {
            //storing initial TrackingRate value
            DriveRates originalTrackingRate = DriveRates.driveSidereal;

            // Picks up the host's current logging switch on each activation.
            isLoggingEnable = telescopeControlHost.IsLoggingEnable;

            // A fresh object for each activation. Move writes the requested times into it, and
            // each worker copies its own axis value the moment it starts, so a later Move may
            // overwrite the fields without disturbing a running worker.
            portableGuideInformation = new PortableGuideInformation();

            // The loop can only end once progID is non-empty. Closing the dialog without choosing
            // a driver brings the warning and the dialog back again.
            while (progID == "")
            {
                MessageBox.Show("Please select a Telescope Driver.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ShowConfig();
            }

            // Exclusive axis control means RA and Dec pulses never run at the same time:
            // SyncPulseGuideWorker locks both axes and pulses them in turn.
            if (isForceExclusiveAxisControl)
            {
                isAsyncPulseGuide = false;
            }
            else
            {
                isAsyncPulseGuide = true;
            }
            

            // Clears any flags left over from an earlier activation, so the first Move is not
            // refused.
            isDecLocked = STATUS_UNLOCKED;
            isRaLocked = STATUS_UNLOCKED;
            isLocked = STATUS_UNLOCKED;
            

            try
            {
                // If the driver cannot be created, an error is shown and Activate returns,
                // skipping the connection, the probes, SetRate and the portableGuideInformation
                // setup.
                telescope = new ASCOM.DriverAccess.Telescope(progID);
            }
            catch (Exception ex)
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }

                MessageBox.Show("Error Occured:" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            
            //Get current TrackingRate value and store it
            try
            {
                // The rate is read before the reconnect, and only when the driver is already
                // connected and reports CanSetTracking. The stored value is only used later in log
                // messages.
                if ((telescope.Connected == true) && (telescope.CanSetTracking))
                {
                    originalTrackingRate = telescope.TrackingRate;

                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:Current TrackingRate is " + originalTrackingRate.ToString());
                    }
                }
            }
            catch
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:Failed to get current TrackingRate.");
                }
            }
            

            //Connect to Telescope
            try
            {
                // Disconnects, waits 800 ms and connects again, so a fresh connection is made even
                // if the driver was already connected. On failure an error is shown, but Activate
                // goes on with the probes.
                telescope.Connected = false;
                Thread.Sleep(800);
                telescope.Connected = true;
                
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:Succeeded to Connect Telescope");
                }
            }
            catch (Exception ex)
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }

                MessageBox.Show("Error Occured:" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

            //Check CanPulseGuide Flag
            try
            {
                // Each probe has its own try, so one property that throws does not clear the other
                // caches. The exception is the RA and Dec rate pair below: they share a try, so a
                // throw on either sets both to false.
                canPulseGuideCache = telescope.CanPulseGuide;
            }
            catch
            {
                canPulseGuideCache = false;

                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:CanPulseGuide is condidered as false for occuring  Exception.");
                }
            }


            //Check CanRARate/CanGetDECRate Flag
            try
            {
                canSetRaRateCache = telescope.CanSetRightAscensionRate;
                canSetDecRateCache = telescope.CanSetDeclinationRate;
            }
            catch
            {
                canSetRaRateCache = false;
                canSetDecRateCache = false;

                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:CanSetRA/DECRate are condidered as false for occuring  Exception.");
                }
            }


            //Check CanSetGuideRates Flag
            try
            {
                canSetGuideRatesCache = telescope.CanSetGuideRates;
            }
            catch
            {
                canSetGuideRatesCache = false;

                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:CanSetGuideRate is condidered as false for occuring  Exception.");
                }
            }


            //Check IsPulseGuiding Flag
            canUseIsPulseGuiding = true;
            // The value read is thrown away; only whether reading it throws matters.
            try
            {
                bool dummy = telescope.IsPulseGuiding;
            }
            catch
            {
                canUseIsPulseGuiding = false;
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:IsPulseGuiding is not supported for occuring Exception.");
                }
            }


            //Show Support status Form
            if ((canPulseGuideCache == false) && (isUsePulseGuide == true))
            {
                // These messages only warn. Activation still continues with the configured mode
                // whatever the driver supports.
                MessageBox.Show("This driver does not support PulseGuide. Please configure again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Shown only when pulse guiding with custom guide rates is configured but the driver
            // cannot set guide rates. SetRate then skips the write and logs a warning.
            if ((canSetGuideRatesCache == false) && (isUsePulseGuide == true) && (isUseGuideRate == true))
            {
                MessageBox.Show("This driver does not support SetGuideRate. Your Guide Rate will be invalid.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Rate-change mode with neither axis rate settable: the workers will log and do
            // nothing for both axes.
            if ((canSetDecRateCache == false) && (canSetRaRateCache == false) && (isUsePulseGuide == false))
            {
                MessageBox.Show("This driver does not support SetRate. Please configure again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


            //Try Unpark
            try
            {
                // Unpark is only attempted when the driver reports CanUnpark. A
                // NotImplementedException is logged as a warning with no dialog, while any other
                // error is also shown to the user.
                if (telescope.CanUnpark)
                {
                    telescope.Unpark();

                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:Unpark");
                    }
                }

            }
            catch (ASCOM.NotImplementedException ex)
            {
                // Not using ErrorLogging , this Exception is not a mistake.
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, ex.Message);
                }
            }
            catch (Exception ex)
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }

                MessageBox.Show("Error Occured:" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //enable tracking
            try
            { 
                // Tracking is only switched on when CanSetTracking is true. A failure here is
                // logged as a warning.
                if (telescope.CanSetTracking == true)
                    {
                        telescope.Tracking = true;
                    }
                }
            
            catch
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:Tracking is not set for occuring Exception.");                        
                }                   
            }

            //report if set TrackingRate is successud              
            try
            {                  
               // This block only logs the rate read before the reconnect; nothing in it writes
               // TrackingRate to the driver.
               if (telescope.CanSetTracking == true)              
                {
                 if (isLoggingEnable)
                 {                       
                    telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:Tracking Rate is set to " + originalTrackingRate.ToString());
                 }
                } 
            }
            
            catch
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:Tracking Rate is not set for occuring Exception.");                        
                }                   
            }

            // Must follow the capability probes and the creation of portableGuideInformation,
            // because SetRate reads both.
            SetRate();

            // The static workers reach the driver through this object rather than through the
            // instance field. The times start at zero until Move stores a command.
            portableGuideInformation.ts = telescope;
            portableGuideInformation.raTimeValue = 0;
            portableGuideInformation.decTimeValue = 0;

            // Logs the same mode choice that Move will make: pulse guide async with or without
            // IsPulseGuiding, pulse guide sync, or rate change.
            if (isLoggingEnable)
            {
                if (isUsePulseGuide == true)
                {
                    if (isAsyncPulseGuide == true)
                    {
                        if (canUseIsPulseGuiding == true)
                        {
                            telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for ASCOM using " + progID + "(" + telescope.Name + ") is activated with PulseGuide (Async) mode.");
                        }
                        else
                        {
                            telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for ASCOM using " + progID + "(" + telescope.Name + ") is activated with PulseGuide (Async) mode without using IsPulseGuiding.");
                        }

                    }
                    else
                    {
                        telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for ASCOM using " + progID + "(" + telescope.Name + ") is activated with PulseGuide (Sync) mode.");
                    }

                }
                else
                {
                    telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for ASCOM using " + progID + "(" + telescope.Name + ")is activated with RateChangeGuide mode.");
                }

            }
        }//Activate()



        #region IPlugin メンバ

        /// <summary>
        /// /// 独立制御が可能か (RA,decを分離して制御可能な場合はtrue）
        /// </summary>
        public bool CanOnOffIndependentControl
        {
            // Reports only the RA rate capability; whether Dec can be set is not taken into
            // account.
            get { return canSetRaRateCache; }
        }

        /// <summary>
        /// 解説
        /// </summary>
        public string Explanation
        {
            get { return EXPLANATION_STRING; }
        }

        /// <summary>
        /// モジュールのフルネーム
        /// </summary>
        public string FullName
        {
            // For example "ASCOM 1.3.0".
            get { return PLUGIN_NAME + " " + PLUGIN_VERSION_STRING; }
        }

        /// <summary>
        /// カメラ制御が可能か (オンカメラ方式が可能な場合はtrue）
        /// </summary>
        public bool CanOnCameraControl
        {
            get { return false; }
        }

        /// <summary>
        /// 装置が提供するInterfaceを設定
        /// </summary>
        public ICaptureDevicePlugin OnCameraCaptureDevice
        {
            // Ignores the value because on-camera control is not offered.
            set { return; }
        }

        /// <summary>
        /// 制御の終了
        /// </summary>

        public void Inactivate()
        {
            try
            {
                // Waits at most 200 × 100 ms = 20 s for both private flags to clear, then
                // disconnects anyway. It reads the fields, not IsRaLocked or IsDecLocked, so in
                // the IsPulseGuiding mode, where Move never sets the fields, the loop ends at
                // once.
                for (int i = 0; i < 200; i++)
                {
                    if (!isRaLocked && !isDecLocked)
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }

                // Disconnect, then a 500 ms pause, then Dispose. An exception from any of these is
                // shown and logged, and the closing info message is logged in either case.
                telescope.Connected = false;
                Thread.Sleep(500);
                telescope.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occured:" + ex.Message);
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }
            }
            if (isLoggingEnable)
            {
                telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for ASCOM is inactivated.");
            }

        }//public void Inactivate()

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="_host"></param>
        public void Initialize(IiAGPluginHost _host)
        {
            // Stored first because every logging call below and in the other members goes through
            // it.
            telescopeControlHost = _host;

            if (isLoggingEnable)
            {
                telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for ASCOM " + PLUGIN_VERSION_STRING + " is initialized.");
            }

            // False on the first run after a settings upgrade. Upgrade pulls the previous
            // version's user settings, loadConfig copies them into the fields, the flag is set,
            // and saveConfig writes the fields back and saves.
            if (Properties.Settings.Default.IsDoneUpdated == false)
            {
                Properties.Settings.Default.Upgrade();
                loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                saveConfig();
                Properties.Settings.Default.Save();

                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for ASCOM:User config data is imported from previous version if exists.");
                }
            }
            else
            {
                // Normal start: the stored settings are only read into the fields.
                loadConfig();
            }
            
        }

        /// <summary>
        /// モジュールの動作IFバージョン
        /// </summary>
        public int InterfaceVersion
        {
            get { return INTERFACE_VERSION; }
        }

        /// <summary>
        /// DEC制御中かどうか (ロック中は true)
        /// </summary>
        public bool IsDecLocked
        {
            get
            {
                // The driver's IsPulseGuiding is not per axis, so this and IsRaLocked return the
                // same value in this mode. A failed read is logged and reported as unlocked.
                if ((isUsePulseGuide == true) && (canUseIsPulseGuiding == true))
                {
                    try
                    {
                        return telescope.IsPulseGuiding;
                    }
                    catch (Exception ex)
                    {
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                            telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                        }

                        return false;
                    }
                }
                else
                {
                    return isDecLocked;
                }
            }
        }

        /// <summary>
        /// ロック中か (有効、無効は実装者に一任)
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return isLocked;
            }
        }

        /// <summary>
        /// RA制御中かどうか (ロック中は true)
        /// </summary>
        public bool IsRaLocked
        {
            get {
                // Works the same way as IsDecLocked: the driver's shared IsPulseGuiding flag in
                // pulse mode, otherwise the private RA flag.
                if ((isUsePulseGuide == true) && (canUseIsPulseGuiding == true))
                {
                    try
                    {
                        return telescope.IsPulseGuiding;
                    }
                    catch (Exception ex)
                    {
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                            telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                        }

                        return false;
                    }
                }
                else
                {
                    return isRaLocked;
                }
            }
        }

        /// <summary>
        /// 赤道儀を移動
        /// </summary>
        /// <param name="raTime"></param>
        /// <param name="decTime"></param>
        public void Move(int raTime, int decTime)
        {
            // Sign gives the direction: raTime > 0 pulses West and < 0 East; decTime > 0 pulses
            // North and < 0 South. Zero sends nothing for that axis. Pulse lengths are clamped to
            // ±30000 ms; for example raTime = -45000 becomes -30000, which sends a 30000 ms
            // guideEast pulse.
            if (isUsePulseGuide == true)
            {
                if (isAsyncPulseGuide == true)
                {
                    if (canUseIsPulseGuiding == true)
                    {
                        try
                        {

                            // While the driver reports a pulse in progress, the whole command is
                            // dropped, not queued. Otherwise the RA and Dec pulses are issued one
                            // after the other, with no wait between them.
                            if (telescope.IsPulseGuiding == false)
                            {

                                if (raTime > 0)
                                {
                                    if (raTime > MAX_LIMIT_PLUS_TIME)
                                    {
                                        raTime = MAX_LIMIT_PLUS_TIME;
                                        if (isLoggingEnable)
                                        {
                                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async):RA Limitter is enable for too long time");
                                        }
                                    }

                                    telescope.PulseGuide(GuideDirections.guideWest, raTime);

                                    if (isLoggingEnable)
                                    {
                                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async) for RA =" + raTime.ToString() + "msec");
                                    }
                                }

                                // Tested after the positive branch. The clamp keeps raTime's sign,
                                // so at most one of the two RA branches runs.
                                if (raTime < 0)
                                {
                                    if (raTime < MAX_LIMIT_MINUS_TIME)
                                    {
                                        raTime = MAX_LIMIT_MINUS_TIME;
                                        if (isLoggingEnable)
                                        {
                                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async):RA Limitter is enable for too long time");
                                        }
                                    }

                                    // Negating turns the clamped negative time into the positive
                                    // duration that PulseGuide takes.
                                    telescope.PulseGuide(GuideDirections.guideEast, raTime * -1);

                                    if (isLoggingEnable)
                                    {
                                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async) for RA =" + raTime.ToString() + "msec");
                                    }
                                }

                                if (decTime > 0)
                                {
                                    if (decTime > MAX_LIMIT_PLUS_TIME)
                                    {
                                        decTime = MAX_LIMIT_PLUS_TIME;
                                        if (isLoggingEnable)
                                        {
                                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async):DEC Limitter is enable for too long time");
                                        }
                                    }

                                    telescope.PulseGuide(GuideDirections.guideNorth, decTime);

                                    if (isLoggingEnable)
                                    {
                                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async) for DEC =" + decTime.ToString() + "msec");
                                    }
                                }

                                if (decTime < 0)
                                {
                                    if (decTime < MAX_LIMIT_MINUS_TIME)
                                    {
                                        decTime = MAX_LIMIT_MINUS_TIME;
                                        if (isLoggingEnable)
                                        {
                                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async):DEC Limitter is enable for too long time");
                                        }
                                    }

                                    telescope.PulseGuide(GuideDirections.guideSouth, decTime * -1);

                                    if (isLoggingEnable)
                                    {
                                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async) for DEC =" + decTime.ToString() + "msec");
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any error from the driver is logged and shown in a dialog on the
                            // caller's thread, and the rest of the command is abandoned.
                            if (isLoggingEnable)
                            {
                                telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                                telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                            }

                            MessageBox.Show("Error Occured:" + ex.Message);
                        }
                    }
                    else
                    {
                        // No IsPulseGuiding, so each axis gets its own thread, and that thread
                        // keeps the axis flag set for the length of the pulse. An axis that is
                        // still busy, or has a zero time, gets no new thread, so its part of this
                        // command is dropped.
                        portableGuideInformation.raTimeValue = raTime;
                        portableGuideInformation.decTimeValue = decTime;

                        if ((isRaLocked == false) && (raTime != 0))
                        {
                            // The flag is set here, before the thread starts, so a Move arriving
                            // at once cannot start a second thread for the same axis.
                            isRaLocked = STATUS_LOCKED;
                            Thread WorkerThreadRa = new Thread(new ParameterizedThreadStart(AsyncPulseGuideRaWithoutIsPulseGuding));
                            WorkerThreadRa.Start(portableGuideInformation);
                        }

                        if ((isDecLocked == false) && (decTime != 0))
                        {
                            isDecLocked = STATUS_LOCKED;
                            Thread WorkerThreadDec = new Thread(new ParameterizedThreadStart(AsyncPulseGuideDecWithoutIsPulseGuding));
                            WorkerThreadDec.Start(portableGuideInformation);
                        }
                    }
                }
                else
                {
                    // Queued only when both axes are idle. The worker checks again and sets both
                    // flags itself, so a second queued item that finds them already set is logged
                    // and dropped.
                    portableGuideInformation.raTimeValue = raTime;
                    portableGuideInformation.decTimeValue = decTime;

                    if ((isRaLocked == false) && (isDecLocked == false))
                    {
                        ThreadPool.QueueUserWorkItem(waitCallBackSyncPulseGuide, portableGuideInformation);
                    }
                    else
                    {
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) is skipped for Locked");
                        }
                    }
                }
            }
            else//not Use PulseGuide
            {
                // Rate-change mode: each axis with a non-zero time and no running worker gets its
                // own thread. Dec is started before RA, and both then run at the same time.
                portableGuideInformation.raTimeValue = raTime;
                portableGuideInformation.decTimeValue = decTime;

                if ((decTime != 0) && (isDecLocked == false))
                {
                    isDecLocked = STATUS_LOCKED;
                    Thread WorkerThreadDec = new Thread(new ParameterizedThreadStart(DecCtlWorker));
                    WorkerThreadDec.Start(portableGuideInformation);
                }

                if ((raTime != 0) && (isRaLocked == false))
                {
                    isRaLocked = STATUS_LOCKED;
                    Thread WorkerThreadRa = new Thread(new ParameterizedThreadStart(RaCtlWorker));
                    WorkerThreadRa.Start(portableGuideInformation);
                }
            }
        }//Move()

        /// <summary>
        /// モジュールの識別名
        /// </summary>
        public string Name
        {
            get { return PLUGIN_NAME; }
        }

        /// <summary>
        /// 設定情報
        /// </summary>
        public string SettingInfo
        {
            // The host sees the selected driver ProgID as this plugin's setting.
            get { return progID; }
        }

        /// <summary>
        /// 設定ダイアログを開く
        /// </summary>
        public void ShowConfig()
        {
            try
            {
                // Passes this instance so the dialog can read and set the plugin's properties.
                // saveConfig runs afterwards even if the dialog threw, persisting whatever the
                // fields hold.
                fm = new FormConfigASCOM(this);
                fm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Occured:" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }
            }

            saveConfig();
        }

        /// <summary>
        /// 独立制御："動作開始"
        /// </summary>
        /// <param name="_direction"></param>
        public void StartMoving(Direction _direction)
        {
            // Sets a constant axis rate with no timing; motion continues until StandBy or
            // StopMoving sets the rate to zero. RaNegative sets +raRate and RaPositive sets
            // -raRate, the same RA sign handling as RaCtlWorker. An axis whose rate cannot be set
            // is ignored. Driver exceptions are not caught here.
            switch (_direction)
            {
                case Direction.DecNegative:
                    if (canSetDecRateCache)
                    {
                        telescope.DeclinationRate = decRate * -1;
                    }
                    break;

                case Direction.DecPositive:
                    if (canSetDecRateCache)
                    {
                        telescope.DeclinationRate = decRate;
                    }
                    break;

                case Direction.RaNegative:
                    if (canSetRaRateCache)
                    {
                        telescope.RightAscensionRate = raRate;
                    }
                    break;

                case Direction.RaPositive:
                    if (canSetRaRateCache)
                    {
                        telescope.RightAscensionRate = raRate * -1;
                    }
                    break;
            }//switch (_direction)
        }//StartMoving()

        /// <summary>
        /// 独立制御："停止"：バックラッシュ停止時間の取得のために実装する
        /// </summary>
        public void StandBy()
        {
            // Zeroes both settable axis rates, exactly as StopMoving does.
            if (canSetDecRateCache)
            {
                telescope.DeclinationRate = 0.0F;
            }
            if (canSetRaRateCache)
            {
                telescope.RightAscensionRate = 0.0F;
            }
        }//StandBy()

        public void StopMoving()
        {

            if (canSetDecRateCache)
            {
                telescope.DeclinationRate = 0.0F;
            }
            if (canSetRaRateCache)
            {
                telescope.RightAscensionRate = 0.0F;
            }
        }//StopMoving()

        /// <summary>
        /// Stored by loadConfig and ShowConfig through saveConfig.
        /// </summary>
        public bool IsUsePulseGuide
        {
            get
            {
                return isUsePulseGuide;
            }
            set
            {
                isUsePulseGuide = value;
            }
        }

        /// <summary>
        /// Only read in Activate and SetRate, so a change applies at the next activation.
        /// </summary>
        public bool IsUseGuideRate
        {
            get
            {
                return isUseGuideRate;
            }
            set
            {
                isUseGuideRate = value;
            }
        }

        /// <summary>
        /// Only takes effect at the next Activate, where it chooses between sync and async pulse
        /// guiding.
        /// </summary>
        public bool IsForceExclusiveAxisControl
        {
            get
            {
                return isForceExclusiveAxisControl;
            }
            set
            {
                isForceExclusiveAxisControl = value;
            }
        }

        /// <summary>
        /// Activate keeps prompting while this is empty. ShowSetupDialog creates a driver from it.
        /// </summary>
        public string ProgID
        {
            get
            {
                return progID;
            }

            set
            {
                progID = value;
            }
        }

        /// <summary>
        /// Only loaded, saved and exposed; no other member of this class reads it.
        /// </summary>
        public bool CanDualAxisGuide
        {
            get
            {
                return canDualAxisGuide;
            }
            set
            {
                canDualAxisGuide = value;
            }
        }

        /// <summary>
        ///  Ra Rate property.
        /// </summary>

        public double RaRate
        {
            // Read live by StartMoving. The timed rate-change workers use the copy that SetRate
            // took at Activate.
            get { return raRate; }
            set { raRate = value; }
        }

        /// <summary>
        ///  Dec Rate property.
        /// </summary>

        public double DecRate
        {
            get { return decRate; }
            set { decRate = value; }
        }


        /// <summary>
        /// Applied to the driver only by SetRate during Activate.
        /// </summary>
        public double RaGuideRate
        {
            get { return raGuideRate; }
            set { raGuideRate = value; }
        }

        /// <summary>
        ///  Dec Guide Rate property.
        /// </summary>

        public double DecGuideRate
        {
            get { return decGuideRate; }
            set { decGuideRate = value; }
        }

        #endregion

        #region ASCOM制御メソッド群

        //==========ASCOM

        private void SetRate()
        {
            // In rate-change mode this copies the rates into the shared object for the workers and
            // sets each settable axis rate to zero so the mount starts still. With pulse guiding
            // and custom guide rates it writes Dec then RA guide rates. An exception stops the
            // remaining writes and is logged and shown.
            try
            {
                if (isUsePulseGuide == false)
                {
                    if (canSetDecRateCache)
                    {
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:DEC Rate is set to " + decRate.ToString());
                        }
                        portableGuideInformation.decRatioValue = decRate;
                        telescope.DeclinationRate = 0.0F;
                    }

                    if (canSetRaRateCache)
                    {
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:RA Rate is set to " + raRate.ToString());
                        }
                        portableGuideInformation.raRatioValue = raRate;
                        telescope.RightAscensionRate = 0.0F;
                    }
                }

                if ((isUseGuideRate == true) && (isUsePulseGuide == true))
                {
                    if (canSetGuideRatesCache)
                    {
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:GuideRate is set to " + raGuideRate.ToString() + " , " + decGuideRate.ToString());
                        }
                        telescope.GuideRateDeclination = decGuideRate;
                        telescope.GuideRateRightAscension = raGuideRate;
                    }
                    else
                    {
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Warning, "ASCOM:GuideRate is not set for Driver does not support");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }

                MessageBox.Show("Error Occured:" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }//SetRate()

        //==========ASCOM

        private void loadConfig()
        {
            // Settings names differ from the field names, for example RaRatio feeds raRate and
            // CanDualAxisControl feeds canDualAxisGuide.
            raRate = Properties.Settings.Default.RaRatio;
            decRate = Properties.Settings.Default.DecRatio;
            canDualAxisGuide = Properties.Settings.Default.CanDualAxisControl;
            progID = Properties.Settings.Default.ProgID;
            isUsePulseGuide = Properties.Settings.Default.IsUsePulseGuide;
            raGuideRate = Properties.Settings.Default.RaGuideRatio;
            decGuideRate = Properties.Settings.Default.DecGuideRatio;
            isUseGuideRate = Properties.Settings.Default.IsUseGuideRate;
            isForceExclusiveAxisControl = Properties.Settings.Default.IsForceExclusiveAxisControl;
        }

        private void saveConfig()
        {
            // The inverse of loadConfig; the Save at the end makes every call persist at once.
            Properties.Settings.Default.CanDualAxisControl = this.canDualAxisGuide;
            Properties.Settings.Default.RaRatio = raRate;
            Properties.Settings.Default.DecRatio = decRate;
            Properties.Settings.Default.ProgID = progID;
            Properties.Settings.Default.IsUsePulseGuide = isUsePulseGuide;
            Properties.Settings.Default.RaGuideRatio = raGuideRate;
            Properties.Settings.Default.DecGuideRatio = decGuideRate;
            Properties.Settings.Default.IsUseGuideRate = isUseGuideRate;
            Properties.Settings.Default.IsForceExclusiveAxisControl = isForceExclusiveAxisControl;
            Properties.Settings.Default.Save();
        }


        public void ShowSetupDialog()
        {
            // Uses a temporary driver instance separate from the activated one, disposed once the
            // setup dialog closes. Exceptions from it reach the caller.
            ASCOM.DriverAccess.Telescope tl = new ASCOM.DriverAccess.Telescope(progID);
            tl.SetupDialog();
            tl.Dispose();
        }

        //==========GENERAL

        //PulseGuide不使用、同時RA/DEC制御
        private static void DecCtlWorker(object o)
        {
            // Runs on its own thread for one Dec move. It sets the Dec rate, polls a Stopwatch
            // every 10 ms until more than the requested time has passed, then sets the rate back
            // to zero. No 30000 ms clamp is applied on this path.
            Stopwatch sw = new Stopwatch();

            PortableGuideInformation portableGuideInformation = o as PortableGuideInformation;

            int decTimeValue = portableGuideInformation.decTimeValue;
            double decRatioValue = portableGuideInformation.decRatioValue;


            // A negative time flips the rate's sign and makes the time positive. For example
            // decTime = -250 with decRate = 0.5 gives DeclinationRate = -0.5 for about 250 ms.
            if (decTimeValue < 0)
            {
                decRatioValue = decRatioValue * -1;
                decTimeValue = decTimeValue * -1;
            }

            if (isLoggingEnable)
            {
                telescopeControlHost.Logging(Loglevel.Trace, "DEC CTL:Start Moving");
            }
            // When the driver cannot set a Dec rate, the worker only logs a warning, then still
            // clears the flags below.
            if (canSetDecRateCache)
            {

                try
                {
                    portableGuideInformation.ts.DeclinationRate = decRatioValue;

                    sw.Start();

                    for (;;)
                    {
                        if (sw.ElapsedMilliseconds > decTimeValue)
                        {
                            sw.Stop();
                            break;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }

                    portableGuideInformation.ts.DeclinationRate = 0.0F;

                }
                catch (Exception ex)
                {
                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                        telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                    }
                }

                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Trace, "DEC CTL:Stop Moving");
                }
            }
            else
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "Not Support SetDeclinationRate in this driver.");
                }
            }

            isLocked = STATUS_UNLOCKED; //== dangerous instruction
            // Cleared last, even after an exception or when the rate is unsupported, so the next
            // Move can start a new Dec worker.
            isDecLocked = STATUS_UNLOCKED;
        }

        //PulseGuide不使用、同時RA/DEC制御
        private static void RaCtlWorker(object o)
        {
            // Works like DecCtlWorker but the RA sign is inverted. raTime = 300 with raRate = 1.0
            // sets RightAscensionRate to -1.0 for about 300 ms, while raTime = -300 sets +1.0.
            Stopwatch sw = new Stopwatch();

            PortableGuideInformation portableGuideInformation = o as PortableGuideInformation;

            int raTimeValue = portableGuideInformation.raTimeValue;
            double raRatioValue = portableGuideInformation.raRatioValue;

            if (raTimeValue < 0)
            {
                raTimeValue = raTimeValue * -1;
            }
            else
            {
                raRatioValue = raRatioValue * -1;
            }

            if (isLoggingEnable)
            {
                telescopeControlHost.Logging(Loglevel.Trace, "RA CTL:Start Moving");
            }
            if (canSetRaRateCache)
            {

                try
                {
                    portableGuideInformation.ts.RightAscensionRate = raRatioValue;

                    sw.Start();

                    for (;;)
                    {
                        if (sw.ElapsedMilliseconds > raTimeValue)
                        {
                            sw.Stop();
                            break;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                    }

                    portableGuideInformation.ts.RightAscensionRate = 0.0F;

                }
                catch (Exception ex)
                {
                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                        telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                    }
                }

                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Trace, "RA CTL:Stop Moving");
                }
            }
            else
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Warning, "Not Support SetRightAscensionRate in this driver.");
                }
            }

            isLocked = STATUS_UNLOCKED; //== dangerous instruction

            // Cleared on every exit path, so Move can start the next RA worker.
            isRaLocked = STATUS_UNLOCKED;
        }

        //PulseGuide使用:Sync
        private static void SyncPulseGuideWorker(object o)
        {
            // Thread-pool worker for the exclusive mode. It locks both axes, pulses RA and then
            // Dec one after the other with the same ±30000 ms clamp and sign rules as Move, then
            // unlocks both. The times are copied from the shared object when the worker starts.
            PortableGuideInformation portableGuideInformation = o as PortableGuideInformation;

            ASCOM.DriverAccess.Telescope ts = portableGuideInformation.ts;
            int raTimeValue = portableGuideInformation.raTimeValue;
            int decTimeValue = portableGuideInformation.decTimeValue;

            try
            {
                // Checked again here because the flags may have been set between Move queueing
                // this item and the pool running it.
                if ((isRaLocked == STATUS_UNLOCKED) && (isDecLocked == STATUS_UNLOCKED))
                {
                    isRaLocked = STATUS_LOCKED;
                    isDecLocked = STATUS_LOCKED;

                    if (raTimeValue > 0)
                    {
                        if (raTimeValue > MAX_LIMIT_PLUS_TIME)
                        {
                            raTimeValue = MAX_LIMIT_PLUS_TIME;
                            if (isLoggingEnable)
                            {
                                telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync):RA Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for RA =" + raTimeValue.ToString() + "msec");
                        }

                        ts.PulseGuide(GuideDirections.guideWest, raTimeValue);

                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for RA Finished.");
                        }

                        // The pause only follows an RA pulse; no pause follows the Dec pulse.
                        Thread.Sleep(50); // Avoid Exception

                    }
                    if (raTimeValue < 0)
                    {
                        if (raTimeValue < MAX_LIMIT_MINUS_TIME)
                        {
                            raTimeValue = MAX_LIMIT_MINUS_TIME;
                            if (isLoggingEnable)
                            {
                                telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync):RA Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for RA =" + raTimeValue.ToString() + "msec");
                        }

                        ts.PulseGuide(GuideDirections.guideEast, raTimeValue * -1);

                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for RA Finished.");
                        }

                        Thread.Sleep(50); // Avoid Exception
                    }



                    if (decTimeValue > 0)
                    {
                        if (decTimeValue > MAX_LIMIT_PLUS_TIME)
                        {
                            decTimeValue = MAX_LIMIT_PLUS_TIME;
                            if (isLoggingEnable)
                            {
                                telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync):DEC Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for DEC =" + decTimeValue.ToString() + "msec");
                        }

                        ts.PulseGuide(GuideDirections.guideNorth, decTimeValue);

                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for DEC Finished.");
                        }
                    }

                    if (decTimeValue < 0)
                    {
                        if (decTimeValue < MAX_LIMIT_MINUS_TIME)
                        {
                            decTimeValue = MAX_LIMIT_MINUS_TIME;
                            if (isLoggingEnable)
                            {
                                telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync):DEC Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for DEC =" + decTimeValue.ToString() + "msec");
                        }

                        ts.PulseGuide(GuideDirections.guideSouth, decTimeValue * -1);

                        if (isLoggingEnable)
                        {
                            telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) for DEC Finished.");
                        }
                    }

                    // Released only after both axes are done, so no other pulse starts while
                    // either is running.
                    isRaLocked = STATUS_UNLOCKED;
                    isDecLocked = STATUS_UNLOCKED;
                }
                else //is Locked
                {
                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Sync) is skipped for Locked");
                    }
                }

            }
            catch (Exception ex)
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }

                // On error both flags are released too, so a failed pulse does not block every
                // later Move. The dialog is shown from the pool thread.
                isRaLocked = STATUS_UNLOCKED;
                isDecLocked = STATUS_UNLOCKED;
                MessageBox.Show("Error Occured:" + ex.Message);
            }

        }//SyncPulseGuide


        /// <summary>
        /// Used when the driver lacks IsPulseGuiding. The thread issues the RA pulse and then
        /// sleeps for its length, so isRaLocked stays set for at least the pulse time. Move already
        /// set the flag and never starts this worker for a zero time.
        /// </summary>
        private static void AsyncPulseGuideRaWithoutIsPulseGuding(object o)
        {
            PortableGuideInformation portableGuideInformation = o as PortableGuideInformation;

            int raTimeValue = portableGuideInformation.raTimeValue;
            ASCOM.DriverAccess.Telescope ts = portableGuideInformation.ts;

            try
            {
                if (raTimeValue > 0)
                {
                    if (raTimeValue > MAX_LIMIT_PLUS_TIME)
                    {
                        raTimeValue = MAX_LIMIT_PLUS_TIME;
                    }

                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async/SelfLockCtl) for RA =" + raTimeValue.ToString() + "msec");
                    }

                    isRaLocked = STATUS_LOCKED;

                    ts.PulseGuide(GuideDirections.guideWest, raTimeValue);

                }//int raTimeValue > 0

                if (raTimeValue < 0)
                {
                    if (raTimeValue < MAX_LIMIT_MINUS_TIME)
                    {
                        raTimeValue = MAX_LIMIT_MINUS_TIME;
                    }

                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async/SelfLockCtl) for RA =" + raTimeValue.ToString() + "msec");
                    }

                    // After clamping and logging the signed value, the time is made positive for
                    // guideEast. That lets the sleep check below fire: for example raTime = -500
                    // sends East 500, then sleeps 500 ms.
                    raTimeValue = raTimeValue * -1;

                    isRaLocked = STATUS_LOCKED;

                    ts.PulseGuide(GuideDirections.guideEast, raTimeValue);

                }//int raTimeValue < 0

                // Reached with a positive value from either branch: the positive branch leaves the
                // time unchanged and the negative branch has just negated it.
                if (raTimeValue > 0)
                {
                    Thread.Sleep(raTimeValue);
                }

            }
            catch (Exception ex)
            {
                if (isLoggingEnable)
                {
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }
            }

            // Cleared even after an exception, so the RA axis becomes free again.
            isLocked = STATUS_UNLOCKED;
            isRaLocked = STATUS_UNLOCKED;

        }//AsyncPulseGuideRaWithoutIsPulseGuding()

        /// <summary>
        /// The Dec twin of the RA worker above: North for positive times and South for negative
        /// ones, clamped to ±30000 ms, then a sleep for the pulse length while isDecLocked stays
        /// set.
        /// </summary>
        private static void AsyncPulseGuideDecWithoutIsPulseGuding(object o)
        {
            PortableGuideInformation portableGuideInformation = o as PortableGuideInformation;

            int decTimeValue = portableGuideInformation.decTimeValue;
            ASCOM.DriverAccess.Telescope ts = portableGuideInformation.ts;

            try
            {
                if (decTimeValue > 0)
                {
                    if (decTimeValue > MAX_LIMIT_PLUS_TIME)
                    {
                        decTimeValue = MAX_LIMIT_PLUS_TIME;
                    }

                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async/SelfLockCtl) for DEC =" + decTimeValue.ToString() + "msec");
                    }

                    isDecLocked = STATUS_LOCKED;

                    ts.PulseGuide(GuideDirections.guideNorth, decTimeValue);

                }//int decTimeValue > 0

                if (decTimeValue < 0)
                {
                    if (decTimeValue < MAX_LIMIT_MINUS_TIME)
                    {
                        decTimeValue = MAX_LIMIT_MINUS_TIME;
                    }

                    if (isLoggingEnable)
                    {
                        telescopeControlHost.Logging(Loglevel.Trace, "ASCOM:PulseGuide(Async/SelfLockCtl) for DEC =" + decTimeValue.ToString() + "msec");
                    }

                    // Negated after logging, so the log shows the signed, clamped time and the
                    // sleep below uses the positive one.
                    decTimeValue = decTimeValue * -1;
                    isDecLocked = STATUS_LOCKED;

                    ts.PulseGuide(GuideDirections.guideSouth, decTimeValue);
                }

                if (decTimeValue > 0)
                {
                    Thread.Sleep(decTimeValue);
                }
            }
            catch(Exception ex)
            {
                if (isLoggingEnable)
                {                    
                    telescopeControlHost.Logging(Loglevel.Error, ex.Message);
                    telescopeControlHost.Logging(Loglevel.Error, ex.StackTrace);
                }
            }
            // Released on every exit path, including after an exception, so Move can start the
            // next Dec pulse.
            isLocked = STATUS_UNLOCKED;
            isDecLocked = STATUS_UNLOCKED;

        }//AsyncPulseGuideDecWithoutIsPulseGuding()

        #endregion


    }//class
}//namespace
