using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using log4net;
using log4net.Config;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.ProcessingFilter;
using com.bridenia.iAG.PluginHost;


namespace com.bridenia.iAG
{
    public partial class iAG_Form : System.Windows.Forms.Form, IiAGPluginHost
    {
        // version string
        public const string VERSION_STRING = "0.9.2 beta1";

        // preview window size is IMAGE_WIDTH x IMAGE_HIGHT
        public const int IMAGE_WIDTH = 640;
        /// <summary>
        /// Width and height together fix the preview at 640 x 480 = 307200 pixels.
        /// </summary>
        public const int IMAGE_HIGHT = 480;

        public const int MAGNIFACTION = 4;  // MAGNIFACTION times zoomed image is stand for blob pos.

        // timerInterval     
        public const int TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE = 250;  // timer interval is 250msec (in case capture device is sync)

        // status
        public const int STATUS_GUIDE = 1;
        /// <summary>
        /// Apart from the zero "not guide" value, each status is its own bit (1, 2, 4, 8). A new
        /// status should take 16 so it stays distinct from any combination of the others.
        /// </summary>
        public const int STATUS_NOT_GUIDE = 0;
        public const int STATUS_CALIBRATION = 2;
        public const int STATUS_GET_DARK_FRAME = 4;
        public const int STATUS_FOCUS_ASSIST = 8;

        // Lock status
        public const int STATUS_LOCKED = 1;
        /// <summary>
        /// Lock values are 0 and 1 only.
        /// </summary>
        public const int STATUS_UNLOCKED = 0;

        // calibration status
        public const int STATUS_CALIBRATION_BEFORE = 0;
        public const int STATUS_CALIBRATION_GET_TIME = 1;
        public const int STATUS_CALIBRATION_THROUGH_1CYCLE = 2;
        public const int STATUS_CALIBRATION_GET_GEOMETRY = 3;

        // dark frame capture status
        private const int STATUS_DARK_CAPTURE_PREVIOUS = 0;
        private const int STATUS_DARK_CAPTURE_PREVIOUS2 = 1;
        private const int STATUS_DARK_CAPTURE_GET = 2;
        private const int STATUS_DARK_CAPTURE_AFTER = 3;
        private const int STATUS_DARK_CAPTURE_DONE = 4;

        // stage
        public const int STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD = -1;
        /// <summary>
        /// BRIGHTNESS_THRESHOLD sits at -1, before this first stage. FINISH is 8, yet
        /// DEC_1WAY_AUTO_DISABLE, FINAL_BR_CANCEL and FINISH2 follow it as 9 to 11. Any check that
        /// compares stages by size relies on these exact numbers, so renumbering changes its
        /// result.
        /// </summary>
        public const int STAGE_CALIBRATION_RA_DIRECTION_DETECT = 0;
        public const int STAGE_CALIBRATION_RA_MINUS = 1;
        public const int STAGE_CALIBRATION_RA_PLUS = 2;
        public const int STAGE_CALIBRATION_DEC_DIRECTION_DETECT = 3;
        public const int STAGE_CALIBRATION_DEC_MINUS_BR_CANCEL = 4;
        public const int STAGE_CALIBRATION_DEC_MINUS = 5;
        public const int STAGE_CALIBRATION_DEC_PLUS_BR_CANCEL = 6;
        public const int STAGE_CALIBRATION_DEC_PLUS = 7;
        public const int STAGE_CALIBRATION_FINISH = 8;
        public const int STAGE_CALIBRATION_DEC_1WAY_AUTO_DISABLE = 9;
        public const int STAGE_CALIBRATION_FINAL_BR_CANCEL = 10;
        public const int STAGE_CALIBRATION_FINISH2 = 11;

        /// <summary>
        /// Kept well away from the running stages (-1 to 11), so stages added after FINISH2 can
        /// take 12 onward without clashing.
        /// </summary>
        public const int STAGE_CALIBRATION_FAILED = 99;

