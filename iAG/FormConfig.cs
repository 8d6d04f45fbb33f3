/*
 * Settings dialog that copies values from the iAG_Form instance into its controls and writes them
 * back. loadParameter fills every control from iAGF. Most event handlers then write their
 * control's value straight into the matching iAGF property as it changes. buttonOK_Click writes
 * the rest (plugin choices, filter lists, sound, pulse, warning and Metcalf settings), calls
 * SaveConfig and closes. Because loadParameter sets control values, it also fires many of those
 * handlers, so the order of its assignments matters. The plugin arrays, filter index lists and
 * exposure arrays it fetches from iAGF are then used by the handlers.
 */
using System;
using System.Windows.Forms;
using System.IO;
using com.bridenia.iAG.Properties;


namespace com.bridenia.iAG
{
	public partial class FormConfig : Form
	{
        /// <summary>
        /// isGuiding limits the dialog while guiding runs. Six tab pages are disposed, which
        /// removes them from tabControl1 and leaves only the Exposure and About pages. Reset and
        /// Reload are disabled, so stored settings cannot be reapplied mid-run.
        /// </summary>
        public FormConfig(iAG_Form iAGForm, bool isGuiding)
        {
            // iAGF is set before InitializeComponent and loadParameter because the handlers fired
            // by loadParameter's control updates write into it.
            iAGF = iAGForm;

			InitializeComponent();
            loadParameter();

            // The announcement list is filled in soundMessage order, so its SelectedIndex also
            // indexes soundFiles in buttonListenSound_Click. Both arrays hold four entries, which
            // keeps index 0 valid.
            foreach (string sound in soundMessage)
            {
                comboBoxSoundAnnouncement.Items.Add(sound);
            }
            comboBoxSoundAnnouncement.SelectedIndex = 0;

            if (isGuiding)
            {
                tabPageImage.Dispose();
                tabPageGuide.Dispose();
                tabPageMisc.Dispose();
                tabPageCalibration.Dispose();
                tabPageControl.Dispose();
                tabPageUSBIO.Dispose();

                buttonReload.Enabled = false;
                buttonReset.Enabled = false;
            }
		}

