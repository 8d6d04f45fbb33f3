/*
 * Holds iAG's per-user settings as typed properties over ApplicationSettingsBase's name-keyed
 * store. Each getter casts the stored object back to the property type and each setter stores the
 * value. A value that has never been saved comes from its DefaultSettingValue string, converted to
 * the property type. All callers share the one Default instance: Program.Main reads LanguageString
 * before the form exists, LoadConfig copies the values into iAG_Form fields, and SaveConfig writes
 * them back and calls Save. Lists of plugin names are kept as comma-joined strings.
 */
namespace com.bridenia.iAG.Properties {
    
    
    // iAG の設定: LoadConfig / SaveConfig が読み書きする値
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Wrapped by Synchronized so that reads and writes through this one instance are
        /// synchronized across threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Always returns the same instance, so the values SaveConfig assigns through it are the
        /// ones its Save call persists.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User-scoped, defaulting to false. Here and in every property below, the indexer key must
        /// equal the property name, or the lookup throws SettingsPropertyNotFoundException.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDoneUpdated {
            get {
                return ((bool)(this["IsDoneUpdated"]));
            }
            set {
                this["IsDoneUpdated"] = value;
            }
        }
        
        /// <summary>
        /// Name of the telescope control plugin to select again at start; it stays empty until a
        /// name has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TelescopeControlPluginName {
            get {
                return ((string)(this["TelescopeControlPluginName"]));
            }
            set {
                this["TelescopeControlPluginName"] = value;
            }
        }
        
        /// <summary>
        /// Name of the focuser control plugin, empty until one has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FocuserControlPluginName {
            get {
                return ((string)(this["FocuserControlPluginName"]));
            }
            set {
                this["FocuserControlPluginName"] = value;
            }
        }
        
        /// <summary>
        /// Name of the exposure control plugin, empty until one has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExposureControlPluginName {
            get {
                return ((string)(this["ExposureControlPluginName"]));
            }
            set {
                this["ExposureControlPluginName"] = value;
            }
        }
        
        /// <summary>
        /// Name of the graph plugin, empty until SaveConfig writes the form's graphPluginName.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GraphPluginName {
            get {
                return ((string)(this["GraphPluginName"]));
            }
            set {
                this["GraphPluginName"] = value;
            }
        }
        
        /// <summary>
        /// Name of the capture device to use, empty until one has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CaptureDeviceName {
            get {
                return ((string)(this["CaptureDeviceName"]));
            }
            set {
                this["CaptureDeviceName"] = value;
            }
        }
        
        /// <summary>
        /// Comma-joined names of the enabled processing filters, in the order of
        /// processingFilterPluginEnabledList. SaveConfig rebuilds it only when filter plugins are
        /// loaded; otherwise the string read at start is written back unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedProcessingFilters {
            get {
                return ((string)(this["SelectedProcessingFilters"]));
            }
            set {
                this["SelectedProcessingFilters"] = value;
            }
        }
        
        /// <summary>
        /// Comma-joined DLL names read through splitNames, which drops empty entries, so "" gives
        /// an empty list and "a.dll,,b.dll" gives two names. A name that holds a comma would be
        /// split into two on the next load.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DisabledTelescopeControlPlugins {
            get {
                return ((string)(this["DisabledTelescopeControlPlugins"]));
            }
            set {
                this["DisabledTelescopeControlPlugins"] = value;
            }
        }
        
        /// <summary>
        /// Same comma-joined format as the telescope list, for the exposure control DLLs.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DisabledExposureControlPlugins {
            get {
                return ((string)(this["DisabledExposureControlPlugins"]));
            }
            set {
                this["DisabledExposureControlPlugins"] = value;
            }
        }
        
        /// <summary>
        /// Same comma-joined format, for the focuser control DLLs.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DisabledFocuserControlPlugins {
            get {
                return ((string)(this["DisabledFocuserControlPlugins"]));
            }
            set {
                this["DisabledFocuserControlPlugins"] = value;
            }
        }
        
        /// <summary>
        /// Same comma-joined format, for the capture device plugins; loaded into
        /// captureDevicePluginDisabledList.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DisabledCaptureDevicePlugins {
            get {
                return ((string)(this["DisabledCaptureDevicePlugins"]));
            }
            set {
                this["DisabledCaptureDevicePlugins"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into timerInterval, defaulting to 500.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int TimerInterval {
            get {
                return ((int)(this["TimerInterval"]));
            }
            set {
                this["TimerInterval"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into maxFrameCounter, defaulting to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MaxFrameCount {
            get {
                return ((int)(this["MaxFrameCount"]));
            }
            set {
                this["MaxFrameCount"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into gravityCenterCalMode as an integer mode number, defaulting to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GravityCenterCalMode {
            get {
                return ((int)(this["GravityCenterCalMode"]));
            }
            set {
                this["GravityCenterCalMode"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into correctShift, defaulting to 100.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int CorrectShift {
            get {
                return ((int)(this["CorrectShift"]));
            }
            set {
                this["CorrectShift"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into variableModeEffectiveRatio, defaulting to 100; the DEC counterpart below has
        /// the same default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int VariableModeEffectiveRatio {
            get {
                return ((int)(this["VariableModeEffectiveRatio"]));
            }
            set {
                this["VariableModeEffectiveRatio"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into variableModeEffectiveDECRatio, defaulting to 100.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int VariableModeEffectiveDECRatio {
            get {
                return ((int)(this["VariableModeEffectiveDECRatio"]));
            }
            set {
                this["VariableModeEffectiveDECRatio"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into guideWidth, defaulting to 40.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int GuideWidth {
            get {
                return ((int)(this["GuideWidth"]));
            }
            set {
                this["GuideWidth"] = value;
            }
        }
        
        /// <summary>
        /// Goes into calibrationParameter.ThresholdPixel on load and is read back from there on
        /// save. LoadCalibrationParameter derives values from it: 0.5 gives ±45 and a squared
        /// distance threshold of 4096.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double ThresholdPixel {
            get {
                return ((double)(this["ThresholdPixel"]));
            }
            set {
                this["ThresholdPixel"] = value;
            }
        }
        
        /// <summary>
        /// LoadConfig writes it both to calibrationParameter and to the isRaReverse field, but
        /// SaveConfig stores calibrationParameter's value, so only a change made on
        /// calibrationParameter is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsRaReverse {
            get {
                return ((bool)(this["IsRaReverse"]));
            }
            set {
                this["IsRaReverse"] = value;
            }
        }
        
        /// <summary>
        /// Handled like IsRaReverse: loaded into calibrationParameter and isDecReverse, and saved
        /// from calibrationParameter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDecReverse {
            get {
                return ((bool)(this["IsDecReverse"]));
            }
            set {
                this["IsDecReverse"] = value;
            }
        }
        
        /// <summary>
        /// Besides its guiding use, DrawLabelParameters shows both RA speed labels in inverted
        /// colours when this is true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsRaDisable {
            get {
                return ((bool)(this["IsRaDisable"]));
            }
            set {
                this["IsRaDisable"] = value;
            }
        }
        
        /// <summary>
        /// When true, DrawLabelParameters inverts both DEC speed labels, whatever the per-direction
        /// flags in the calibration parameter say.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDecDisable {
            get {
                return ((bool)(this["IsDecDisable"]));
            }
            set {
                this["IsDecDisable"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into calibrationTimeRa, defaulting to 2.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int CalibrationTimeRa {
            get {
                return ((int)(this["CalibrationTimeRa"]));
            }
            set {
                this["CalibrationTimeRa"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into calibrationTimeDec, defaulting to 2.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int CalibrationTimeDec {
            get {
                return ((int)(this["CalibrationTimeDec"]));
            }
            set {
                this["CalibrationTimeDec"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isDec1WayAutoDisable, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDEC1WayAutoDisable {
            get {
                return ((bool)(this["IsDEC1WayAutoDisable"]));
            }
            set {
                this["IsDEC1WayAutoDisable"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into waitingTimeDec1WayAutoDisable, defaulting to 1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int WaitingTimeDec1WayAutoDisable {
            get {
                return ((int)(this["WaitingTimeDec1WayAutoDisable"]));
            }
            set {
                this["WaitingTimeDec1WayAutoDisable"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into dec1WayAutoDisableGapThreshold, defaulting to 256.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("256")]
        public int Dec1WayAutoDisableGapThreshold {
            get {
                return ((int)(this["Dec1WayAutoDisableGapThreshold"]));
            }
            set {
                this["Dec1WayAutoDisableGapThreshold"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isAutoDeadZoneSizeEnable, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsAutoDeadZoneSizeEnable {
            get {
                return ((bool)(this["IsAutoDeadZoneSizeEnable"]));
            }
            set {
                this["IsAutoDeadZoneSizeEnable"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into backlashCancelTimeRatio, defaulting to 50.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int BacklashCancelTimeRatio {
            get {
                return ((int)(this["BacklashCancelTimeRatio"]));
            }
            set {
                this["BacklashCancelTimeRatio"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isGoToOriginalPointAfterCalibration, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsGoToOriginalPointAfterCalibration {
            get {
                return ((bool)(this["IsGoToOriginalPointAfterCalibration"]));
            }
            set {
                this["IsGoToOriginalPointAfterCalibration"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isStartGuideAfterCalibration, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsStartGuideAfterCalibration {
            get {
                return ((bool)(this["IsStartGuideAfterCalibration"]));
            }
            set {
                this["IsStartGuideAfterCalibration"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isSkipTurnInCorrecting, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSkipTurnInCorrecting {
            get {
                return ((bool)(this["IsSkipTurnInCorrecting"]));
            }
            set {
                this["IsSkipTurnInCorrecting"] = value;
            }
        }
        
        /// <summary>
        /// When this or the Gaussian flag is true, the display-style handler sets
        /// isNeedPreScanInReady whatever style is chosen.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUseMedianFilter {
            get {
                return ((bool)(this["IsUseMedianFilter"]));
            }
            set {
                this["IsUseMedianFilter"] = value;
            }
        }
        
        /// <summary>
        /// Counts toward isNeedPreScanInReady in the same way as the median flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUseGaussianFilter {
            get {
                return ((bool)(this["IsUseGaussianFilter"]));
            }
            set {
                this["IsUseGaussianFilter"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isAutoBrightnessThreshold, off by default; its parameter follows.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsAutoBrightnessThreshold {
            get {
                return ((bool)(this["IsAutoBrightnessThreshold"]));
            }
            set {
                this["IsAutoBrightnessThreshold"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into paramOfAutoBrightnessThreshold, defaulting to 50.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int ParamOfAutoBrightnessThreshold {
            get {
                return ((int)(this["ParamOfAutoBrightnessThreshold"]));
            }
            set {
                this["ParamOfAutoBrightnessThreshold"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isEnableWarnGuide, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsEnableWarnGuide {
            get {
                return ((bool)(this["IsEnableWarnGuide"]));
            }
            set {
                this["IsEnableWarnGuide"] = value;
            }
        }
        
        /// <summary>
        /// One of two settings here that default to true; loaded into isWarnGuideWidthInExposing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsWarnGuideWidthInExposing {
            get {
                return ((bool)(this["IsWarnGuideWidthInExposing"]));
            }
            set {
                this["IsWarnGuideWidthInExposing"] = value;
            }
        }
        
        /// <summary>
        /// Squared and multiplied into distance2Threshold by LoadCalibrationParameter. At 1.0 the
        /// warning threshold equals the dead-zone threshold; at 1.5 it is 2.25 times as large.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public double WarningGuideWidthRatio {
            get {
                return ((double)(this["WarningGuideWidthRatio"]));
            }
            set {
                this["WarningGuideWidthRatio"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isEnableMetcalfGuide, off by default; the two speeds below are stored as
        /// doubles.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsEnableMetcalfGuide {
            get {
                return ((bool)(this["IsEnableMetcalfGuide"]));
            }
            set {
                this["IsEnableMetcalfGuide"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into metcalfRaSpeed, defaulting to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MetcalfRaSpeed {
            get {
                return ((double)(this["MetcalfRaSpeed"]));
            }
            set {
                this["MetcalfRaSpeed"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into metcalfDecSpeed, defaulting to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double MetcalfDecSpeed {
            get {
                return ((double)(this["MetcalfDecSpeed"]));
            }
            set {
                this["MetcalfDecSpeed"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isDEC1WayDisableInMetcalf, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDEC1WayDisableInMetcalf {
            get {
                return ((bool)(this["IsDEC1WayDisableInMetcalf"]));
            }
            set {
                this["IsDEC1WayDisableInMetcalf"] = value;
            }
        }
        
        /// <summary>
        /// Comma list parsed by convertArrayStringToInt on load. SaveConfig writes
        /// convertArrayIntToString(exposureTimeArray), so the stored string follows the int array,
        /// not exposureTimeArrayString.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60,90,120,180,300,600,900,1200")]
        public string ExposureTimeArray {
            get {
                return ((string)(this["ExposureTimeArray"]));
            }
            set {
                this["ExposureTimeArray"] = value;
            }
        }
        
        /// <summary>
        /// Length of each start or stop pulse; ExpCtlWorker passes it to waitExposure as
        /// milliseconds, so the default is half a second.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int PulsOnTime {
            get {
                return ((int)(this["PulsOnTime"]));
            }
            set {
                this["PulsOnTime"] = value;
            }
        }
        
        /// <summary>
        /// Wait before each shot, in seconds; ExpCtlWorker multiplies it by 1000, so 5 becomes 5000
        /// ms.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int BeforeTimeExposure {
            get {
                return ((int)(this["BeforeTimeExposure"]));
            }
            set {
                this["BeforeTimeExposure"] = value;
            }
        }
        
        /// <summary>
        /// Wait after each shot, in seconds, also multiplied by 1000 (7 becomes 7000 ms).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int AfterTimeExposure {
            get {
                return ((int)(this["AfterTimeExposure"]));
            }
            set {
                this["AfterTimeExposure"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into shiftPerExposure, defaulting to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ShiftPerExposure {
            get {
                return ((int)(this["ShiftPerExposure"]));
            }
            set {
                this["ShiftPerExposure"] = value;
            }
        }
        
        /// <summary>
        /// When true, each shot starts with an extra start/stop pulse pair before the pre-exposure
        /// wait.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUsePulseBeforeExposure {
            get {
                return ((bool)(this["IsUsePulseBeforeExposure"]));
            }
            set {
                this["IsUsePulseBeforeExposure"] = value;
            }
        }
        
        /// <summary>
        /// When true, a shot is opened by one start/stop pulse and closed by another, instead of
        /// holding start for the whole exposure.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUsePulseToStartAndStopExposure {
            get {
                return ((bool)(this["IsUsePulseToStartAndStopExposure"]));
            }
            set {
                this["IsUsePulseToStartAndStopExposure"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into isSaveGraphImagePerExposure, off by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSaveGraphImagePerExposure {
            get {
                return ((bool)(this["IsSaveGraphImagePerExposure"]));
            }
            set {
                this["IsSaveGraphImagePerExposure"] = value;
            }
        }
        
        /// <summary>
        /// When true, starting the camera also opens the device's stream property dialog, owned by
        /// the form.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsShowCameraStreamProperty {
            get {
                return ((bool)(this["IsShowCameraStreamProperty"]));
            }
            set {
                this["IsShowCameraStreamProperty"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to true; loaded into isDisplayCurrentTime.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsDisplayCurrentTime {
            get {
                return ((bool)(this["IsDisplayCurrentTime"]));
            }
            set {
                this["IsDisplayCurrentTime"] = value;
            }
        }
        
        /// <summary>
        /// Loaded into logLevel, defaulting to 3.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int LogLevel {
            get {
                return ((int)(this["LogLevel"]));
            }
            set {
                this["LogLevel"] = value;
            }
        }
        
        /// <summary>
        /// Passed to new CultureInfo in Main before the form is created; a culture name that
        /// CultureInfo does not accept throws an ArgumentException there, before any window opens.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public string LanguageString {
            get {
                return ((string)(this["LanguageString"]));
            }
            set {
                this["LanguageString"] = value;
            }
        }
        
        /// <summary>
        /// Static in the form: gates the count sound played after each shot and, together with the
        /// next flag, the remaining-minute sounds.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsPlaySound {
            get {
                return ((bool)(this["IsPlaySound"]));
            }
            set {
                this["IsPlaySound"] = value;
            }
        }
        
        /// <summary>
        /// Name of a subfolder under iAGPathName\sounds from which playMySound loads its wave
        /// files.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Default")]
        public string SoundPath {
            get {
                return ((string)(this["SoundPath"]));
            }
            set {
                this["SoundPath"] = value;
            }
        }
        
        /// <summary>
        /// Remaining-minute sounds play only when both this and IsPlaySound are true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsPlaySoundRemainedTime {
            get {
                return ((bool)(this["IsPlaySoundRemainedTime"]));
            }
            set {
                this["IsPlaySoundRemainedTime"] = value;
            }
        }
    }
}