        // retry count
        public const int MAX_RETRY_COUNT = 99;

        // movement threshold in calibration
        private const int MOVEMENT_THRESHOLD_IN_CALIBRATION = 512;   // 512 = 2 pixel

        // start actions
        public const int NOTHING_TO_DO = 0;
        /// <summary>
        /// The start actions are single bits like the statuses above, and 0 means no action. A new
        /// action should use 8.
        /// </summary>
        public const int START_TO_CALIBRATION = 1;
        public const int START_TO_GUIDE = 2;
        public const int START_TO_GET_DARK_FRAME = 4;

        // radToDeg (RAD -> DEGREE CONV CONST)
        public const double RAD_TO_DEG256 = 14667.71956;

        // if DEC_disable is true, pin 2 (Pin for 38.4Khz on JP-5) 
        // output 38.4Khz for changing DEC_Disable status very slow and unaffected by Backlash.
        // On JP-5 board, under 20 is better way.
        private const int SPEED_OF_DEC_DISABLE = 2;

        /// <summary>
        /// Worked example: with a maxSpeed of 400, any correction under 0.25 x 400 = 100 gets the
        /// disable command instead of a move.
        /// </summary>
        private const double THRESHOLD_RATIO = 0.25;   // when correct amount is less than 
        //  maxSpeed * THRESHOLD_RATIO, 
        //  RA_Disable or DEC_disable Command is output

        // graph
        public const int GRAPH_TIME_SPAN = 600;  // Capacity of GRAPH array

        // parameters
        public const int GUIDE_MODE_CONST = 0;
        public const int GUIDE_MODE_VARIABLE = 1;

        public const int MAX_MOVING_AVERAGE_FRAMES = 16;
        public const int THRESHOLD_SPEED_GOTO_ORIGIN_IN_CALIBRATION = 64;
        /// <summary>
        /// Durations are valid from -10000 to 10000, so negative values are inside the range and
        /// must not be treated as errors.
        /// </summary>
        public const int MAX_DURATION_GOTO_ORIGINAL = 10000;
        public const int MIN_DURATION_GOTO_ORIGINAL = -10000;

        // on command mode
        public const int DRIFT_METHOD_ASSISTANCE_WAIT_MODE = 0;
        /// <summary>
        /// The non-zero modes are single bits (1, 2, 4), so 3 is not a mode. New modes belong on
        /// unused bits.
        /// </summary>
        public const int DRIFT_METHOD_ASSISTANCE_WAIT_READY_MODE = 1;
        public const int DRIFT_METHOD_ASSISTANCE_CORRECT_READY_MODE = 2;
        public const int DRIFT_METHOD_ASSISTANCE_CORRECT_MODE = 4;

        // exposure
        private const int STATUS_EXPOSURE_IDLE = 0;
        private const int STATUS_EXPOSURE_PULSE_ON = 1;
        private const int STATUS_EXPOSURE_BEFORE_EXPOSURE = 2;
        private const int STATUS_EXPOSURE_EXPOSING = 3;
        private const int STATUS_EXPOSURE_AFTER_EXPOSURE = 4;
        private const int STATUS_EXPOSURE_AFTER_EXPOSURE2 = 5;
        /// <summary>
        /// The suspend states are negative, which keeps them apart from the 0 to 5 run of normal
        /// exposure states. A sign test on exposureStatus therefore tells suspension from the
        /// normal sequence.
        /// </summary>
        private const int STATUS_EXPOSURE_SUSPEND = -1;
        private const int STATUS_EXPOSURE_SUSPEND2 = -2;
        /// <summary>
        /// Static, so a single exposure status is shared by every iAG_Form instance and by static
        /// code. It holds one of the STATUS_EXPOSURE_* values.
        /// </summary>
        public static int exposureStatus;
        /// <summary>
        /// Static like exposureStatus, so the loaded exposure plugins and both pulse settings are
        /// shared across instances rather than kept per form.
        /// </summary>
        private static IExposureControlPlugin[] exposurePlugins;
        private static bool isUsePulseBeforeExposure;
        private static bool isUsePulseToStartAndStopExposure;

