/*
 * Part of iAG_Form that ties together settings, calibration data, plugins and the exposure
 * sequence. LoadConfig copies Settings.Default into form fields, and SaveConfig copies them back
 * before calling Save. Calibration values are stored separately in a BinaryFormatter file; loading
 * that file recomputes the dead-zone thresholds and then refreshes the labels. ExpCtlWorker runs a
 * list of shots against the selected exposure plugin, sharing static counters and exposureStatus
 * with the status display, and stops at its next check once exposureStatus is negative. Logging
 * routes plugin messages to a log4net logger that writes iAG.log next to the executable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;
using com.bridenia.iAG.ProcessingFilter;
using com.bridenia.iAG.Properties;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace com.bridenia.iAG
{
	/// <summary>
	/// Matches ExpCtlWorker's signature: the shot list followed by four trailing values.
	/// </summary>
	public delegate void ExpCtlDelegate(List<int> expArray);
	public delegate void ImagingDelegate();

	public enum NoticeType { NONE = 0, LOSTSTAR = 8 }
	public enum GuideModeType { STATIC = 0, FLEXIBLE = 1 }

	/// <summary>
	/// iAG_Form: 設定の読み書き、プラグインホスト、露出シーケンス
	/// </summary>
	public partial class iAG_Form
	{
		// iAG's folder; the log file, sounds\ and images\ are in it
		public static string iAGPathName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		/// <summary>
		/// Static initializers in one part run in textual order, so iAGPathName is already set when
		/// createLogger builds the log path; moving this line above it would pass null to
		/// Path.Combine, which throws.
		/// </summary>
		private static readonly ILog logger = createLogger();
		/// <summary>
		/// Gates the Info messages written in this file; Logging and playMySound log without
		/// checking it.
		/// </summary>
		private bool isLoggingEnable;
		private string iAGAppVersionString = typeof(iAG_Form).Assembly.GetName().Version.ToString();

		// calibration status (same switch as STATUS_CALIBRATION_BEFORE)
		public const int STATUS_CALIBRATION_MOVE_DONE = STATUS_CALIBRATION_GET_TIME;
		/// <summary>
		/// These are aliases of other status values. Because they are equal, a switch cannot carry
		/// an alias and its original as separate case labels, and each alias is handled wherever
		/// its original value is.
		/// </summary>
		public const int STATUS_CALIBRATION_STOP_DONE = STATUS_CALIBRATION_THROUGH_1CYCLE;
		public const int STATUS_CALIBRATION_SET_VALUE = STATUS_CALIBRATION_GET_GEOMETRY;
		public const int STAUTS_DEC_1WAY_DISABLE_MOVE_DONE = STATUS_CALIBRATION_GET_TIME;
		public const int STAUTS_DEC_1WAY_DISABLE_STOP_DONE = STATUS_CALIBRATION_THROUGH_1CYCLE;
		public const int STAUTS_DEC_1WAY_DISABLE_SET_VALUE = STATUS_CALIBRATION_GET_GEOMETRY;

		// median/gaussian filter: one image row inside the image
		private const long medianFilterLowLimit = IMAGE_WIDTH * 4;
		/// <summary>
		/// Both limits keep one row's span (IMAGE_WIDTH * 4) away from each end of the IMAGE_WIDTH
		/// * IMAGE_HIGHT * 4 range.
		/// </summary>
		private const long medianFilterHighLimit = IMAGE_WIDTH * IMAGE_HIGHT * 4 - IMAGE_WIDTH * 4;

		// sound
		public static bool isPlaySound;
		/// <summary>
		/// Static so that the static playMySound and ExpCtlWorker can read the sound fields;
		/// LoadConfig and SaveConfig move them to and from Settings.
		/// </summary>
		public static string soundPath;
		private static bool isPlaySoundRemainedTime;

		// exposure (msec and counts, shown in the status bar)
		private static int numberOfExposurePlugin;
		/// <summary>
		/// Written by ExpCtlWorker and waitExposure and read for the status bar;
		/// exposureElapsedTime only advances while a shot is exposing.
		/// </summary>
		private static int exposureElapsedTime;
		private static int exposureFullTime;
		/// <summary>
		/// Counts from 1 during the first shot up to exposureMax, which holds the number of shots.
		/// </summary>
		private static int exposureCount;
		private static int exposureMax;

		private FormOperation formOperation;

		/// <summary>
		/// Creates one rolling file appender that adds to iAG.log under iAGPathName, one line per
		/// message with date and level. ActivateOptions applies the options set before it, and
		/// BasicConfigurator attaches the appender to the root, so the returned logger writes
		/// through it.
		/// </summary>
		private static ILog createLogger()
		{
			PatternLayout layout = new PatternLayout("%date %-5level %message%newline");
			layout.ActivateOptions();
			RollingFileAppender appender = new RollingFileAppender();
			appender.Name = "LogFileAppender";
			appender.File = Path.Combine(iAGPathName, "iAG.log");
			appender.AppendToFile = true;
			appender.Layout = layout;
			appender.ActivateOptions();
			BasicConfigurator.Configure(appender);
			return LogManager.GetLogger(typeof(iAG_Form));
		}

		#region IiAGPluginHost
		/// <summary>
		/// Maps plugin levels onto log4net: Trace and Debug go to Debug, Info and STATUS to Info,
		/// Warning to Warn, and any other level to Error. It does not check isLoggingEnable.
		/// </summary>
		public void Logging(Loglevel level, string message)
		{
			switch (level)
			{
				case Loglevel.Trace:
				case Loglevel.Debug:
					logger.Debug(message);
					break;
				case Loglevel.Info:
				case Loglevel.STATUS:
					logger.Info(message);
					break;
				case Loglevel.Warning:
					logger.Warn(message);
					break;
				default:
					logger.Error(message);
					break;
			}
		}
		#endregion

		#region config
		/// <summary>
		/// Copies each saved value into its field; calibrationParameter must already exist because
		/// three values are written into it. It does not recompute the distance thresholds;
		/// LoadCalibrationParameter does that.
		/// </summary>
		public void LoadConfig()
		{
			Settings s = Settings.Default;
			telescopeControlPluginName = s.TelescopeControlPluginName;
			focuserControlPluginName = s.FocuserControlPluginName;
			exposureControlPluginName = s.ExposureControlPluginName;
			graphPluginName = s.GraphPluginName;
			captureDeviceName = s.CaptureDeviceName;
			selectedProcessingFiltersStr = s.SelectedProcessingFilters;
			// Each disabled list becomes a new List through splitNames, so "" gives an empty list.
			disabledTCPluginDll = splitNames(s.DisabledTelescopeControlPlugins);
			disabledECPluginDll = splitNames(s.DisabledExposureControlPlugins);
			disabledFCPluginDll = splitNames(s.DisabledFocuserControlPlugins);
			captureDevicePluginDisabledList = splitNames(s.DisabledCaptureDevicePlugins);
			timerInterval = s.TimerInterval;
			maxFrameCounter = s.MaxFrameCount;
			gravityCenterCalMode = s.GravityCenterCalMode;
			correctShift = s.CorrectShift;
			variableModeEffectiveRatio = s.VariableModeEffectiveRatio;
			variableModeEffectiveDECRatio = s.VariableModeEffectiveDECRatio;
			guideWidth = s.GuideWidth;
			calibrationParameter.ThresholdPixel = s.ThresholdPixel;
			// One read sets both calibrationParameter and the plain field; SaveConfig later saves
			// only calibrationParameter's copy.
			calibrationParameter.IsRaReverse = isRaReverse = s.IsRaReverse;
			calibrationParameter.IsDecReverse = isDecReverse = s.IsDecReverse;
			isRaDisable = s.IsRaDisable;
			isDecDisable = s.IsDecDisable;
			calibrationTimeRa = s.CalibrationTimeRa;
			calibrationTimeDec = s.CalibrationTimeDec;
			isDec1WayAutoDisable = s.IsDEC1WayAutoDisable;
			waitingTimeDec1WayAutoDisable = s.WaitingTimeDec1WayAutoDisable;
			dec1WayAutoDisableGapThreshold = s.Dec1WayAutoDisableGapThreshold;
			isAutoDeadZoneSizeEnable = s.IsAutoDeadZoneSizeEnable;
			backlashCancelTimeRatio = s.BacklashCancelTimeRatio;
			isGoToOriginalPointAfterCalibration = s.IsGoToOriginalPointAfterCalibration;
			isStartGuideAfterCalibration = s.IsStartGuideAfterCalibration;
			isSkipTurnInCorrecting = s.IsSkipTurnInCorrecting;
			isUseMedianFilter = s.IsUseMedianFilter;
			isUseGaussianFilter = s.IsUseGaussianFilter;
			isAutoBrightnessThreshold = s.IsAutoBrightnessThreshold;
			paramOfAutoBrightnessThreshold = s.ParamOfAutoBrightnessThreshold;
			isEnableWarnGuide = s.IsEnableWarnGuide;
			isWarnGuideWidthInExposing = s.IsWarnGuideWidthInExposing;
			warningGuideWidthRatio = s.WarningGuideWidthRatio;
			isEnableMetcalfGuide = s.IsEnableMetcalfGuide;
			metcalfRaSpeed = s.MetcalfRaSpeed;
			metcalfDecSpeed = s.MetcalfDecSpeed;
			isDEC1WayDisableInMetcalf = s.IsDEC1WayDisableInMetcalf;
			exposureTimeArrayString = s.ExposureTimeArray;
			// Parsed after the string is stored, so the int array and its source string start out
			// matching.
			exposureTimeArray = convertArrayStringToInt(exposureTimeArrayString);
			pulsOnTime = s.PulsOnTime;
			beforeTimeExposure = s.BeforeTimeExposure;
			afterTimeExposure = s.AfterTimeExposure;
			shiftPerExposure = s.ShiftPerExposure;
			isUsePulseBeforeExposure = s.IsUsePulseBeforeExposure;
			isUsePulseToStartAndStopExposure = s.IsUsePulseToStartAndStopExposure;
			isSaveGraphImagePerExposure = s.IsSaveGraphImagePerExposure;
			isShowCameraStreamProperty = s.IsShowCameraStreamProperty;
			isDisplayCurrentTime = s.IsDisplayCurrentTime;
			logLevel = s.LogLevel;
			languageString = s.LanguageString;
			isPlaySound = s.IsPlaySound;
			soundPath = s.SoundPath;
			isPlaySoundRemainedTime = s.IsPlaySoundRemainedTime;
		}

		public void SaveConfig()
		{
			Settings s = Settings.Default;
			// If filter plugins were never loaded, the string read at start is kept, so saved
			// choices survive. Otherwise it is rebuilt from the enabled indices in list order:
			// indices [2, 0] with names "B" at 2 and "A" at 0 give "B,A".
			if (processingFilterPlugins != null)
			{
				List<string> names = new List<string>();
				foreach (int i in processingFilterPluginEnabledList)
				{
					names.Add(processingFilterPlugins[i].Name);
				}
				selectedProcessingFiltersStr = String.Join(",", names.ToArray());
			}
			s.TelescopeControlPluginName = telescopeControlPluginName;
			s.FocuserControlPluginName = focuserControlPluginName;
			s.ExposureControlPluginName = exposureControlPluginName;
			s.GraphPluginName = graphPluginName;
			s.CaptureDeviceName = captureDeviceName;
			s.SelectedProcessingFilters = selectedProcessingFiltersStr;
			// Joined with commas to match splitNames: ["a.dll", "b.dll"] becomes "a.dll,b.dll",
			// and an empty list becomes "".
			s.DisabledTelescopeControlPlugins = String.Join(",", disabledTCPluginDll.ToArray());
			s.DisabledExposureControlPlugins = String.Join(",", disabledECPluginDll.ToArray());
			s.DisabledFocuserControlPlugins = String.Join(",", disabledFCPluginDll.ToArray());
			s.DisabledCaptureDevicePlugins = String.Join(",", captureDevicePluginDisabledList.ToArray());
			s.TimerInterval = timerInterval;
			s.MaxFrameCount = maxFrameCounter;
			s.GravityCenterCalMode = gravityCenterCalMode;
			s.CorrectShift = correctShift;
			s.VariableModeEffectiveRatio = variableModeEffectiveRatio;
			s.VariableModeEffectiveDECRatio = variableModeEffectiveDECRatio;
			s.GuideWidth = guideWidth;
			s.ThresholdPixel = calibrationParameter.ThresholdPixel;
			s.IsRaReverse = calibrationParameter.IsRaReverse;
			s.IsDecReverse = calibrationParameter.IsDecReverse;
			s.IsRaDisable = isRaDisable;
			s.IsDecDisable = isDecDisable;
			s.CalibrationTimeRa = calibrationTimeRa;
			s.CalibrationTimeDec = calibrationTimeDec;
			s.IsDEC1WayAutoDisable = isDec1WayAutoDisable;
			s.WaitingTimeDec1WayAutoDisable = waitingTimeDec1WayAutoDisable;
			s.Dec1WayAutoDisableGapThreshold = dec1WayAutoDisableGapThreshold;
			s.IsAutoDeadZoneSizeEnable = isAutoDeadZoneSizeEnable;
			s.BacklashCancelTimeRatio = backlashCancelTimeRatio;
			s.IsGoToOriginalPointAfterCalibration = isGoToOriginalPointAfterCalibration;
			s.IsStartGuideAfterCalibration = isStartGuideAfterCalibration;
			s.IsSkipTurnInCorrecting = isSkipTurnInCorrecting;
			s.IsUseMedianFilter = isUseMedianFilter;
			s.IsUseGaussianFilter = isUseGaussianFilter;
			s.IsAutoBrightnessThreshold = isAutoBrightnessThreshold;
			s.ParamOfAutoBrightnessThreshold = paramOfAutoBrightnessThreshold;
			s.IsEnableWarnGuide = isEnableWarnGuide;
			s.IsWarnGuideWidthInExposing = isWarnGuideWidthInExposing;
			s.WarningGuideWidthRatio = warningGuideWidthRatio;
			s.IsEnableMetcalfGuide = isEnableMetcalfGuide;
			s.MetcalfRaSpeed = metcalfRaSpeed;
			s.MetcalfDecSpeed = metcalfDecSpeed;
			s.IsDEC1WayDisableInMetcalf = isDEC1WayDisableInMetcalf;
			// Converted from the int array rather than from exposureTimeArrayString, so edits made
			// through ExposureTimeArray are what get saved.
			s.ExposureTimeArray = convertArrayIntToString(exposureTimeArray);
			s.PulsOnTime = pulsOnTime;
			s.BeforeTimeExposure = beforeTimeExposure;
			s.AfterTimeExposure = afterTimeExposure;
			s.ShiftPerExposure = shiftPerExposure;
			s.IsUsePulseBeforeExposure = isUsePulseBeforeExposure;
			s.IsUsePulseToStartAndStopExposure = isUsePulseToStartAndStopExposure;
			s.IsSaveGraphImagePerExposure = isSaveGraphImagePerExposure;
			s.IsShowCameraStreamProperty = isShowCameraStreamProperty;
			s.IsDisplayCurrentTime = isDisplayCurrentTime;
			s.LogLevel = logLevel;
			s.LanguageString = languageString;
			s.IsPlaySound = isPlaySound;
			s.SoundPath = soundPath;
			s.IsPlaySoundRemainedTime = isPlaySoundRemainedTime;
			// Writes the user-scoped values to storage; without this call the assignments above
			// stay in memory only.
			s.Save();
		}

		/// <summary>
		/// Splits on commas and drops empty pieces, so ",a,,b," gives ["a", "b"]; a null string
		/// throws NullReferenceException.
		/// </summary>
		private static List<string> splitNames(string names)
		{
			return new List<string>(names.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
		}
		#endregion

		#region calibration parameter
		public CalibrationParameter CalibrationParameterValue
		{
			// Returns the object the form itself uses, so changes made through it are what
			// SaveCalibrationParameter writes next.
			get { return calibrationParameter; }
		}

		public void SaveCalibrationParameter()
		{
			// FileMode.Create replaces any existing file. Serialization or IO errors propagate to
			// the caller, unlike in LoadCalibrationParameter.
			using (FileStream fs = new FileStream(Path.Combine(iAGPathName, PREVIOUS_CALIBRATION_PARAMETER_FILE_NAME), FileMode.Create))
			{
				new BinaryFormatter().Serialize(fs, calibrationParameter);
			}
			if (isLoggingEnable) logger.Info("Calibration parameter is saved.");
		}

		public void LoadCalibrationParameter()
		{
			// On any failure, such as a missing file, this shows the message and returns, leaving
			// calibrationParameter and the thresholds as they were.
			try
			{
				using (FileStream fs = new FileStream(Path.Combine(iAGPathName, PREVIOUS_CALIBRATION_PARAMETER_FILE_NAME), FileMode.Open))
				{
					calibrationParameter = (CalibrationParameter)new BinaryFormatter().Deserialize(fs);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, iAGTextResource.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// With ThresholdPixel 0.5, 0.5 * 91 = 45.5 is truncated to 45, and -45.5 is truncated
			// toward zero to -45.
			calibrationParameter.ThresholdPixelPlus256 = (int)(calibrationParameter.ThresholdPixel * 91.0);
			calibrationParameter.ThresholdPixelMinus256 = (int)(calibrationParameter.ThresholdPixel * -91.0);
			// 0.5 gives 16384 * 0.25 = 4096. The warning threshold scales that by the ratio
			// squared (1.5 gives 4096 * 2.25 = 9216), so warningGuideWidthRatio must be loaded by
			// LoadConfig first.
			distance2Threshold = (long)(16384.0 * calibrationParameter.ThresholdPixel * calibrationParameter.ThresholdPixel);
			warningDistance2Threshold = (long)(distance2Threshold * warningGuideWidthRatio * warningGuideWidthRatio);
			UpdateCalibrationParameter();
			if (isLoggingEnable) logger.Info("Calibration parameter is loaded.");
		}

		// after the calibration parameter was changed (manual input, load)
		public void UpdateCalibrationParameter()
		{
			// Setting Checked raises each box's CheckedChanged event when the value differs. The
			// target line geometry is then recalculated before the labels are redrawn.
			checkBoxRAReverse.Checked = calibrationParameter.IsRaReverse;
			checkBoxDECReverse.Checked = calibrationParameter.IsDecReverse;
			calcTargetLineGeometry();
			DrawLabelParameters();
		}

		private void DrawLabelParameters()
		{
			// The cast to double keeps the fraction: 11520 / 256 gives 45.00, while "F" prints the
			// culture's default number of decimals.
			labelAngleValue.Text = ((double)calibrationParameter.RotateAngle256 / 256).ToString("F");
			labelRAPlusSpeedValue.Text = (calibrationParameter.RaPlusSpeed / 256).ToString("F");
			labelRAMinusSpeedValue.Text = (calibrationParameter.RaMinusSpeed / 256).ToString("F");
			labelDECPlusSpeedValue.Text = (calibrationParameter.DecPlusSpeed / 256).ToString("F");
			labelDECMinusSpeedValue.Text = (calibrationParameter.DecMinusSpeed / 256).ToString("F");
			// Calls the guide-mode handler directly with empty arguments to refresh whatever
			// depends on the current guide mode.
			comboBoxGuideMode_SelectedIndexChanged(this, EventArgs.Empty);
			labelDeadZoneSizeValue.Text = calibrationParameter.ThresholdPixel.ToString();
			setDisabledColor(labelRAPlusSpeedValue, isRaDisable);
			setDisabledColor(labelRAMinusSpeedValue, isRaDisable);
			// A DEC label is inverted when DEC is disabled entirely or when only that one
			// direction is disabled in the calibration parameter.
			setDisabledColor(labelDECPlusSpeedValue, isDecDisable || calibrationParameter.IsDecPlusDisable);
			setDisabledColor(labelDECMinusSpeedValue, isDecDisable || calibrationParameter.IsDecMinusDisble);
		}

		private static void setDisabledColor(Label label, bool isDisable)
		{
			// Swaps the two system colours, so a disabled value is shown as light text on a dark
			// background.
			label.BackColor = isDisable ? SystemColors.ControlText : SystemColors.Control;
			label.ForeColor = isDisable ? SystemColors.Control : SystemColors.ControlText;
		}
		#endregion

		#region sound and exposure
		public static void playMySound(string wav)
		{
			try
			{
				// Loads iAGPathName\sounds\soundPath\wav; any exception from loading or starting
				// playback is logged as a warning instead of reaching the exposure loop.
				new SoundPlayer(Path.Combine(Path.Combine(Path.Combine(iAGPathName, "sounds"), soundPath), wav)).Play();
			}
			catch (Exception e)
			{
				logger.Warn("Failed to play " + wav + ":" + e.Message);
			}
		}

		// expArray: exposure seconds of each shot, then pulsOnTime (msec), beforeTimeExposure (sec), afterTimeExposure (sec), total (sec)
		private static void ExpCtlWorker(List<int> expArray)
		{
			// Example [60, 120, 500, 5, 7, 185]: shots = 2, pulses of 500 ms, 5 s before and 7 s
			// after each shot. A list with fewer than four entries gives a negative index and
			// throws.
			int shots = expArray.Count - 4;
			int pulsOn = expArray[shots];
			// The plugin is picked once, so changing NumberOfExposureControlPlugin during a
			// sequence does not affect the running one.
			IExposureControlPlugin ecp = exposurePlugins[numberOfExposurePlugin];
			exposureMax = shots;
			// The loop runs only while exposureStatus >= 0; the count is incremented first, so the
			// status shows 1 of 2 during the first shot.
			for (exposureCount = 0; exposureCount < shots && exposureStatus >= 0; )
			{
				exposureCount++;
				// Seconds to milliseconds: 60 becomes 60000.
				exposureFullTime = expArray[exposureCount - 1] * 1000;
				exposureElapsedTime = 0;

				exposureStatus = STATUS_EXPOSURE_PULSE_ON;
				if (isUsePulseBeforeExposure)
				{
					ecp.StartExposuring();
					waitExposure(pulsOn, false);
					ecp.StopExposuring();
				}
				exposureStatus = STATUS_EXPOSURE_BEFORE_EXPOSURE;
				waitExposure(expArray[shots + 1] * 1000, false);
				// Each check after a wait lets a stop skip the rest of the shot.
				if (exposureStatus < 0) break;

				exposureStatus = STATUS_EXPOSURE_EXPOSING;
				// In pulse mode, a short start/stop pair opens the shot and another pair after the
				// wait closes it, so the shot lasts about pulsOn + exposureFullTime. Otherwise
				// start is held for the whole wait.
				ecp.StartExposuring();
				if (isUsePulseToStartAndStopExposure)
				{
					waitExposure(pulsOn, false);
					ecp.StopExposuring();
				}
				waitExposure(exposureFullTime, true);
				if (isUsePulseToStartAndStopExposure)
				{
					ecp.StartExposuring();
					waitExposure(pulsOn, false);
				}
				// Runs before the stop check, so a shot cut short by the user is still ended on
				// the plugin.
				ecp.StopExposuring();
				if (exposureStatus < 0) break;

				exposureStatus = STATUS_EXPOSURE_AFTER_EXPOSURE;
				if (isPlaySound)
				{
					// Number of shots still to come, capped at 9: with 12 shots, after the first
					// shot remain = 11 and the sound played is
					// WAVE_FILE_EXPOSURE_COUNT_SHIFT_NUMBER + 9.
					int remain = shots - exposureCount;
					playMySound((WAVE_FILE_EXPOSURE_COUNT_SHIFT_NUMBER + Math.Min(remain, 9)).ToString() + ".wav");
				}
				waitExposure(expArray[shots + 2] * 1000, false);
			}
			// Set however the loop ended, including a user stop, so the status always ends as
			// suspended.
			exposureStatus = STATUS_EXPOSURE_SUSPEND;
		}

		// waits msec; stops early when the user stops the sequence (exposureStatus < 0)
		private static void waitExposure(int msec, bool isExposing)
		{
			// Polls every 50 ms, so a wait can run over by up to one poll. A stop is seen within
			// that time.
			System.Diagnostics.Stopwatch w = System.Diagnostics.Stopwatch.StartNew();
			int remainMinutes = msec / 60000;
			while (w.ElapsedMilliseconds < msec && exposureStatus >= 0)
			{
				Thread.Sleep(50);
				if (isExposing)
				{
					exposureElapsedTime = (int)w.ElapsedMilliseconds;
					// Remaining whole minutes plus one. For 300000 ms, remainMinutes starts at 5;
					// once under 240000 ms remain, m = 4 and sound 4 plays, then 3, 2 and 1. A
					// 10-minute wait first plays 9, and a 90000 ms wait starts at 1 and plays
					// nothing.
					int m = (int)((msec - w.ElapsedMilliseconds) / 60000) + 1;
					if (m < remainMinutes && m <= 9 && isPlaySound && isPlaySoundRemainedTime)
					{
						playMySound((WAVE_FILE_EXPOSURE_REMAIN_TIME_SHIFT_NUMBER + m).ToString() + ".wav");
					}
					remainMinutes = Math.Min(remainMinutes, m);
				}
			}
		}
		#endregion

		#region handlers
		// Camera button
		private void button1_Click_1(object sender, EventArgs e)
		{
			// Toggles the capture device; activeCaptureDevice must be set before the first click.
			if (isCameraEnable)
			{
				activeCaptureDevice.Stop();
				isCameraEnable = false;
				buttonCamera.Text = iAGTextResource.LabelCameraStart;
				labelStatus.Text = iAGTextResource.LabelIdle;
				labelStatus.BackColor = Color.Silver;
				if (isLoggingEnable) logger.Info("Camera is stopped.");
			}
			else
			{
				activeCaptureDevice.Start();
				if (isShowCameraStreamProperty)
				{
					// Opened only after Start, with the form's handle as the owner window.
					activeCaptureDevice.ShowStreamProperty(Handle);
				}
				isCameraEnable = true;
				buttonCamera.Text = iAGTextResource.LabelCameraStop;
				setReadyMode();
				if (isLoggingEnable) logger.Info("Camera is started.");
			}
		}

		private void checkBoxEnableDarkFrameSubtraction_CheckedChanged(object sender, EventArgs e)
		{
			// The flag is updated before setupDarkFrame runs, so it sees the new checkbox state.
			isUseDarkSubtraction = checkBoxEnableDarkFrameSubtraction.Checked;
			setupDarkFrame();
		}

		// 0: video, 1: monochrome, 2: color map, 3: monochrome (auto contrast), 4: color map (auto contrast)
		private void comboBoxDisplayStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Style 4 sets isPreview false, colour map true and auto contrast true; style 3 is
			// monochrome with auto contrast. A pre-scan is needed whenever a filter or auto
			// contrast is on.
			int style = comboBoxDisplayStyle.SelectedIndex;
			isPreview = style == 0;
			isColorMapEnable = style == 2 || style == 4;
			isAutoContrast = style >= 3;
			isNeedPreScanInReady = isUseMedianFilter || isUseGaussianFilter || isAutoContrast;
		}

		public void ShowIOConfig(int index)
		{
			// index must be a valid position in telescopeControlPlugins, or the array access
			// throws IndexOutOfRangeException.
			telescopeControlPlugins[index].ShowConfig();
		}

		// the screen point that FormHalfTransparent got for the focus assist
		public Point ScreenPoint
		{
			set
			{
				// Write-only: stores the coordinates in screenX and screenY for the focus assist.
				screenX = value.X;
				screenY = value.Y;
			}
		}
		#endregion

		#region properties
		public string LanguageString { get { return languageString; } set { languageString = value; } }
		/// <summary>
		/// These two go through calibrationParameter, so they are stored in the calibration file
		/// rather than in Settings.
		/// </summary>
		public bool IsDisableDecPlus { get { return calibrationParameter.IsDecPlusDisable; } set { calibrationParameter.IsDecPlusDisable = value; } }
		public bool IsDisableDecMinus { get { return calibrationParameter.IsDecMinusDisble; } set { calibrationParameter.IsDecMinusDisble = value; } }
		public int AfterTimeExposure { get { return afterTimeExposure; } set { afterTimeExposure = value; } }
		public int BeforeTimeExposure { get { return beforeTimeExposure; } set { beforeTimeExposure = value; } }
		public int PulsOnTime { get { return pulsOnTime; } set { pulsOnTime = value; } }
		public int BacklashCancelTimeRatio { get { return backlashCancelTimeRatio; } set { backlashCancelTimeRatio = value; } }
		public int ShiftPerExposure { get { return shiftPerExposure; } set { shiftPerExposure = value; } }
		/// <summary>
		/// The setter replaces the array that SaveConfig converts, so the next save writes the new
		/// values.
		/// </summary>
		public int[] ExposureTimeArray { get { return exposureTimeArray; } set { exposureTimeArray = value; } }
		public int[] ExposureTimeCountArray { get { return exposureTiemCountArray; } set { exposureTiemCountArray = value; } }
		public bool IsUsePulseBeforeExposure { get { return isUsePulseBeforeExposure; } set { isUsePulseBeforeExposure = value; } }
		public bool IsUsePulseToStartAndStopExposure { get { return isUsePulseToStartAndStopExposure; } set { isUsePulseToStartAndStopExposure = value; } }
		public bool IsSaveGraphImagePerExposure { get { return isSaveGraphImagePerExposure; } set { isSaveGraphImagePerExposure = value; } }
		public bool IsPlaySoundRemainedTime { get { return isPlaySoundRemainedTime; } set { isPlaySoundRemainedTime = value; } }
		public bool IsEnableAutoBrightnessThreshold { get { return isAutoBrightnessThreshold; } set { isAutoBrightnessThreshold = value; } }
		public int ParamOfAutoBrightnessThreshold { get { return paramOfAutoBrightnessThreshold; } set { paramOfAutoBrightnessThreshold = value; } }
		public bool IsUseMedianFilter { get { return isUseMedianFilter; } set { isUseMedianFilter = value; } }
		public bool IsUseGaussianFilter { get { return isUseGaussianFilter; } set { isUseGaussianFilter = value; } }
		public bool IsSkipTurnInCorrecting { get { return isSkipTurnInCorrecting; } set { isSkipTurnInCorrecting = value; } }
		/// <summary>
		/// Read-only views of state the form sets itself.
		/// </summary>
		public bool IsSyncCaptureDevice { get { return isCaptureDeviceSync; } }
		public bool IsEnableMetcalfGuide { get { return isEnableMetcalfGuide; } set { isEnableMetcalfGuide = value; } }
		public double MetcalfRaSpeed { get { return metcalfRaSpeed; } set { metcalfRaSpeed = value; } }
		public double MetcalfDecSpeed { get { return metcalfDecSpeed; } set { metcalfDecSpeed = value; } }
		public bool IsDEC1WayDisableInMetcalf { get { return isDEC1WayDisableInMetcalf; } set { isDEC1WayDisableInMetcalf = value; } }
		public bool IsEnableWarnGuide { get { return isEnableWarnGuide; } set { isEnableWarnGuide = value; } }
		public bool IsWarnGuideInExp { get { return isWarnGuideWidthInExposing; } set { isWarnGuideWidthInExposing = value; } }
		public double WarnGuideWidthRatio { get { return warningGuideWidthRatio; } set { warningGuideWidthRatio = value; } }
		public bool IsShowCameraStreamProperty { get { return isShowCameraStreamProperty; } set { isShowCameraStreamProperty = value; } }
		public string CaptureDeviceName { get { return captureDeviceName; } }

		public IGraphPlugin[] GraphPlugins { get { return graphPlugins; } }
		public int NumberOfGraphPlugin { get { return numberOfGraphPlugin; } set { numberOfGraphPlugin = value; } }
		/// <summary>
		/// Write-only; SaveConfig stores the value as GraphPluginName.
		/// </summary>
		public string GraphPluginName { set { graphPluginName = value; } }
		public ITelescopeControlPlugin[] TelescopeControlPlugins { get { return telescopeControlPlugins; } }
		public int NumberOfTelescopeControlPlugin { get { return numberOfTelescopeControlPlugin; } set { numberOfTelescopeControlPlugin = value; } }
		public string TelescopeControlPluginName { get { return telescopeControlPluginName; } set { telescopeControlPluginName = value; } }
		public IExposureControlPlugin[] ExposureControlPlugins { get { return exposurePlugins; } }
		public int NumberOfExposureControlPlugin { get { return numberOfExposurePlugin; } set { numberOfExposurePlugin = value; } }
		public string ExposureControlPluginName { get { return exposureControlPluginName; } set { exposureControlPluginName = value; } }
		public IFocuserControlPlugin[] FocuserControlPlugins { get { return focuserControlPlugins; } }
		public int NumberOfFocuserControlPlugin { get { return numberOfFocuserControlPlugin; } set { numberOfFocuserControlPlugin = value; } }
		public string FocuserControlPluginName { get { return focuserControlPluginName; } set { focuserControlPluginName = value; } }
		public IProcessingFilterPlugin[] ProcessingFilterPlugins { get { return processingFilterPlugins; } }
		/// <summary>
		/// Indices in this list must be valid in ProcessingFilterPlugins, because SaveConfig looks
		/// up names by them.
		/// </summary>
		public List<int> ProcessingFilterPluginList { get { return processingFilterPluginEnabledList; } set { processingFilterPluginEnabledList = value; } }
		public List<int> ProcessingFilterPluginDisabledList { get { return processingFilterPluginDisabledList; } set { processingFilterPluginDisabledList = value; } }

		// DLL file names of each kind, enabled and disabled (FormPluginEnabler)
		public List<string> EnabledTCPluginDll { get { return enabledTCPluginDll; } }
		/// <summary>
		/// Each getter returns the live list, so edits made by the caller are what SaveConfig joins
		/// and saves.
		/// </summary>
		public List<string> DisabledTCPluginDll { get { return disabledTCPluginDll; } }
		public List<string> EnabledECPluginDll { get { return enabledECPluginDll; } }
		public List<string> DisabledECPluginDll { get { return disabledECPluginDll; } }
		public List<string> EnabledFCPluginDll { get { return enabledFCPluginDll; } }
		public List<string> DisabledFCPluginDll { get { return disabledFCPluginDll; } }
		public List<string> CaptureDevicePluginEnabledList { get { return captureDevicePluginEnabledList; } }
		public List<string> CaptureDevicePluginDisabledList { get { return captureDevicePluginDisabledList; } }
		#endregion
	}
}
