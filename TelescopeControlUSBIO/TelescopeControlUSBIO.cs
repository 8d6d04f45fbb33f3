/*
 * Drives a telescope's RA and DEC motion through output port 1 of a USB-IO device, as a plugin
 * that the host initializes, activates and calls. Each of four direction lines is one bit of the
 * low nibble: clearing a bit drives that direction, and writing 0x0F turns every line off. Move
 * starts one background worker per axis. The worker reads the port, clears its bit, waits the
 * requested milliseconds and then sets the axis bits again, so RA and DEC pulses can overlap while
 * isLocked serializes each read-modify-write. StartMoving and StopMoving instead claim all three
 * flags and write the whole port directly. Initialize must run first, since it stores the host and
 * builds the bit patterns from saved settings.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;
using com.bridenia.IO.USBIO;

namespace com.bridenia.iAG.IO.TelescopeControlUSBIO
{
    /// <summary>
    /// The masks and flags are static because the worker methods are static, so one set serves
    /// every instance.
    /// </summary>
    public class TelescopeControlUSBIO : ITelescopeControlPlugin
    {
        #region Const Fields

        private const string PLUGIN_NAME = "USB-IO";
        private const string PLUGIN_VERSION_STRING = "1.3.0";
        private const int INTERFACE_VERSION = 3;
        /// <summary>
        /// Writing this releases every direction line; each direction pattern is this value with
        /// one bit cleared, as setUsbioParam computes.
        /// </summary>
        private const int USBIO_ALL_OFF = 0x0F;
        private const bool STATUS_LOCKED = true;
        private const bool STATUS_UNLOCKED = false;
        /// <summary>
        /// Subtracted from the requested pulse length before a worker stops waiting; a 100 ms pulse
        /// ends once more than 93 ms have elapsed.
        /// </summary>
        private const int USBIO_DELAY_TIME = 7;
        private const string EXPLANATION = "This Plugin provides TelescopeControl function by USB-IO Port1";

        #endregion

        #region Static Fields

        private static bool isLoggingEnable;
        private static IiAGPluginHost telescopeControlHost;
        /// <summary>
        /// Sum of the RA plus and minus bits; ORing it into a port read turns both RA lines off and
        /// leaves the DEC bits as read.
        /// </summary>
        private static int usbioRaMask;
        private static int usbioDecMask;
        private static int usbioDecPlusOn;
        /// <summary>
        /// Port patterns with only one direction's bit cleared; workers AND them with a port read
        /// to turn that single line on.
        /// </summary>
        private static int usbioDecMinusOn;
        private static int usbioRaPlusOn;
        private static int usbioRaMinusOn;
        /// <summary>
        /// Held by whoever is doing a read-modify-write of the port. lockPort takes it, and a plain
        /// assignment releases it, including while a worker only waits out its pulse.
        /// </summary>
        private static volatile bool isLocked;
        /// <summary>
        /// Set while that axis's worker runs or while StartMoving holds the port; Move starts no
        /// new pulse on an axis whose flag is set.
        /// </summary>
        private static volatile bool isRaLocked;
        private static volatile bool isDecLocked;
        /// <summary>
        /// Guards only the test-and-set of isLocked inside lockPort.
        /// </summary>
        private static readonly object portLock = new object();

        #endregion

        #region Constructors

        public TelescopeControlUSBIO()
        {
        }

        #endregion

        #region ITelescopeControlPlugin Property Members

        public string Name
        {
            get { return PLUGIN_NAME; }
        }

        public string FullName
        {
            // Joins the name and the version with a char, giving "USB-IO 1.3.0".
            get { return PLUGIN_NAME + ' ' + PLUGIN_VERSION_STRING; } 
        }

        public string SettingInfo
        {
            get { return ""; }
        }

        public int InterfaceVersion
        {
            get { return INTERFACE_VERSION; }
        }

        public bool IsLocked
        {
            get { return isLocked; }
        }

        public bool IsRaLocked
        {
            get { return isRaLocked; }
        }

        public bool IsDecLocked
        {
            get { return isDecLocked; }
        }

        /// <summary>
        /// Move honours this by running a separate worker thread per axis, so both axes can pulse
        /// at once.
        /// </summary>
        public bool CanOnOffIndependentControl
        {
            get { return true; }
        }

        #endregion

        #region ITelescopeControlPlugin Method Members

        public void Initialize(IiAGPluginHost _host)
        {
            telescopeControlHost = _host;
            isLoggingEnable = _host.IsLoggingEnable;
            if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Info,
                @"iAG TelescopeControl Plugin for USB-IO " + PLUGIN_VERSION_STRING + " is initialized.");

            // A nonzero result from uio_find is taken to mean no device. The result is kept in
            // canUse, which only Activate and StandBy consult.
            if (USBIO.uio_find() != 0)
            {
                canUse = false;
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Error, "Cannot Find USB-IO.");

            }
            else canUse = true;

            // Clears all flags so that later calls do not wait on pulses that are not running.
            isLocked = false;
            isRaLocked = false;
            isDecLocked = false;

            // Upgrade (ApplicationSettingsBase) imports previously stored user settings. Loading
            // them, setting the flag and saving make this import happen only once.
            if (Properties.Settings.Default.IsDoneUpdated == false)
            {
                Properties.Settings.Default.Upgrade();
                this.loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                this.saveConfig();
                Properties.Settings.Default.Save();
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Info,
                    @"iAG TelescopeControl Plugin for USB-IO:User config data is imported from previous version if exists.");
            }
            else
            {
                this.loadConfig();
            }
            // Must follow loadConfig, because the port patterns are derived from the loaded bit
            // numbers.
            this.setUsbioParam();
        }

        public void Activate()
        {
            // Re-reads the host's logging switch, which may have changed since Initialize.
            isLoggingEnable = telescopeControlHost.IsLoggingEnable;
            if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Info,
                @"iAG TelescopeControl Plugin for USB-IO is activated.");
            if (!canUse)
            {
                MessageBox.Show("USB-IO is not found." +
                    "Please connect USB-IO before starting iAG.",
                    "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void Inactivate()
        {
            // StandBy lets running pulses finish before switching every line off.
            this.StandBy();
            if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Info,
                @"iAG TelescopeControl Plugin for USB-IO is inactivated.");
        }

        public void ShowConfig()
        {
            FormConfigUSBIO teleConCfg = new FormConfigUSBIO(this);
            teleConCfg.ShowDialog();
            // Saves and rebuilds the patterns whatever the dialog did, so new bit numbers take
            // effect from the next move.
            this.saveConfig();
            this.setUsbioParam();
        }

        /// <summary>
        /// Times are signed milliseconds: the sign picks the direction (positive is plus), the
        /// magnitude gives the pulse length, and zero leaves that axis alone. A busy axis drops the
        /// request instead of queuing it. DEC starts before RA, and the call returns without
        /// waiting.
        /// </summary>
        public void Move(int _raTime, int _decTime)
        {
            if ((_decTime != 0) && (!isDecLocked))
            {
                // The flag is set before the thread starts, so a second Move arriving meanwhile
                // skips this axis; the worker clears it when it finishes.
                isDecLocked = true;
                Thread decCtlThread = new Thread(new ParameterizedThreadStart(DecCtlWorker));
                decCtlThread.Start(_decTime);
            }

            if ((_raTime != 0) && (!isRaLocked))
            {
                isRaLocked = true;
                Thread raCtlThread = new Thread(new ParameterizedThreadStart(RaCtlWorker));
                raCtlThread.Start(_raTime);
            }
        }



        /// <summary>
        /// Polls every 1 ms for up to 10000 rounds (at least about ten seconds) for all flags to
        /// clear, then writes all off and clears the flags anyway. Without a device it only clears
        /// the flags.
        /// </summary>
        public void StandBy()
        {
            if (canUse)
            {
                for (int i = 0; i < 10000; i++)
                {
                    if (!(isRaLocked || isDecLocked || isLocked)) break;
                    Thread.Sleep(1);
                }
                USBIO.uio_out(1, USBIO_ALL_OFF, 0);
            }
            isRaLocked = false;
            isDecLocked = false;
            isLocked = false;
        }

        public void StartMoving(Direction _direction)
        {
            // An unrecognized direction keeps the all-off value, so the write below releases every
            // line.
            int ctlPort = USBIO_ALL_OFF;

            switch (_direction)
            {
                case Direction.RaPositive:
                    ctlPort = usbioRaPlusOn;
                    break;
                case Direction.RaNegative:
                    ctlPort = usbioRaMinusOn;
                    break;
                case Direction.DecPositive:
                    ctlPort = usbioDecPlusOn;
                    break;
                case Direction.DecNegative:
                    ctlPort = usbioDecMinusOn;
                    break;
                default:
                    break;
            }

            while (isRaLocked) Thread.Sleep(2); isRaLocked = true;
            while (isDecLocked) Thread.Sleep(2); isDecLocked = true;
            while (isLocked) Thread.Sleep(2); isLocked = true;

            // The loops above claim each flag in turn after it frees, so running pulses finish
            // first, and Move and the workers are then held off until StopMoving. The write
            // replaces the whole nibble instead of merging with a read: with RA plus on bit 0,
            // 0x0F & 0x0E gives 0x0E and turns every other line off.
            USBIO.uio_out(1, USBIO_ALL_OFF & ctlPort, 0);
        }

        public void StopMoving()
        {
            // Writes all off and clears the flags at once without waiting for workers, so it also
            // cuts off any line a worker is pulsing.
            USBIO.uio_out(1, USBIO_ALL_OFF, 0);
            isLocked = false;
            isDecLocked = false;
            isRaLocked = false;
        }

        #endregion

        #region Private or Protected Method

        // waits until no worker uses the port, then takes it (the check and the set are one step)
        private static void lockPort()
        {
            // The sleep is outside the lock block, so portLock is held only for the test-and-set.
            while (true)
            {
                lock (portLock)
                {
                    if (!isLocked)
                    {
                        isLocked = true;
                        return;
                    }
                }
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs one DEC pulse in two locked phases: it turns the line on and waits with the port
        /// released, then locks again and turns both DEC lines off. Each phase starts from a fresh
        /// port read and changes only DEC bits, so an RA pulse running at the same time is kept.
        /// </summary>
        private static void DecCtlWorker(Object o)
        {
            int time = (int)o;
            int usbio_status = USBIO_ALL_OFF;
            int sts;
            byte data=USBIO_ALL_OFF;

            int ctl;  // On
            // Move never passes zero. A negative value selects minus and is made positive, so -250
            // gives a 250 ms DEC minus pulse.
            if (time >0)
            {
                ctl = usbioDecPlusOn;
            }
            else
            {
                time = -1 * time;
                ctl = usbioDecMinusOn;
            }

            lockPort();

            // A failed read or a read of zero is retried once, and a result of zero counts as a
            // failed read.
            sts = USBIO.uio_inp(ref data,1,0);
            if( sts != 0 || data == 0)
            {
                sts = USBIO.uio_inp(ref data,1,0);
            }
            if (sts == 0 && data !=0)
            {
                // Clears only this direction's bit. With DEC plus on bit 2 the pattern is 0x0B, so
                // a read of 0x0E (RA on bit 0 active) gives 0x0A, and both lines are driven.
                usbio_status = ctl & data ;

                // Timing starts before the write, so the write's own duration counts toward the
                // pulse.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                sts = USBIO.uio_out(1, usbio_status, 0);
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Debug,
                                       "DEC CTL:Start Moving");

                if (sts == 0)
                {
                    // The port is released during the wait so the other axis's worker can change
                    // its bits meanwhile.
                    isLocked = false;
                    while (true)
                    {
                        // Polls every 10 ms, so a pulse can run up to about 10 ms past the
                        // shortened target; a time of 7 ms or less ends at the first check.
                        if (sw.ElapsedMilliseconds > (time - USBIO_DELAY_TIME))
                        {
                            sw.Stop();
                            break;
                        }
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    // After a failed write the port is forced to all off, retrying every 2 ms
                    // until the device accepts it, and the wait is skipped.
                    if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                           "DEC CTL is aborted for USB-IO returns WRITE ERROR on DEC Signal On. Reseting USB-IO.");
                    while ( USBIO.uio_out(1, USBIO_ALL_OFF, 0) != 0 ) Thread.Sleep(2);

                    isLocked = false;
                    sw.Stop();
                }

            }
            else
            {
                // A failed read skips the pulse, but the off phase below still runs.
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                        "DEC CTL is aborted for USB-IO returns READ ERROR on DEC Signal On.");
                isLocked = false;
            }

            // Second phase: the port is locked again so the off pattern is built from a read that
            // no other worker is changing.
            lockPort();
            
            sts = USBIO.uio_inp(ref data,1,0);
            if( sts != 0 || data == 0)
            {
                sts = USBIO.uio_inp(ref data,1,0);
            }
            if (sts == 0 && data !=0)
            {
                // Sets both DEC bits and keeps the RA bits as read. With DEC on bits 2 and 3 the
                // mask is 12, so 0x0A | 12 = 0x0E, and an RA line on bit 0 stays active.
                usbio_status = usbioDecMask | data;
                sts = USBIO.uio_out(1, usbio_status, 0);
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Debug,
                                       "DEC CTL:Stop Moving");
                if (sts != 0)
                {
                    if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                            "DEC CTL is aborted for USB-IO returns WRITE ERROR on DEC Signal Off. Reseting USB-IO.");
                    while ( USBIO.uio_out(1, USBIO_ALL_OFF, 0) != 0 ) Thread.Sleep(2);

                    isLocked = false;
                }

            }
            else
            {
                // When the port cannot be read, the whole nibble is forced off, which also ends
                // any RA pulse.
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                        "DEC CTL is aborted for USB-IO returns READ ERROR on DEC Signal Off. Reseting USB-IO.");
                while ( USBIO.uio_out(1, USBIO_ALL_OFF, 0) != 0 ) Thread.Sleep(2);
            }
            // Reached on every path, so the port and the DEC axis are freed whatever failed above.
            isLocked = false;
            isDecLocked = false;
        }

        /// <summary>
        /// Same steps, retries and failure handling as DecCtlWorker, applied with the RA patterns
        /// and mask.
        /// </summary>
        private static void RaCtlWorker(Object o)
        {
            int sts;
            int time = (int)o;
            int usbio_status = USBIO_ALL_OFF;
            byte data = USBIO_ALL_OFF;
            int ctl;

            if (time > 0)
            {
                ctl = usbioRaPlusOn;
            }
            else
            {
                time = -1 * time;
                ctl = usbioRaMinusOn;
            }

            lockPort();

            sts = USBIO.uio_inp(ref data, 1,0);
            if( sts != 0 || data == 0)
            {
                sts = USBIO.uio_inp(ref data,1,0);
            }
            if (sts == 0 && data != 0)
            {
                usbio_status = ctl & data ;

                Stopwatch sw = new Stopwatch();
                sw.Start();

                sts = USBIO.uio_out(1, usbio_status, 0);
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Debug,
                                       "RA CTL:Start Moving");

                if (sts == 0)
                {
                    isLocked = false;
                    while (true)
                    {
                        if (sw.ElapsedMilliseconds > (time - USBIO_DELAY_TIME))
                        {
                            sw.Stop();
                            break;
                        }
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                            "RA CTL is aborted for USB-IO returns WRITE ERROR on RA Signal On. Reseting USB-IO.");
                    while ( USBIO.uio_out(1, USBIO_ALL_OFF, 0) != 0 ) Thread.Sleep(2);

                    isLocked = false;
                    sw.Stop();
                }

            }
            else
            {
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                        "RA CTL is aborted for USB-IO returns READ ERROR on RA Signal On");
                isLocked = false;
            }

            lockPort();
            sts = USBIO.uio_inp(ref data, 1,0);
            if( sts != 0 || data == 0)
            {
                sts = USBIO.uio_inp(ref data,1,0);
            }
            if (sts == 0 && data != 0)
            {
                // With RA on bits 0 and 1 the mask is 3, so 0x0A | 3 = 0x0B, and a DEC line on bit
                // 2 stays active.
                usbio_status = usbioRaMask | data;
                sts = USBIO.uio_out(1, usbio_status, 0);
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Debug,
                                       "RA CTL:Stop Moving");
                if (sts != 0)
                {
                    if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                            "RA CTL is aborted for USB-IO returns WRITE ERROR on RA Signal Off. Reseting USB-IO.");
                    while ( USBIO.uio_out(1, USBIO_ALL_OFF, 0) != 0 ) Thread.Sleep(2);

                    isLocked = false;
                }

            }
            else
            {
                if (isLoggingEnable) telescopeControlHost.Logging(Loglevel.Warning,
                                        "RA CTL is aborted for USB-IO returns READ ERROR on RA Signal Off. Reseting USB-IO.");
                while ( USBIO.uio_out(1, USBIO_ALL_OFF, 0) != 0 ) Thread.Sleep(2);
            }
            // Reached on every path, so the port and the RA axis are freed whatever failed above.
            isLocked = false;
            isRaLocked = false;
        }

        #endregion

        #region Config

        /// <summary>
        /// Bit numbers chosen for each direction, kept in user settings; they reach the hardware
        /// only through setUsbioParam.
        /// </summary>
        private int usbioRaPlusNum;
        private int usbioRaMinusNum;
        private int usbioDecPlusNum;
        private int usbioDecMinusNum;

        public int UsbioRaPlusNum
        {
            get
            {
                return usbioRaPlusNum;
            }
            set
            {
                usbioRaPlusNum = value;
            }
        }
        public int UsbioRaMinusNum
        {
            get
            {
                return usbioRaMinusNum;
            }
            set
            {
                usbioRaMinusNum = value;
            }
        }
        public int UsbioDecPlusNum
        {
            get
            {
                return usbioDecPlusNum;
            }
            set
            {
                usbioDecPlusNum = value;
            }
        }
        public int UsbioDecMinusNum
        {
            get
            {
                return usbioDecMinusNum;
            }
            set
            {
                usbioDecMinusNum = value;
            }
        }

        #region Camera Control Methods

        /// <summary>
        /// No camera is driven here, so the capture device setter discards its value.
        /// </summary>
        public bool CanOnCameraControl
        {
            get
            {
                return false;
            }
        }
        public ICaptureDevicePlugin OnCameraCaptureDevice
        {
            set
            {
                // NOP
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Set by Initialize; unlike the flags, this is a per-instance field.
        /// </summary>
        private bool canUse = true;

        public string Explanation
        {
            get { return EXPLANATION; }
        }

        /// <summary>
        /// Copies the four bit numbers from user settings into the instance fields.
        /// </summary>
        private void loadConfig()
        {
            this.usbioRaPlusNum = Properties.Settings.Default.UsbIoRaPlusNum;
            this.usbioRaMinusNum = Properties.Settings.Default.UsbIoRaMinusNum;
            this.usbioDecPlusNum = Properties.Settings.Default.UsbIoDecPlusNum;
            this.usbioDecMinusNum = Properties.Settings.Default.UsbIoDecMinusNum;
        }

        /// <summary>
        /// Writes the four bit numbers back and persists them with Save.
        /// </summary>
        private void saveConfig()
        {

            Properties.Settings.Default.UsbIoRaPlusNum = usbioRaPlusNum;
            Properties.Settings.Default.UsbIoRaMinusNum = usbioRaMinusNum;
            Properties.Settings.Default.UsbIoDecPlusNum = usbioDecPlusNum;
            Properties.Settings.Default.UsbIoDecMinusNum = usbioDecMinusNum;
            Properties.Settings.Default.Save();

        }

        /// <summary>
        /// Bit n is 2^n. With RA plus 0 and RA minus 1, usbioRaPlusOn = 0x0F ^ 1 = 0x0E and
        /// usbioRaMask = 1 + 2 = 3. The mask adds the two bits, so the two numbers of an axis must
        /// differ: equal numbers n would give 2^(n+1).
        /// </summary>
        private void setUsbioParam()
        {
            usbioRaPlusOn = USBIO_ALL_OFF ^ (int)Math.Pow(2, usbioRaPlusNum);
            usbioRaMinusOn = USBIO_ALL_OFF ^ (int)Math.Pow(2, usbioRaMinusNum);
            usbioDecPlusOn = USBIO_ALL_OFF ^ (int)Math.Pow(2, usbioDecPlusNum);
            usbioDecMinusOn = USBIO_ALL_OFF ^ (int)Math.Pow(2, usbioDecMinusNum);
            usbioRaMask = (int)Math.Pow(2, usbioRaPlusNum) + (int)Math.Pow(2, usbioRaMinusNum);
            usbioDecMask = (int)Math.Pow(2, usbioDecPlusNum) + (int)Math.Pow(2, usbioDecMinusNum);
        }
    }
}