        // WAV File 
        public const string WAVE_FILE_CALIBRATION_FINISHED = "11.wav";
        public const string WAVE_FILE_CALIBRATION_FAILED = "12.wav";
        public const string WAVE_FILE_GUIDE_STAR_IS_LOST = "21.wav";
        public const string WAVE_FILE_START_TO_GUIDE = "22.wav";
        public const string WAVE_FILE_FAILED_TO_START_TO_GUIDE = "23.wav";
        public const string WAVE_FILE_WARNING_GUIDE = "24.wav";
        public const string WAVE_FILE_EXPOSURE_FINISHED = "30.wav";
        public const string WAVE_FILE_EXPOSURE_FINAL_SHOTS = "31.wav";
        public const string WAVE_FILE_EXPOSURE_2_SHOTS_TO_GO = "32.wav";
        public const string WAVE_FILE_EXPOSURE_3_SHOTS_TO_GO = "33.wav";
        public const string WAVE_FILE_EXPOSURE_4_SHOTS_TO_GO = "34.wav";
        public const string WAVE_FILE_EXPOSURE_5_SHOTS_TO_GO = "35.wav";
        public const string WAVE_FILE_EXPOSURE_6_SHOTS_TO_GO = "36.wav";
        public const string WAVE_FILE_EXPOSURE_7_SHOTS_TO_GO = "37.wav";
        public const string WAVE_FILE_EXPOSURE_8_SHOTS_TO_GO = "38.wav";
        public const string WAVE_FILE_EXPOSURE_MANY_SHOTS_TO_GO = "39.wav";
        public const string WAVE_FILE_START_TO_GET_DARK_FRAME = "41.wav";
        public const string WAVE_FILE_FINISHED_TO_GET_DARK_FRAME = "42.wav";
        /// <summary>
        /// The remaining-shot sounds are named count + 30. For example, 2 shots to go is 32.wav, 1
        /// (the final shot) is 31.wav and 0 (finished) is 30.wav. 8 is the last numbered one at
        /// 38.wav, and 39.wav stands for many. Renaming these files breaks the link with this
        /// shift.
        /// </summary>
        public const int WAVE_FILE_EXPOSURE_COUNT_SHIFT_NUMBER = 30;
        public const int WAVE_FILE_EXPOSURE_REMAIN_TIME_SHIFT_NUMBER = 50;

        private ITelescopeControlPlugin[] telescopeControlPlugins;

        // notice flag
        private const int NOTICE_MASK_IS_EXPOSING = 1;
        /// <summary>
        /// Each notice mask is a single bit, so several can be set in noticeFlag at once. A new
        /// mask must take the next free bit, 16.
        /// </summary>
        private const int NOTICE_MASK_IS_GUIDING = 2;
        private const int NOTICE_MASK_IS_CALIBRATING = 4;
        private const int NOTICE_MASK_IS_GUIDE_FAILED = 8;
        /// <summary>
        /// AND-ing noticeFlag with -15 clears the guiding, calibrating and guide-failed bits. -15
        /// is ~14, and 14 = 2 + 4 + 8. The exposing bit and any higher bits are kept. A new
        /// guide-related notice bit must also be added to the 14 here, or it will survive the
        /// reset.
        /// </summary>
        private const int NOTICE_MASK_RESET_GUIDE_STATUS = -15;

        // focusing assist
        private const int FOCUSING_ASSIST_SCREEN_WIDTH = 480;

