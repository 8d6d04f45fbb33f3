namespace com.bridenia.iAG
{
	partial class FormConfig
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxDECControl = new System.Windows.Forms.CheckBox();
            this.trackBarInterval = new System.Windows.Forms.TrackBar();
            this.labelTimerInterval = new System.Windows.Forms.Label();
            this.trackBarShift = new System.Windows.Forms.TrackBar();
            this.labelShift = new System.Windows.Forms.Label();
            this.labelTimerIntervalValue = new System.Windows.Forms.Label();
            this.labelShiftValue = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageImage = new System.Windows.Forms.TabPage();
            this.groupBoxCtl = new System.Windows.Forms.GroupBox();
            this.groupBoxImageFilter = new System.Windows.Forms.GroupBox();
            this.radioButtonGaussianFilter = new System.Windows.Forms.RadioButton();
            this.radioButtonMedianFilter = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.trackBarFrames = new System.Windows.Forms.TrackBar();
            this.comboBoxGCCalMode = new System.Windows.Forms.ComboBox();
            this.labelGCMode = new System.Windows.Forms.Label();
            this.labelAdditionalFrames = new System.Windows.Forms.Label();
            this.checkBoxIsSkipTurnInCorrecting = new System.Windows.Forms.CheckBox();
            this.numericUpDownAutoBrightnessThreshold = new System.Windows.Forms.NumericUpDown();
            this.checkBoxIsEnableAutoBrightnessThreshold = new System.Windows.Forms.CheckBox();
            this.labelAddFramesUnit = new System.Windows.Forms.Label();
            this.labelAutoThresholdRatio = new System.Windows.Forms.Label();
            this.labelExprimental1 = new System.Windows.Forms.Label();
            this.labelTimerIntervalUnit = new System.Windows.Forms.Label();
            this.labelAdditionalFramesValue = new System.Windows.Forms.Label();
            this.tabPageGuide = new System.Windows.Forms.TabPage();
            this.buttonCalibrationSave = new System.Windows.Forms.Button();
            this.buttonLoadCalibrationParameter = new System.Windows.Forms.Button();
            this.groupBoxConstantMode = new System.Windows.Forms.GroupBox();
            this.labelStaticCorrectUnit = new System.Windows.Forms.Label();
            this.groupBoxVariableMode = new System.Windows.Forms.GroupBox();
            this.labelVariableEffectiveUnit2 = new System.Windows.Forms.Label();
            this.labelVariableEffectDECValue = new System.Windows.Forms.Label();
            this.labelVariableEffectiveDEC = new System.Windows.Forms.Label();
            this.trackBarVariableEffectiveDEC = new System.Windows.Forms.TrackBar();
            this.labelVariableEffectiveUnit = new System.Windows.Forms.Label();
            this.labelVariableEffectValue = new System.Windows.Forms.Label();
            this.trackBarVariableEffective = new System.Windows.Forms.TrackBar();
            this.labelVariableEffect = new System.Windows.Forms.Label();
            this.labelGuideAreaUnit = new System.Windows.Forms.Label();
            this.labelDZSValue = new System.Windows.Forms.Label();
            this.labelGuideAreaSizeValue = new System.Windows.Forms.Label();
            this.labelGuideArea = new System.Windows.Forms.Label();
            this.labelDZSUnit = new System.Windows.Forms.Label();
            this.trackBarGuideArea = new System.Windows.Forms.TrackBar();
            this.trackBarThresholdPixel = new System.Windows.Forms.TrackBar();
            this.labelDeadZoneSize = new System.Windows.Forms.Label();
            this.tabPageControl = new System.Windows.Forms.TabPage();
            this.groupBoxDec1WayDisable = new System.Windows.Forms.GroupBox();
            this.radioButtonDisableMinus = new System.Windows.Forms.RadioButton();
            this.radioButtonDisablePlus = new System.Windows.Forms.RadioButton();
            this.radioButtonWithoutDEC1WayDisable = new System.Windows.Forms.RadioButton();
            this.groupBoxProcessingFilter = new System.Windows.Forms.GroupBox();
            this.labelDisabledFilter = new System.Windows.Forms.Label();
            this.labelEnabledFilter = new System.Windows.Forms.Label();
            this.buttonPFConfig = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.listBoxSelectedProcessingFilter = new System.Windows.Forms.ListBox();
            this.buttonDisable = new System.Windows.Forms.Button();
            this.buttonEnable = new System.Windows.Forms.Button();
            this.listBoxProcessingFilterPlugin = new System.Windows.Forms.ListBox();
            this.groupBoxCtrl = new System.Windows.Forms.GroupBox();
            this.checkBoxRAControl = new System.Windows.Forms.CheckBox();
            this.groupBoxMetcalfGuide = new System.Windows.Forms.GroupBox();
            this.checkBoxIsDec1WayInMetaclfMethod = new System.Windows.Forms.CheckBox();
            this.checkBoxIsUseMetcalfGuide = new System.Windows.Forms.CheckBox();
            this.labelUnitMetcalfDecSpeed = new System.Windows.Forms.Label();
            this.textBoxMetcalfDecSpeed = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMetcalfRaSpeed = new System.Windows.Forms.TextBox();
            this.labelUnitMetcalfRaSpeed = new System.Windows.Forms.Label();
            this.labelMetcalfRaDirection = new System.Windows.Forms.Label();
            this.tabPageCalibration = new System.Windows.Forms.TabPage();
            this.buttonManualInput = new System.Windows.Forms.Button();
            this.checkBoxIsStartToGuideAfterCalibration = new System.Windows.Forms.CheckBox();
            this.checkBoxIsGoToOriginalPointAfterCalibration = new System.Windows.Forms.CheckBox();
            this.groupBoxBackRashCancel = new System.Windows.Forms.GroupBox();
            this.labelPercent = new System.Windows.Forms.Label();
            this.labelBackRashRatioThreshold = new System.Windows.Forms.Label();
            this.numericUpDownBacklashCancelTime = new System.Windows.Forms.NumericUpDown();
            this.groupBoxExtendedCalibration = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoDeadZoneSize = new System.Windows.Forms.CheckBox();
            this.groupBoxDecAuto1WayDisable = new System.Windows.Forms.GroupBox();
            this.labelDec1WayAutoDisableGapThresholdValue = new System.Windows.Forms.Label();
            this.labelDec1WayAutoDisableGapUnit = new System.Windows.Forms.Label();
            this.checkBoxDecAuto1WayLock = new System.Windows.Forms.CheckBox();
            this.labelDec1WayAutoDisableGapThreshold = new System.Windows.Forms.Label();
            this.trackBarDec1WayAutoDisableGapThreshold = new System.Windows.Forms.TrackBar();
            this.trackBarDec1WayAutoDisableTime = new System.Windows.Forms.TrackBar();
            this.labelDecAutoDisableTimeLabel = new System.Windows.Forms.Label();
            this.labelDECAuto1WayDisableTimeValue = new System.Windows.Forms.Label();
            this.labelDECAuto1WayDisableTimeUnit = new System.Windows.Forms.Label();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.labelCalibDECTimeUnit = new System.Windows.Forms.Label();
            this.labelCalibRATimeUnit = new System.Windows.Forms.Label();
            this.trackBarCalibRATime = new System.Windows.Forms.TrackBar();
            this.labelCalibDECTimeValue = new System.Windows.Forms.Label();
            this.trackBarCalibDECTime = new System.Windows.Forms.TrackBar();
            this.labelCalibRATimeValue = new System.Windows.Forms.Label();
            this.labelCalibRATime = new System.Windows.Forms.Label();
            this.labelCalibDECTime = new System.Windows.Forms.Label();
            this.tabPageMisc = new System.Windows.Forms.TabPage();
            this.groupBoxWarning = new System.Windows.Forms.GroupBox();
            this.checkBoxIsEnableGuideWarn = new System.Windows.Forms.CheckBox();
            this.checkBoxIsEnableExposureOnly = new System.Windows.Forms.CheckBox();
            this.comboBoxWarningRatio = new System.Windows.Forms.ComboBox();
            this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.groupBoxSound = new System.Windows.Forms.GroupBox();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.comboBoxSoundAnnouncement = new System.Windows.Forms.ComboBox();
            this.buttonListenSound = new System.Windows.Forms.Button();
            this.labelSoundStyle = new System.Windows.Forms.Label();
            this.comboBoxSoundStyle = new System.Windows.Forms.ComboBox();
            this.checkBoxEnableSound = new System.Windows.Forms.CheckBox();
            this.groupBoxDisplay = new System.Windows.Forms.GroupBox();
            this.checkBoxDisplayCurrentTime = new System.Windows.Forms.CheckBox();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.checkBoxLogging = new System.Windows.Forms.CheckBox();
            this.labelLogLevelLabel = new System.Windows.Forms.Label();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.groupBoxGraph = new System.Windows.Forms.GroupBox();
            this.labelExplaination = new System.Windows.Forms.Label();
            this.comboBoxGraphPlugin = new System.Windows.Forms.ComboBox();
            this.buttonGraphConfig = new System.Windows.Forms.Button();
            this.tabPageExposure = new System.Windows.Forms.TabPage();
            this.checkBoxIsControlWith2Pulses = new System.Windows.Forms.CheckBox();
            this.checkBoxIsUsePulseBeforeExposure = new System.Windows.Forms.CheckBox();
            this.checkBoxIsSaveGraphImage = new System.Windows.Forms.CheckBox();
            this.numericUpDownOnPulseTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownBeforeTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAfterTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTargetShift = new System.Windows.Forms.NumericUpDown();
            this.buttonResetCount = new System.Windows.Forms.Button();
            this.comboBoxExpCount8 = new System.Windows.Forms.ComboBox();
            this.comboBoxExpCount7 = new System.Windows.Forms.ComboBox();
            this.comboBoxExpCount6 = new System.Windows.Forms.ComboBox();
            this.comboBoxExpCount5 = new System.Windows.Forms.ComboBox();
            this.comboBoxExpCount4 = new System.Windows.Forms.ComboBox();
            this.comboBoxExpCount3 = new System.Windows.Forms.ComboBox();
            this.comboBoxExpCount2 = new System.Windows.Forms.ComboBox();
            this.labelExpCount = new System.Windows.Forms.Label();
            this.labelExpTime = new System.Windows.Forms.Label();
            this.comboBoxExpCount1 = new System.Windows.Forms.ComboBox();
            this.textBoxExpTime8 = new System.Windows.Forms.TextBox();
            this.textBoxExpTime7 = new System.Windows.Forms.TextBox();
            this.textBoxExpTime6 = new System.Windows.Forms.TextBox();
            this.textBoxExpTime5 = new System.Windows.Forms.TextBox();
            this.textBoxExpTime4 = new System.Windows.Forms.TextBox();
            this.textBoxExpTime3 = new System.Windows.Forms.TextBox();
            this.textBoxExpTime2 = new System.Windows.Forms.TextBox();
            this.textBoxExpTime1 = new System.Windows.Forms.TextBox();
            this.labelShiftPixel = new System.Windows.Forms.Label();
            this.labelAfterTime = new System.Windows.Forms.Label();
            this.labelBeforeExposure = new System.Windows.Forms.Label();
            this.labelOnPuls = new System.Windows.Forms.Label();
            this.tabPageUSBIO = new System.Windows.Forms.TabPage();
            this.groupBoxExposure = new System.Windows.Forms.GroupBox();
            this.labelExposureControlExplanation = new System.Windows.Forms.Label();
            this.buttonExposurePluginConfig = new System.Windows.Forms.Button();
            this.comboBoxExposureControlPlugin = new System.Windows.Forms.ComboBox();
            this.groupBoxTelescopeControl = new System.Windows.Forms.GroupBox();
            this.labelTelescopeControlExplanation = new System.Windows.Forms.Label();
            this.labelTCPluginSettingInfo = new System.Windows.Forms.Label();
            this.buttonIOConfig = new System.Windows.Forms.Button();
            this.comboBoxTelescopeControlPlugins = new System.Windows.Forms.ComboBox();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.groupBoxAbout = new System.Windows.Forms.GroupBox();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelVersionTitle = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonReload = new System.Windows.Forms.Button();
            this.checkBoxIsRemainedTime = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarShift)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageImage.SuspendLayout();
            this.groupBoxCtl.SuspendLayout();
            this.groupBoxImageFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFrames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoBrightnessThreshold)).BeginInit();
            this.tabPageGuide.SuspendLayout();
            this.groupBoxConstantMode.SuspendLayout();
            this.groupBoxVariableMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVariableEffectiveDEC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVariableEffective)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGuideArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThresholdPixel)).BeginInit();
            this.tabPageControl.SuspendLayout();
            this.groupBoxDec1WayDisable.SuspendLayout();
            this.groupBoxProcessingFilter.SuspendLayout();
            this.groupBoxCtrl.SuspendLayout();
            this.groupBoxMetcalfGuide.SuspendLayout();
            this.tabPageCalibration.SuspendLayout();
            this.groupBoxBackRashCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBacklashCancelTime)).BeginInit();
            this.groupBoxExtendedCalibration.SuspendLayout();
            this.groupBoxDecAuto1WayDisable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDec1WayAutoDisableGapThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDec1WayAutoDisableTime)).BeginInit();
            this.groupBoxTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCalibRATime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCalibDECTime)).BeginInit();
            this.tabPageMisc.SuspendLayout();
            this.groupBoxWarning.SuspendLayout();
            this.groupBoxLanguage.SuspendLayout();
            this.groupBoxSound.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            this.groupBoxDisplay.SuspendLayout();
            this.groupBoxLogging.SuspendLayout();
            this.groupBoxGraph.SuspendLayout();
            this.tabPageExposure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnPulseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeforeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAfterTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetShift)).BeginInit();
            this.tabPageUSBIO.SuspendLayout();
            this.groupBoxExposure.SuspendLayout();
            this.groupBoxTelescopeControl.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.groupBoxAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxDECControl
            // 
            resources.ApplyResources(this.checkBoxDECControl, "checkBoxDECControl");
            this.checkBoxDECControl.Name = "checkBoxDECControl";
            this.checkBoxDECControl.UseVisualStyleBackColor = true;
            this.checkBoxDECControl.CheckedChanged += new System.EventHandler(this.checkBoxDECControl_CheckedChanged);
            // 
            // trackBarInterval
            // 
            resources.ApplyResources(this.trackBarInterval, "trackBarInterval");
            this.trackBarInterval.Maximum = 270;
            this.trackBarInterval.Name = "trackBarInterval";
            this.trackBarInterval.TickFrequency = 90;
            this.trackBarInterval.Value = 105;
            this.trackBarInterval.Scroll += new System.EventHandler(this.trackBarInterval_Scroll);
            // 
            // labelTimerInterval
            // 
            resources.ApplyResources(this.labelTimerInterval, "labelTimerInterval");
            this.labelTimerInterval.Name = "labelTimerInterval";
            // 
            // trackBarShift
            // 
            resources.ApplyResources(this.trackBarShift, "trackBarShift");
            this.trackBarShift.Maximum = 200;
            this.trackBarShift.Minimum = 10;
            this.trackBarShift.Name = "trackBarShift";
            this.trackBarShift.TickFrequency = 50;
            this.trackBarShift.Value = 50;
            this.trackBarShift.Scroll += new System.EventHandler(this.trackBarShift_Scroll);
            // 
            // labelShift
            // 
            resources.ApplyResources(this.labelShift, "labelShift");
            this.labelShift.Name = "labelShift";
            // 
            // labelTimerIntervalValue
            // 
            resources.ApplyResources(this.labelTimerIntervalValue, "labelTimerIntervalValue");
            this.labelTimerIntervalValue.Name = "labelTimerIntervalValue";
            // 
            // labelShiftValue
            // 
            resources.ApplyResources(this.labelShiftValue, "labelShiftValue");
            this.labelShiftValue.Name = "labelShiftValue";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageImage);
            this.tabControl1.Controls.Add(this.tabPageGuide);
            this.tabControl1.Controls.Add(this.tabPageControl);
            this.tabControl1.Controls.Add(this.tabPageCalibration);
            this.tabControl1.Controls.Add(this.tabPageMisc);
            this.tabControl1.Controls.Add(this.tabPageExposure);
            this.tabControl1.Controls.Add(this.tabPageUSBIO);
            this.tabControl1.Controls.Add(this.tabPageAbout);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageImage
            // 
            this.tabPageImage.Controls.Add(this.groupBoxCtl);
            resources.ApplyResources(this.tabPageImage, "tabPageImage");
            this.tabPageImage.Name = "tabPageImage";
            this.tabPageImage.UseVisualStyleBackColor = true;
            // 
            // groupBoxCtl
            // 
            this.groupBoxCtl.Controls.Add(this.groupBoxImageFilter);
            this.groupBoxCtl.Controls.Add(this.trackBarFrames);
            this.groupBoxCtl.Controls.Add(this.comboBoxGCCalMode);
            this.groupBoxCtl.Controls.Add(this.labelGCMode);
            this.groupBoxCtl.Controls.Add(this.labelAdditionalFrames);
            this.groupBoxCtl.Controls.Add(this.checkBoxIsSkipTurnInCorrecting);
            this.groupBoxCtl.Controls.Add(this.numericUpDownAutoBrightnessThreshold);
            this.groupBoxCtl.Controls.Add(this.checkBoxIsEnableAutoBrightnessThreshold);
            this.groupBoxCtl.Controls.Add(this.labelAddFramesUnit);
            this.groupBoxCtl.Controls.Add(this.labelAutoThresholdRatio);
            this.groupBoxCtl.Controls.Add(this.labelExprimental1);
            this.groupBoxCtl.Controls.Add(this.labelTimerInterval);
            this.groupBoxCtl.Controls.Add(this.labelTimerIntervalUnit);
            this.groupBoxCtl.Controls.Add(this.labelTimerIntervalValue);
            this.groupBoxCtl.Controls.Add(this.labelAdditionalFramesValue);
            this.groupBoxCtl.Controls.Add(this.trackBarInterval);
            resources.ApplyResources(this.groupBoxCtl, "groupBoxCtl");
            this.groupBoxCtl.Name = "groupBoxCtl";
            this.groupBoxCtl.TabStop = false;
            // 
            // groupBoxImageFilter
            // 
            this.groupBoxImageFilter.Controls.Add(this.radioButtonGaussianFilter);
            this.groupBoxImageFilter.Controls.Add(this.radioButtonMedianFilter);
            this.groupBoxImageFilter.Controls.Add(this.radioButtonNone);
            resources.ApplyResources(this.groupBoxImageFilter, "groupBoxImageFilter");
            this.groupBoxImageFilter.Name = "groupBoxImageFilter";
            this.groupBoxImageFilter.TabStop = false;
            // 
            // radioButtonGaussianFilter
            // 
            resources.ApplyResources(this.radioButtonGaussianFilter, "radioButtonGaussianFilter");
            this.radioButtonGaussianFilter.Name = "radioButtonGaussianFilter";
            this.radioButtonGaussianFilter.UseVisualStyleBackColor = true;
            // 
            // radioButtonMedianFilter
            // 
            resources.ApplyResources(this.radioButtonMedianFilter, "radioButtonMedianFilter");
            this.radioButtonMedianFilter.Name = "radioButtonMedianFilter";
            this.radioButtonMedianFilter.UseVisualStyleBackColor = true;
            // 
            // radioButtonNone
            // 
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.Checked = true;
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.UseVisualStyleBackColor = true;
            // 
            // trackBarFrames
            // 
            resources.ApplyResources(this.trackBarFrames, "trackBarFrames");
            this.trackBarFrames.LargeChange = 1;
            this.trackBarFrames.Maximum = 3;
            this.trackBarFrames.Name = "trackBarFrames";
            this.trackBarFrames.Scroll += new System.EventHandler(this.trackBarFrames_Scroll);
            // 
            // comboBoxGCCalMode
            // 
            this.comboBoxGCCalMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGCCalMode.FormattingEnabled = true;
            this.comboBoxGCCalMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxGCCalMode.Items"),
            resources.GetString("comboBoxGCCalMode.Items1")});
            resources.ApplyResources(this.comboBoxGCCalMode, "comboBoxGCCalMode");
            this.comboBoxGCCalMode.Name = "comboBoxGCCalMode";
            this.comboBoxGCCalMode.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // labelGCMode
            // 
            resources.ApplyResources(this.labelGCMode, "labelGCMode");
            this.labelGCMode.Name = "labelGCMode";
            // 
            // labelAdditionalFrames
            // 
            resources.ApplyResources(this.labelAdditionalFrames, "labelAdditionalFrames");
            this.labelAdditionalFrames.Name = "labelAdditionalFrames";
            // 
            // checkBoxIsSkipTurnInCorrecting
            // 
            resources.ApplyResources(this.checkBoxIsSkipTurnInCorrecting, "checkBoxIsSkipTurnInCorrecting");
            this.checkBoxIsSkipTurnInCorrecting.Name = "checkBoxIsSkipTurnInCorrecting";
            this.checkBoxIsSkipTurnInCorrecting.UseVisualStyleBackColor = true;
            this.checkBoxIsSkipTurnInCorrecting.CheckedChanged += new System.EventHandler(this.checkBoxIsSkipTurnInCorrecting_CheckedChanged);
            // 
            // numericUpDownAutoBrightnessThreshold
            // 
            resources.ApplyResources(this.numericUpDownAutoBrightnessThreshold, "numericUpDownAutoBrightnessThreshold");
            this.numericUpDownAutoBrightnessThreshold.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownAutoBrightnessThreshold.Name = "numericUpDownAutoBrightnessThreshold";
            this.numericUpDownAutoBrightnessThreshold.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // checkBoxIsEnableAutoBrightnessThreshold
            // 
            resources.ApplyResources(this.checkBoxIsEnableAutoBrightnessThreshold, "checkBoxIsEnableAutoBrightnessThreshold");
            this.checkBoxIsEnableAutoBrightnessThreshold.Name = "checkBoxIsEnableAutoBrightnessThreshold";
            this.checkBoxIsEnableAutoBrightnessThreshold.UseVisualStyleBackColor = true;
            this.checkBoxIsEnableAutoBrightnessThreshold.CheckedChanged += new System.EventHandler(this.checkBoxIsEnableAutoBrightnessThreshold_CheckedChanged);
            // 
            // labelAddFramesUnit
            // 
            resources.ApplyResources(this.labelAddFramesUnit, "labelAddFramesUnit");
            this.labelAddFramesUnit.Name = "labelAddFramesUnit";
            // 
            // labelAutoThresholdRatio
            // 
            resources.ApplyResources(this.labelAutoThresholdRatio, "labelAutoThresholdRatio");
            this.labelAutoThresholdRatio.Name = "labelAutoThresholdRatio";
            // 
            // labelExprimental1
            // 
            resources.ApplyResources(this.labelExprimental1, "labelExprimental1");
            this.labelExprimental1.Name = "labelExprimental1";
            // 
            // labelTimerIntervalUnit
            // 
            resources.ApplyResources(this.labelTimerIntervalUnit, "labelTimerIntervalUnit");
            this.labelTimerIntervalUnit.Name = "labelTimerIntervalUnit";
            // 
            // labelAdditionalFramesValue
            // 
            resources.ApplyResources(this.labelAdditionalFramesValue, "labelAdditionalFramesValue");
            this.labelAdditionalFramesValue.Name = "labelAdditionalFramesValue";
            // 
            // tabPageGuide
            // 
            this.tabPageGuide.Controls.Add(this.buttonCalibrationSave);
            this.tabPageGuide.Controls.Add(this.buttonLoadCalibrationParameter);
            this.tabPageGuide.Controls.Add(this.groupBoxConstantMode);
            this.tabPageGuide.Controls.Add(this.groupBoxVariableMode);
            this.tabPageGuide.Controls.Add(this.labelGuideAreaUnit);
            this.tabPageGuide.Controls.Add(this.labelDZSValue);
            this.tabPageGuide.Controls.Add(this.labelGuideAreaSizeValue);
            this.tabPageGuide.Controls.Add(this.labelGuideArea);
            this.tabPageGuide.Controls.Add(this.labelDZSUnit);
            this.tabPageGuide.Controls.Add(this.trackBarGuideArea);
            this.tabPageGuide.Controls.Add(this.trackBarThresholdPixel);
            this.tabPageGuide.Controls.Add(this.labelDeadZoneSize);
            resources.ApplyResources(this.tabPageGuide, "tabPageGuide");
            this.tabPageGuide.Name = "tabPageGuide";
            this.tabPageGuide.UseVisualStyleBackColor = true;
            // 
            // buttonCalibrationSave
            // 
            resources.ApplyResources(this.buttonCalibrationSave, "buttonCalibrationSave");
            this.buttonCalibrationSave.Name = "buttonCalibrationSave";
            this.buttonCalibrationSave.UseVisualStyleBackColor = true;
            this.buttonCalibrationSave.Click += new System.EventHandler(this.buttonCalibrationSave_Click);
            // 
            // buttonLoadCalibrationParameter
            // 
            resources.ApplyResources(this.buttonLoadCalibrationParameter, "buttonLoadCalibrationParameter");
            this.buttonLoadCalibrationParameter.Name = "buttonLoadCalibrationParameter";
            this.buttonLoadCalibrationParameter.UseVisualStyleBackColor = true;
            this.buttonLoadCalibrationParameter.Click += new System.EventHandler(this.buttonLoadCalibrationParameter_Click);
            // 
            // groupBoxConstantMode
            // 
            this.groupBoxConstantMode.Controls.Add(this.labelStaticCorrectUnit);
            this.groupBoxConstantMode.Controls.Add(this.labelShiftValue);
            this.groupBoxConstantMode.Controls.Add(this.trackBarShift);
            this.groupBoxConstantMode.Controls.Add(this.labelShift);
            resources.ApplyResources(this.groupBoxConstantMode, "groupBoxConstantMode");
            this.groupBoxConstantMode.Name = "groupBoxConstantMode";
            this.groupBoxConstantMode.TabStop = false;
            // 
            // labelStaticCorrectUnit
            // 
            resources.ApplyResources(this.labelStaticCorrectUnit, "labelStaticCorrectUnit");
            this.labelStaticCorrectUnit.Name = "labelStaticCorrectUnit";
            // 
            // groupBoxVariableMode
            // 
            this.groupBoxVariableMode.Controls.Add(this.labelVariableEffectiveUnit2);
            this.groupBoxVariableMode.Controls.Add(this.labelVariableEffectDECValue);
            this.groupBoxVariableMode.Controls.Add(this.labelVariableEffectiveDEC);
            this.groupBoxVariableMode.Controls.Add(this.trackBarVariableEffectiveDEC);
            this.groupBoxVariableMode.Controls.Add(this.labelVariableEffectiveUnit);
            this.groupBoxVariableMode.Controls.Add(this.labelVariableEffectValue);
            this.groupBoxVariableMode.Controls.Add(this.trackBarVariableEffective);
            this.groupBoxVariableMode.Controls.Add(this.labelVariableEffect);
            resources.ApplyResources(this.groupBoxVariableMode, "groupBoxVariableMode");
            this.groupBoxVariableMode.Name = "groupBoxVariableMode";
            this.groupBoxVariableMode.TabStop = false;
            // 
            // labelVariableEffectiveUnit2
            // 
            resources.ApplyResources(this.labelVariableEffectiveUnit2, "labelVariableEffectiveUnit2");
            this.labelVariableEffectiveUnit2.Name = "labelVariableEffectiveUnit2";
            // 
            // labelVariableEffectDECValue
            // 
            resources.ApplyResources(this.labelVariableEffectDECValue, "labelVariableEffectDECValue");
            this.labelVariableEffectDECValue.Name = "labelVariableEffectDECValue";
            // 
            // labelVariableEffectiveDEC
            // 
            resources.ApplyResources(this.labelVariableEffectiveDEC, "labelVariableEffectiveDEC");
            this.labelVariableEffectiveDEC.Name = "labelVariableEffectiveDEC";
            // 
            // trackBarVariableEffectiveDEC
            // 
            resources.ApplyResources(this.trackBarVariableEffectiveDEC, "trackBarVariableEffectiveDEC");
            this.trackBarVariableEffectiveDEC.Maximum = 125;
            this.trackBarVariableEffectiveDEC.Minimum = 25;
            this.trackBarVariableEffectiveDEC.Name = "trackBarVariableEffectiveDEC";
            this.trackBarVariableEffectiveDEC.TickFrequency = 25;
            this.trackBarVariableEffectiveDEC.Value = 50;
            this.trackBarVariableEffectiveDEC.Scroll += new System.EventHandler(this.trackBarValiableEffectiveDEC_Scroll);
            // 
            // labelVariableEffectiveUnit
            // 
            resources.ApplyResources(this.labelVariableEffectiveUnit, "labelVariableEffectiveUnit");
            this.labelVariableEffectiveUnit.Name = "labelVariableEffectiveUnit";
            // 
            // labelVariableEffectValue
            // 
            resources.ApplyResources(this.labelVariableEffectValue, "labelVariableEffectValue");
            this.labelVariableEffectValue.Name = "labelVariableEffectValue";
            // 
            // trackBarVariableEffective
            // 
            resources.ApplyResources(this.trackBarVariableEffective, "trackBarVariableEffective");
            this.trackBarVariableEffective.Maximum = 125;
            this.trackBarVariableEffective.Minimum = 25;
            this.trackBarVariableEffective.Name = "trackBarVariableEffective";
            this.trackBarVariableEffective.TickFrequency = 25;
            this.trackBarVariableEffective.Value = 50;
            this.trackBarVariableEffective.Scroll += new System.EventHandler(this.trackBarVariableEffective_Scroll);
            // 
            // labelVariableEffect
            // 
            resources.ApplyResources(this.labelVariableEffect, "labelVariableEffect");
            this.labelVariableEffect.Name = "labelVariableEffect";
            // 
            // labelGuideAreaUnit
            // 
            resources.ApplyResources(this.labelGuideAreaUnit, "labelGuideAreaUnit");
            this.labelGuideAreaUnit.Name = "labelGuideAreaUnit";
            // 
            // labelDZSValue
            // 
            resources.ApplyResources(this.labelDZSValue, "labelDZSValue");
            this.labelDZSValue.Name = "labelDZSValue";
            // 
            // labelGuideAreaSizeValue
            // 
            resources.ApplyResources(this.labelGuideAreaSizeValue, "labelGuideAreaSizeValue");
            this.labelGuideAreaSizeValue.Name = "labelGuideAreaSizeValue";
            // 
            // labelGuideArea
            // 
            resources.ApplyResources(this.labelGuideArea, "labelGuideArea");
            this.labelGuideArea.Name = "labelGuideArea";
            // 
            // labelDZSUnit
            // 
            resources.ApplyResources(this.labelDZSUnit, "labelDZSUnit");
            this.labelDZSUnit.Name = "labelDZSUnit";
            // 
            // trackBarGuideArea
            // 
            resources.ApplyResources(this.trackBarGuideArea, "trackBarGuideArea");
            this.trackBarGuideArea.LargeChange = 10;
            this.trackBarGuideArea.Maximum = 100;
            this.trackBarGuideArea.Minimum = 10;
            this.trackBarGuideArea.Name = "trackBarGuideArea";
            this.trackBarGuideArea.SmallChange = 2;
            this.trackBarGuideArea.TickFrequency = 20;
            this.trackBarGuideArea.Value = 30;
            this.trackBarGuideArea.Scroll += new System.EventHandler(this.trackBarGuideArea_Scroll);
            // 
            // trackBarThresholdPixel
            // 
            resources.ApplyResources(this.trackBarThresholdPixel, "trackBarThresholdPixel");
            this.trackBarThresholdPixel.Maximum = 90;
            this.trackBarThresholdPixel.Minimum = 5;
            this.trackBarThresholdPixel.Name = "trackBarThresholdPixel";
            this.trackBarThresholdPixel.TickFrequency = 25;
            this.trackBarThresholdPixel.Value = 10;
            this.trackBarThresholdPixel.Scroll += new System.EventHandler(this.trackBarThresholdPixel_Scroll);
            this.trackBarThresholdPixel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarThresholdPixel_MouseUp);
            // 
            // labelDeadZoneSize
            // 
            resources.ApplyResources(this.labelDeadZoneSize, "labelDeadZoneSize");
            this.labelDeadZoneSize.Name = "labelDeadZoneSize";
            // 
            // tabPageControl
            // 
            this.tabPageControl.Controls.Add(this.groupBoxDec1WayDisable);
            this.tabPageControl.Controls.Add(this.groupBoxProcessingFilter);
            this.tabPageControl.Controls.Add(this.groupBoxCtrl);
            this.tabPageControl.Controls.Add(this.groupBoxMetcalfGuide);
            resources.ApplyResources(this.tabPageControl, "tabPageControl");
            this.tabPageControl.Name = "tabPageControl";
            this.tabPageControl.UseVisualStyleBackColor = true;
            // 
            // groupBoxDec1WayDisable
            // 
            this.groupBoxDec1WayDisable.Controls.Add(this.radioButtonDisableMinus);
            this.groupBoxDec1WayDisable.Controls.Add(this.radioButtonDisablePlus);
            this.groupBoxDec1WayDisable.Controls.Add(this.radioButtonWithoutDEC1WayDisable);
            resources.ApplyResources(this.groupBoxDec1WayDisable, "groupBoxDec1WayDisable");
            this.groupBoxDec1WayDisable.Name = "groupBoxDec1WayDisable";
            this.groupBoxDec1WayDisable.TabStop = false;
            // 
            // radioButtonDisableMinus
            // 
            resources.ApplyResources(this.radioButtonDisableMinus, "radioButtonDisableMinus");
            this.radioButtonDisableMinus.Name = "radioButtonDisableMinus";
            this.radioButtonDisableMinus.TabStop = true;
            this.radioButtonDisableMinus.UseVisualStyleBackColor = true;
            // 
            // radioButtonDisablePlus
            // 
            resources.ApplyResources(this.radioButtonDisablePlus, "radioButtonDisablePlus");
            this.radioButtonDisablePlus.Name = "radioButtonDisablePlus";
            this.radioButtonDisablePlus.TabStop = true;
            this.radioButtonDisablePlus.UseVisualStyleBackColor = true;
            // 
            // radioButtonWithoutDEC1WayDisable
            // 
            resources.ApplyResources(this.radioButtonWithoutDEC1WayDisable, "radioButtonWithoutDEC1WayDisable");
            this.radioButtonWithoutDEC1WayDisable.Checked = true;
            this.radioButtonWithoutDEC1WayDisable.Name = "radioButtonWithoutDEC1WayDisable";
            this.radioButtonWithoutDEC1WayDisable.TabStop = true;
            this.radioButtonWithoutDEC1WayDisable.UseVisualStyleBackColor = true;
            // 
            // groupBoxProcessingFilter
            // 
            this.groupBoxProcessingFilter.Controls.Add(this.labelDisabledFilter);
            this.groupBoxProcessingFilter.Controls.Add(this.labelEnabledFilter);
            this.groupBoxProcessingFilter.Controls.Add(this.buttonPFConfig);
            this.groupBoxProcessingFilter.Controls.Add(this.buttonDown);
            this.groupBoxProcessingFilter.Controls.Add(this.buttonUp);
            this.groupBoxProcessingFilter.Controls.Add(this.listBoxSelectedProcessingFilter);
            this.groupBoxProcessingFilter.Controls.Add(this.buttonDisable);
            this.groupBoxProcessingFilter.Controls.Add(this.buttonEnable);
            this.groupBoxProcessingFilter.Controls.Add(this.listBoxProcessingFilterPlugin);
            resources.ApplyResources(this.groupBoxProcessingFilter, "groupBoxProcessingFilter");
            this.groupBoxProcessingFilter.Name = "groupBoxProcessingFilter";
            this.groupBoxProcessingFilter.TabStop = false;
            // 
            // labelDisabledFilter
            // 
            resources.ApplyResources(this.labelDisabledFilter, "labelDisabledFilter");
            this.labelDisabledFilter.Name = "labelDisabledFilter";
            // 
            // labelEnabledFilter
            // 
            resources.ApplyResources(this.labelEnabledFilter, "labelEnabledFilter");
            this.labelEnabledFilter.Name = "labelEnabledFilter";
            // 
            // buttonPFConfig
            // 
            resources.ApplyResources(this.buttonPFConfig, "buttonPFConfig");
            this.buttonPFConfig.Name = "buttonPFConfig";
            this.buttonPFConfig.UseVisualStyleBackColor = true;
            this.buttonPFConfig.Click += new System.EventHandler(this.buttonPFConfig_Click);
            // 
            // buttonDown
            // 
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // listBoxSelectedProcessingFilter
            // 
            this.listBoxSelectedProcessingFilter.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxSelectedProcessingFilter, "listBoxSelectedProcessingFilter");
            this.listBoxSelectedProcessingFilter.Name = "listBoxSelectedProcessingFilter";
            // 
            // buttonDisable
            // 
            resources.ApplyResources(this.buttonDisable, "buttonDisable");
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new System.EventHandler(this.buttonDisable_Click);
            // 
            // buttonEnable
            // 
            resources.ApplyResources(this.buttonEnable, "buttonEnable");
            this.buttonEnable.Name = "buttonEnable";
            this.buttonEnable.UseVisualStyleBackColor = true;
            this.buttonEnable.Click += new System.EventHandler(this.buttonEnable_Click);
            // 
            // listBoxProcessingFilterPlugin
            // 
            this.listBoxProcessingFilterPlugin.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxProcessingFilterPlugin, "listBoxProcessingFilterPlugin");
            this.listBoxProcessingFilterPlugin.Name = "listBoxProcessingFilterPlugin";
            // 
            // groupBoxCtrl
            // 
            this.groupBoxCtrl.Controls.Add(this.checkBoxRAControl);
            this.groupBoxCtrl.Controls.Add(this.checkBoxDECControl);
            resources.ApplyResources(this.groupBoxCtrl, "groupBoxCtrl");
            this.groupBoxCtrl.Name = "groupBoxCtrl";
            this.groupBoxCtrl.TabStop = false;
            // 
            // checkBoxRAControl
            // 
            resources.ApplyResources(this.checkBoxRAControl, "checkBoxRAControl");
            this.checkBoxRAControl.Name = "checkBoxRAControl";
            this.checkBoxRAControl.UseVisualStyleBackColor = true;
            this.checkBoxRAControl.CheckedChanged += new System.EventHandler(this.checkBoxRAControl_CheckedChanged);
            // 
            // groupBoxMetcalfGuide
            // 
            this.groupBoxMetcalfGuide.Controls.Add(this.checkBoxIsDec1WayInMetaclfMethod);
            this.groupBoxMetcalfGuide.Controls.Add(this.checkBoxIsUseMetcalfGuide);
            this.groupBoxMetcalfGuide.Controls.Add(this.labelUnitMetcalfDecSpeed);
            this.groupBoxMetcalfGuide.Controls.Add(this.textBoxMetcalfDecSpeed);
            this.groupBoxMetcalfGuide.Controls.Add(this.label1);
            this.groupBoxMetcalfGuide.Controls.Add(this.textBoxMetcalfRaSpeed);
            this.groupBoxMetcalfGuide.Controls.Add(this.labelUnitMetcalfRaSpeed);
            this.groupBoxMetcalfGuide.Controls.Add(this.labelMetcalfRaDirection);
            resources.ApplyResources(this.groupBoxMetcalfGuide, "groupBoxMetcalfGuide");
            this.groupBoxMetcalfGuide.Name = "groupBoxMetcalfGuide";
            this.groupBoxMetcalfGuide.TabStop = false;
            // 
            // checkBoxIsDec1WayInMetaclfMethod
            // 
            resources.ApplyResources(this.checkBoxIsDec1WayInMetaclfMethod, "checkBoxIsDec1WayInMetaclfMethod");
            this.checkBoxIsDec1WayInMetaclfMethod.Name = "checkBoxIsDec1WayInMetaclfMethod";
            this.checkBoxIsDec1WayInMetaclfMethod.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsUseMetcalfGuide
            // 
            resources.ApplyResources(this.checkBoxIsUseMetcalfGuide, "checkBoxIsUseMetcalfGuide");
            this.checkBoxIsUseMetcalfGuide.Name = "checkBoxIsUseMetcalfGuide";
            this.checkBoxIsUseMetcalfGuide.UseVisualStyleBackColor = true;
            this.checkBoxIsUseMetcalfGuide.CheckedChanged += new System.EventHandler(this.checkBoxIsUseMetcalfGuide_CheckedChanged);
            // 
            // labelUnitMetcalfDecSpeed
            // 
            resources.ApplyResources(this.labelUnitMetcalfDecSpeed, "labelUnitMetcalfDecSpeed");
            this.labelUnitMetcalfDecSpeed.Name = "labelUnitMetcalfDecSpeed";
            // 
            // textBoxMetcalfDecSpeed
            // 
            resources.ApplyResources(this.textBoxMetcalfDecSpeed, "textBoxMetcalfDecSpeed");
            this.textBoxMetcalfDecSpeed.Name = "textBoxMetcalfDecSpeed";
            this.textBoxMetcalfDecSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxMetcalfValue_Validating);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxMetcalfRaSpeed
            // 
            resources.ApplyResources(this.textBoxMetcalfRaSpeed, "textBoxMetcalfRaSpeed");
            this.textBoxMetcalfRaSpeed.Name = "textBoxMetcalfRaSpeed";
            this.textBoxMetcalfRaSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxMetcalfValue_Validating);
            // 
            // labelUnitMetcalfRaSpeed
            // 
            resources.ApplyResources(this.labelUnitMetcalfRaSpeed, "labelUnitMetcalfRaSpeed");
            this.labelUnitMetcalfRaSpeed.Name = "labelUnitMetcalfRaSpeed";
            // 
            // labelMetcalfRaDirection
            // 
            resources.ApplyResources(this.labelMetcalfRaDirection, "labelMetcalfRaDirection");
            this.labelMetcalfRaDirection.Name = "labelMetcalfRaDirection";
            // 
            // tabPageCalibration
            // 
            this.tabPageCalibration.Controls.Add(this.buttonManualInput);
            this.tabPageCalibration.Controls.Add(this.checkBoxIsStartToGuideAfterCalibration);
            this.tabPageCalibration.Controls.Add(this.checkBoxIsGoToOriginalPointAfterCalibration);
            this.tabPageCalibration.Controls.Add(this.groupBoxBackRashCancel);
            this.tabPageCalibration.Controls.Add(this.groupBoxExtendedCalibration);
            this.tabPageCalibration.Controls.Add(this.groupBoxTime);
            resources.ApplyResources(this.tabPageCalibration, "tabPageCalibration");
            this.tabPageCalibration.Name = "tabPageCalibration";
            this.tabPageCalibration.UseVisualStyleBackColor = true;
            // 
            // buttonManualInput
            // 
            resources.ApplyResources(this.buttonManualInput, "buttonManualInput");
            this.buttonManualInput.Name = "buttonManualInput";
            this.buttonManualInput.UseVisualStyleBackColor = true;
            this.buttonManualInput.Click += new System.EventHandler(this.buttonManualInput_Click);
            // 
            // checkBoxIsStartToGuideAfterCalibration
            // 
            resources.ApplyResources(this.checkBoxIsStartToGuideAfterCalibration, "checkBoxIsStartToGuideAfterCalibration");
            this.checkBoxIsStartToGuideAfterCalibration.Name = "checkBoxIsStartToGuideAfterCalibration";
            this.checkBoxIsStartToGuideAfterCalibration.UseVisualStyleBackColor = true;
            this.checkBoxIsStartToGuideAfterCalibration.CheckedChanged += new System.EventHandler(this.checkBoxIsStartToGuideAfterCalibration_CheckedChanged);
            // 
            // checkBoxIsGoToOriginalPointAfterCalibration
            // 
            resources.ApplyResources(this.checkBoxIsGoToOriginalPointAfterCalibration, "checkBoxIsGoToOriginalPointAfterCalibration");
            this.checkBoxIsGoToOriginalPointAfterCalibration.Name = "checkBoxIsGoToOriginalPointAfterCalibration";
            this.checkBoxIsGoToOriginalPointAfterCalibration.UseVisualStyleBackColor = true;
            this.checkBoxIsGoToOriginalPointAfterCalibration.CheckedChanged += new System.EventHandler(this.checkBoxIsGoToOriginalPointAfterCalibration_CheckedChanged);
            // 
            // groupBoxBackRashCancel
            // 
            this.groupBoxBackRashCancel.Controls.Add(this.labelPercent);
            this.groupBoxBackRashCancel.Controls.Add(this.labelBackRashRatioThreshold);
            this.groupBoxBackRashCancel.Controls.Add(this.numericUpDownBacklashCancelTime);
            resources.ApplyResources(this.groupBoxBackRashCancel, "groupBoxBackRashCancel");
            this.groupBoxBackRashCancel.Name = "groupBoxBackRashCancel";
            this.groupBoxBackRashCancel.TabStop = false;
            // 
            // labelPercent
            // 
            resources.ApplyResources(this.labelPercent, "labelPercent");
            this.labelPercent.Name = "labelPercent";
            // 
            // labelBackRashRatioThreshold
            // 
            resources.ApplyResources(this.labelBackRashRatioThreshold, "labelBackRashRatioThreshold");
            this.labelBackRashRatioThreshold.Name = "labelBackRashRatioThreshold";
            // 
            // numericUpDownBacklashCancelTime
            // 
            this.numericUpDownBacklashCancelTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownBacklashCancelTime, "numericUpDownBacklashCancelTime");
            this.numericUpDownBacklashCancelTime.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownBacklashCancelTime.Name = "numericUpDownBacklashCancelTime";
            this.numericUpDownBacklashCancelTime.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownBacklashCancelTime.ValueChanged += new System.EventHandler(this.numericUpDownBackRashCancelTime_ValueChanged);
            // 
            // groupBoxExtendedCalibration
            // 
            this.groupBoxExtendedCalibration.Controls.Add(this.checkBoxAutoDeadZoneSize);
            this.groupBoxExtendedCalibration.Controls.Add(this.groupBoxDecAuto1WayDisable);
            this.groupBoxExtendedCalibration.Controls.Add(this.trackBarDec1WayAutoDisableTime);
            this.groupBoxExtendedCalibration.Controls.Add(this.labelDecAutoDisableTimeLabel);
            this.groupBoxExtendedCalibration.Controls.Add(this.labelDECAuto1WayDisableTimeValue);
            this.groupBoxExtendedCalibration.Controls.Add(this.labelDECAuto1WayDisableTimeUnit);
            resources.ApplyResources(this.groupBoxExtendedCalibration, "groupBoxExtendedCalibration");
            this.groupBoxExtendedCalibration.Name = "groupBoxExtendedCalibration";
            this.groupBoxExtendedCalibration.TabStop = false;
            // 
            // checkBoxAutoDeadZoneSize
            // 
            resources.ApplyResources(this.checkBoxAutoDeadZoneSize, "checkBoxAutoDeadZoneSize");
            this.checkBoxAutoDeadZoneSize.Name = "checkBoxAutoDeadZoneSize";
            this.checkBoxAutoDeadZoneSize.UseVisualStyleBackColor = true;
            this.checkBoxAutoDeadZoneSize.CheckedChanged += new System.EventHandler(this.checkBoxAutoDeadZoneSize_CheckedChanged);
            // 
            // groupBoxDecAuto1WayDisable
            // 
            this.groupBoxDecAuto1WayDisable.Controls.Add(this.labelDec1WayAutoDisableGapThresholdValue);
            this.groupBoxDecAuto1WayDisable.Controls.Add(this.labelDec1WayAutoDisableGapUnit);
            this.groupBoxDecAuto1WayDisable.Controls.Add(this.checkBoxDecAuto1WayLock);
            this.groupBoxDecAuto1WayDisable.Controls.Add(this.labelDec1WayAutoDisableGapThreshold);
            this.groupBoxDecAuto1WayDisable.Controls.Add(this.trackBarDec1WayAutoDisableGapThreshold);
            resources.ApplyResources(this.groupBoxDecAuto1WayDisable, "groupBoxDecAuto1WayDisable");
            this.groupBoxDecAuto1WayDisable.Name = "groupBoxDecAuto1WayDisable";
            this.groupBoxDecAuto1WayDisable.TabStop = false;
            // 
            // labelDec1WayAutoDisableGapThresholdValue
            // 
            resources.ApplyResources(this.labelDec1WayAutoDisableGapThresholdValue, "labelDec1WayAutoDisableGapThresholdValue");
            this.labelDec1WayAutoDisableGapThresholdValue.Name = "labelDec1WayAutoDisableGapThresholdValue";
            // 
            // labelDec1WayAutoDisableGapUnit
            // 
            resources.ApplyResources(this.labelDec1WayAutoDisableGapUnit, "labelDec1WayAutoDisableGapUnit");
            this.labelDec1WayAutoDisableGapUnit.Name = "labelDec1WayAutoDisableGapUnit";
            // 
            // checkBoxDecAuto1WayLock
            // 
            resources.ApplyResources(this.checkBoxDecAuto1WayLock, "checkBoxDecAuto1WayLock");
            this.checkBoxDecAuto1WayLock.Name = "checkBoxDecAuto1WayLock";
            this.checkBoxDecAuto1WayLock.UseVisualStyleBackColor = true;
            this.checkBoxDecAuto1WayLock.CheckedChanged += new System.EventHandler(this.checkBoxDecAuto1WayLock_CheckedChanged);
            // 
            // labelDec1WayAutoDisableGapThreshold
            // 
            resources.ApplyResources(this.labelDec1WayAutoDisableGapThreshold, "labelDec1WayAutoDisableGapThreshold");
            this.labelDec1WayAutoDisableGapThreshold.Name = "labelDec1WayAutoDisableGapThreshold";
            // 
            // trackBarDec1WayAutoDisableGapThreshold
            // 
            resources.ApplyResources(this.trackBarDec1WayAutoDisableGapThreshold, "trackBarDec1WayAutoDisableGapThreshold");
            this.trackBarDec1WayAutoDisableGapThreshold.LargeChange = 2;
            this.trackBarDec1WayAutoDisableGapThreshold.Maximum = 6;
            this.trackBarDec1WayAutoDisableGapThreshold.Name = "trackBarDec1WayAutoDisableGapThreshold";
            this.trackBarDec1WayAutoDisableGapThreshold.TickFrequency = 2;
            this.trackBarDec1WayAutoDisableGapThreshold.Value = 1;
            this.trackBarDec1WayAutoDisableGapThreshold.Scroll += new System.EventHandler(this.trackBarDec1WayAutoDisableGapThreshold_Scroll);
            // 
            // trackBarDec1WayAutoDisableTime
            // 
            resources.ApplyResources(this.trackBarDec1WayAutoDisableTime, "trackBarDec1WayAutoDisableTime");
            this.trackBarDec1WayAutoDisableTime.LargeChange = 2;
            this.trackBarDec1WayAutoDisableTime.Maximum = 5;
            this.trackBarDec1WayAutoDisableTime.Minimum = 1;
            this.trackBarDec1WayAutoDisableTime.Name = "trackBarDec1WayAutoDisableTime";
            this.trackBarDec1WayAutoDisableTime.TickFrequency = 2;
            this.trackBarDec1WayAutoDisableTime.Value = 1;
            this.trackBarDec1WayAutoDisableTime.Scroll += new System.EventHandler(this.trackBarDec1WayAutoDisableTime_Scroll);
            // 
            // labelDecAutoDisableTimeLabel
            // 
            resources.ApplyResources(this.labelDecAutoDisableTimeLabel, "labelDecAutoDisableTimeLabel");
            this.labelDecAutoDisableTimeLabel.Name = "labelDecAutoDisableTimeLabel";
            // 
            // labelDECAuto1WayDisableTimeValue
            // 
            resources.ApplyResources(this.labelDECAuto1WayDisableTimeValue, "labelDECAuto1WayDisableTimeValue");
            this.labelDECAuto1WayDisableTimeValue.Name = "labelDECAuto1WayDisableTimeValue";
            // 
            // labelDECAuto1WayDisableTimeUnit
            // 
            resources.ApplyResources(this.labelDECAuto1WayDisableTimeUnit, "labelDECAuto1WayDisableTimeUnit");
            this.labelDECAuto1WayDisableTimeUnit.Name = "labelDECAuto1WayDisableTimeUnit";
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.labelCalibDECTimeUnit);
            this.groupBoxTime.Controls.Add(this.labelCalibRATimeUnit);
            this.groupBoxTime.Controls.Add(this.trackBarCalibRATime);
            this.groupBoxTime.Controls.Add(this.labelCalibDECTimeValue);
            this.groupBoxTime.Controls.Add(this.trackBarCalibDECTime);
            this.groupBoxTime.Controls.Add(this.labelCalibRATimeValue);
            this.groupBoxTime.Controls.Add(this.labelCalibRATime);
            this.groupBoxTime.Controls.Add(this.labelCalibDECTime);
            resources.ApplyResources(this.groupBoxTime, "groupBoxTime");
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.TabStop = false;
            // 
            // labelCalibDECTimeUnit
            // 
            resources.ApplyResources(this.labelCalibDECTimeUnit, "labelCalibDECTimeUnit");
            this.labelCalibDECTimeUnit.Name = "labelCalibDECTimeUnit";
            // 
            // labelCalibRATimeUnit
            // 
            resources.ApplyResources(this.labelCalibRATimeUnit, "labelCalibRATimeUnit");
            this.labelCalibRATimeUnit.Name = "labelCalibRATimeUnit";
            // 
            // trackBarCalibRATime
            // 
            resources.ApplyResources(this.trackBarCalibRATime, "trackBarCalibRATime");
            this.trackBarCalibRATime.LargeChange = 2;
            this.trackBarCalibRATime.Maximum = 20;
            this.trackBarCalibRATime.Minimum = 1;
            this.trackBarCalibRATime.Name = "trackBarCalibRATime";
            this.trackBarCalibRATime.TickFrequency = 5;
            this.trackBarCalibRATime.Value = 10;
            this.trackBarCalibRATime.Scroll += new System.EventHandler(this.trackBarCalibRATime_Scroll);
            // 
            // labelCalibDECTimeValue
            // 
            resources.ApplyResources(this.labelCalibDECTimeValue, "labelCalibDECTimeValue");
            this.labelCalibDECTimeValue.Name = "labelCalibDECTimeValue";
            // 
            // trackBarCalibDECTime
            // 
            resources.ApplyResources(this.trackBarCalibDECTime, "trackBarCalibDECTime");
            this.trackBarCalibDECTime.LargeChange = 2;
            this.trackBarCalibDECTime.Maximum = 20;
            this.trackBarCalibDECTime.Minimum = 1;
            this.trackBarCalibDECTime.Name = "trackBarCalibDECTime";
            this.trackBarCalibDECTime.TickFrequency = 5;
            this.trackBarCalibDECTime.Value = 10;
            this.trackBarCalibDECTime.Scroll += new System.EventHandler(this.trackBarCalibDECTime_Scroll);
            // 
            // labelCalibRATimeValue
            // 
            resources.ApplyResources(this.labelCalibRATimeValue, "labelCalibRATimeValue");
            this.labelCalibRATimeValue.Name = "labelCalibRATimeValue";
            // 
            // labelCalibRATime
            // 
            resources.ApplyResources(this.labelCalibRATime, "labelCalibRATime");
            this.labelCalibRATime.Name = "labelCalibRATime";
            // 
            // labelCalibDECTime
            // 
            resources.ApplyResources(this.labelCalibDECTime, "labelCalibDECTime");
            this.labelCalibDECTime.Name = "labelCalibDECTime";
            // 
            // tabPageMisc
            // 
            this.tabPageMisc.Controls.Add(this.groupBoxWarning);
            this.tabPageMisc.Controls.Add(this.groupBoxLanguage);
            this.tabPageMisc.Controls.Add(this.groupBoxSound);
            this.tabPageMisc.Controls.Add(this.groupBoxDisplay);
            this.tabPageMisc.Controls.Add(this.groupBoxLogging);
            this.tabPageMisc.Controls.Add(this.groupBoxGraph);
            resources.ApplyResources(this.tabPageMisc, "tabPageMisc");
            this.tabPageMisc.Name = "tabPageMisc";
            this.tabPageMisc.UseVisualStyleBackColor = true;
            // 
            // groupBoxWarning
            // 
            this.groupBoxWarning.Controls.Add(this.checkBoxIsEnableGuideWarn);
            this.groupBoxWarning.Controls.Add(this.checkBoxIsEnableExposureOnly);
            this.groupBoxWarning.Controls.Add(this.comboBoxWarningRatio);
            resources.ApplyResources(this.groupBoxWarning, "groupBoxWarning");
            this.groupBoxWarning.Name = "groupBoxWarning";
            this.groupBoxWarning.TabStop = false;
            // 
            // checkBoxIsEnableGuideWarn
            // 
            resources.ApplyResources(this.checkBoxIsEnableGuideWarn, "checkBoxIsEnableGuideWarn");
            this.checkBoxIsEnableGuideWarn.Name = "checkBoxIsEnableGuideWarn";
            this.checkBoxIsEnableGuideWarn.UseVisualStyleBackColor = true;
            this.checkBoxIsEnableGuideWarn.CheckedChanged += new System.EventHandler(this.checkBoxIsEnableGuideWarn_CheckedChanged);
            // 
            // checkBoxIsEnableExposureOnly
            // 
            resources.ApplyResources(this.checkBoxIsEnableExposureOnly, "checkBoxIsEnableExposureOnly");
            this.checkBoxIsEnableExposureOnly.Name = "checkBoxIsEnableExposureOnly";
            this.checkBoxIsEnableExposureOnly.UseVisualStyleBackColor = true;
            // 
            // comboBoxWarningRatio
            // 
            this.comboBoxWarningRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarningRatio.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxWarningRatio, "comboBoxWarningRatio");
            this.comboBoxWarningRatio.Name = "comboBoxWarningRatio";
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            resources.ApplyResources(this.groupBoxLanguage, "groupBoxLanguage");
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.TabStop = false;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1")});
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            this.comboBoxLanguage.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLanguage_SelectionChangeCommitted);
            // 
            // groupBoxSound
            // 
            this.groupBoxSound.Controls.Add(this.checkBoxIsRemainedTime);
            this.groupBoxSound.Controls.Add(this.groupBoxPreview);
            this.groupBoxSound.Controls.Add(this.labelSoundStyle);
            this.groupBoxSound.Controls.Add(this.comboBoxSoundStyle);
            this.groupBoxSound.Controls.Add(this.checkBoxEnableSound);
            resources.ApplyResources(this.groupBoxSound, "groupBoxSound");
            this.groupBoxSound.Name = "groupBoxSound";
            this.groupBoxSound.TabStop = false;
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Controls.Add(this.comboBoxSoundAnnouncement);
            this.groupBoxPreview.Controls.Add(this.buttonListenSound);
            resources.ApplyResources(this.groupBoxPreview, "groupBoxPreview");
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.TabStop = false;
            // 
            // comboBoxSoundAnnouncement
            // 
            this.comboBoxSoundAnnouncement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSoundAnnouncement.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSoundAnnouncement, "comboBoxSoundAnnouncement");
            this.comboBoxSoundAnnouncement.Name = "comboBoxSoundAnnouncement";
            // 
            // buttonListenSound
            // 
            resources.ApplyResources(this.buttonListenSound, "buttonListenSound");
            this.buttonListenSound.Name = "buttonListenSound";
            this.buttonListenSound.UseVisualStyleBackColor = true;
            this.buttonListenSound.Click += new System.EventHandler(this.buttonListenSound_Click);
            // 
            // labelSoundStyle
            // 
            resources.ApplyResources(this.labelSoundStyle, "labelSoundStyle");
            this.labelSoundStyle.Name = "labelSoundStyle";
            // 
            // comboBoxSoundStyle
            // 
            this.comboBoxSoundStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSoundStyle.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSoundStyle, "comboBoxSoundStyle");
            this.comboBoxSoundStyle.Name = "comboBoxSoundStyle";
            // 
            // checkBoxEnableSound
            // 
            resources.ApplyResources(this.checkBoxEnableSound, "checkBoxEnableSound");
            this.checkBoxEnableSound.Name = "checkBoxEnableSound";
            this.checkBoxEnableSound.UseVisualStyleBackColor = true;
            this.checkBoxEnableSound.CheckedChanged += new System.EventHandler(this.checkBoxEnableSound_CheckedChanged);
            // 
            // groupBoxDisplay
            // 
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayCurrentTime);
            resources.ApplyResources(this.groupBoxDisplay, "groupBoxDisplay");
            this.groupBoxDisplay.Name = "groupBoxDisplay";
            this.groupBoxDisplay.TabStop = false;
            // 
            // checkBoxDisplayCurrentTime
            // 
            resources.ApplyResources(this.checkBoxDisplayCurrentTime, "checkBoxDisplayCurrentTime");
            this.checkBoxDisplayCurrentTime.Checked = true;
            this.checkBoxDisplayCurrentTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDisplayCurrentTime.Name = "checkBoxDisplayCurrentTime";
            this.checkBoxDisplayCurrentTime.UseVisualStyleBackColor = true;
            this.checkBoxDisplayCurrentTime.CheckedChanged += new System.EventHandler(this.checkBoxDisplayCurrentTime_CheckedChanged);
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.Controls.Add(this.checkBoxLogging);
            this.groupBoxLogging.Controls.Add(this.labelLogLevelLabel);
            this.groupBoxLogging.Controls.Add(this.comboBoxLogLevel);
            resources.ApplyResources(this.groupBoxLogging, "groupBoxLogging");
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.TabStop = false;
            // 
            // checkBoxLogging
            // 
            resources.ApplyResources(this.checkBoxLogging, "checkBoxLogging");
            this.checkBoxLogging.Name = "checkBoxLogging";
            this.checkBoxLogging.UseVisualStyleBackColor = true;
            this.checkBoxLogging.CheckedChanged += new System.EventHandler(this.checkBoxLogging_CheckedChanged);
            // 
            // labelLogLevelLabel
            // 
            resources.ApplyResources(this.labelLogLevelLabel, "labelLogLevelLabel");
            this.labelLogLevelLabel.Name = "labelLogLevelLabel";
            // 
            // comboBoxLogLevel
            // 
            this.comboBoxLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Items.AddRange(new object[] {
            resources.GetString("comboBoxLogLevel.Items"),
            resources.GetString("comboBoxLogLevel.Items1"),
            resources.GetString("comboBoxLogLevel.Items2"),
            resources.GetString("comboBoxLogLevel.Items3"),
            resources.GetString("comboBoxLogLevel.Items4"),
            resources.GetString("comboBoxLogLevel.Items5")});
            resources.ApplyResources(this.comboBoxLogLevel, "comboBoxLogLevel");
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogLevel_SelectedIndexChanged);
            // 
            // groupBoxGraph
            // 
            this.groupBoxGraph.Controls.Add(this.labelExplaination);
            this.groupBoxGraph.Controls.Add(this.comboBoxGraphPlugin);
            this.groupBoxGraph.Controls.Add(this.buttonGraphConfig);
            resources.ApplyResources(this.groupBoxGraph, "groupBoxGraph");
            this.groupBoxGraph.Name = "groupBoxGraph";
            this.groupBoxGraph.TabStop = false;
            // 
            // labelExplaination
            // 
            this.labelExplaination.AutoEllipsis = true;
            resources.ApplyResources(this.labelExplaination, "labelExplaination");
            this.labelExplaination.Name = "labelExplaination";
            // 
            // comboBoxGraphPlugin
            // 
            this.comboBoxGraphPlugin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphPlugin.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGraphPlugin, "comboBoxGraphPlugin");
            this.comboBoxGraphPlugin.Name = "comboBoxGraphPlugin";
            this.comboBoxGraphPlugin.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphPlugin_SelectedIndexChanged);
            // 
            // buttonGraphConfig
            // 
            resources.ApplyResources(this.buttonGraphConfig, "buttonGraphConfig");
            this.buttonGraphConfig.Name = "buttonGraphConfig";
            this.buttonGraphConfig.UseVisualStyleBackColor = true;
            this.buttonGraphConfig.Click += new System.EventHandler(this.buttonGraphConfig_Click);
            // 
            // tabPageExposure
            // 
            this.tabPageExposure.Controls.Add(this.checkBoxIsControlWith2Pulses);
            this.tabPageExposure.Controls.Add(this.checkBoxIsUsePulseBeforeExposure);
            this.tabPageExposure.Controls.Add(this.checkBoxIsSaveGraphImage);
            this.tabPageExposure.Controls.Add(this.numericUpDownOnPulseTime);
            this.tabPageExposure.Controls.Add(this.numericUpDownBeforeTime);
            this.tabPageExposure.Controls.Add(this.numericUpDownAfterTime);
            this.tabPageExposure.Controls.Add(this.numericUpDownTargetShift);
            this.tabPageExposure.Controls.Add(this.buttonResetCount);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount8);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount7);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount6);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount5);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount4);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount3);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount2);
            this.tabPageExposure.Controls.Add(this.labelExpCount);
            this.tabPageExposure.Controls.Add(this.labelExpTime);
            this.tabPageExposure.Controls.Add(this.comboBoxExpCount1);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime8);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime7);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime6);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime5);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime4);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime3);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime2);
            this.tabPageExposure.Controls.Add(this.textBoxExpTime1);
            this.tabPageExposure.Controls.Add(this.labelShiftPixel);
            this.tabPageExposure.Controls.Add(this.labelAfterTime);
            this.tabPageExposure.Controls.Add(this.labelBeforeExposure);
            this.tabPageExposure.Controls.Add(this.labelOnPuls);
            resources.ApplyResources(this.tabPageExposure, "tabPageExposure");
            this.tabPageExposure.Name = "tabPageExposure";
            this.tabPageExposure.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsControlWith2Pulses
            // 
            resources.ApplyResources(this.checkBoxIsControlWith2Pulses, "checkBoxIsControlWith2Pulses");
            this.checkBoxIsControlWith2Pulses.Name = "checkBoxIsControlWith2Pulses";
            this.checkBoxIsControlWith2Pulses.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsUsePulseBeforeExposure
            // 
            resources.ApplyResources(this.checkBoxIsUsePulseBeforeExposure, "checkBoxIsUsePulseBeforeExposure");
            this.checkBoxIsUsePulseBeforeExposure.Name = "checkBoxIsUsePulseBeforeExposure";
            this.checkBoxIsUsePulseBeforeExposure.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsSaveGraphImage
            // 
            resources.ApplyResources(this.checkBoxIsSaveGraphImage, "checkBoxIsSaveGraphImage");
            this.checkBoxIsSaveGraphImage.Name = "checkBoxIsSaveGraphImage";
            this.checkBoxIsSaveGraphImage.UseVisualStyleBackColor = true;
            this.checkBoxIsSaveGraphImage.CheckedChanged += new System.EventHandler(this.checkBoxIsSaveGraphImage_CheckedChanged);
            // 
            // numericUpDownOnPulseTime
            // 
            this.numericUpDownOnPulseTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownOnPulseTime, "numericUpDownOnPulseTime");
            this.numericUpDownOnPulseTime.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownOnPulseTime.Name = "numericUpDownOnPulseTime";
            this.numericUpDownOnPulseTime.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownOnPulseTime.ValueChanged += new System.EventHandler(this.numericUpDownOnPulseTime_ValueChanged);
            // 
            // numericUpDownBeforeTime
            // 
            resources.ApplyResources(this.numericUpDownBeforeTime, "numericUpDownBeforeTime");
            this.numericUpDownBeforeTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownBeforeTime.Name = "numericUpDownBeforeTime";
            this.numericUpDownBeforeTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownBeforeTime.ValueChanged += new System.EventHandler(this.numericUpDownBeforeTime_ValueChanged);
            // 
            // numericUpDownAfterTime
            // 
            resources.ApplyResources(this.numericUpDownAfterTime, "numericUpDownAfterTime");
            this.numericUpDownAfterTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownAfterTime.Name = "numericUpDownAfterTime";
            this.numericUpDownAfterTime.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDownAfterTime.ValueChanged += new System.EventHandler(this.numericUpDownAfterTime_ValueChanged);
            // 
            // numericUpDownTargetShift
            // 
            resources.ApplyResources(this.numericUpDownTargetShift, "numericUpDownTargetShift");
            this.numericUpDownTargetShift.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownTargetShift.Name = "numericUpDownTargetShift";
            this.numericUpDownTargetShift.ValueChanged += new System.EventHandler(this.numericUpDownTargetShift_ValueChanged);
            // 
            // buttonResetCount
            // 
            resources.ApplyResources(this.buttonResetCount, "buttonResetCount");
            this.buttonResetCount.Name = "buttonResetCount";
            this.buttonResetCount.UseVisualStyleBackColor = true;
            this.buttonResetCount.Click += new System.EventHandler(this.buttonResetCount_Click);
            // 
            // comboBoxExpCount8
            // 
            this.comboBoxExpCount8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount8.FormattingEnabled = true;
            this.comboBoxExpCount8.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount8.Items"),
            resources.GetString("comboBoxExpCount8.Items1"),
            resources.GetString("comboBoxExpCount8.Items2"),
            resources.GetString("comboBoxExpCount8.Items3"),
            resources.GetString("comboBoxExpCount8.Items4"),
            resources.GetString("comboBoxExpCount8.Items5"),
            resources.GetString("comboBoxExpCount8.Items6"),
            resources.GetString("comboBoxExpCount8.Items7"),
            resources.GetString("comboBoxExpCount8.Items8"),
            resources.GetString("comboBoxExpCount8.Items9"),
            resources.GetString("comboBoxExpCount8.Items10"),
            resources.GetString("comboBoxExpCount8.Items11"),
            resources.GetString("comboBoxExpCount8.Items12"),
            resources.GetString("comboBoxExpCount8.Items13"),
            resources.GetString("comboBoxExpCount8.Items14"),
            resources.GetString("comboBoxExpCount8.Items15")});
            resources.ApplyResources(this.comboBoxExpCount8, "comboBoxExpCount8");
            this.comboBoxExpCount8.Name = "comboBoxExpCount8";
            this.comboBoxExpCount8.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // comboBoxExpCount7
            // 
            this.comboBoxExpCount7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount7.FormattingEnabled = true;
            this.comboBoxExpCount7.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount7.Items"),
            resources.GetString("comboBoxExpCount7.Items1"),
            resources.GetString("comboBoxExpCount7.Items2"),
            resources.GetString("comboBoxExpCount7.Items3"),
            resources.GetString("comboBoxExpCount7.Items4"),
            resources.GetString("comboBoxExpCount7.Items5"),
            resources.GetString("comboBoxExpCount7.Items6"),
            resources.GetString("comboBoxExpCount7.Items7"),
            resources.GetString("comboBoxExpCount7.Items8"),
            resources.GetString("comboBoxExpCount7.Items9"),
            resources.GetString("comboBoxExpCount7.Items10"),
            resources.GetString("comboBoxExpCount7.Items11"),
            resources.GetString("comboBoxExpCount7.Items12"),
            resources.GetString("comboBoxExpCount7.Items13"),
            resources.GetString("comboBoxExpCount7.Items14"),
            resources.GetString("comboBoxExpCount7.Items15")});
            resources.ApplyResources(this.comboBoxExpCount7, "comboBoxExpCount7");
            this.comboBoxExpCount7.Name = "comboBoxExpCount7";
            this.comboBoxExpCount7.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // comboBoxExpCount6
            // 
            this.comboBoxExpCount6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount6.FormattingEnabled = true;
            this.comboBoxExpCount6.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount6.Items"),
            resources.GetString("comboBoxExpCount6.Items1"),
            resources.GetString("comboBoxExpCount6.Items2"),
            resources.GetString("comboBoxExpCount6.Items3"),
            resources.GetString("comboBoxExpCount6.Items4"),
            resources.GetString("comboBoxExpCount6.Items5"),
            resources.GetString("comboBoxExpCount6.Items6"),
            resources.GetString("comboBoxExpCount6.Items7"),
            resources.GetString("comboBoxExpCount6.Items8"),
            resources.GetString("comboBoxExpCount6.Items9"),
            resources.GetString("comboBoxExpCount6.Items10"),
            resources.GetString("comboBoxExpCount6.Items11"),
            resources.GetString("comboBoxExpCount6.Items12"),
            resources.GetString("comboBoxExpCount6.Items13"),
            resources.GetString("comboBoxExpCount6.Items14"),
            resources.GetString("comboBoxExpCount6.Items15")});
            resources.ApplyResources(this.comboBoxExpCount6, "comboBoxExpCount6");
            this.comboBoxExpCount6.Name = "comboBoxExpCount6";
            this.comboBoxExpCount6.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // comboBoxExpCount5
            // 
            this.comboBoxExpCount5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount5.FormattingEnabled = true;
            this.comboBoxExpCount5.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount5.Items"),
            resources.GetString("comboBoxExpCount5.Items1"),
            resources.GetString("comboBoxExpCount5.Items2"),
            resources.GetString("comboBoxExpCount5.Items3"),
            resources.GetString("comboBoxExpCount5.Items4"),
            resources.GetString("comboBoxExpCount5.Items5"),
            resources.GetString("comboBoxExpCount5.Items6"),
            resources.GetString("comboBoxExpCount5.Items7"),
            resources.GetString("comboBoxExpCount5.Items8"),
            resources.GetString("comboBoxExpCount5.Items9"),
            resources.GetString("comboBoxExpCount5.Items10"),
            resources.GetString("comboBoxExpCount5.Items11"),
            resources.GetString("comboBoxExpCount5.Items12"),
            resources.GetString("comboBoxExpCount5.Items13"),
            resources.GetString("comboBoxExpCount5.Items14"),
            resources.GetString("comboBoxExpCount5.Items15")});
            resources.ApplyResources(this.comboBoxExpCount5, "comboBoxExpCount5");
            this.comboBoxExpCount5.Name = "comboBoxExpCount5";
            this.comboBoxExpCount5.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // comboBoxExpCount4
            // 
            this.comboBoxExpCount4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount4.FormattingEnabled = true;
            this.comboBoxExpCount4.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount4.Items"),
            resources.GetString("comboBoxExpCount4.Items1"),
            resources.GetString("comboBoxExpCount4.Items2"),
            resources.GetString("comboBoxExpCount4.Items3"),
            resources.GetString("comboBoxExpCount4.Items4"),
            resources.GetString("comboBoxExpCount4.Items5"),
            resources.GetString("comboBoxExpCount4.Items6"),
            resources.GetString("comboBoxExpCount4.Items7"),
            resources.GetString("comboBoxExpCount4.Items8"),
            resources.GetString("comboBoxExpCount4.Items9"),
            resources.GetString("comboBoxExpCount4.Items10"),
            resources.GetString("comboBoxExpCount4.Items11"),
            resources.GetString("comboBoxExpCount4.Items12"),
            resources.GetString("comboBoxExpCount4.Items13"),
            resources.GetString("comboBoxExpCount4.Items14"),
            resources.GetString("comboBoxExpCount4.Items15")});
            resources.ApplyResources(this.comboBoxExpCount4, "comboBoxExpCount4");
            this.comboBoxExpCount4.Name = "comboBoxExpCount4";
            this.comboBoxExpCount4.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // comboBoxExpCount3
            // 
            this.comboBoxExpCount3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount3.FormattingEnabled = true;
            this.comboBoxExpCount3.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount3.Items"),
            resources.GetString("comboBoxExpCount3.Items1"),
            resources.GetString("comboBoxExpCount3.Items2"),
            resources.GetString("comboBoxExpCount3.Items3"),
            resources.GetString("comboBoxExpCount3.Items4"),
            resources.GetString("comboBoxExpCount3.Items5"),
            resources.GetString("comboBoxExpCount3.Items6"),
            resources.GetString("comboBoxExpCount3.Items7"),
            resources.GetString("comboBoxExpCount3.Items8"),
            resources.GetString("comboBoxExpCount3.Items9"),
            resources.GetString("comboBoxExpCount3.Items10"),
            resources.GetString("comboBoxExpCount3.Items11"),
            resources.GetString("comboBoxExpCount3.Items12"),
            resources.GetString("comboBoxExpCount3.Items13"),
            resources.GetString("comboBoxExpCount3.Items14"),
            resources.GetString("comboBoxExpCount3.Items15")});
            resources.ApplyResources(this.comboBoxExpCount3, "comboBoxExpCount3");
            this.comboBoxExpCount3.Name = "comboBoxExpCount3";
            this.comboBoxExpCount3.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // comboBoxExpCount2
            // 
            this.comboBoxExpCount2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount2.FormattingEnabled = true;
            this.comboBoxExpCount2.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount2.Items"),
            resources.GetString("comboBoxExpCount2.Items1"),
            resources.GetString("comboBoxExpCount2.Items2"),
            resources.GetString("comboBoxExpCount2.Items3"),
            resources.GetString("comboBoxExpCount2.Items4"),
            resources.GetString("comboBoxExpCount2.Items5"),
            resources.GetString("comboBoxExpCount2.Items6"),
            resources.GetString("comboBoxExpCount2.Items7"),
            resources.GetString("comboBoxExpCount2.Items8"),
            resources.GetString("comboBoxExpCount2.Items9"),
            resources.GetString("comboBoxExpCount2.Items10"),
            resources.GetString("comboBoxExpCount2.Items11"),
            resources.GetString("comboBoxExpCount2.Items12"),
            resources.GetString("comboBoxExpCount2.Items13"),
            resources.GetString("comboBoxExpCount2.Items14"),
            resources.GetString("comboBoxExpCount2.Items15")});
            resources.ApplyResources(this.comboBoxExpCount2, "comboBoxExpCount2");
            this.comboBoxExpCount2.Name = "comboBoxExpCount2";
            this.comboBoxExpCount2.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // labelExpCount
            // 
            resources.ApplyResources(this.labelExpCount, "labelExpCount");
            this.labelExpCount.Name = "labelExpCount";
            // 
            // labelExpTime
            // 
            resources.ApplyResources(this.labelExpTime, "labelExpTime");
            this.labelExpTime.Name = "labelExpTime";
            // 
            // comboBoxExpCount1
            // 
            this.comboBoxExpCount1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExpCount1.FormattingEnabled = true;
            this.comboBoxExpCount1.Items.AddRange(new object[] {
            resources.GetString("comboBoxExpCount1.Items"),
            resources.GetString("comboBoxExpCount1.Items1"),
            resources.GetString("comboBoxExpCount1.Items2"),
            resources.GetString("comboBoxExpCount1.Items3"),
            resources.GetString("comboBoxExpCount1.Items4"),
            resources.GetString("comboBoxExpCount1.Items5"),
            resources.GetString("comboBoxExpCount1.Items6"),
            resources.GetString("comboBoxExpCount1.Items7"),
            resources.GetString("comboBoxExpCount1.Items8"),
            resources.GetString("comboBoxExpCount1.Items9"),
            resources.GetString("comboBoxExpCount1.Items10"),
            resources.GetString("comboBoxExpCount1.Items11"),
            resources.GetString("comboBoxExpCount1.Items12"),
            resources.GetString("comboBoxExpCount1.Items13"),
            resources.GetString("comboBoxExpCount1.Items14"),
            resources.GetString("comboBoxExpCount1.Items15")});
            resources.ApplyResources(this.comboBoxExpCount1, "comboBoxExpCount1");
            this.comboBoxExpCount1.Name = "comboBoxExpCount1";
            this.comboBoxExpCount1.SelectedIndexChanged += new System.EventHandler(this.comboBoxExpCount1_SelectedIndexChanged);
            // 
            // textBoxExpTime8
            // 
            resources.ApplyResources(this.textBoxExpTime8, "textBoxExpTime8");
            this.textBoxExpTime8.Name = "textBoxExpTime8";
            this.textBoxExpTime8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime8.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // textBoxExpTime7
            // 
            resources.ApplyResources(this.textBoxExpTime7, "textBoxExpTime7");
            this.textBoxExpTime7.Name = "textBoxExpTime7";
            this.textBoxExpTime7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime7.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // textBoxExpTime6
            // 
            resources.ApplyResources(this.textBoxExpTime6, "textBoxExpTime6");
            this.textBoxExpTime6.Name = "textBoxExpTime6";
            this.textBoxExpTime6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime6.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // textBoxExpTime5
            // 
            resources.ApplyResources(this.textBoxExpTime5, "textBoxExpTime5");
            this.textBoxExpTime5.Name = "textBoxExpTime5";
            this.textBoxExpTime5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime5.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // textBoxExpTime4
            // 
            resources.ApplyResources(this.textBoxExpTime4, "textBoxExpTime4");
            this.textBoxExpTime4.Name = "textBoxExpTime4";
            this.textBoxExpTime4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime4.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // textBoxExpTime3
            // 
            resources.ApplyResources(this.textBoxExpTime3, "textBoxExpTime3");
            this.textBoxExpTime3.Name = "textBoxExpTime3";
            this.textBoxExpTime3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime3.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // textBoxExpTime2
            // 
            resources.ApplyResources(this.textBoxExpTime2, "textBoxExpTime2");
            this.textBoxExpTime2.Name = "textBoxExpTime2";
            this.textBoxExpTime2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime2.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // textBoxExpTime1
            // 
            resources.ApplyResources(this.textBoxExpTime1, "textBoxExpTime1");
            this.textBoxExpTime1.Name = "textBoxExpTime1";
            this.textBoxExpTime1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExpTime1_KeyPress);
            this.textBoxExpTime1.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxExpTime1_Validating);
            // 
            // labelShiftPixel
            // 
            resources.ApplyResources(this.labelShiftPixel, "labelShiftPixel");
            this.labelShiftPixel.Name = "labelShiftPixel";
            // 
            // labelAfterTime
            // 
            resources.ApplyResources(this.labelAfterTime, "labelAfterTime");
            this.labelAfterTime.Name = "labelAfterTime";
            // 
            // labelBeforeExposure
            // 
            resources.ApplyResources(this.labelBeforeExposure, "labelBeforeExposure");
            this.labelBeforeExposure.Name = "labelBeforeExposure";
            // 
            // labelOnPuls
            // 
            resources.ApplyResources(this.labelOnPuls, "labelOnPuls");
            this.labelOnPuls.Name = "labelOnPuls";
            // 
            // tabPageUSBIO
            // 
            this.tabPageUSBIO.Controls.Add(this.groupBoxExposure);
            this.tabPageUSBIO.Controls.Add(this.groupBoxTelescopeControl);
            resources.ApplyResources(this.tabPageUSBIO, "tabPageUSBIO");
            this.tabPageUSBIO.Name = "tabPageUSBIO";
            this.tabPageUSBIO.UseVisualStyleBackColor = true;
            // 
            // groupBoxExposure
            // 
            this.groupBoxExposure.Controls.Add(this.labelExposureControlExplanation);
            this.groupBoxExposure.Controls.Add(this.buttonExposurePluginConfig);
            this.groupBoxExposure.Controls.Add(this.comboBoxExposureControlPlugin);
            resources.ApplyResources(this.groupBoxExposure, "groupBoxExposure");
            this.groupBoxExposure.Name = "groupBoxExposure";
            this.groupBoxExposure.TabStop = false;
            // 
            // labelExposureControlExplanation
            // 
            this.labelExposureControlExplanation.AutoEllipsis = true;
            resources.ApplyResources(this.labelExposureControlExplanation, "labelExposureControlExplanation");
            this.labelExposureControlExplanation.Name = "labelExposureControlExplanation";
            // 
            // buttonExposurePluginConfig
            // 
            resources.ApplyResources(this.buttonExposurePluginConfig, "buttonExposurePluginConfig");
            this.buttonExposurePluginConfig.Name = "buttonExposurePluginConfig";
            this.buttonExposurePluginConfig.UseVisualStyleBackColor = true;
            this.buttonExposurePluginConfig.Click += new System.EventHandler(this.buttonExposurePluginConfig_Click);
            // 
            // comboBoxExposureControlPlugin
            // 
            this.comboBoxExposureControlPlugin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureControlPlugin.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxExposureControlPlugin, "comboBoxExposureControlPlugin");
            this.comboBoxExposureControlPlugin.Name = "comboBoxExposureControlPlugin";
            this.comboBoxExposureControlPlugin.SelectedIndexChanged += new System.EventHandler(this.comboBoxExposureControlPlugin_SelectedIndexChanged);
            // 
            // groupBoxTelescopeControl
            // 
            this.groupBoxTelescopeControl.Controls.Add(this.labelTelescopeControlExplanation);
            this.groupBoxTelescopeControl.Controls.Add(this.labelTCPluginSettingInfo);
            this.groupBoxTelescopeControl.Controls.Add(this.buttonIOConfig);
            this.groupBoxTelescopeControl.Controls.Add(this.comboBoxTelescopeControlPlugins);
            resources.ApplyResources(this.groupBoxTelescopeControl, "groupBoxTelescopeControl");
            this.groupBoxTelescopeControl.Name = "groupBoxTelescopeControl";
            this.groupBoxTelescopeControl.TabStop = false;
            // 
            // labelTelescopeControlExplanation
            // 
            this.labelTelescopeControlExplanation.AutoEllipsis = true;
            resources.ApplyResources(this.labelTelescopeControlExplanation, "labelTelescopeControlExplanation");
            this.labelTelescopeControlExplanation.Name = "labelTelescopeControlExplanation";
            // 
            // labelTCPluginSettingInfo
            // 
            resources.ApplyResources(this.labelTCPluginSettingInfo, "labelTCPluginSettingInfo");
            this.labelTCPluginSettingInfo.Name = "labelTCPluginSettingInfo";
            // 
            // buttonIOConfig
            // 
            resources.ApplyResources(this.buttonIOConfig, "buttonIOConfig");
            this.buttonIOConfig.Name = "buttonIOConfig";
            this.buttonIOConfig.UseVisualStyleBackColor = true;
            this.buttonIOConfig.Click += new System.EventHandler(this.buttonIOConfig_Click);
            // 
            // comboBoxTelescopeControlPlugins
            // 
            this.comboBoxTelescopeControlPlugins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTelescopeControlPlugins.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxTelescopeControlPlugins, "comboBoxTelescopeControlPlugins");
            this.comboBoxTelescopeControlPlugins.Name = "comboBoxTelescopeControlPlugins";
            this.comboBoxTelescopeControlPlugins.SelectedIndexChanged += new System.EventHandler(this.comboBoxTelescopeControlPlugins_SelectedIndexChanged);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.groupBoxAbout);
            resources.ApplyResources(this.tabPageAbout, "tabPageAbout");
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // groupBoxAbout
            // 
            this.groupBoxAbout.Controls.Add(this.labelCopyright);
            this.groupBoxAbout.Controls.Add(this.labelVersionTitle);
            resources.ApplyResources(this.groupBoxAbout, "groupBoxAbout");
            this.groupBoxAbout.Name = "groupBoxAbout";
            this.groupBoxAbout.TabStop = false;
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelVersionTitle
            // 
            resources.ApplyResources(this.labelVersionTitle, "labelVersionTitle");
            this.labelVersionTitle.Name = "labelVersionTitle";
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonReload
            // 
            resources.ApplyResources(this.buttonReload, "buttonReload");
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // checkBoxIsRemainedTime
            // 
            resources.ApplyResources(this.checkBoxIsRemainedTime, "checkBoxIsRemainedTime");
            this.checkBoxIsRemainedTime.Name = "checkBoxIsRemainedTime";
            this.checkBoxIsRemainedTime.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.buttonReload);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.trackBarInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarShift)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageImage.ResumeLayout(false);
            this.groupBoxCtl.ResumeLayout(false);
            this.groupBoxCtl.PerformLayout();
            this.groupBoxImageFilter.ResumeLayout(false);
            this.groupBoxImageFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFrames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoBrightnessThreshold)).EndInit();
            this.tabPageGuide.ResumeLayout(false);
            this.tabPageGuide.PerformLayout();
            this.groupBoxConstantMode.ResumeLayout(false);
            this.groupBoxConstantMode.PerformLayout();
            this.groupBoxVariableMode.ResumeLayout(false);
            this.groupBoxVariableMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVariableEffectiveDEC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVariableEffective)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGuideArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThresholdPixel)).EndInit();
            this.tabPageControl.ResumeLayout(false);
            this.groupBoxDec1WayDisable.ResumeLayout(false);
            this.groupBoxDec1WayDisable.PerformLayout();
            this.groupBoxProcessingFilter.ResumeLayout(false);
            this.groupBoxProcessingFilter.PerformLayout();
            this.groupBoxCtrl.ResumeLayout(false);
            this.groupBoxCtrl.PerformLayout();
            this.groupBoxMetcalfGuide.ResumeLayout(false);
            this.groupBoxMetcalfGuide.PerformLayout();
            this.tabPageCalibration.ResumeLayout(false);
            this.tabPageCalibration.PerformLayout();
            this.groupBoxBackRashCancel.ResumeLayout(false);
            this.groupBoxBackRashCancel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBacklashCancelTime)).EndInit();
            this.groupBoxExtendedCalibration.ResumeLayout(false);
            this.groupBoxExtendedCalibration.PerformLayout();
            this.groupBoxDecAuto1WayDisable.ResumeLayout(false);
            this.groupBoxDecAuto1WayDisable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDec1WayAutoDisableGapThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDec1WayAutoDisableTime)).EndInit();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCalibRATime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCalibDECTime)).EndInit();
            this.tabPageMisc.ResumeLayout(false);
            this.groupBoxWarning.ResumeLayout(false);
            this.groupBoxWarning.PerformLayout();
            this.groupBoxLanguage.ResumeLayout(false);
            this.groupBoxSound.ResumeLayout(false);
            this.groupBoxSound.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxDisplay.ResumeLayout(false);
            this.groupBoxDisplay.PerformLayout();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            this.groupBoxGraph.ResumeLayout(false);
            this.tabPageExposure.ResumeLayout(false);
            this.tabPageExposure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOnPulseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeforeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAfterTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetShift)).EndInit();
            this.tabPageUSBIO.ResumeLayout(false);
            this.groupBoxExposure.ResumeLayout(false);
            this.groupBoxTelescopeControl.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.groupBoxAbout.ResumeLayout(false);
            this.groupBoxAbout.PerformLayout();
            this.ResumeLayout(false);
		}

		#endregion

        private iAG_Form iAGF;

        // for IO
        private com.bridenia.iAG.IO.ITelescopeControlPlugin[] tcPlugins;

        // for Exposure
        private com.bridenia.iAG.IO.IExposureControlPlugin[] exPlugins;

        // for graph
        private com.bridenia.iAG.Graph.IGraphPlugin[] grPlugins;

        // for Processing Filter
        private com.bridenia.iAG.ProcessingFilter.IProcessingFilterPlugin[] pfPlugins;
        private System.Collections.Generic.List<int> pfEnabledPluginList;
        private System.Collections.Generic.List<int> pfDisabledPluginList;

        // for Exposure control
        private int[] exposureTimeArray;
        private int[] exposureTimeCountArray;

        private readonly string[] langArray = { "en", "ja" };

        //for sounds
        private readonly string[] soundFiles = { "11.wav", "12.wav", "21.wav", "30.wav" };
        private readonly string[] soundMessage = { iAGTextResource.MsgCalibrationComplete, iAGTextResource.MsgCalibrationFailed, iAGTextResource.MsgGuideStarLost, iAGTextResource.MsgExposureFinished };

        private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.CheckBox checkBoxDECControl;
		private System.Windows.Forms.TrackBar trackBarInterval;
		private System.Windows.Forms.Label labelTimerInterval;
		private System.Windows.Forms.TrackBar trackBarShift;
		private System.Windows.Forms.Label labelShift;
        private System.Windows.Forms.Label labelTimerIntervalValue;
		private System.Windows.Forms.Label labelShiftValue;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageControl;
        private System.Windows.Forms.TabPage tabPageMisc;
        private System.Windows.Forms.TabPage tabPageUSBIO;
        private System.Windows.Forms.Label labelGuideArea;
        private System.Windows.Forms.TrackBar trackBarGuideArea;
        private System.Windows.Forms.CheckBox checkBoxRAControl;
        private System.Windows.Forms.Label labelStaticCorrectUnit;
        private System.Windows.Forms.Label labelTimerIntervalUnit;
        private System.Windows.Forms.Label labelGuideAreaUnit;
        private System.Windows.Forms.Label labelGuideAreaSizeValue;
        private System.Windows.Forms.GroupBox groupBoxConstantMode;
        private System.Windows.Forms.GroupBox groupBoxCtl;
        private System.Windows.Forms.TrackBar trackBarCalibDECTime;
        private System.Windows.Forms.TrackBar trackBarCalibRATime;
        private System.Windows.Forms.Label labelCalibDECTimeUnit;
        private System.Windows.Forms.Label labelCalibRATimeUnit;
        private System.Windows.Forms.Label labelCalibDECTimeValue;
        private System.Windows.Forms.Label labelCalibRATimeValue;
        private System.Windows.Forms.Label labelCalibDECTime;
        private System.Windows.Forms.Label labelCalibRATime;
        private System.Windows.Forms.Label labelVariableEffectiveUnit;
        private System.Windows.Forms.Label labelVariableEffectValue;
        private System.Windows.Forms.TrackBar trackBarVariableEffective;
        private System.Windows.Forms.Label labelVariableEffect;
        private System.Windows.Forms.GroupBox groupBoxVariableMode;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonReload;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelVersionTitle;
        private System.Windows.Forms.Label labelAdditionalFramesValue;
        private System.Windows.Forms.Label labelAdditionalFrames;
        private System.Windows.Forms.TrackBar trackBarFrames;
        private System.Windows.Forms.TabPage tabPageCalibration;
        private System.Windows.Forms.Label labelAddFramesUnit;
        private System.Windows.Forms.Label labelLogLevelLabel;
        private System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.GroupBox groupBoxAbout;
        private System.Windows.Forms.CheckBox checkBoxLogging;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.GroupBox groupBoxGraph;
        private System.Windows.Forms.TrackBar trackBarThresholdPixel;
        private System.Windows.Forms.Label labelDZSValue;
        private System.Windows.Forms.Label labelDZSUnit;
        private System.Windows.Forms.Label labelDeadZoneSize;
        private System.Windows.Forms.GroupBox groupBoxDisplay;
        private System.Windows.Forms.CheckBox checkBoxDisplayCurrentTime;
        private System.Windows.Forms.CheckBox checkBoxDecAuto1WayLock;
        private System.Windows.Forms.GroupBox groupBoxDecAuto1WayDisable;        
        private System.Windows.Forms.Label labelDECAuto1WayDisableTimeUnit;
        private System.Windows.Forms.Label labelDECAuto1WayDisableTimeValue;
        private System.Windows.Forms.Label labelDecAutoDisableTimeLabel;
        private System.Windows.Forms.TrackBar trackBarDec1WayAutoDisableTime;
        private System.Windows.Forms.TabPage tabPageGuide;
        private System.Windows.Forms.ComboBox comboBoxGCCalMode;
        private System.Windows.Forms.Label labelGCMode;        
        private System.Windows.Forms.GroupBox groupBoxCtrl;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.TrackBar trackBarDec1WayAutoDisableGapThreshold;
        private System.Windows.Forms.Label labelDec1WayAutoDisableGapThresholdValue;
        private System.Windows.Forms.Label labelDec1WayAutoDisableGapUnit;
        private System.Windows.Forms.Label labelDec1WayAutoDisableGapThreshold;
        private System.Windows.Forms.GroupBox groupBoxExtendedCalibration;
        private System.Windows.Forms.CheckBox checkBoxAutoDeadZoneSize;
        private System.Windows.Forms.TabPage tabPageExposure;
        private System.Windows.Forms.ComboBox comboBoxExpCount1;
        private System.Windows.Forms.NumericUpDown numericUpDownBeforeTime;
        private System.Windows.Forms.NumericUpDown numericUpDownOnPulseTime;
        private System.Windows.Forms.Label labelOnPuls;
        private System.Windows.Forms.Label labelAfterTime;
        private System.Windows.Forms.Label labelBeforeExposure;
        private System.Windows.Forms.Label labelShiftPixel;
        private System.Windows.Forms.TextBox textBoxExpTime6;
        private System.Windows.Forms.TextBox textBoxExpTime5;
        private System.Windows.Forms.TextBox textBoxExpTime4;
        private System.Windows.Forms.TextBox textBoxExpTime3;
        private System.Windows.Forms.TextBox textBoxExpTime2;
        private System.Windows.Forms.TextBox textBoxExpTime1;
        private System.Windows.Forms.TextBox textBoxExpTime8;
        private System.Windows.Forms.TextBox textBoxExpTime7;
        private System.Windows.Forms.Label labelExpCount;
        private System.Windows.Forms.Label labelExpTime;
        private System.Windows.Forms.NumericUpDown numericUpDownAfterTime;
        private System.Windows.Forms.ComboBox comboBoxExpCount2;
        private System.Windows.Forms.ComboBox comboBoxExpCount8;
        private System.Windows.Forms.ComboBox comboBoxExpCount7;
        private System.Windows.Forms.ComboBox comboBoxExpCount6;
        private System.Windows.Forms.ComboBox comboBoxExpCount5;
        private System.Windows.Forms.ComboBox comboBoxExpCount4;
        private System.Windows.Forms.ComboBox comboBoxExpCount3;
        private System.Windows.Forms.Button buttonResetCount;
        private System.Windows.Forms.NumericUpDown numericUpDownTargetShift;
        private System.Windows.Forms.Label labelBackRashRatioThreshold;
        private System.Windows.Forms.Label labelVariableEffectiveUnit2;
        private System.Windows.Forms.Label labelVariableEffectDECValue;
        private System.Windows.Forms.Label labelVariableEffectiveDEC;
        private System.Windows.Forms.TrackBar trackBarVariableEffectiveDEC;
        private System.Windows.Forms.GroupBox groupBoxProcessingFilter;
        private System.Windows.Forms.NumericUpDown numericUpDownBacklashCancelTime;
        private System.Windows.Forms.CheckBox checkBoxIsSkipTurnInCorrecting;
        private System.Windows.Forms.GroupBox groupBoxExposure;
        private System.Windows.Forms.GroupBox groupBoxTelescopeControl;
        private System.Windows.Forms.ComboBox comboBoxTelescopeControlPlugins;
        private System.Windows.Forms.Label labelTCPluginSettingInfo;
        private System.Windows.Forms.Button buttonIOConfig;
        private System.Windows.Forms.Button buttonGraphConfig;
        private System.Windows.Forms.ComboBox comboBoxGraphPlugin;
        private System.Windows.Forms.Label labelExplaination;
        private System.Windows.Forms.Button buttonExposurePluginConfig;
        private System.Windows.Forms.ComboBox comboBoxExposureControlPlugin;
        private System.Windows.Forms.Label labelExposureControlExplanation;
        private System.Windows.Forms.Label labelTelescopeControlExplanation;
        private System.Windows.Forms.CheckBox checkBoxIsSaveGraphImage;
        private System.Windows.Forms.GroupBox groupBoxSound;
        private System.Windows.Forms.CheckBox checkBoxEnableSound;
        private System.Windows.Forms.ComboBox comboBoxSoundStyle;
        private System.Windows.Forms.Button buttonListenSound;
        private System.Windows.Forms.Label labelSoundStyle;
        private System.Windows.Forms.ComboBox comboBoxSoundAnnouncement;
        private System.Windows.Forms.GroupBox groupBoxPreview;
        private System.Windows.Forms.GroupBox groupBoxLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.GroupBox groupBoxBackRashCancel;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.Button buttonEnable;
        private System.Windows.Forms.ListBox listBoxProcessingFilterPlugin;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.ListBox listBoxSelectedProcessingFilter;
        private System.Windows.Forms.Button buttonDisable;
        private System.Windows.Forms.Label labelEnabledFilter;
        private System.Windows.Forms.Button buttonPFConfig;
        private System.Windows.Forms.Label labelDisabledFilter;
        private System.Windows.Forms.CheckBox checkBoxIsControlWith2Pulses;
        private System.Windows.Forms.CheckBox checkBoxIsUsePulseBeforeExposure;
        private System.Windows.Forms.CheckBox checkBoxIsStartToGuideAfterCalibration;
        private System.Windows.Forms.CheckBox checkBoxIsGoToOriginalPointAfterCalibration;
        private System.Windows.Forms.CheckBox checkBoxIsEnableAutoBrightnessThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoBrightnessThreshold;
        private System.Windows.Forms.Label labelAutoThresholdRatio;
        private System.Windows.Forms.CheckBox checkBoxIsUseMetcalfGuide;
        private System.Windows.Forms.TextBox textBoxMetcalfDecSpeed;
        private System.Windows.Forms.TextBox textBoxMetcalfRaSpeed;
        private System.Windows.Forms.Label labelUnitMetcalfRaSpeed;
        private System.Windows.Forms.Label labelUnitMetcalfDecSpeed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelMetcalfRaDirection;
        private System.Windows.Forms.Label labelExprimental1;
        private System.Windows.Forms.CheckBox checkBoxIsDec1WayInMetaclfMethod;
        private System.Windows.Forms.Button buttonLoadCalibrationParameter;
        private System.Windows.Forms.TabPage tabPageImage;
        private System.Windows.Forms.GroupBox groupBoxMetcalfGuide;
        private System.Windows.Forms.GroupBox groupBoxDec1WayDisable;
        private System.Windows.Forms.RadioButton radioButtonDisablePlus;
        private System.Windows.Forms.RadioButton radioButtonWithoutDEC1WayDisable;
        private System.Windows.Forms.RadioButton radioButtonDisableMinus;
        private System.Windows.Forms.Button buttonManualInput;
        private System.Windows.Forms.Button buttonCalibrationSave;
        private System.Windows.Forms.GroupBox groupBoxWarning;
        private System.Windows.Forms.CheckBox checkBoxIsEnableExposureOnly;
        private System.Windows.Forms.ComboBox comboBoxWarningRatio;
        private System.Windows.Forms.CheckBox checkBoxIsEnableGuideWarn;
        private System.Windows.Forms.GroupBox groupBoxImageFilter;
        private System.Windows.Forms.RadioButton radioButtonGaussianFilter;
        private System.Windows.Forms.RadioButton radioButtonMedianFilter;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private System.Windows.Forms.CheckBox checkBoxIsRemainedTime;
    }
}