		/// <summary>
		/// Copies every setting from iAGF into the controls and refreshes the derived value labels;
		/// it runs from the constructor and again after Reset or Reload. Setting Checked, Value or
		/// SelectedIndex raises the matching CheckedChanged, ValueChanged or SelectedIndexChanged
		/// handler when the value actually changes, so many settings are written back to iAGF here.
		/// Scroll handlers are raised only by user input and do not run here.
		/// </summary>
		private void loadParameter()
		{
            // The slider holds a position from 0 to 270, not the interval itself. translateToScVal
            // maps it, so an interval of 250 becomes 250/10 + 80 = 105.
            trackBarInterval.Value = this.translateToScVal(iAGF.TimerInterval);
            labelTimerIntervalValue.Text = iAGF.TimerInterval.ToString();
            // With a synchronized capture device the interval cannot be adjusted. The slider and
            // its labels are disabled, and the value label shows
            // iAG_Form.TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE instead of iAGF.TimerInterval.
            if (iAGF.IsSyncCaptureDevice)
            {
                trackBarInterval.Enabled = false;
                labelTimerIntervalValue.Text = iAG_Form.TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE.ToString();
                labelTimerInterval.Enabled = false;
                labelTimerIntervalValue.Enabled = false;
                labelTimerIntervalUnit.Enabled = false;
            }
            trackBarFrames.Value = iAGF.MaxFrameCount;
            // The label shows 2 raised to the slider position, so positions 0 to 3 read 1, 2, 4
            // and 8.
            labelAdditionalFramesValue.Text = Math.Pow(2, iAGF.MaxFrameCount).ToString();

            // Setting SelectedIndex raises comboBox1_SelectedIndexChanged, which writes the same
            // mode back to iAGF. The combo box has two items, so only 0 or 1 are accepted.
            this.comboBoxGCCalMode.SelectedIndex = iAGF.GravityCenterCalMode;

            this.checkBoxIsSkipTurnInCorrecting.Checked = iAGF.IsSkipTurnInCorrecting;
            if (iAGF.IsSyncCaptureDevice)
            {
                this.checkBoxIsSkipTurnInCorrecting.Enabled = false;
            }

            // Both radio buttons share a group with radioButtonNone, which the designer checks.
            // With both flags false on first load, None stays selected; checking Gaussian after
            // Median leaves Gaussian as the one selection.
            this.radioButtonMedianFilter.Checked = iAGF.IsUseMedianFilter;
            this.radioButtonGaussianFilter.Checked = iAGF.IsUseGaussianFilter;

            checkBoxIsEnableAutoBrightnessThreshold.Checked = iAGF.IsEnableAutoBrightnessThreshold;
            numericUpDownAutoBrightnessThreshold.Value = iAGF.ParamOfAutoBrightnessThreshold;

			this.trackBarGuideArea.Value = iAGF.GuideWidth;
			// The label shows twice the slider value, so a GuideWidth of 30 displays as 60.
			this.labelGuideAreaSizeValue.Text = (this.trackBarGuideArea.Value << 1).ToString();

			// The slider stores ThresholdPixel in tenths, with range 5 to 90, that is 0.5 to 9.0.
			// The cast truncates, so 1.25 becomes 12 and reads back as 1.2.
			this.trackBarThresholdPixel.Value = (int)(iAGF.ThresholdPixel * 10);
			this.labelDZSValue.Text = ((double)this.trackBarThresholdPixel.Value / 10).ToString();

			this.trackBarVariableEffective.Value = iAGF.VariableModeEffectiveRatio;
			this.labelVariableEffectValue.Text = this.trackBarVariableEffective.Value.ToString();
            this.trackBarVariableEffectiveDEC.Value = iAGF.VariableModeEffectiveDECRatio;
            this.labelVariableEffectDECValue.Text = this.trackBarVariableEffectiveDEC.Value.ToString();

			this.trackBarShift.Value = iAGF.CorrectShift;
			this.labelShiftValue.Text = this.trackBarShift.Value.ToString();

            checkBoxDECControl.Checked = iAGF.IsDecDisable;
            checkBoxRAControl.Checked = iAGF.IsRaDisable;
            // Two one-way flags map onto three radio buttons. Plus is tested first, so if both
            // flags are set, Plus is selected.
            if (iAGF.IsDisableDecPlus)
            {
                this.radioButtonDisablePlus.Checked = true;
            }
            else if (iAGF.IsDisableDecMinus)
            {
                this.radioButtonDisableMinus.Checked = true;
            }
            else
            {
                this.radioButtonWithoutDEC1WayDisable.Checked = true;
            }

            this.checkBoxIsUseMetcalfGuide.Checked = iAGF.IsEnableMetcalfGuide;
            this.textBoxMetcalfRaSpeed.Text = iAGF.MetcalfRaSpeed.ToString();
            this.textBoxMetcalfDecSpeed.Text = iAGF.MetcalfDecSpeed.ToString();
            this.checkBoxIsDec1WayInMetaclfMethod.Checked = iAGF.IsDEC1WayDisableInMetcalf;

            // for Processing Filters
            pfPlugins = iAGF.ProcessingFilterPlugins;
            // Both lists hold indexes into pfPlugins. Row i of each list box shows the plugin
            // named by entry i of its list, and the enable, disable and move handlers keep list
            // and list box in step.
            pfEnabledPluginList = iAGF.ProcessingFilterPluginList;
            pfDisabledPluginList = iAGF.ProcessingFilterPluginDisabledList;
            // Both list boxes are cleared first because loadParameter also runs after Reset and
            // Reload.
            listBoxSelectedProcessingFilter.Items.Clear();
            listBoxProcessingFilterPlugin.Items.Clear();
            if (pfPlugins.Length > 0)
            {
                if (pfEnabledPluginList.Count > 0)
                {
                    for (int i = 0; i < pfEnabledPluginList.Count; i++)
                    {
                        listBoxSelectedProcessingFilter.Items.Add(pfPlugins[pfEnabledPluginList[i]].FullName);
                    }
                }
                if (pfDisabledPluginList.Count > 0)
                {
                    for (int i = 0; i < pfDisabledPluginList.Count; i++)
                    {
                        listBoxProcessingFilterPlugin.Items.Add(pfPlugins[pfDisabledPluginList[i]].FullName);
                    }
                }
            }

            trackBarCalibRATime.Value = iAGF.CalibrationTimeRa;
            labelCalibRATimeValue.Text = trackBarCalibRATime.Value.ToString();
            
            trackBarCalibDECTime.Value = iAGF.CalibrationTimeDec;           
            labelCalibDECTimeValue.Text = trackBarCalibDECTime.Value.ToString();

            this.checkBoxDecAuto1WayLock.Checked = iAGF.IsDEC1WayAutoDisable;
            this.trackBarDec1WayAutoDisableTime.Value = iAGF.WaintingTimeDec1WayAutoDisable;
            this.labelDECAuto1WayDisableTimeValue.Text = trackBarDec1WayAutoDisableTime.Value.ToString();

            // The stored gap threshold counts 128 per slider step. For example, 256 becomes step
            // 2, and the label shows 2/2 formatted with "F" as 1.00. Integer division drops
            // remainders, and the slider accepts only steps 0 to 6.
            this.trackBarDec1WayAutoDisableGapThreshold.Value = iAGF.Dec1WayAutoDisableGapThreshold / 128;
            this.labelDec1WayAutoDisableGapThresholdValue.Text = ((double)(this.trackBarDec1WayAutoDisableGapThreshold.Value)/2).ToString("F");

            this.checkBoxAutoDeadZoneSize.Checked = iAGF.IsAutoDeadZoneSizeEnable;

            this.numericUpDownBacklashCancelTime.Value = iAGF.BacklashCancelTimeRatio;
            this.checkBoxIsGoToOriginalPointAfterCalibration.Checked = iAGF.IsGoToOriginalPointAfterCalibration;
            this.checkBoxIsStartToGuideAfterCalibration.Checked = iAGF.IsStartGuideAfterCalibration;

            // graph
            this.grPlugins = iAGF.GraphPlugins;
            comboBoxGraphPlugin.Items.Clear();
            if (grPlugins.Length > 0)
            {
                foreach (Graph.IGraphPlugin grp in grPlugins)
                {
                    comboBoxGraphPlugin.Items.Add(grp.FullName);
                }
                // Setting SelectedIndex raises comboBoxGraphPlugin_SelectedIndexChanged, which
                // reads grPlugins, so the array must be assigned before this line. The next line
                // repeats that label update for when the index did not change.
                comboBoxGraphPlugin.SelectedIndex = iAGF.NumberOfGraphPlugin;
                this.labelExplaination.Text = this.grPlugins[comboBoxGraphPlugin.SelectedIndex].Explanation;
            }

            // Setting the log level raises comboBoxLogLevel_SelectedIndexChanged. That handler
            // sets checkBoxLogging (off for level 0, on otherwise), and through
            // checkBoxLogging_CheckedChanged writes iAGF.IsLoggingEnable before the next line
            // reads it back.
            this.comboBoxLogLevel.SelectedIndex = iAGF.LogLevel;
            this.checkBoxLogging.Checked = iAGF.IsLoggingEnable;
            this.checkBoxDisplayCurrentTime.Checked = iAGF.IsDisplayCurrentTime;
            // Sound enabling and the sound style folder are static members of iAG_Form, not
            // properties of the iAGF instance.
            this.checkBoxEnableSound.Checked = iAG_Form.isPlaySound;
            this.checkBoxIsRemainedTime.Checked = iAGF.IsPlaySoundRemainedTime;

            // Language Setting
            int j = 0;
            // Finds the index of iAGF.LanguageString in langArray. An unknown code leaves j at 0,
            // and selecting index 0 raises comboBoxLanguage_SelectedIndexChanged, which writes
            // "en" into iAGF.LanguageString.
            for (int i = 0; i < langArray.Length; i++)
            {
                if (langArray[i] == iAGF.LanguageString)
                {
                    j = i;
                }
            }
            this.comboBoxLanguage.SelectedIndex = j;

            // Sound Setting
            string[] files = Directory.GetDirectories((iAG_Form.iAGPathName + "\\sounds\\"));
            // Each subdirectory of the sounds folder under iAG_Form.iAGPathName is a selectable
            // style. The one whose name equals iAG_Form.soundPath is selected; if none matches,
            // the previous selection stays (none on first load).
            this.comboBoxSoundStyle.Items.Clear();
            int k = 0;
            foreach (string file in files)
            {
                string filename = Path.GetFileName(file);
                this.comboBoxSoundStyle.Items.Add(filename);
                if (filename == iAG_Form.soundPath)
                {
                    this.comboBoxSoundStyle.SelectedIndex = k;
                }
                k++;
            }
            // checkBoxEnableSound_CheckedChanged runs only when Checked changes, so the enabled
            // states are also set here directly.
            if (this.checkBoxEnableSound.Checked)
            {
                this.comboBoxSoundStyle.Enabled = true;
                this.comboBoxSoundAnnouncement.Enabled = true;
                this.buttonListenSound.Enabled = true;
            }
            else
            {
                this.comboBoxSoundStyle.Enabled = false;
                this.comboBoxSoundAnnouncement.Enabled = false;
                this.buttonListenSound.Enabled = false;
            }

            this.checkBoxIsEnableGuideWarn.Checked = iAGF.IsEnableWarnGuide;
            this.checkBoxIsEnableExposureOnly.Checked = iAGF.IsWarnGuideInExp;

            {
                // The warning list holds 100% to 600% in steps of 50, eleven items, and item i
                // stands for ratio 1 + i/2. The index is derived inversely: ratio 2.0 gives (2.0 -
                // 1.0) * 2 = 2, the 200% item. Ratios between steps truncate downward, and ratios
                // outside 1.0 to 6.0 give an index the combo box cannot hold.
                int objIndex = (int)((iAGF.WarnGuideWidthRatio - 1.0) * 2);
                comboBoxWarningRatio.Items.Clear();

                double threshold = (double)this.trackBarThresholdPixel.Value / 10;
                for (int i = 100; i <= 600; i += 50)
                {
                    // Each item also shows the pixel distance at the current dead-zone threshold.
                    // With threshold 1.5, the 200% item reads "200% (3.00px)".
                    // trackBarThresholdPixel_MouseUp rebuilds the same list.
                    this.comboBoxWarningRatio.Items.Add(i.ToString() + "% (" + (threshold * i / 100).ToString("F") + "px)");
                }
                this.comboBoxWarningRatio.SelectedIndex = objIndex;
                // The sub-options are disabled here directly because
                // checkBoxIsEnableGuideWarn_CheckedChanged does not run when the box was already
                // unchecked.
                if (!iAGF.IsEnableWarnGuide)
                {
                    this.checkBoxIsEnableExposureOnly.Enabled = false;
                    this.comboBoxWarningRatio.Enabled = false;
                }
            }


            // IO
            this.tcPlugins = iAGF.TelescopeControlPlugins;
            this.comboBoxTelescopeControlPlugins.Items.Clear();
            if (this.tcPlugins.Length > 0)
            {
                foreach (IO.ITelescopeControlPlugin tcp in this.tcPlugins)
                {
                    this.comboBoxTelescopeControlPlugins.Items.Add(tcp.FullName);
                }
                // Selecting the index raises comboBoxTelescopeControlPlugins_SelectedIndexChanged,
                // which reads tcPlugins assigned above. The next two lines set the same labels for
                // when the index did not change.
                this.comboBoxTelescopeControlPlugins.SelectedIndex = iAGF.NumberOfTelescopeControlPlugin;
                this.labelTelescopeControlExplanation.Text = this.tcPlugins[this.comboBoxTelescopeControlPlugins.SelectedIndex].Explanation;
                this.labelTCPluginSettingInfo.Text = this.tcPlugins[this.comboBoxTelescopeControlPlugins.SelectedIndex].SettingInfo;
            }

            // Exposure
            this.exPlugins = iAGF.ExposureControlPlugins;
            this.comboBoxExposureControlPlugin.Items.Clear();
            if (this.exPlugins.Length > 0)
            {
                foreach (IO.IExposureControlPlugin exp in this.exPlugins)
                {
                    this.comboBoxExposureControlPlugin.Items.Add(exp.FullName);
                }
                // Follows the same pattern as the telescope plugins; exPlugins must be set before
                // the index is selected because the change handler reads it.
                this.comboBoxExposureControlPlugin.SelectedIndex = iAGF.NumberOfExposureControlPlugin;
                this.labelExposureControlExplanation.Text = this.exPlugins[this.comboBoxExposureControlPlugin.SelectedIndex].Explanation;
            }

            this.numericUpDownOnPulseTime.Value = iAGF.PulsOnTime;
            this.numericUpDownBeforeTime.Value = iAGF.BeforeTimeExposure;
            this.numericUpDownAfterTime.Value = iAGF.AfterTimeExposure;

            this.checkBoxIsUsePulseBeforeExposure.Checked = iAGF.IsUsePulseBeforeExposure;
            this.checkBoxIsControlWith2Pulses.Checked = iAGF.IsUsePulseToStartAndStopExposure;

            exposureTimeArray = iAGF.ExposureTimeArray;
            // A stored array whose length is not 8 is replaced with eight default times, because
            // the loop below and textBoxExpTime1_Validating index eight entries.
            if (exposureTimeArray.Length != 8)
            {
                exposureTimeArray = new int[8] { 60, 90, 120, 180, 300, 600, 900, 1200 };
            }
            TextBox[] etba = { textBoxExpTime1, textBoxExpTime2, textBoxExpTime3, textBoxExpTime4, textBoxExpTime5, textBoxExpTime6, textBoxExpTime7, textBoxExpTime8 };

            for (int i = 0; i < 8; i++)
            {
                etba[i].Text = exposureTimeArray[i].ToString();
            }

            // This array must be assigned before the combo boxes are set. Each SelectedIndex
            // change runs comboBoxExpCount1_SelectedIndexChanged, which writes into this array and
            // back into iAGF. Each entry must be 0 to 15 to match the sixteen items.
            exposureTimeCountArray = iAGF.ExposureTimeCountArray;

			ComboBox[] ecba = { comboBoxExpCount1, comboBoxExpCount2, comboBoxExpCount3, comboBoxExpCount4,
								comboBoxExpCount5, comboBoxExpCount6, comboBoxExpCount7, comboBoxExpCount8 };

			for(int i = 0; i < 8; i++)
			{
				ecba[i].SelectedIndex = exposureTimeCountArray[i];
			}

            this.numericUpDownTargetShift.Value = iAGF.ShiftPerExposure;
            this.checkBoxIsSaveGraphImage.Checked = iAGF.IsSaveGraphImagePerExposure;

            this.labelVersionTitle.Text = "iAG ver.0.9.2 beta1";

        }
        /// <summary>
        /// Settings.Default.Reset restores the default settings, iAGF.LoadConfig runs next, and
        /// loadParameter then refreshes every control. loadParameter reads iAGF, not Settings, so
        /// LoadConfig must come before it.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(iAGTextResource.MsgConfigReset, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Settings.Default.Reset();
                iAGF.LoadConfig();
                loadParameter();
            }
        }
        /// <summary>
        /// Works like buttonReset_Click, but Settings.Default.Reload re-reads the stored values
        /// instead of restoring defaults.
        /// </summary>
        private void buttonReload_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(iAGTextResource.MsgConfigReload, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Settings.Default.Reload();
                iAGF.LoadConfig();
                loadParameter();
            }
        }

        /// <summary>
        /// Writes the settings that have no immediate handler, persists everything through
        /// iAGF.SaveConfig and closes. The designer turns ControlBox off and shows only OK, so this
        /// is the dialog's only exit. Changes already written by handlers stay applied.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
		{
            iAGF.NumberOfTelescopeControlPlugin = this.comboBoxTelescopeControlPlugins.SelectedIndex;
            iAGF.TelescopeControlPluginName = tcPlugins[this.comboBoxTelescopeControlPlugins.SelectedIndex].Name;
            iAGF.NumberOfGraphPlugin = comboBoxGraphPlugin.SelectedIndex;
            iAGF.GraphPluginName = grPlugins[this.comboBoxGraphPlugin.SelectedIndex].Name;
            iAGF.NumberOfExposureControlPlugin = this.comboBoxExposureControlPlugin.SelectedIndex;
            if (this.exPlugins.Length > 0) iAGF.ExposureControlPluginName = exPlugins[this.comboBoxExposureControlPlugin.SelectedIndex].Name;
            iAG_Form.isPlaySound = this.checkBoxEnableSound.Checked;
            // SelectedItem is null when no sound style is selected, and that null is stored as the
            // path.
            iAG_Form.soundPath = (string)this.comboBoxSoundStyle.SelectedItem;
            
            iAGF.ProcessingFilterPluginDisabledList = this.pfDisabledPluginList;
            iAGF.ProcessingFilterPluginList = this.pfEnabledPluginList;

            iAGF.IsUsePulseBeforeExposure = this.checkBoxIsUsePulseBeforeExposure.Checked;
            iAGF.IsUsePulseToStartAndStopExposure = this.checkBoxIsControlWith2Pulses.Checked;

            iAGF.ParamOfAutoBrightnessThreshold = (int)this.numericUpDownAutoBrightnessThreshold.Value;
            iAGF.IsEnableAutoBrightnessThreshold = this.checkBoxIsEnableAutoBrightnessThreshold.Checked;
            iAGF.IsUseMedianFilter = this.radioButtonMedianFilter.Checked;
            iAGF.IsUseGaussianFilter = this.radioButtonGaussianFilter.Checked;

            iAGF.IsPlaySoundRemainedTime = this.checkBoxIsRemainedTime.Checked;
            iAGF.IsWarnGuideInExp = this.checkBoxIsEnableExposureOnly.Checked;
            // Inverse of the index derivation in loadParameter: index 2 gives 2/2 + 1 = 2.0.
            iAGF.WarnGuideWidthRatio = (double)this.comboBoxWarningRatio.SelectedIndex / 2 + 1;
            iAGF.IsEnableWarnGuide = this.checkBoxIsEnableGuideWarn.Checked;

            iAGF.IsEnableMetcalfGuide = this.checkBoxIsUseMetcalfGuide.Checked;
            double temp;
            // A speed that fails to parse is stored as 0, because TryParse sets temp to 0 on
            // failure.
            double.TryParse(this.textBoxMetcalfRaSpeed.Text, out temp);
            iAGF.MetcalfRaSpeed = temp;
            double.TryParse(this.textBoxMetcalfDecSpeed.Text, out temp);
            iAGF.MetcalfDecSpeed = temp;
            iAGF.IsDEC1WayDisableInMetcalf = this.checkBoxIsDec1WayInMetaclfMethod.Checked;

            // The else branch clears both flags when neither disable button is checked, so at most
            // one DEC direction is set.
            if (this.radioButtonDisableMinus.Checked)
            {
                iAGF.IsDisableDecPlus = false;
                iAGF.IsDisableDecMinus = true;
            }
            else if (this.radioButtonDisablePlus.Checked)
            {
                iAGF.IsDisableDecPlus = true;
                iAGF.IsDisableDecMinus = false;
            }
            else
            {
                iAGF.IsDisableDecPlus = false;
                iAGF.IsDisableDecMinus = false;
            }

            iAGF.SaveConfig();
			Close();
		}

		/// <summary>
		/// Slider changes apply to iAGF immediately. translateFromScVal turns position 105 into 105
		/// * 10 - 800 = 250.
		/// </summary>
		private void trackBarInterval_Scroll(object sender, EventArgs e)
		{
            this.labelTimerIntervalValue.Text = translateFromScVal(this.trackBarInterval.Value).ToString();
            iAGF.TimerInterval = translateFromScVal(this.trackBarInterval.Value);
		}
        private void trackBarShift_Scroll(object sender, EventArgs e)
        {
            this.labelShiftValue.Text = this.trackBarShift.Value.ToString();
            iAGF.CorrectShift = this.trackBarShift.Value;
        }
        private void checkBoxDECControl_CheckedChanged(object sender, EventArgs e)
        {
            iAGF.IsDecDisable = this.checkBoxDECControl.Checked;
        }
        private void checkBoxRAControl_CheckedChanged(object sender, EventArgs e)
        {
            iAGF.IsRaDisable = this.checkBoxRAControl.Checked;
        }
        /// <summary>
        /// Same doubling as in loadParameter: the label shows twice the value stored in GuideWidth.
        /// </summary>
        private void trackBarGuideArea_Scroll(object sender, EventArgs e)
        {
            this.labelGuideAreaSizeValue.Text = (this.trackBarGuideArea.Value << 1).ToString();
            iAGF.GuideWidth = this.trackBarGuideArea.Value;
        }
        private void trackBarCalibRATime_Scroll(object sender, EventArgs e)
        {
            iAGF.CalibrationTimeRa = trackBarCalibRATime.Value;
            this.labelCalibRATimeValue.Text = trackBarCalibRATime.Value.ToString();
        }
        private void trackBarCalibDECTime_Scroll(object sender, EventArgs e)
        {
            iAGF.CalibrationTimeDec = trackBarCalibDECTime.Value;
            this.labelCalibDECTimeValue.Text = trackBarCalibDECTime.Value.ToString();
        }
		private void trackBarVariableEffective_Scroll(object sender, EventArgs e)
		{
			iAGF.VariableModeEffectiveRatio = this.trackBarVariableEffective.Value;
			this.labelVariableEffectValue.Text = this.trackBarVariableEffective.Value.ToString();
		}
        private void trackBarValiableEffectiveDEC_Scroll(object sender, EventArgs e)
        {
            iAGF.VariableModeEffectiveDECRatio = this.trackBarVariableEffectiveDEC.Value;
            this.labelVariableEffectDECValue.Text = this.trackBarVariableEffectiveDEC.Value.ToString();
        }
		private void trackBarFrames_Scroll(object sender, EventArgs e)
		{
            iAGF.MaxFrameCount = this.trackBarFrames.Value;
            this.labelAdditionalFramesValue.Text = Math.Pow(2, this.trackBarFrames.Value).ToString();
		}
		/// <summary>
		/// Level 0 turns logging off and any other level turns it on. The Checked change reaches
		/// iAGF.IsLoggingEnable through checkBoxLogging_CheckedChanged.
		/// </summary>
		private void comboBoxLogLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
            iAGF.LogLevel = this.comboBoxLogLevel.SelectedIndex;
            if (this.comboBoxLogLevel.SelectedIndex == 0)
            {
                this.checkBoxLogging.Checked = false;
            }
            else
            {
                this.checkBoxLogging.Checked = true;
            }
		}
		private void checkBoxLogging_CheckedChanged(object sender, EventArgs e)
		{
            iAGF.IsLoggingEnable = this.checkBoxLogging.Checked;
		}
		/// <summary>
		/// Slider tenths become pixels, so position 15 stores 1.5. The warning ratio labels are
		/// refreshed only in trackBarThresholdPixel_MouseUp, not here.
		/// </summary>
		private void trackBarThresholdPixel_Scroll(object sender, EventArgs e)
		{
			double temp = (double)this.trackBarThresholdPixel.Value / 10;
            iAGF.ThresholdPixel = temp;
			this.labelDZSValue.Text = temp.ToString();
		}
		private void checkBoxDisplayCurrentTime_CheckedChanged(object sender, EventArgs e)
		{
            iAGF.IsDisplayCurrentTime = this.checkBoxDisplayCurrentTime.Checked;
		}
		private void checkBoxDecAuto1WayLock_CheckedChanged(object sender, EventArgs e)
		{
            iAGF.IsDEC1WayAutoDisable = this.checkBoxDecAuto1WayLock.Checked;
		}
		private void trackBarDec1WayAutoDisableTime_Scroll(object sender, EventArgs e)
		{
            iAGF.WaintingTimeDec1WayAutoDisable = this.trackBarDec1WayAutoDisableTime.Value;
            labelDECAuto1WayDisableTimeValue.Text = this.trackBarDec1WayAutoDisableTime.Value.ToString();
		}
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            iAGF.GravityCenterCalMode = this.comboBoxGCCalMode.SelectedIndex;
        }
        private void trackBarDec1WayAutoDisableGapThreshold_Scroll(object sender, EventArgs e)
        {
            // Each slider step is worth 128 in the stored value: step 3 stores 384 and the label
            // shows 1.50.
            iAGF.Dec1WayAutoDisableGapThreshold = this.trackBarDec1WayAutoDisableGapThreshold.Value*128;
            labelDec1WayAutoDisableGapThresholdValue.Text = ((double)(this.trackBarDec1WayAutoDisableGapThreshold.Value)/2).ToString("F");
        }
        private void checkBoxAutoDeadZoneSize_CheckedChanged(object sender, EventArgs e)
        {
            iAGF.IsAutoDeadZoneSizeEnable = this.checkBoxAutoDeadZoneSize.Checked;
        }
        /// <summary>
        /// Returns true only for text that parses as an int and is not negative. Empty text,
        /// decimals, values beyond the int range and "-5" all return false.
        /// </summary>
        private bool checkIsInt(string inString)
        {
            int i;
            if (!int.TryParse(inString, out i))
            {
                return (false);
            }
            else {
                if (int.Parse(inString) < 0)
                {
                    return (false);
                }
            }

            return (true);
        }

        /// <summary>
        /// Blocks every key except the digits and backspace (0x08), so a minus sign or decimal
        /// point cannot be typed. Pasted text does not raise KeyPress and is checked only by
        /// textBoxExpTime1_Validating.
        /// </summary>
        private void textBoxExpTime1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 0x08))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by all eight exposure time boxes; the last character of the box name picks the
        /// slot, so textBoxExpTime3 writes exposureTimeArray[2]. The names must therefore end in a
        /// single digit from 1 to 8. Invalid text sets Cancel, which keeps focus in the box until
        /// it holds a non-negative integer. Valid text is stored in the array, and the whole array
        /// is assigned to iAGF.ExposureTimeArray.
        /// </summary>
        private void textBoxExpTime1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tBox = (TextBox)sender;
            if (checkIsInt(tBox.Text))
            {
                if (int.Parse(tBox.Text) < 0)
                {
                    tBox.Text = "0";
                }
                string strLast = tBox.Name.Substring(tBox.Name.Length - 1, 1);
                exposureTimeArray[int.Parse(strLast) - 1] = int.Parse(tBox.Text);
                iAGF.ExposureTimeArray = exposureTimeArray;
            }
            else
            {
                e.Cancel = true;
            }
        }
		/// <summary>
		/// Shared by the eight count combo boxes. As with the time boxes, the final digit of the
		/// name selects the array slot, and the selected index (0 to 15) is stored as the count.
		/// </summary>
		private void comboBoxExpCount1_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox tBox = (ComboBox)sender;
			string strLast = tBox.Name.Substring(tBox.Name.Length - 1, 1);
			exposureTimeCountArray[int.Parse(strLast) - 1] = tBox.SelectedIndex;
			iAGF.ExposureTimeCountArray = exposureTimeCountArray;
		}
        /// <summary>
        /// Setting each SelectedIndex to 0 already runs comboBoxExpCount1_SelectedIndexChanged when
        /// the index changes. The explicit zeroing covers boxes already at 0, and the array is then
        /// assigned once.
        /// </summary>
        private void buttonResetCount_Click(object sender, EventArgs e)
        {
            ComboBox[] ecba = { comboBoxExpCount1, comboBoxExpCount2, comboBoxExpCount3, comboBoxExpCount4,
                                comboBoxExpCount5, comboBoxExpCount6, comboBoxExpCount7, comboBoxExpCount8 };

            for (int i = 0; i < 8; i++)
            {
                ecba[i].SelectedIndex = 0;
                exposureTimeCountArray[i] = 0;
            }
            iAGF.ExposureTimeCountArray = exposureTimeCountArray;
        }
        private void numericUpDownTargetShift_ValueChanged(object sender, EventArgs e)
        {
            iAGF.ShiftPerExposure = (int)this.numericUpDownTargetShift.Value;
        }
        private void numericUpDownBackRashCancelTime_ValueChanged(object sender, EventArgs e)
        {
            iAGF.BacklashCancelTimeRatio = (int)this.numericUpDownBacklashCancelTime.Value;
        }
        private void numericUpDownAfterTime_ValueChanged(object sender, EventArgs e)
        {
            iAGF.AfterTimeExposure = (int)this.numericUpDownAfterTime.Value;
        }
        private void numericUpDownOnPulseTime_ValueChanged(object sender, EventArgs e)
        {
            iAGF.PulsOnTime = (int)this.numericUpDownOnPulseTime.Value;
        }
        private void numericUpDownBeforeTime_ValueChanged(object sender, EventArgs e)
        {
            iAGF.BeforeTimeExposure = (int)this.numericUpDownBeforeTime.Value;
        }
        private void checkBoxIsSkipTurnInCorrecting_CheckedChanged(object sender, EventArgs e)
        {
            iAGF.IsSkipTurnInCorrecting = this.checkBoxIsSkipTurnInCorrecting.Checked;
        }
        /// <summary>
        /// ShowIOConfig receives the index selected in this dialog, which reaches
        /// iAGF.NumberOfTelescopeControlPlugin only in buttonOK_Click. SettingInfo is read again
        /// afterwards so the label matches the configuration just made.
        /// </summary>
        private void buttonIOConfig_Click(object sender, EventArgs e)
        {
            iAGF.ShowIOConfig(this.comboBoxTelescopeControlPlugins.SelectedIndex);
            this.labelTCPluginSettingInfo.Text = this.tcPlugins[this.comboBoxTelescopeControlPlugins.SelectedIndex].SettingInfo;
        }
        private void comboBoxTelescopeControlPlugins_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.labelTCPluginSettingInfo.Text = this.tcPlugins[this.comboBoxTelescopeControlPlugins.SelectedIndex].SettingInfo;
            this.labelTelescopeControlExplanation.Text = this.tcPlugins[this.comboBoxTelescopeControlPlugins.SelectedIndex].Explanation;
        }

        /// <summary>
        /// Opens the configuration of the plugin selected here, which is saved into iAGF only when
        /// OK is pressed.
        /// </summary>
        private void buttonGraphConfig_Click(object sender, EventArgs e)
        {
            this.grPlugins[comboBoxGraphPlugin.SelectedIndex].ShowConfig(); 
        }

        private void comboBoxGraphPlugin_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.labelExplaination.Text = this.grPlugins[comboBoxGraphPlugin.SelectedIndex].Explanation;
        }

        private void buttonExposurePluginConfig_Click(object sender, EventArgs e)
        {
            // The length check covers an empty exposure plugin list, where the combo box has no
            // items and no selection.
            if (this.exPlugins.Length > 0) this.exPlugins[this.comboBoxExposureControlPlugin.SelectedIndex].ShowConfig();
        }

        private void comboBoxExposureControlPlugin_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.labelExposureControlExplanation.Text = this.exPlugins[this.comboBoxExposureControlPlugin.SelectedIndex].Explanation;
        }

        private void checkBoxIsSaveGraphImage_CheckedChanged(object sender, EventArgs e)
        {
            iAGF.IsSaveGraphImagePerExposure = this.checkBoxIsSaveGraphImage.Checked;
        }

        /// <summary>
        /// The style and preview controls are usable only while sound is enabled. The setting
        /// itself reaches iAG_Form.isPlaySound only in buttonOK_Click.
        /// </summary>
        private void checkBoxEnableSound_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxEnableSound.Checked)
            {
                this.comboBoxSoundStyle.Enabled = true;
                this.comboBoxSoundAnnouncement.Enabled = true;
                this.buttonListenSound.Enabled = true;
            }
            else
            {
                this.comboBoxSoundStyle.Enabled = false;
                this.comboBoxSoundAnnouncement.Enabled = false;
                this.buttonListenSound.Enabled = false;
            }
        }
        private void buttonListenSound_Click(object sender, EventArgs e)
        {
           try
            {
              string soundfile = iAG_Form.iAGPathName + "\\sounds\\" + this.comboBoxSoundStyle.SelectedItem+"\\"+soundFiles[this.comboBoxSoundAnnouncement.SelectedIndex];
                if (File.Exists(soundfile))
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(soundfile);
                    player.PlaySync();
                    player.Dispose();
                }
            }
            catch
            {
                MessageBox.Show("Failed to play a wav file.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes the language code as soon as the index changes, including when loadParameter
        /// selects it.
        /// </summary>
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            iAGF.LanguageString = langArray[this.comboBoxLanguage.SelectedIndex];
        }
        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks an item, so the notice is not
        /// shown when loadParameter sets the index.
        /// </summary>
        private void comboBoxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            MessageBox.Show(iAGTextResource.MsgOnChangeLanguage, iAGTextResource.CaptionInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Moves the selected disabled filter to the end of the enabled list. For example, with
        /// disabled [3, 5] and row 1 chosen, 5 is appended to the enabled list and removed from the
        /// disabled one. The list boxes are updated the same way to stay parallel, and both lists
        /// are assigned to iAGF in buttonOK_Click.
        /// </summary>
        private void buttonEnable_Click(object sender, EventArgs e)
        {
            int itemIndex = this.listBoxProcessingFilterPlugin.SelectedIndex;
            if (itemIndex >= 0)
            {
                pfEnabledPluginList.Add(pfDisabledPluginList[itemIndex]);
                pfDisabledPluginList.RemoveAt(itemIndex);
                this.listBoxSelectedProcessingFilter.Items.Add(pfPlugins[pfEnabledPluginList[pfEnabledPluginList.Count-1]].FullName);
                this.listBoxProcessingFilterPlugin.Items.RemoveAt(itemIndex);
            }
        }

        /// <summary>
        /// Mirror of buttonEnable_Click: the chosen enabled filter is appended to the disabled list
        /// and removed from the enabled one.
        /// </summary>
        private void buttonDisable_Click(object sender, EventArgs e)
        {
            int itemIndex = this.listBoxSelectedProcessingFilter.SelectedIndex;
            if (itemIndex >= 0)
            {
                pfDisabledPluginList.Add(pfEnabledPluginList[itemIndex]);
                pfEnabledPluginList.RemoveAt(itemIndex);
                this.listBoxProcessingFilterPlugin.Items.Add(pfPlugins[pfDisabledPluginList[pfDisabledPluginList.Count - 1]].FullName);
                this.listBoxSelectedProcessingFilter.Items.RemoveAt(itemIndex);
            }
        }

        /// <summary>
        /// The row index maps through pfEnabledPluginList to the plugin whose configuration is
        /// shown.
        /// </summary>
        private void buttonPFConfig_Click(object sender, EventArgs e)
        {
            int itemIndex = this.listBoxSelectedProcessingFilter.SelectedIndex;
            if (itemIndex >= 0)
            {
                pfPlugins[pfEnabledPluginList[itemIndex]].ShowConfig();
            }
        }

        /// <summary>
        /// Swaps the selected enabled filter with the one above it in both the index list and the
        /// list box, then keeps it selected. Row 0 cannot move up. For example, [4, 1, 7] with row
        /// 1 selected becomes [1, 4, 7], applied in that order.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            int itemIndex = this.listBoxSelectedProcessingFilter.SelectedIndex;
            if (itemIndex > 0)
            {
                int t = pfEnabledPluginList[itemIndex];
                pfEnabledPluginList.RemoveAt(itemIndex);
                pfEnabledPluginList.Insert(itemIndex-1, t);

                object o = listBoxSelectedProcessingFilter.Items[itemIndex];
                listBoxSelectedProcessingFilter.Items.RemoveAt(itemIndex);
                listBoxSelectedProcessingFilter.Items.Insert(itemIndex-1, o);
                listBoxSelectedProcessingFilter.SelectedIndex = itemIndex - 1;
            }
        }

        /// <summary>
        /// Performs the same swap downward. The last row cannot move, because itemIndex must be
        /// below Count - 1.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            int itemIndex = this.listBoxSelectedProcessingFilter.SelectedIndex;
            if (itemIndex >= 0 && itemIndex < (pfEnabledPluginList.Count-1))
            {
                int t = pfEnabledPluginList[itemIndex];
                pfEnabledPluginList.RemoveAt(itemIndex);
                pfEnabledPluginList.Insert(itemIndex+1, t);

                object o = listBoxSelectedProcessingFilter.Items[itemIndex];
                listBoxSelectedProcessingFilter.Items.RemoveAt(itemIndex);
                listBoxSelectedProcessingFilter.Items.Insert(itemIndex+1, o);
                listBoxSelectedProcessingFilter.SelectedIndex = itemIndex + 1;
            }
        }

        /// <summary>
        /// Maps a slider position from 0 to 270 to an interval in three linear segments with
        /// growing step size. Positions 0 to 90 give 10 to 100 in steps of 1, 91 to 180 give 110 to
        /// 1000 in steps of 10, and 181 to 270 give 1100 to 10000 in steps of 100. For example, 200
        /// gives 200 * 100 - 17000 = 3000.
        /// </summary>
        private int translateFromScVal(int _in)
        {
            int retVal;

            if (_in <= 90)
            {
                retVal = _in + 10;
            }
            else if (_in <= 180)
            {
                retVal = _in * 10 - 800;
            }
            else
            {
                retVal = _in * 100 - 17000;
            }

            return retVal;
        }

        /// <summary>
        /// Inverse of translateFromScVal. Values between steps round down by integer division, so
        /// 255 gives 105, which maps back to 250. A result outside 0 to 270, such as for 5 or
        /// 20000, falls back to position 105, which is 250.
        /// </summary>
        private int translateToScVal(int _in)
        {
            int retVal;

            if (_in <= 100)
            {
                retVal = _in - 10;
            }
            else if (_in <= 1000)
            {
                retVal = _in / 10 + 80;
            }
            else
            {
                retVal = _in / 100 + 170;
            }
            if (retVal < 0 || retVal > 270)
            {
                retVal = 105;
            }

            return retVal;
        }

        private void checkBoxIsGoToOriginalPointAfterCalibration_CheckedChanged(object sender, EventArgs e)
        {
            iAGF.IsGoToOriginalPointAfterCalibration = this.checkBoxIsGoToOriginalPointAfterCalibration.Checked;
        }

        private void checkBoxIsStartToGuideAfterCalibration_CheckedChanged(object sender, EventArgs e)
        {
            iAGF.IsStartGuideAfterCalibration = this.checkBoxIsStartToGuideAfterCalibration.Checked;
        }

        /// <summary>
        /// Enables the ratio box only while the automatic threshold is on; buttonOK_Click saves the
        /// ratio either way.
        /// </summary>
        private void checkBoxIsEnableAutoBrightnessThreshold_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxIsEnableAutoBrightnessThreshold.Checked)
            {
                this.numericUpDownAutoBrightnessThreshold.Enabled = true;
            }
            else
            {
                this.numericUpDownAutoBrightnessThreshold.Enabled = false;
            }
        }

        /// <summary>
        /// The speed boxes and the DEC one-way option are editable only while the Metcalf guide is
        /// enabled; their values are saved in buttonOK_Click regardless.
        /// </summary>
        private void checkBoxIsUseMetcalfGuide_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxIsUseMetcalfGuide.Checked)
            {
                this.textBoxMetcalfDecSpeed.Enabled = true;
                this.textBoxMetcalfRaSpeed.Enabled = true;
                this.checkBoxIsDec1WayInMetaclfMethod.Enabled = true;
            }
            else
            {
                this.textBoxMetcalfDecSpeed.Enabled = false;
                this.textBoxMetcalfRaSpeed.Enabled = false;
                this.checkBoxIsDec1WayInMetaclfMethod.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by both Metcalf speed boxes. Text that does not parse as a double is replaced
        /// with "0", and Cancel keeps focus in the box, so the next validation passes with 0.
        /// </summary>
        private void textBoxMetcalfValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tBox = (TextBox)sender;
            double temp;
            double.TryParse(this.textBoxMetcalfRaSpeed.Text, out temp);
            if (double.TryParse(tBox.Text, out temp))
            {
                e.Cancel = false;
            }
            else
            {
                tBox.Text = "0";
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Asks for confirmation before calling iAGF.LoadCalibrationParameter.
        /// </summary>
        private void buttonLoadCalibrationParameter_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(iAGTextResource.MsgConfirmRestoreCalibrationSettings, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                iAGF.LoadCalibrationParameter();
            }
        }

        /// <summary>
        /// Shows the manual input dialog modally for iAGF, then disposes it, because a form shown
        /// with ShowDialog is not disposed when it closes.
        /// </summary>
        private void buttonManualInput_Click(object sender, EventArgs e)
        {
            FormManualInput inputForm = new FormManualInput(iAGF);
            inputForm.ShowDialog();
            inputForm.Dispose();
        }

        private void buttonCalibrationSave_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before calling iAGF.SaveCalibrationParameter.
            if (MessageBox.Show(iAGTextResource.MsgConfirmSaveCalibrationSetting, iAGTextResource.CaptionConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                iAGF.SaveCalibrationParameter();
            }
        }

        /// <summary>
        /// The ratio list and the exposure-only option matter only with warnings on, so they are
        /// disabled along with it. IsEnableWarnGuide itself is written in buttonOK_Click.
        /// </summary>
        private void checkBoxIsEnableGuideWarn_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxIsEnableGuideWarn.Checked)
            {
                this.comboBoxWarningRatio.Enabled = true;
                this.checkBoxIsEnableExposureOnly.Enabled = true;
            }
            else
            {
                this.comboBoxWarningRatio.Enabled = false;
                this.checkBoxIsEnableExposureOnly.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the ratio labels with the new threshold after the mouse is released and keeps
        /// the selected ratio by index. It runs only on mouse release, so keyboard moves of the
        /// slider leave the labels unchanged until the next release or loadParameter.
        /// </summary>
        private void trackBarThresholdPixel_MouseUp(object sender, MouseEventArgs e)
        {
            int objIndex = this.comboBoxWarningRatio.SelectedIndex;
            this.comboBoxWarningRatio.Items.Clear();

            double threshold = (double)this.trackBarThresholdPixel.Value / 10;
            for (int i = 100; i <= 600; i += 50)
            {
                this.comboBoxWarningRatio.Items.Add(i.ToString() + "% (" + (threshold * i / 100).ToString("F") + "px)");
            }
            this.comboBoxWarningRatio.SelectedIndex = objIndex;
        }
    }
}