        // Plugin 
        private const string TELESCOPE_CONTROL_PLUGIN_DLL_SERACH_PATH = "\\plugin\\TelescopeControl";
        /// <summary>
        /// The wildcard picks up only DLLs whose file names begin with the plugin kind. A plugin
        /// DLL named otherwise is not found in this folder.
        /// </summary>
        private const string TELESCOPE_CONTROL_PLUGIN_DLL_SEARCH_STRING = "TelescopeControl*.dll";
        private const string EXPOSURE_CONTROL_PLUGIN_DLL_SERACH_PATH = "\\plugin\\ExposureControl";
        private const string EXPOSURE_CONTROL_PLUGIN_DLL_SEARCH_STRING = "ExposureControl*.dll";
        private const string CAPTURE_DEVICE_CONTROL_PLUGIN_DLL_SERACH_PATH = "\\plugin\\CaptureDevice";
        private const string CAPTURE_DEVICE_CONTROL_PLUGIN_DLL_SEARCH_STRING = "CaptureDevice*.dll";
        private const string GRAPH_PLUGIN_DLL_SERACH_PATH = "\\plugin\\Graph";
        private const string GRAPH_PLUGIN_DLL_SEARCH_STRING = "Graph*.dll";
        private const string PROCESSING_FILTER_PLUGIN_DLL_SERACH_PATH = "\\plugin\\ProcessingFilter";
        private const string PROCESSING_FILTER_PLUGIN_DLL_SEARCH_STRING = "ProcessingFilter*.dll";
        private const string FOCUSER_CONTROL_PLUGIN_DLL_SERACH_PATH = "\\plugin\\FocuserControl";
        private const string FOCUSER_CONTROL_PLUGIN_DLL_SEARCH_STRING = "FocuserControl*.dll";

        // previous calibration parameter
        private const string PREVIOUS_CALIBRATION_PARAMETER_FILE_NAME = "PreviousCalibrationParam.dat";

        // telescope control on camera
        private const string ON_CAMERA_TELESCOPE_CONTROL = "On Camera";

        // controls
        private System.Windows.Forms.Button buttonCamera;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonCameraConfig;
        private System.Windows.Forms.TrackBar trackBarThreshold;
        private System.Windows.Forms.Label labelThresoldValue;
        private System.Windows.Forms.Label labelTitleTrackThresholh;
        private System.Windows.Forms.Button buttonGuide;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxRAReverse;
        private System.Windows.Forms.CheckBox checkBoxDECReverse;
        private System.Windows.Forms.Label labelmsec;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelReverse;
        private System.Windows.Forms.Button buttonConfig;
        private System.Windows.Forms.PictureBox pictureBoxGraph;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelAngleValue;
        private System.Windows.Forms.Label labelAngle;
        private System.Windows.Forms.Label labelRAPlusSpeed;
        private System.Windows.Forms.Label labelRAMinusSpeed;
        private System.Windows.Forms.Label labelDECPlusSpeed;
        private System.Windows.Forms.Label labelDECMinusSpeed;
        private System.Windows.Forms.Label labelRAPlusSpeedValue;
        private System.Windows.Forms.Label labelRAMinusSpeedValue;
        private System.Windows.Forms.Label labelDECPlusSpeedValue;
        private System.Windows.Forms.Label labelDECMinusSpeedValue;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDeltaRAPixelValue;
        private System.Windows.Forms.Label labelDeltaRAPixel;
        private System.Windows.Forms.Label labelDeltaDECPixelValue;
        private System.Windows.Forms.Label labelDeltaDECPixel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonCalibrationReset;
        private System.Windows.Forms.Label labelGuideMode;
        private System.Windows.Forms.ComboBox comboBoxGuideMode;
        private System.Windows.Forms.GroupBox groupBoxSpeed;
        private System.Windows.Forms.Label labelCorrectRatioValue;
        private System.Windows.Forms.Label labelCorrectRatio;
        private System.Windows.Forms.Label labelFrames;
        private System.Windows.Forms.Label labelFrameLabel;
        private System.Windows.Forms.GroupBox groupBoxInterval;
        private System.Windows.Forms.Label labelMultiple;
        private System.Windows.Forms.Label labelMessageLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCurrentTime;
        private System.Windows.Forms.Button buttonOperation;
        private System.Windows.Forms.Label labelDeadZoneSize;
        private System.Windows.Forms.Label labelDeadZoneSizeValue;
        private System.Windows.Forms.Button buttonExposure;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelExposure;
        private System.Windows.Forms.ComboBox comboBoxDisplayStyle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTelescopeControl;
        private System.Windows.Forms.CheckBox checkBoxEnableDarkFrameSubtraction;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;

