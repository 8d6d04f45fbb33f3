/*
 * Drives an ASCOM camera as a capture device for the iAG host. It connects to a camera chosen by
 * ProgID, runs a repeating cycle of exposures, turns each raw ADU frame into a grey 640x480
 * bitmap, and sends pulse-guide corrections through the camera. Start begins the first exposure
 * and a polling thread (DetectLoop) that raises OnNewImage once the camera reports a ready image;
 * Capture then reads that frame and at once starts the next exposure. Pixel values pass through a
 * 65536-entry lookup table built from the stretch ratios and gamma, and Start needs the camera
 * connected by Activate. Guide moves either go straight to the camera (async mode) or are queued
 * to a thread-pool worker that holds static RA/Dec lock flags, which exposures and Stop can wait
 * on so guiding and imaging do not overlap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging ;
using System.Threading;

using com.bridenia.iAG.PluginHost ;

using com.bridenia.iAG.IO.CaptureDeviceASCOM.Properties;
using ASCOM.DriverAccess;
using ASCOM.Interface;

namespace com.bridenia.iAG.IO.CaptureDeviceASCOM
{
    /// <summary>
    /// ASCOM PluginClass
    /// </summary>
    public class CaptureDeviceASCOM : com.bridenia.iAG.IO.ICaptureDevicePlugin, IDisposable
    {
        private const string PLUGIN_VERSION_STRING = "0.3.0.2";                                                                 //Version Information
        private const string PLUGIN_NAME = "iAG CaptureDevice Plugin for ASCOM Camera v1";
        /// <summary>
        /// Every bitmap returned by Capture has this width and IAG_IMAGE_HEIGHT; larger sensors are
        /// cropped to a centred window and smaller ones are padded.
        /// </summary>
        private const int IAG_IMAGE_WIDTH = 640;																				//IAG Screen Width Information
        private const int IAG_IMAGE_HEIGHT = 480;																				//IAG Screen Height Information
        /// <summary>
        /// Poll interval of DetectLoop and the optional pause before each exposure in
        /// BeginCameraImaging; timeoutCounter is counted in these 100 ms ticks.
        /// </summary>
        private const int WAIT_SLEEP_TIME = 100;																				//Thread Delay Time
        /// <summary>
        /// Size of the brightness lookup table: one entry for every 16-bit ADU value 0..65535, so
        /// raw pixel values are used directly as indexes.
        /// </summary>
        private const int MAX_ADUNIT_BIT_COUNT = 65536;                                                                         //ADU Bit Information
        private const byte ALPHA_CHANNEL_NON_TRANSPARAENT = 255;                                                                     //AlphaChannel(not transparent)
        private const int MAX_DISPLAY_COLOR_DEPTH = 255;																			//Display Color Bit Depth
        /// <summary>
        /// Longest pulse-guide duration in milliseconds accepted by Move and SyncPulseGuideWorker;
        /// longer RA or Dec requests are clamped to 30000 ms and logged.
        /// </summary>
        private const int MAX_LIMIT_PLUS_TIME = 30000;                                                                         //Guide Limitter
        private const int MAX_LIMIT_MINUS_TIME = -30000;																		//Guide Limitter
        private const bool STATUS_LOCKED = true;																				//Ra/Dec Status Locked
        private const bool STATUS_UNLOCKED = false;																				//Ra/Dec Status Unlocked

        /// <summary>
        /// Static so the static worker methods can log; logging only happens once Initialize has
        /// set isLoggingEnable, and that same call sets this host.
        /// </summary>
        private static IiAGPluginHost pluginHost;

        private static bool	isLoggingEnable = false;																					//Is Logging Mode Enable
        private Camera camera;																										//ASCOM Device
        private List<string> deviceNameList = null;
        /// <summary>
        /// Region of the full-sensor bitmap that Capture copies out; computed in Start from the
        /// camera size.
        /// </summary>
        private Rectangle srcImageRect ;
        /// <summary>
        /// True only when the sensor is at least 640x480 in both directions, so the crop alone
        /// yields a full-size frame.
        /// </summary>
        private bool isLargeImage = false;
        private Thread detectLoopThread ;
        private string progID = "";
        private int imageWidth = 640;
        private int imageHeight = 480;

        /// <summary>
        /// Maps each raw ADU value to a display byte 0..255; rebuilt by CreateGammaTable in Start
        /// and ShowProperty.
        /// </summary>
        private byte[] pixelBrightnessTransferArray = new byte[MAX_ADUNIT_BIT_COUNT];
        private int aduBit = 16 ;
        private double exposureTime = 1.0;
        private double gamma = 1.0 ;
        private double hiStretchRatio = 0.25;
        private double loStretchRatio = 0.0;
        /// <summary>
        /// ADU bounds of the stretch window: values at or below loStretch map to 0, values at or
        /// above hiStretch map to 255; both are recomputed from MaxADU times the ratios.
        /// </summary>
        private int hiStretch = 65535;
        private int loStretch = 0 ;
        private delegate void BeginImagingDelegate(Camera camera_ , double exTime_, bool isWait_);
        /// <summary>
        /// Exposures are started through this delegate with BeginInvoke, so the optional pause and
        /// the guide-lock wait in BeginCameraImaging run off the caller's thread.
        /// </summary>
        private static BeginImagingDelegate beginImagingDelegate=new BeginImagingDelegate(BeginCameraImaging);
        /// <summary>
        /// Used only by CalculateTimeoutCounter and the Start log; it adds beforeWaitingTime/50
        /// ticks (2 with the default 100) to the timeout.
        /// </summary>
        private static int beforeWaitingTime = 100;
        private static int timeoutCounter = 0;
        /// <summary>
        /// Static guide lock flags shared by Move, the sync pulse-guide worker, BeginCameraImaging
        /// and Stop; volatile because they are written on thread-pool threads and read on others.
        /// </summary>
        private static volatile bool isDecLocked = false;
        private static volatile bool isRaLocked = false;
        /// <summary>
        /// Set by Stop to end DetectLoop and to keep BeginCameraImaging from starting a new
        /// exposure; cleared again at the end of Stop.
        /// </summary>
        private static volatile bool isForceDetectThreadStop = false ;
        private static bool isAsyncPulseGuide = false;
        private static bool isSyncCameraAndGuide = false;
        /// <summary>
        /// Set just before an exposure starts and cleared when Capture reads the image, so
        /// DetectLoop stops raising OnNewImage once Capture has taken the frame.
        /// </summary>
        private static volatile bool isReadyToGet = false;

        private bool canUsePulseGuide = false;
        /// <summary>
        /// One object per Activate, handed to every queued sync guide job; Move overwrites its
        /// RA/Dec times before each queue.
        /// </summary>
        private PortableGuideInformation portableGuideInformation = null;
        private WaitCallback waitCallBackSyncPulseGuide = new WaitCallback(SyncPulseGuideWorker);
        /// <summary>
        /// Only the first Activate shows the driver chooser; later calls reuse progID.
        /// </summary>
        private bool isFirst = true;

        public string ProgID
        {
            set { progID = value; }
            get { return (progID);}
        }

        public double ExposureTime
        {
            set { exposureTime = value; }
            get { return (exposureTime); }
        }

        public double Gamma
        {
            set { gamma = value; }
            get { return (gamma); }
        }

        /// <summary>
        /// Backed by a static field, so the value is shared by every instance; Activate resets it
        /// to false.
        /// </summary>
        public bool IsUseAsyncPulseGuide
        {
            set { isAsyncPulseGuide = value; }
            get { return (isAsyncPulseGuide); }
        }

        /// <summary>
        /// When true, BeginCameraImaging holds each exposure back until no sync guide pulse holds
        /// the locks.
        /// </summary>
        public bool IsSyncCameraAndGuide
        {
            set { isSyncCameraAndGuide = value; }
            get { return (isSyncCameraAndGuide); }
        }

        /// <summary>
        /// Fractions of MaxADU; Start and ShowProperty turn them into loStretch and hiStretch, e.g.
        /// 0.25 of 65535 gives 16383.
        /// </summary>
        public double LoStretchRatio
        {
            set { loStretchRatio = value; }
            get { return (loStretchRatio); }
        }

        public double HiStretchRatio
        {
            set { hiStretchRatio = value; }
            get { return (hiStretchRatio); }
        }

	    /*
	    * Config Data Import from Last Config Data , or set default config data
	    */
	    private void loadConfig()
	    {
		    // Copies the saved user settings into the fields; saveConfig writes back the same
		    // seven values.
		    progID = Settings.Default.ProgID ;
		    exposureTime = Settings.Default.ExposureTime ;
		    gamma = Settings.Default.Gamma ;
		    isAsyncPulseGuide = Settings.Default.IsUseAsyncPulseGuide ;
		    isSyncCameraAndGuide = Settings.Default.IsSyncCameraAndGuide ;
		    hiStretchRatio = Settings.Default.HiStretchRatio ;
		    loStretchRatio = Settings.Default.LoStretchRatio ;
	    }

	    /*
	    * Config Data Save to Global Config Data
	    */
	    private void saveConfig()
	    {
		    Settings.Default.ProgID = progID;
		    Settings.Default.ExposureTime = exposureTime;
		    Settings.Default.Gamma = gamma ;
		    Settings.Default.IsUseAsyncPulseGuide = isAsyncPulseGuide ;
		    Settings.Default.IsSyncCameraAndGuide = isSyncCameraAndGuide ;
		    Settings.Default.HiStretchRatio = hiStretchRatio ;
		    Settings.Default.LoStretchRatio = loStretchRatio ;
		    // Persists the user settings so the next loadConfig sees them.
		    Settings.Default.Save();
	    }

        #region ICaptureDevicePlugin メンバ
        public void Activate(int deviceNumber, Panel previewPanel, int width, int height, IntPtr inHandle)
        {
            // The chooser repeats until a driver is picked, so this first call cannot continue
            // with an empty ProgID; the chosen ProgID is saved right after.
            if ( isFirst )
            {
                progID = Camera.Choose( progID );
                while( progID == "" )
                {
                    MessageBox.Show("Please select a Camera Driver.","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    progID = Camera.Choose(progID) ;
                }
                isFirst = false ;
            }
		    

		    saveConfig() ;

            // Creating the driver and connecting are guarded separately; each failure is logged
            // when logging is on, shown to the user, and rethrown to the host, leaving the plugin
            // without a connected camera.
            try
            {
                this.camera = new Camera(progID);
            }
            catch ( Exception e )
            {
                if (isLoggingEnable == true)
                {
                    pluginHost.Logging( Loglevel.Error, e.Message) ;
                    pluginHost.Logging( Loglevel.Error , e.StackTrace );
                }
                System.Windows.Forms.MessageBox.Show("Error Occured:" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            try
            {
                this.camera.Connected = true;
            }
            catch (Exception e)
            {
                if (isLoggingEnable == true)
                {
                    pluginHost.Logging(Loglevel.Error, e.Message);
                    pluginHost.Logging(Loglevel.Error, e.StackTrace);
                }
                System.Windows.Forms.MessageBox.Show("Error Occured:" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            // Sensor size and MaxADU are read here and again in Start, which uses them to size the
            // crop and the lookup table.
            this.aduBit = camera.MaxADU ;
            this.imageHeight = camera.CameraYSize ;
            this.imageWidth = camera.CameraXSize ;

            this.canUsePulseGuide = camera.CanPulseGuide;

            // Fresh guide state for this session: both locks released, zero RA/Dec times, and
            // async pulse guiding switched off whatever the loaded setting was.
            this.portableGuideInformation = new PortableGuideInformation();
            CaptureDeviceASCOM.isDecLocked = false;
            CaptureDeviceASCOM.isRaLocked = false;
            this.portableGuideInformation.camera = this.camera;
            this.portableGuideInformation.raTimeValue = 0;
            this.portableGuideInformation.decTimeValue = 0;
            this.portableGuideInformation.raRatioValue = 0.0;
            this.portableGuideInformation.decRatioValue = 0.0;
            CaptureDeviceASCOM.isAsyncPulseGuide = false;

        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public string ActiveDeviceName
        {
            get
            {
                return ("ASCOM:"+progID);
            }
        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public int ActiveDeviceNumber
        {
            get
            {
                // Always 0, since only one device is listed.
                return (0);
            }
        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public bool CanDirectPreview
        {
            get
            {
                return (false);
            }
        }
		/*
		* Main loop to convert data from ASCOM to iAG
		*/
        public Bitmap Capture(bool _isCorrectTurn)
        {
            Bitmap retval;
            // When no image is ready a blank 640x480 bitmap is returned, but the next exposure is
            // still started below.
            if (camera.ImageReady == true)
            {
                // Cleared before reading so DetectLoop stops raising OnNewImage for this frame;
                // BeginCameraImaging sets it again for the next exposure.
                isReadyToGet = false;
                int[,] imageData = (int[,])camera.ImageArray;
                // Each ADU goes through the lookup table to a grey byte, building a full-sensor
                // bitmap of imageWidth by imageHeight before cropping.
                Bitmap tempBitmap = com.bridenia.IO.Camera.VideoCapture.ByteArrayToBitmap(TransformMonochromeByteArray(imageData, pixelBrightnessTransferArray), imageWidth, imageHeight);
                // Large sensor: the centred 640x480 window is copied out directly, e.g. on a
                // 1024x768 sensor the window starts at (192,144).
                if (isLargeImage == true)
                {
                    retval = tempBitmap.Clone(srcImageRect, PixelFormat.Format24bppRgb);
                }
                else
                {
                    // Small sensor: the usable area is drawn onto the top-left of a new 640x480
                    // frame, e.g. a 320x240 sensor fills only the top-left quarter and the rest
                    // stays unpainted.
                    retval = new Bitmap(IAG_IMAGE_WIDTH, IAG_IMAGE_HEIGHT, PixelFormat.Format24bppRgb);
                    using (Bitmap trimInputBitmap = tempBitmap.Clone(srcImageRect, PixelFormat.Format24bppRgb))
                    {
                        using (Graphics imageGraphics = Graphics.FromImage(retval))
                        {
                            imageGraphics.DrawImage(trimInputBitmap, 0, 0);
                        }
                    }
                }
                // The full-size intermediate is released; only the cropped or padded copy is
                // returned.
                tempBitmap.Dispose();
            }
            else
            {
                retval = new Bitmap(IAG_IMAGE_WIDTH, IAG_IMAGE_HEIGHT);
            }
            // The next exposure starts on a thread-pool thread after a 100 ms pause, so Capture
            // returns at once and the capture cycle keeps running.
            beginImagingDelegate.BeginInvoke(camera, exposureTime,true, null, null);
            return (retval);
        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public int DeviceCount
        {
            get { return 1; }
        }
		
		/// <summary>
		/// Get Device Info
		/// </summary>
        public List<string> DeviceNameList
        {
            get { return (deviceNameList); }
        }

        /// <summary>
        /// Nothing to search for; the single device entry is added by Initialize.
        /// </summary>
        public void FindCaptureDevice()
        {
            

            return ;
        }

        public void Initialize(IiAGPluginHost _host)
        {
            // Host and logging flag are static, so they are shared by the static worker methods
            // and by every instance.
            pluginHost = _host;
            deviceNameList = new List<string>();

            isLoggingEnable = _host.IsLoggingEnable;

            if ( isLoggingEnable == true )
            {
				pluginHost.Logging(Loglevel.Info, PLUGIN_NAME + " " + PLUGIN_VERSION_STRING + " is initialized.");

			}

            // check whether settings are backward compatible
            if (Settings.Default.IsUpdatedDone == false) {
                // Upgrade pulls user settings from the previous application version's store; they
                // are loaded, IsUpdatedDone is stored, and later starts take the plain load path
                // below.
                Settings.Default.Upgrade();
			    loadConfig() ;
                Settings.Default.IsUpdatedDone = true;
                saveConfig();
                Settings.Default.Save();
                if ( isLoggingEnable == true )
                {
					pluginHost.Logging(Loglevel.Info, "iAG CaptureDevice Plugin for ASCOM: User config data is imported from previous version if exists.");
                }
	
            }
            else
            {
                loadConfig();
            }
            // The plugin always reports exactly one device name.
            deviceNameList.Clear();
			deviceNameList.Add("ASCOM Camera v1");
        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public int InterfaceVersion
        {
            get { return (4); }
        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public bool IsSync
        {
            get { return (true); }
        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public bool IsRaLocked
        {
            get
            {
                bool retval;
                // In async mode the lock state is the camera's own IsPulseGuiding, so RA and Dec
                // report the same value, and a driver error is logged and reported as unlocked; in
                // sync mode the static flag held by SyncPulseGuideWorker is returned.
                if (isAsyncPulseGuide == true)
                {
                    try
                    {
                        retval = this.camera.IsPulseGuiding;
                    }
                    catch (Exception e)
                    {
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.Error, e.Message);
                            pluginHost.Logging(Loglevel.Error, e.StackTrace);
                        }
                        retval = false;
                    }
                }
                else
                {
                    return(isRaLocked);
                }
                return (retval);
            }
        }

		/// <summary>
		/// Get Device Info
		/// </summary>
        public bool IsDecLocked
        {
            get
            {
                bool retval;

                // Same rule as IsRaLocked: async mode asks the camera, sync mode returns the
                // worker's flag.
                if (isAsyncPulseGuide == true)
                {
                    try
                    {
                        retval = this.camera.IsPulseGuiding;
                    }
                    catch (Exception e)
                    {
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.Error, e.Message);
                            pluginHost.Logging(Loglevel.Error, e.StackTrace);
                        }
                        retval = false;
                    }
                }
                else
                {
                    return(isDecLocked);
                }
                return (retval);
            }
        }

        /// <summary>
        /// Raised from the DetectLoop thread, not the caller's thread, while a ready image waits to
        /// be taken by Capture.
        /// </summary>
        public event EventHandler OnNewImage;

        public void PowerResuming()
        {
            
        }

        public void PowerSuspending()
        {
         
        }

        public void ShowProperty(IntPtr _handle)
        {
		    System.Threading.Thread.Sleep(500);
            // The configuration form gets this instance and is shown modally; once it closes, the
            // settings are saved and the stretch bounds and lookup table are rebuilt, so changes
            // apply to the next Capture without a restart.
            FormConfig tempForm = new FormConfig(this);
            tempForm.ShowDialog();
            tempForm.Dispose();

		    saveConfig();

		    // Needs the camera from Activate, since MaxADU is read here.
		    hiStretch =(int)( camera.MaxADU * hiStretchRatio);
		    loStretch =(int)( camera.MaxADU * loStretchRatio);
		    pixelBrightnessTransferArray = CreateGammaTable( pixelBrightnessTransferArray , aduBit , gamma );
        }

        public void ShowStreamProperty(IntPtr _handle)
        {
            //not use
        }

		/// <summary>
		/// Begin for Capture
		/// </summary>
        public void Start()
        {
            // Reads the sensor geometry and stretch bounds fresh, e.g. MaxADU 65535 with ratios
            // 0.25 and 0 gives hiStretch 16383 and loStretch 0.
            aduBit = camera.MaxADU;
            imageHeight = camera.CameraYSize;
            imageWidth = camera.CameraXSize;
            hiStretch = (int)(camera.MaxADU * hiStretchRatio);
            loStretch = (int)(camera.MaxADU * loStretchRatio);

            if ( isLoggingEnable == true )
            {
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]Description:" + camera.Description  );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]CameraXSize:" + camera.CameraXSize.ToString() );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]CameraYSize:" + camera.CameraYSize.ToString() );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]MaxADU:" + camera.MaxADU.ToString() );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]ExposureTime:" + exposureTime.ToString() );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]WaitingTime:" + beforeWaitingTime.ToString() );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]Gamma:" + gamma.ToString() );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]HiStretch:" + hiStretch.ToString() );
				pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]LoStretch:" + loStretch.ToString() );
            }

            // Large only when both sides reach 640x480; a sensor large in just one direction goes
            // through the padding path in Capture.
            if (imageHeight >= IAG_IMAGE_HEIGHT && imageWidth >= IAG_IMAGE_WIDTH)
            {
                isLargeImage = true;
            }
            else
            {
                isLargeImage = false;
            }

            int rectBaseX;
            int rectBaseY;
            int rectWidth;
            int rectHeight;

		    // Each axis is handled on its own: a long axis gets a centred 640- or 480-pixel span,
		    // a short axis is taken whole from 0. E.g. a 1024x400 sensor gives the rectangle (192,
		    // 0, 640, 400).
		    if ( imageHeight >= IAG_IMAGE_HEIGHT ) {
			    rectBaseY = (imageHeight - IAG_IMAGE_HEIGHT) /2 ;
			    rectHeight = IAG_IMAGE_HEIGHT ;
		    } else {
			    rectBaseY = 0;
			    rectHeight = imageHeight ;
		    }
		    if ( imageWidth >= IAG_IMAGE_WIDTH ) {
			    rectBaseX = (imageWidth -IAG_IMAGE_WIDTH ) /2;
			    rectWidth = IAG_IMAGE_WIDTH ;
		    } else {
			    rectBaseX = 0 ;
			    rectWidth = imageWidth ;
		    }

		    srcImageRect = new Rectangle(rectBaseX, rectBaseY, rectWidth, rectHeight) ;


            // The lookup table must exist before the first Capture, and the timeout before
            // DetectLoop starts counting against it.
            pixelBrightnessTransferArray = CreateGammaTable(pixelBrightnessTransferArray, aduBit, gamma);
            CalculateTimeoutCounter();
            // The first exposure starts asynchronously; DetectLoop then watches for its image and
            // retries after timeoutCounter ticks.
            beginImagingDelegate.BeginInvoke(camera, exposureTime, true, null, null);

            // DetectLoop runs on its own thread until Stop sets isForceDetectThreadStop or an
            // exception ends it.
            detectLoopThread = new Thread(new ThreadStart(DetectLoop));
            detectLoopThread.Start();
        }

		/// <summary>
		/// StopExposure & Abort Exposure
		/// 30 sec Finish Lock wait
		/// </summary>
        public void Stop()
        {
		    // Set first so that a pending BeginCameraImaging call skips StartExposure and
		    // DetectLoop leaves at its next check.
		    isForceDetectThreadStop = true ;
		    // Aborting and stopping are each tried only when the driver allows them, with a 200 ms
		    // pause after each.
		    if ( camera.CanAbortExposure == true ) 
		    {
			    camera.AbortExposure() ;
                System.Threading.Thread.Sleep(200);
		    }
		    if ( camera.CanStopExposure == true )
		    {
                camera.StopExposure();
                System.Threading.Thread.Sleep(200);
		    }

		    isForceDetectThreadStop = true ;
            System.Threading.Thread.Sleep(200);
		    // Waits about twice the exposure time plus one second for DetectLoop, polling every
		    // 200 ms; e.g. a 1.0 s exposure gives 15, so 15 sleeps (3 s) and then Thread.Abort on
		    // the last pass.
		    int tempDetectLoopTimeout=(int)((exposureTime *10) +5) ;
		    for ( int temp=0 ; temp <= tempDetectLoopTimeout ; temp++ )
		    {
			    if ( detectLoopThread.IsAlive == false ) 
			    {
				    break ;
			    }
			    if ( temp == tempDetectLoopTimeout )
			    {
					detectLoopThread.Abort();
                }
                else
                {
                    System.Threading.Thread.Sleep(200);
                }
		    }
		    // Cleared so a later Start can begin exposures and run a new DetectLoop.
		    isForceDetectThreadStop = false ;

		    // Then waits up to 30 s, in 1 s steps, for any running sync guide pulse to release
		    // both locks.
		    for ( int temp =0 ; temp< 30 ; temp++ )
		    {
			    if (( isRaLocked == false ) && ( isDecLocked == false ))  {
				    break ;
			    }
			    System.Threading.Thread.Sleep(1000) ;
		    }
        }

        public bool CanUsePulseGuide
        {
            get { return (canUsePulseGuide); }
        }

	/// <summary>
	/// Guide Process
	/// </summary>
        public void Move(int raTime, int decTime)
        {
            // Two modes. Async: pulses go straight to the camera, and the whole request is dropped
            // while the camera is still guiding. Sync: the times are handed to
            // SyncPulseGuideWorker on the thread pool, and the request is dropped while a previous
            // pulse holds the locks.
            if (isAsyncPulseGuide == true)
            {
                try
                {
                    if (this.camera.IsPulseGuiding == false)
                    {
                        // The sign picks the direction: positive RA is guideWest, negative
                        // guideEast, positive Dec guideNorth, negative guideSouth; the magnitude,
                        // clamped to 30000 ms, is the pulse length. E.g. raTime -45000 becomes an
                        // East pulse of 30000 ms. Zero sends nothing for that axis.
                        if (raTime > 0)
                        {
                            if (raTime > MAX_LIMIT_PLUS_TIME)
                            {
                                raTime = MAX_LIMIT_PLUS_TIME;
                                if (isLoggingEnable == true)
                                {
                                    pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async):RA Limitter is enable for too long time");
                                }
                            }
                            this.camera.PulseGuide(GuideDirections.guideWest, raTime); //PLUS RA
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async) for RA =" + raTime.ToString() + "msec");
                            }
                        }
                        if (raTime < 0)
                        {

                            if (raTime < MAX_LIMIT_MINUS_TIME)
                            {
                                raTime = MAX_LIMIT_MINUS_TIME;
                                if (isLoggingEnable == true)
                                {
                                    pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async):RA Limitter is enable for too long time");
                                }
                            }
                            this.camera.PulseGuide(GuideDirections.guideEast, raTime * -1); //MINUS RA
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async) for RA =" + raTime.ToString() + "msec");
                            }
                        }
                        if (decTime > 0)
                        {
                            if (decTime > MAX_LIMIT_PLUS_TIME)
                            {
                                decTime = MAX_LIMIT_PLUS_TIME;
                                if (isLoggingEnable == true)
                                {
                                    pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async):DEC Limitter is enable for too long time");
                                }
                            }
                            this.camera.PulseGuide(GuideDirections.guideNorth, decTime); //PLUS DEC
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async) for DEC =" + decTime.ToString() + "msec");
                            }
                        }
                        if (decTime < 0)
                        {
                            if (decTime < MAX_LIMIT_MINUS_TIME)
                            {
                                decTime = MAX_LIMIT_MINUS_TIME;
                                if (isLoggingEnable == true)
                                {
                                    pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async):DEC Limitter is enable for too long time");
                                }
                            }
                            this.camera.PulseGuide(GuideDirections.guideSouth, decTime * -1); //MINUS DEC
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Async) for DEC =" + decTime.ToString() + "msec");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (isLoggingEnable == true)
                    {
                        pluginHost.Logging(Loglevel.Error, e.Message);
                        pluginHost.Logging(Loglevel.Error, e.StackTrace);
                    }
                    // Errors are logged and shown but not rethrown, so Move returns normally.
                    System.Windows.Forms.MessageBox.Show("Error Occured:" + e.Message);
                }
            }
            else
            {
                // The shared info object is updated even when the request is skipped; the worker
                // reads these values when it starts running.
                this.portableGuideInformation.raTimeValue = raTime;
                this.portableGuideInformation.decTimeValue = decTime;
                if ((isRaLocked == false) && (isDecLocked == false))
                {
                    ThreadPool.QueueUserWorkItem(waitCallBackSyncPulseGuide, this.portableGuideInformation);
                }
                else
                {
                    if (isLoggingEnable == true)
                    {
                        pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) is skipped for Locked");
                    }
                }
            }
        }

        public void StandBy()
        {
            
        }

        public bool CanOnOffIndependentControl
        {
            get {  return (false); }
        }

        public void StartMoving(Direction dirct) {}
        public void StopMoving(){}

        #endregion

        /// <summary>
        /// Disconnects, pauses 200 ms, then releases the driver; needs the camera created by
        /// Activate.
        /// </summary>
        public void Dispose()
        {
            camera.Connected = false;
            System.Threading.Thread.Sleep(200);
            camera.Dispose();
        }

        /// <summary>
        /// Loop for detect to finish capture
        /// </summary>
        private void DetectLoop()
        {
            try
            {
                // Counts 100 ms ticks since the last image and resets when OnNewImage is raised.
                int timerCounter = 0;
                while (true)
                {
                    // The stop flag is checked both before and after each sleep, so Stop's wait
                    // ends within one tick.
                    if (isForceDetectThreadStop == true)
                    {
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]Stopping detect loop thread.");
                        }
                        break;
                    }
                    // Raised on every poll while the image is ready and isReadyToGet is still set,
                    // that is until Capture clears the flag.
                    if (camera.ImageReady == true)
                    {
                        if (isReadyToGet == true)
                        {
                            timerCounter = 0;
                            this.OnNewImage(this, EventArgs.Empty);
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]Got a Image.");
                            }
                        }
                    }

                    System.Threading.Thread.Sleep(WAIT_SLEEP_TIME);
                    timerCounter++;

                    if (isForceDetectThreadStop == true)
                    {
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]Stopping detect loop thread.");
                        }
                        break;
                    }

                    // No image within timeoutCounter ticks: a new exposure starts without the 100
                    // ms pre-wait and counting restarts.
                    if (timerCounter > timeoutCounter)
                    {
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.Warning, "[ASCOM Camera]Time out to get image. - Retry.");
                        }
                        beginImagingDelegate.BeginInvoke(this.camera, exposureTime, false, null, null);
                        timerCounter = 0;
                    }
                }
            }
            catch ( Exception e )
            {
                // Any exception ends the thread after logging; nothing restarts it until the next
                // Start.
                if (isLoggingEnable == true)
                {
                    pluginHost.Logging( Loglevel.Error, "[ASCOM Camera]Error occured in detect thread and this thread is stopped.");
                    pluginHost.Logging(Loglevel.Error, e.Message);
                    pluginHost.Logging(Loglevel.Error, e.StackTrace);
                }
            }
        }

        private byte[] CreateGammaTable( byte[] tableArray , int maxADBitValue , double gamma )
        {
		    // Width of the stretch window in ADU; every value from loStretch to hiStretch is
		    // scaled across 0..255.
		    int outBitGamma = hiStretch - loStretch ;

		    if ( isLoggingEnable == true )
		    {
                pluginHost.Logging(Loglevel.STATUS, "[ASCOM Camera]Creating Bit Transfer Table.");
		    }

            // Only a 65536-entry table is filled; any other length is logged and returned
            // unchanged.
            if (tableArray.Length == MAX_ADUNIT_BIT_COUNT)
            {
			    // Three bands: below loStretch gives 0, loStretch..hiStretch follows the curve,
			    // hiStretch and above gives 255.
			    for ( int temp=0 ; temp < loStretch ;temp ++)
			    {
				    tableArray[temp] = 0 ;
			    }
			    // Gamma 1 uses integer math: with loStretch 0 and hiStretch 16383, ADU 8191 gives
			    // 8191*255/16383 = 127.
			    if ( (gamma ==1) )
			    {
				    for ( int temp=loStretch ; temp <= hiStretch  ;temp ++)
				    {
					    tableArray[temp] =(byte)((temp-loStretch)*MAX_DISPLAY_COLOR_DEPTH/outBitGamma) ;
				    }
			    }
			    else
			    {
				    // Other gammas raise the normalised position to 1/gamma: ADU 8191 in the same
				    // window with gamma 2 gives 255*sqrt(0.49997), about 180, so a gamma above 1
				    // brightens mid-tones.
				    for ( int temp=loStretch ; temp <= hiStretch  ;temp ++)
				    {
					    tableArray[temp] =(byte)(MAX_DISPLAY_COLOR_DEPTH*System.Math.Pow(((double)(temp-loStretch)/(double)outBitGamma),(double)1/gamma)) ;
				    }
			    }
			    for ( int temp=hiStretch;temp< MAX_ADUNIT_BIT_COUNT ;temp ++)
			    {
				    tableArray[temp] =MAX_DISPLAY_COLOR_DEPTH ;
			    }
            }
            else
            {
                if (isLoggingEnable == true)
                {
                    pluginHost.Logging(Loglevel.Error, "[ASCOM Camera]Mismatch ADU bit");
                }
            }

		    return (tableArray) ;
        }

	    /*
	    * Main loop to convert data format from vender to iAG
	    */
	    private byte[] TransformMonochromeByteArray(int[,] inputArray , byte[] transferArray)
	    {
		    int width;
		    int height;
		    int tempWidth;
		    int tempHeight;
		    int counter = 0 ;
		    byte[] retval ;

		    // Dimension 0 is width and dimension 1 is height, matching the [x, y] layout read from
		    // ImageArray.
		    width = inputArray.GetLength(0) ;
		    height = inputArray.GetLength(1) ;
    		
		    // Four bytes per pixel, written row by row: the grey value copied into three colour
		    // bytes, then alpha 255. E.g. a 3x2 image gives 24 bytes, and pixel (1,0) starts at
		    // byte 4.
		    retval = new byte[inputArray.Length  * 4 ] ;
		    for ( tempHeight = 0 ; tempHeight < height ; tempHeight ++ )
		    {
			    for ( tempWidth= 0 ; tempWidth <width ; tempWidth ++)
			    {
				    // The raw ADU value indexes the 65536-entry table directly.
				    retval[counter] = transferArray[inputArray[tempWidth,tempHeight]];
				    retval[counter+1] =retval[counter] ;
				    retval[counter+2]  = retval[counter] ;
				    retval[counter+3] = ALPHA_CHANNEL_NON_TRANSPARAENT ;
				    counter += 4 ;
			    }
		    }
		    return(retval) ;
	    }

        /// <summary>
        /// Original Method for Camera Imaging function.
        /// </summary>
        /// <param name="camera"></param>
        /// <param name="exTime"></param>
        /// <param name="isWait"></param>
        private static void BeginCameraImaging(Camera camera , double exTime , bool isWait )
        {
            // isWait adds a 100 ms pause; Capture and Start pass true, the DetectLoop retry passes
            // false.
            if (isWait == true )
            {
                System.Threading.Thread.Sleep(WAIT_SLEEP_TIME);
            }
            // With camera/guide sync on, the exposure waits in 50 ms steps until no sync pulse
            // holds a lock, so guiding and exposing do not overlap.
            while ((isRaLocked == true || isDecLocked == true) && isSyncCameraAndGuide == true)
            {
                System.Threading.Thread.Sleep(50);
            }
            // A pending start is dropped once Stop has raised the stop flag.
            if (isForceDetectThreadStop == false)
            {
                // isReadyToGet is set before StartExposure is called; the second argument true
                // asks for a light frame.
                CaptureDeviceASCOM.isReadyToGet = true;
                camera.StartExposure(exTime, true);

            }
        }

        public void ShowSetupProperty()
        {
            // Opens the driver's own setup dialog; needs the camera created by Activate.
            this.camera.SetupDialog();
        }

        public void CalculateTimeoutCounter()
        {
            // Timeout in 100 ms DetectLoop ticks: 20 ticks, plus 40 per second of exposure, plus
            // beforeWaitingTime/50. E.g. a 1.0 s exposure with the default 100 gives 20+40+2 = 62
            // ticks, roughly 6.2 s.
            timeoutCounter = 20 + (int)(exposureTime * 40) + (beforeWaitingTime / 50);
        }
        private static void SyncPulseGuideWorker(object o)
        {
            // Copies the times out of the shared info object at the start, so a later Move does
            // not change this pulse.
            PortableGuideInformation info = o as PortableGuideInformation;
            Camera camera = info.camera;
            int raTImeValue = info.raTimeValue;
            int decTimeValue = info.decTimeValue;


            try
            {
                // Locks are checked again here and both are set together; BeginCameraImaging, Stop
                // and Move see them until both axes finish.
                if ((isRaLocked == false) && (isDecLocked == false))
                {
                    isRaLocked = true;
                    isDecLocked = true;
                    // Same direction and 30000 ms clamp rules as the async path in Move, but the
                    // RA and Dec pulses are sent one after the other, with a 50 ms pause after an
                    // RA pulse.
                    if (raTImeValue > 0)
                    {
                        if (raTImeValue > MAX_LIMIT_PLUS_TIME)
                        {
                            raTImeValue = MAX_LIMIT_PLUS_TIME;
                            if (isLoggingEnable == true)
                            {
                                 pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync):RA Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for RA =" + raTImeValue.ToString() + "msec");
                        }
                        camera.PulseGuide(GuideDirections.guideWest, raTImeValue); //PLUS RA
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for RA Finished.");
                        }
                        System.Threading.Thread.Sleep(50);
                    }
                    if (raTImeValue < 0)
                    {

                        if (raTImeValue < MAX_LIMIT_MINUS_TIME)
                        {
                            raTImeValue = MAX_LIMIT_MINUS_TIME;
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync):RA Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for RA =" + raTImeValue.ToString() + "msec");
                        }
                        camera.PulseGuide(GuideDirections.guideEast, raTImeValue * -1); //MINUS RA
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for RA Finished.");
                        }
                        System.Threading.Thread.Sleep(50);
                    }
                    if (decTimeValue > 0)
                    {
                        if (decTimeValue > MAX_LIMIT_PLUS_TIME)
                        {
                            decTimeValue = MAX_LIMIT_PLUS_TIME;
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync):DEC Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for DEC =" + decTimeValue.ToString() + "msec");
                        }
                        camera.PulseGuide(GuideDirections.guideNorth, decTimeValue); //PLUS DEC
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for DEC Finished.");
                        }
                    }
                    if (decTimeValue < 0)
                    {
                        if (decTimeValue < MAX_LIMIT_MINUS_TIME)
                        {
                            decTimeValue = MAX_LIMIT_MINUS_TIME;
                            if (isLoggingEnable == true)
                            {
                                pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync):DEC Limitter is enable for too long time");
                            }
                        }
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for DEC =" + decTimeValue.ToString() + "msec");
                        }
                        camera.PulseGuide(GuideDirections.guideSouth, decTimeValue * -1); //MINUS DEC
                        if (isLoggingEnable == true)
                        {
                            pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) for DEC Finished.");
                        }
                    }
                    // Released together once both axes are done.
                    isRaLocked = false;
                    isDecLocked = false;
                }
                else
                {
                    if (isLoggingEnable == true)
                    {
                        pluginHost.Logging(Loglevel.STATUS, "ASCOM:PulseGuide(Sync) is skipped for Locked");
                    }
                }
            }
            catch (Exception e)
            {
                if (isLoggingEnable == true)
                {
                    pluginHost.Logging(Loglevel.Error, e.Message);
                    pluginHost.Logging(Loglevel.Error, e.StackTrace);
                }
                // On failure the locks are released before the message box, so waiting exposures
                // and Stop are not held while it is shown.
                isRaLocked = false;
                isDecLocked = false;
                System.Windows.Forms.MessageBox.Show("Error Occured:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Carries the camera and the RA/Dec times from Move to the thread-pool guide worker.
    /// </summary>
    internal class PortableGuideInformation
    {
        public Camera camera;
        public int raTimeValue;
        public int decTimeValue;
        public double raRatioValue;
        public double decRatioValue;
    }
}
