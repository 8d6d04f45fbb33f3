/*
 * Starts the guiding window: it loads user settings, finds and creates the telescope-control,
 * graph, processing-filter, exposure-control, focuser-control and capture-device plugins, and
 * passes the form itself to each one's Initialize. It then asks the user to pick a camera and
 * activates the chosen capture device first, because the on-camera telescope control is given that
 * device. The selected telescope, graph, exposure and focuser plugins are activated next, and the
 * timer is started last. A missing or failing telescope-control or capture-device setup ends the
 * process, while graph, filter and focuser failures only show the stack trace. The properties at
 * the end expose settings that plugins and dialogs can read and change through this host.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.ProcessingFilter;
using com.bridenia.iAG.IO;

using com.bridenia.iAG.Properties;

using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace com.bridenia.iAG
{
	/// <summary>
	/// Summary description for iAG_Form.
	/// </summary>
	public partial class iAG_Form : System.Windows.Forms.Form, PluginHost.IiAGPluginHost
	{
		Stopwatch sw = new Stopwatch();
		Stopwatch gsw = new Stopwatch();
		/// <summary>
		/// A field initializer cannot reference an instance method, so ExpCtlWorker must be static
		/// for this delegate to compile.
		/// </summary>
		private ExpCtlDelegate expCtl = new ExpCtlDelegate(ExpCtlWorker);
		/// <summary>
		/// Recomputed in the constructor from ThresholdPixel, so this starting value is replaced
		/// before the timer starts.
		/// </summary>
		private long distance2Threshold = 256L;
		/// <summary>
		/// Also recomputed in the constructor, as distance2Threshold times warningGuideWidthRatio
		/// squared.
		/// </summary>
		private long warningDistance2Threshold = 256L;
		private int checkWidth = 40;

		private int[] rgbArray = new int[1228800]; // only use 640x480 part (640*480 = 307200; 1280*960 = 1228800)

		private int[] rgbMovingAverageArray = new int[4915200]; // only use 640x480 part (640*480 = 307200; 1280*960 = 1228800)

		/// <summary>
		/// Blue, green and red lookup tables of equal length (16 entries each); an entry at one
		/// index in all three arrays gives one mapped colour.
		/// </summary>
		private readonly byte [] colorMappingBlueArray = new byte[]{0x20, 0x40, 0x60, 0x80, 0xC0, 0xff, 0x80, 0x00, 0x10, 0x2f, 0x10, 0x00, 0x00, 0x00, 0x00, 0x00};
		private readonly byte [] colorMappingGreenArray = new byte[]{0x10, 0x20, 0x20, 0x20, 0x20, 0x20, 0x80, 0xff, 0xff, 0xff, 0xff, 0xff, 0xdf, 0xa5, 0x60, 0x00};
		private readonly byte [] colorMappingRedArray = new byte[]{0x20, 0x40, 0x30, 0x20, 0x20, 0x20, 0x10, 0x00, 0x60, 0xad, 0xdf, 0xff, 0xff, 0xff, 0xff, 0xff};
	
		/// <summary>
		/// Holds the reverse flags and the dead-zone pixel threshold; several properties below read
		/// and write it directly.
		/// </summary>
		private CalibrationParameter calibrationParameter = new CalibrationParameter();

		/// <summary>
		/// With the default 1.0 the warning threshold equals the dead-zone threshold; a ratio of
		/// 2.0 makes it four times larger, because the ratio is applied squared.
		/// </summary>
		private double warningGuideWidthRatio = 1.0;

		private string telescopeControlPluginName = "";
		private string focuserControlPluginName = "";
		private string exposureControlPluginName = "";
		private string graphPluginName = "";
		private string captureDeviceName = "";

		private int paramOfAutoBrightnessThreshold = 50;

		private bool isWarnGuideWidthInExposing = true;

		/// <summary>
		/// 128 int slots for target data.
		/// </summary>
		private int[] targetArray = new int[128];

		/// <summary>
		/// Twelve X and Y sample slots per calibration run, with a matching time array below.
		/// </summary>
		private long[] calibrationGeoX = new long[12];
		private long[] calibrationGeoY = new long[12];
		private long[] calibrationTimeArray = new long[12];
		/// <summary>
		/// Sized 4*4 = 16 entries.
		/// </summary>
		private long[] validPixel = new long[4*4];

		private string messageCalib = "";
		private string finishedTimeExposureString = "-";

		/// <summary>
		/// Each pair of lists records plugin DLL file names by outcome: the constructor adds a name
		/// to the enabled list before creating it and moves it to the disabled list if creation or
		/// Initialize throws.
		/// </summary>
		private List<string> disabledTCPluginDll = new List<string>();
		private List<string> enabledTCPluginDll = new List<string>();
		private List<string> disabledECPluginDll = new List<string>();
		private List<string> enabledECPluginDll = new List<string>();

		/// <summary>
		/// Indices into processingFilterPlugins; every index starts in the disabled list and moves
		/// to the enabled list when its Name appears in selectedProcessingFiltersStr.
		/// </summary>
		private List<int> processingFilterPluginEnabledList = new List<int>();
		private List<int> processingFilterPluginDisabledList = new List<int>();
		/// <summary>
		/// Comma-separated plugin names, split on ',' in the constructor and matched against each
		/// filter's Name.
		/// </summary>
		private string selectedProcessingFiltersStr = "";

		private List<string> captureDevicePluginEnabledList = new List<string>();
		private List<string> captureDevicePluginDisabledList = new List<string>();
		private List<string> disabledFCPluginDll = new List<string>();
		private List<string> enabledFCPluginDll = new List<string>();

		private int focusAssistWidth = 60;

		/// <summary>
		/// Loaded from the resource file once, when the form is created.
		/// </summary>
		readonly string statusbarExpMsgText = iAGTextResource.LabelSbExp; //"Exp.";
		readonly string statusbarCountMsgText = iAGTextResource.LabelSbCount; //"Count:";
		readonly string statusbarFinishMsgText = iAGTextResource.LabelSbFinish; //"Finished Time:";
	
		/// <summary>
		/// Blank bitmap of the capture size, with no dark frame stored in it yet.
		/// </summary>
		private Bitmap darkBitmap = new Bitmap(IMAGE_WIDTH, IMAGE_HIGHT);


		public iAG_Form()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The per-user config file path; only its folder is kept below.
			string userConfigPathName = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
			iAGUserConfigPathName = userConfigPathName.Substring(0, userConfigPathName.LastIndexOf("\\") + 1);
			// mutex lock
			usbioLock = 0;
			// initial setting
			sysStatus = STATUS_NOT_GUIDE;
			// Pixel count and centre target for the 640x480 working area: 320 and 240 are half of
			// 640 and 480.
			imageMatrixSize = 307200L; // 640*480
			targetGeoX = 320;
			targetGeoY = 240;
			
			// Both image buffers are reset before any setting or plugin is loaded.
			RefreshRgbMovingAverageArray();
			RefreshRgbArray();


			// First run after an update: Upgrade copies the previous version's user settings,
			// LoadConfig reads them, and setting the flag then saving means this branch runs only
			// once.
			if(!Settings.Default.IsDoneUpdated)
			{
				Settings.Default.Upgrade();
			  LoadConfig();
				Settings.Default.IsDoneUpdated = true;
				SaveConfig();
				logger.Info("User config data is imported from previous version if exists.");
			}
			else
			{
      	LoadConfig();
			}
			// Applied after LoadConfig so the stored level, not the field default, takes effect.
			ChangeLogLevel(logLevel);

			if(isLoggingEnable)
			{
				logger.Info("Starting iAG 0.9.2 beta1");
				logger.Debug("iAG inner version:"+iAGAppVersionString);
			}

			// telescope control plugin loading
			try{

				
				// Every failure in the loop below is appended to disabledTCPluginDll, so after
				// startup it holds the DLLs that could not be created or initialized.
				PluginInfo[] plugins = PluginInfo.FindPlugins(TELESCOPE_CONTROL_PLUGIN_DLL_SERACH_PATH, TELESCOPE_CONTROL_PLUGIN_DLL_SEARCH_STRING, typeof(IO.ITelescopeControlPlugin),disabledTCPluginDll);
				List<ITelescopeControlPlugin> tcpList = new List<ITelescopeControlPlugin>();

				if(plugins.Length <1)
				{
					// With no telescope-control plugin the program cannot guide, so it exits
					// immediately.
					MessageBox.Show(iAGTextResource.MsgCannotDetectTCPlugin, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Environment.Exit(1);
				}
				// pluginCount is the list index of the instance being initialized. Example with A,
				// B, C where B's Initialize throws: after A, count is 1; B is added at index 1 and
				// then removed; the decrement and increment leave count at 1, so C lands at index
				// 1.
				int pluginCount = 0;
				for(int i = 0; i < plugins.Length; i++)
				{
					enabledTCPluginDll.Add(Path.GetFileName(plugins[i].Location));
					try
					{
						tcpList.Add((ITelescopeControlPlugin)plugins[i].CreateInstance());
						tcpList[pluginCount].Initialize(this);
					}
					catch(Exception e)
					{
						if(isLoggingEnable )
						{
							logger.Warn("Failed to initialize TelescopeControl Plugin:"+Path.GetFileName(plugins[i].Location)+":"+e.Message);
						}
						// The file name was added to the enabled list before the attempt, so the
						// last entry is this plugin's and is moved to the disabled list.
						enabledTCPluginDll.RemoveAt(enabledTCPluginDll.Count - 1);
						disabledTCPluginDll.Add(Path.GetFileName(plugins[i].Location));
						// whole creation is failed;
						if(tcpList.Count == pluginCount + 1)
						{
							tcpList.RemoveAt(tcpList.Count - 1);
						}
						// the next plugin takes this one's place in the list
						pluginCount--;
					}
					pluginCount++;
				}
				// Holds only initialized instances, so after a failure its indices no longer match
				// the order of plugins.
				telescopeControlPlugins = tcpList.ToArray();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace);
				if(isLoggingEnable)
				{
					logger.Error(e.Message);
					logger.Error(e.StackTrace);
				}
				// there is no telescope control to start with
				Environment.Exit(1);
			}

			// graphplugin load
			try{
				// Graph plugins have no disabled list and no per-plugin try, so one failing graph
				// plugin jumps straight to the outer catch.
				PluginInfo[] plugins = PluginInfo.FindPlugins(GRAPH_PLUGIN_DLL_SERACH_PATH, GRAPH_PLUGIN_DLL_SEARCH_STRING, typeof(Graph.IGraphPlugin));
				graphPlugins = new Graph.IGraphPlugin[plugins.Length];

				if(graphPlugins.Length <1)
				{
					MessageBox.Show(iAGTextResource.MsgCannotDetectGRPlugin, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Environment.Exit(1);
				}
				
				for(int i = 0; i < graphPlugins.Length; i++)
				{
					graphPlugins[i] = (IGraphPlugin)plugins[i].CreateInstance();
					graphPlugins[i].Initialize(this);
					// Selects the plugin whose Name matches the saved graphPluginName; if several
					// match the last one wins, and if none match numberOfGraphPlugin keeps its
					// earlier value.
					if(String.Compare(graphPlugins[i].Name, graphPluginName) == 0)
					{
						numberOfGraphPlugin = i;
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace);
				if(isLoggingEnable )
				{
					logger.Error(e.Message);
					logger.Error(e.StackTrace);
				}
			}

			// processing filter plugin
			try{
				PluginInfo[] plugins = PluginInfo.FindPlugins(PROCESSING_FILTER_PLUGIN_DLL_SERACH_PATH, PROCESSING_FILTER_PLUGIN_DLL_SEARCH_STRING, typeof(ProcessingFilter.IProcessingFilterPlugin));
				processingFilterPlugins = new ProcessingFilter.IProcessingFilterPlugin[plugins.Length];

				// Filters are optional; with none found the arrays stay empty and startup
				// continues.
				if(processingFilterPlugins.Length >=1)
				{
					for(int i = 0; i < processingFilterPlugins.Length; i++)
					{
						processingFilterPlugins[i] = (IProcessingFilterPlugin)plugins[i].CreateInstance();
						processingFilterPlugins[i].Initialize(this);
						processingFilterPluginDisabledList.Add(i);
					}
					// default enabled filters (if setting is valid)
					string[] plist = selectedProcessingFiltersStr.Split(new char[]{','});
					// A name listed twice in the setting adds the same index to the enabled list
					// twice, while Remove on the disabled list only takes out one copy.
					foreach(string s in plist)
					{
						for(int j = 0; j < processingFilterPlugins.Length; j++)
						{
							if(processingFilterPlugins[j].Name == s)
							{
								processingFilterPluginEnabledList.Add(j);
								processingFilterPluginDisabledList.Remove(j);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace);
				if(isLoggingEnable)
				{
					logger.Error(e.Message);
					logger.Error(e.StackTrace);
				}
			}

			// exposure control plugin
			try{
				// Built the same way as the telescope-control list; see that loop for how
				// pluginCount keeps list indices aligned.
				PluginInfo[] plugins = PluginInfo.FindPlugins(EXPOSURE_CONTROL_PLUGIN_DLL_SERACH_PATH, EXPOSURE_CONTROL_PLUGIN_DLL_SEARCH_STRING, typeof(IO.IExposureControlPlugin),disabledECPluginDll);
				List<IExposureControlPlugin>ecList = new List<IExposureControlPlugin>();

				if(plugins.Length <1)
				{
					MessageBox.Show(iAGTextResource.MsgCannotDetectECPlugin, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Environment.Exit(1);
				}
				int pluginCount = 0;
				for(int i = 0; i < plugins.Length; i++)
				{
					enabledECPluginDll.Add(Path.GetFileName(plugins[i].Location));
					try
					{
						ecList.Add((IExposureControlPlugin)plugins[i].CreateInstance());
						ecList[pluginCount].Initialize(this);;
					}
					catch(Exception e)
					{
						if(isLoggingEnable )
						{
							logger.Warn("Failed to initialize ExposureControl Plugin:"+Path.GetFileName(plugins[i].Location)+":"+e.Message);
						}
						enabledECPluginDll.RemoveAt(enabledECPluginDll.Count - 1);
						disabledECPluginDll.Add(Path.GetFileName(plugins[i].Location));
						// whole creation is failed;
						if(ecList.Count == pluginCount + 1)
						{
							ecList.RemoveAt(ecList.Count - 1);
						}
						// the next plugin takes this one's place in the list
						pluginCount--;
					}
					pluginCount++;
				}
				exposurePlugins = ecList.ToArray();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace);
				logger.Error(e.Message);
				logger.Error(e.StackTrace);
			}

			// focuser control plugin
			try{
				// Same creation and failure handling as the telescope and exposure loops, with
				// focuser DLL names tracked in their own lists.
				PluginInfo[] plugins = PluginInfo.FindPlugins(FOCUSER_CONTROL_PLUGIN_DLL_SERACH_PATH, FOCUSER_CONTROL_PLUGIN_DLL_SEARCH_STRING, typeof(IO.IFocuserControlPlugin),disabledFCPluginDll);
				List<IFocuserControlPlugin>fcList = new List<IFocuserControlPlugin>();

				if(plugins.Length <1)
				{
					MessageBox.Show("cannot find focuser plugin", iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Environment.Exit(1);
				}
				int pluginCount = 0;
				for(int i = 0; i < plugins.Length; i++)
				{
					enabledFCPluginDll.Add(Path.GetFileName(plugins[i].Location));
					try
					{
						fcList.Add((IFocuserControlPlugin)plugins[i].CreateInstance());
						fcList[pluginCount].Initialize(this);
					}
					catch(Exception e)
					{
						if(isLoggingEnable )
						{
							logger.Warn("Failed to initialize FocuserControl Plugin:"+Path.GetFileName(plugins[i].Location)+":"+e.Message);
						}
						enabledFCPluginDll.RemoveAt(enabledFCPluginDll.Count - 1);
						disabledFCPluginDll.Add(Path.GetFileName(plugins[i].Location));
						// whole creation is failed;
						if(fcList.Count == pluginCount + 1)
						{
							fcList.RemoveAt(fcList.Count - 1);
						}
						// the next plugin takes this one's place in the list
						pluginCount--;
					}
					pluginCount++;
				}
				focuserControlPlugins = fcList.ToArray();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace);
				if(isLoggingEnable )
				{
					logger.Error(e.Message);
					logger.Error(e.StackTrace);
				}
			}

			comboBoxGuideMode.SelectedIndex = 0;
			comboBoxDisplayStyle.SelectedIndex = 0;

			// Inverts the foreground and background of the speed labels so a disabled axis stands
			// out.
			if(isDecDisable)
			{
				// set label
				labelDECPlusSpeedValue.BackColor = SystemColors.ControlText;
				labelDECMinusSpeedValue.BackColor = SystemColors.ControlText;
				labelDECPlusSpeedValue.ForeColor = SystemColors.Control;
				labelDECMinusSpeedValue.ForeColor = SystemColors.Control;
			}
			if(isRaDisable)
			{
				// set label
				labelRAPlusSpeedValue.BackColor = SystemColors.ControlText;
				labelRAMinusSpeedValue.BackColor = SystemColors.ControlText;
				labelRAPlusSpeedValue.ForeColor = SystemColors.Control;
				labelRAMinusSpeedValue.ForeColor = SystemColors.Control;
			}
			// frame init
			maxFrameCounterValue = (int)(Math.Pow(2, maxFrameCounter));
			labelFrames.Text = maxFrameCounterValue.ToString();
			frameCounter = 1;

			// check box init
			checkBoxRAReverse.Checked = calibrationParameter.IsRaReverse;
			checkBoxDECReverse.Checked = calibrationParameter.IsDecReverse;

			// rotate angle
			calibrationParameter.RotateAngle256 = 0;
			// calibrationStage init
			statusCalibrationStage = STAGE_CALIBRATION_BRIGHTNESS_THRESHOLD;
			// dead zone size threshold init
			calibrationParameter.ThresholdPixelPlus256 = (int)(calibrationParameter.ThresholdPixel * 91.0);
			calibrationParameter.ThresholdPixelMinus256 = (int)(calibrationParameter.ThresholdPixel * -91.0);
			// Squared-distance threshold: ThresholdPixel 1.5 gives 16384 * 2.25 = 36864.
			distance2Threshold = (long)(16384.0 * calibrationParameter.ThresholdPixel * calibrationParameter.ThresholdPixel);
			labelDeadZoneSizeValue.Text = calibrationParameter.ThresholdPixel.ToString();
			// guide width  threshold init
			warningDistance2Threshold = (long)(distance2Threshold * warningGuideWidthRatio * warningGuideWidthRatio);
			
			// calc target line geometry
			calcTargetLineGeometry();

			// init
			exposureTiemCountArray = new int[8];

			// load CaptureDevice Plugins
			List<string>deviceNameList = new List<string>();
			List<int>deviceCountList = new List<int>();
			try
			{
				// Capture plugins are created like the others, but a DLL name is added to the
				// enabled list only after Initialize succeeds, so nothing has to be removed on
				// failure.
				PluginInfo[] plugins = PluginInfo.FindPlugins(CAPTURE_DEVICE_CONTROL_PLUGIN_DLL_SERACH_PATH, CAPTURE_DEVICE_CONTROL_PLUGIN_DLL_SEARCH_STRING, typeof(IO.ICaptureDevicePlugin),captureDevicePluginDisabledList);
				List<IO.ICaptureDevicePlugin>cdpList = new List<IO.ICaptureDevicePlugin>();
				if(plugins.Length <1)
				{
					MessageBox.Show(iAGTextResource.MsgCannotDetectCaptureDevice, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Environment.Exit(1);
				}

				int pluginCount = 0;
				for(int i = 0; i < plugins.Length; i++)
				{
					bool isInit = true;
					try
					{
						cdpList.Add((IO.ICaptureDevicePlugin)plugins[i].CreateInstance());
						cdpList[pluginCount].Initialize(this);
					}
					catch(Exception e)
					{
						if(isLoggingEnable )
						{
								logger.Warn("Failed to initialize CaptureDevice Plugin:"+Path.GetFileName(plugins[i].Location)+":"+e.Message);
						}
						isInit = false;
						captureDevicePluginDisabledList.Add(Path.GetFileName(plugins[i].Location));
						// whole creation is failed;
						if(cdpList.Count == pluginCount + 1)
						{
							cdpList.RemoveAt(cdpList.Count - 1);
						}
						// the next plugin takes this one's place in the list
						pluginCount--;
						
					}
					
					// Names and counts are recorded only for initialized plugins, so
					// deviceCountList[i] lines up with captureDevicePlugins[i] in the selection
					// loop below.
					if(isInit)
					{
						deviceNameList.AddRange(cdpList[pluginCount].DeviceNameList);
						deviceCountList.Add(cdpList[pluginCount].DeviceCount);
						captureDevicePluginEnabledList.Add(Path.GetFileName(plugins[i].Location));
					}
					pluginCount++;
				}
				captureDevicePlugins = cdpList.ToArray();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				MessageBox.Show(e.StackTrace, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(1);
			}

			// capture device selection dialog
			FormCameraSelect formCameraSelect;
			try
			{
				// デバイスを列挙し選択する。
				// 選択しデバイス番号の取得
				// 選択されたデバイスに対する開始処理

				formCameraSelect = new FormCameraSelect(deviceNameList,this);
				// selectedCameraNum is read after the dialog closes; the write-only
				// SelectedCameraNum property below is the way it is set.
				formCameraSelect.ShowDialog();
				int selectedDeviceNum = selectedCameraNum;
				bool isDone = false;
				// Turns the flat index over all devices into a plugin and a device within it.
				// Example with counts [2, 3] and selection 3: 3 >= 2 leaves 1, then 1 < 3 picks
				// plugin 1, device 1. If no plugin matches, both fields keep their earlier values.
				for(int i = 0; i < captureDevicePlugins.Length; i++)
				{
					if(!isDone)
					{
						if(selectedDeviceNum >= deviceCountList[i])
						{
							selectedDeviceNum -= deviceCountList[i];
						}
						else
						{
							numberOfCaptureDevicePlugin = i;
							numberOfActiveCaptureDevice = selectedDeviceNum;
							isDone = true;
						}
					}
				}
				activeCaptureDevice = captureDevicePlugins[numberOfCaptureDevicePlugin];
				// Activated before the telescope plugin, which may be handed this device below.
				activeCaptureDevice.Activate(numberOfActiveCaptureDevice, previewPanel, IMAGE_WIDTH, IMAGE_HIGHT, this.Handle);
				
				isCaptureDeviceSync = activeCaptureDevice.IsSync;
				canDirectPreview = activeCaptureDevice.CanDirectPreview;
				// A sync device announces frames through OnNewImage, handled by DetectImage, and
				// the timer then runs at the fixed sync interval.
				if(isCaptureDeviceSync)
				{
					// register event
					activeCaptureDevice.OnNewImage += new EventHandler(DetectImage);
				}
				toolStripStatusLabel1.Text = activeCaptureDevice.ActiveDeviceName;
				captureDeviceName = activeCaptureDevice.DeviceNameList[numberOfActiveCaptureDevice];
				// Saves the chosen device name right after a successful activation.
				SaveConfig();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				MessageBox.Show(e.StackTrace, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(1);
			}

			// create IIAGeometry
			iagGeo = new iAGGeometry(IMAGE_WIDTH, IMAGE_HIGHT, MAGNIFACTION);
			// set control pluginname
			toolStripStatusLabelTelescopeControl.Text = telescopeControlPlugins[numberOfTelescopeControlPlugin].Name;
			
			// activate selected telescope control plugin
			checkBoxEnableDarkFrameSubtraction.Enabled = false;
			String tmpErrStr = "";
			try
			{
				tmpErrStr = telescopeControlPlugins[numberOfTelescopeControlPlugin].FullName;
				telescopeControlPlugins[numberOfTelescopeControlPlugin].Activate();
				// The on-camera telescope control drives the mount through the active capture
				// device, so it is given that device after activation and warns if pulse guiding
				// is unsupported.
				if(telescopeControlPlugins[numberOfTelescopeControlPlugin].Name == ON_CAMERA_TELESCOPE_CONTROL)
				{
					telescopeControlPlugins[numberOfTelescopeControlPlugin].OnCameraCaptureDevice = activeCaptureDevice;
					if(!activeCaptureDevice.CanUsePulseGuide)
					{
						MessageBox.Show("This Camera is not support Pulse Guide.");
					}
				}
			}
			catch(Exception e)
			{
				if(isLoggingEnable )
				{
						logger.Error("Failed to activate TelescopePlugin:"+tmpErrStr);
						logger.Error(e.Message);
						logger.Error(e.StackTrace);
				}
				MessageBox.Show("Error Occured in activating TelescopeControl Plugin:" + e.Message, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// activate graph plugin
			try
			{
				tmpErrStr = graphPlugins[numberOfGraphPlugin].FullName;
				graphPlugins[numberOfGraphPlugin].Activate(pictureBoxGraph);
			}
			catch(Exception e)
			{
				if(isLoggingEnable )
				{
						logger.Error("Failed to activate GraphPlugin:"+ tmpErrStr);
						logger.Error(e.Message);
						logger.Error(e.StackTrace);
				}
				MessageBox.Show("Error Occured in activating Graph Plugin:" + e.Message,iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// activate exposure control plugin
			if(exposurePlugins.Length == 0)
			{
				canExposure = false;
			}
			else
			{
				// A plugin that reports CanUse false is never activated, and the exposure button
				// is disabled.
				if(exposurePlugins[numberOfExposurePlugin].CanUse)
				{
					canExposure = true;
					try
					{
						tmpErrStr = exposurePlugins[numberOfExposurePlugin].FullName;
						exposurePlugins[numberOfExposurePlugin].Activate();
					}
					catch(Exception e)
					{
						if(isLoggingEnable )
						{
								logger.Error("Failed to activate ExposureControl Plugin:"+ tmpErrStr);
								logger.Error(e.Message);
								logger.Error(e.StackTrace);
						}
						MessageBox.Show("Error Occured in activating ExposureControl Plugin:" + e.Message, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					canExposure = false;
				}
			}
			if(canExposure)
			{
				buttonExposure.Enabled = true;
			}
			else
			{
				buttonExposure.Enabled = false;
			}

			// activate focuser control plugin
			try
			{
				tmpErrStr = focuserControlPlugins[numberOfFocuserControlPlugin].FullName;
				focuserControlPlugins[numberOfFocuserControlPlugin].Activate();
			}
			catch(Exception e)
			{
				if(isLoggingEnable )
				{
						logger.Error("Failed to activate FocuserPlugin:"+ tmpErrStr);
						logger.Error(e.Message);
						logger.Error(e.StackTrace);
				}
				MessageBox.Show("Error Occured in activating FocuserControl Plugin:" + e.Message, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// timer start
			if(isCaptureDeviceSync)
			{
				// A sync device runs at a fixed interval; other devices use the configurable
				// timerInterval.
				timer1.Interval = TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE;
			}
			else
			{
				timer1.Interval = timerInterval;
			}
			// Started last, so every plugin and the selected device are set up before the first
			// tick.
			timer1.Start();
		}

		/// <summary>
		/// Reads and writes the calibration parameters directly, so a change affects the next use
		/// of those parameters.
		/// </summary>
		public bool IsRaReverse
		{
			get{return calibrationParameter.IsRaReverse;} 
			set {calibrationParameter.IsRaReverse = value;} 
		}
		public bool IsDecReverse
		{
			get{return calibrationParameter.IsDecReverse;} 
			set {calibrationParameter.IsDecReverse = value;} 
		}
		public int TimerInterval
		{
			get{return timerInterval;} set {timerInterval = value;} 
		}
		public int CorrectShift
		{
			get{return correctShift;} set{correctShift = value;}
		}
		public bool IsDecDisable
		{
			get{return isDecDisable;} set{isDecDisable = value;}
		}
		public bool IsRaDisable
		{
			get{return isRaDisable;} set{isRaDisable = value;}
		}
		public int GraphTimeFullScale
		{
			get{return graphTimeFullScale;} set{graphTimeFullScale = value;}
		}
		public int GraphPixelFullScale
		{
			get{return graphPixelFullScale;} set{graphPixelFullScale = value;}
		}
		public int GraphCorrectTimeFullScale
		{
			get{return graphCorrectTimeFullScale;} set{graphCorrectTimeFullScale = value;}
		}
		public int GuideWidth
		{
			get{return guideWidth;} set{guideWidth = value;}
		}
		public int CalibrationTimeRa
		{
			get{return calibrationTimeRa;} set{calibrationTimeRa = value;}
		}
		public int CalibrationTimeDec
		{
			get{return calibrationTimeDec;} set{calibrationTimeDec = value;}
		}
		public int VariableModeEffectiveRatio
		{
			get{return  variableModeEffectiveRatio;} set{variableModeEffectiveRatio = value;}
		}
		public int VariableModeEffectiveDECRatio
		{
			get{return  variableModeEffectiveDECRatio;} set{variableModeEffectiveDECRatio = value;}
		}
		/// <summary>
		/// Stores the exponent; the frame count is 2 raised to this value, computed in the
		/// constructor.
		/// </summary>
		public int MaxFrameCount
		{
			get{ return maxFrameCounter;} set{maxFrameCounter = value;}
		}
		public bool IsLoggingEnable
		{
			get{return isLoggingEnable;} set{isLoggingEnable=value;}
		}
		public int LogLevel
		{
			get{return logLevel;} set{logLevel=value;}
		}
		/// <summary>
		/// Only stores the value; the plus/minus thresholds and squared distances derived from it
		/// are computed in the constructor.
		/// </summary>
		public double ThresholdPixel
		{
			get{return calibrationParameter.ThresholdPixel;} set {calibrationParameter.ThresholdPixel= value;}
		}
		public bool IsDisplayCurrentTime
		{
			get{return isDisplayCurrentTime;} set {isDisplayCurrentTime = value;}
		}
		public bool IsDEC1WayAutoDisable
		{
			get{return isDec1WayAutoDisable;} set {isDec1WayAutoDisable = value;}
		}
		public int Dec1WayAutoDisableGapThreshold
		{
			get{return dec1WayAutoDisableGapThreshold;} set {dec1WayAutoDisableGapThreshold = value;}
		}
		public int WaintingTimeDec1WayAutoDisable
		{
			get{return waitingTimeDec1WayAutoDisable;} set {waitingTimeDec1WayAutoDisable = value;}
		}

		public int GravityCenterCalMode
		{
			get{return gravityCenterCalMode;} set{gravityCenterCalMode = value;}
		}
		/// <summary>
		/// Write-only; the constructor reads the stored value after the camera selection dialog
		/// closes.
		/// </summary>
		public int SelectedCameraNum
		{
			set{selectedCameraNum = value;}
		}
		public bool IsAutoDeadZoneSizeEnable
		{
				get{return isAutoDeadZoneSizeEnable;} set{isAutoDeadZoneSizeEnable = value;}
		}
		public bool IsGoToOriginalPointAfterCalibration
		{
			get{ return isGoToOriginalPointAfterCalibration;} set{isGoToOriginalPointAfterCalibration = value;}
		}
		public bool IsStartGuideAfterCalibration
		{
			get{return isStartGuideAfterCalibration;} set{isStartGuideAfterCalibration= value;}
		}
	}
}