        // user config path
        public static string iAGUserConfigPathName;

        // usbio lock
        public static int usbioLock;

        // iAGGeometry member varibales
        private iAGGeometry iagGeo;

        // enable or disable exposure features
        private bool canExposure;

        // Camera status
        private bool isCameraEnable;

        // iAG Status
        private int sysStatus;

        // Set frame counter to smooth detected coordinate
        private int frameCounter;

        // is MaxFrameCounter
        private int maxFrameCounter;

        // Max frame counter value output selected combox value
        private int maxFrameCounterValue;

        // guide mode
        private int guideMode;

        // Track target(X,Y)....geo means "Guide target"  
        private int targetGeoX;
        /// <summary>
        /// Whole-pixel counterparts of targetGeoX256 and targetGeoY256 below, which keep the
        /// fraction.
        /// </summary>
        private int targetGeoY;

        // Guide target 256 is guide X/Y x 256
        private long targetGeoX256;
        /// <summary>
        /// This is fixed point with 8 fractional bits: a target at pixel 100.5 is stored as 25728.
        /// MOVEMENT_THRESHOLD_IN_CALIBRATION uses the same scale, where 512 is 2 pixels.
        /// </summary>
        private long targetGeoY256;

        // previous X Y(256)
        private long previousX256;
        private long previousY256;

        // for SkipTurn algorithm,
        private bool isSkipTurn;
        private bool isTargetSetGravityCenter;
        private int gravityCenterCalMode;

        // size of imageMatrix=Focus Window Size
        private long imageMatrixSize;


        // imageFilter
        private bool isUseMedianFilter;
        private bool isUseGaussianFilter;
        private bool isAutoContrast;

        // colorMapImage; enable or disable
        private bool isColorMapEnable;

        // star is detected in last frame period or not
        private bool isLostingStar;

        // previous original point (x,y) for calibration 
        private long previousCalibrationX256;
        /// <summary>
        /// Same x256 scale as targetGeoX256, so a 2-pixel move away from this point equals the 512
        /// of MOVEMENT_THRESHOLD_IN_CALIBRATION.
        /// </summary>
        private long previousCalibrationY256;

        // retry count
        private int retryCounter;

        // threthold of Speed, Overwhich will be considered movement of axis.
        private double raSpeedThreshold;

        // timer Interval
        private int timerInterval;

        // correct Shift
        private int correctShift;

        // Flag for RAminus RAplus DECPlus and DECMinus
        private bool isDecDisable;
        private bool isRaDisable;

        // Graph Time
        private int graphTimeFullScale;
        private int graphPixelFullScale;
        private int graphCorrectTimeFullScale;

        // Do not remove: A place to store selected language name
        private string languageString;

        // status Calibration
        private int statusCalibrationStage;

        // guide width
        private int guideWidth;

        // calibration time(msec)
        private int calibrationTimeRa;
        private int calibrationTimeDec;

        // exposure
        private string exposureTimeArrayString;
        private int[] exposureTimeArray;
        private int[] exposureTiemCountArray;
        private int pulsOnTime;
        private int beforeTimeExposure;
        private int afterTimeExposure;

        // variable Mode ratio
        private int variableModeEffectiveRatio;
        private int variableModeEffectiveDECRatio;

        // display time in Current Time Label
        private bool isDisplayCurrentTime;

        // Dec 1 Way Auto Disable
        private bool isDec1WayAutoDisable;
        private int waitingTimeDec1WayAutoDisable;

        // auto deadZoneSize enable or disable
        private bool isAutoDeadZoneSizeEnable;

        // shift value when exposure
        private int shiftPerExposure;

        // show cameraStreamProperty window on startup
        private bool isShowCameraStreamProperty;

        // guide command is output in "Backlash Cancel Time Ratio"% 
        private int backlashCancelTimeRatio;

        // skip turn in correcting or not
        private bool isSkipTurnInCorrecting;

        // save graph image per exposure
        private bool isSaveGraphImagePerExposure;

        // use dark frame subtraction algorythm or not
        private bool isUseDarkSubtraction;

        // selected number of Camera
        private int selectedCameraNum;

        // go to original point after calibration
        private bool isGoToOriginalPointAfterCalibration;

        // start guide after calibration
        private bool isStartGuideAfterCalibration;

        // auto brightness threshold mode enable or not
        private bool isAutoBrightnessThreshold;

        // warn speed of guide
        private bool isEnableWarnGuide;

        // warn(guide) line setting parameter
        private int raLineLowX;
        private int raLineHighX;
        private int raLineLowY;
        private int raLineHighY;
        private int decLineLowX;
        private int decLineHighX;
        private int decLineLowY;
        private int decLineHighY;

        // correct amount for latest 1 sec
        private int raCorrect;
        private int decCorrect;

        // calibration status
        private int calibrationStatus;

        // Dec 1 way disable at original point
        private long dec1WayDisableOriginalX256;
        /// <summary>
        /// Stored x256, like the other *256 positions.
        /// </summary>
        private long dec1WayDisableOriginalY256;
        private int dec1WayAutoDisableGapThreshold;

        // elapsed time from Initialize
        private long totalTime;

        // least square method class
        private LeastSquareMethod lsm;
        private bool canDirectPreview;

        // DoBackLashCancel
        private bool isDoBackLashCancel;

        // Log level
        private int logLevel;

        // iAG Plugin Telescope Control
        private int numberOfTelescopeControlPlugin;

        // iAG Plugin GraphControl 
        private IGraphPlugin[] graphPlugins;
        private int numberOfGraphPlugin;

        // iAG Plugin ProcessingFilter 
        private  IProcessingFilterPlugin[] processingFilterPlugins;

        // plugin Skip Control for Adusting Max(x,y)
        private bool isSkipControl;

        // CaptureDevice PlugIns
        ICaptureDevicePlugin[] captureDevicePlugins;
        ICaptureDevicePlugin activeCaptureDevice;
        private int numberOfCaptureDevicePlugin;
        private int numberOfActiveCaptureDevice;
        /// <summary>
        /// A sync capture device goes with the 250 ms TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE.
        /// </summary>
        private bool isCaptureDeviceSync;

        // preview
        private bool isPreview;

        // iAG Plugin FocuserControl
        private IFocuserControlPlugin[] focuserControlPlugins;
        private int numberOfFocuserControlPlugin;

        // generic variable
        private int screenX, screenY;

        // BrightenThreshold assist parameter
        private long bestBrightness;

        // notice flag
        private int noticeFlag;

        // previous exposure status
        private int previousExposureStatus;

        // dark frame
        private byte[] darkRgbValue;

        // capture to file
        private int statusCaptureToFile;

        // temporary values
        private int temporaryMaxFrameCount;
        private int temporaryImageMode;
        private int temporaryBrightnessThreshold;

        // Metcalf guide
        private double metcalfRaSpeed;
        private double metcalfDecSpeed;
        private double metcalfRaSpeedmsec;
        private double metcalfDecSpeedmsec;
        private long startTargetX256;
        /// <summary>
        /// Stored x256, like targetGeoX256.
        /// </summary>
        private long startTargetY256;
        private bool isEnableMetcalfGuide;
        private bool isDEC1WayDisableInMetcalf;

        // reverse
        private bool isRaReverse;
        private bool isDecReverse;

        // pre scan
        private bool isNeedPreScanInReady;
        private bool isNeedPreScanInGuide;
    }
}
