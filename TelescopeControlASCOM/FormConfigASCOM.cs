/*
 * Edits the settings of a TelescopeControlASCOM object through a WinForms dialog. The constructor
 * copies that object's values into the controls and sets which guide controls are enabled. The
 * event handlers then write each edit straight back into the object. Numeric boxes are checked
 * when they lose focus, and text that is not a number above zero is replaced by a fixed default.
 * The pulse-guide radio button gates the guide-rate checkbox, which in turn gates the two
 * guide-rate boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ASCOM.DriverAccess;
using ASCOM;

namespace com.bridenia.iAG.IO.TelescopeControlASCOM
{
    public partial class FormConfigASCOM : Form
    {
        /// <summary>
        /// Object the dialog edits. Handlers write into it as soon as a control changes or is
        /// validated, so buttonOK only closes the form.
        /// </summary>
        private TelescopeControlASCOM tc;

        public FormConfigASCOM(TelescopeControlASCOM _tc)
        {
            // Must run first so the controls exist before values are assigned. Their event
            // handlers are already attached, so the assignments below can raise them.
            this.InitializeComponent();

            tc = _tc;
            labelProgID.Text = tc.ProgID;
            // Setting Checked raises checkBoxIsUseGuideRate_CheckedChanged when the value differs,
            // which writes the same value back to tc.
            checkBoxIsUseGuideRate.Checked = tc.IsUseGuideRate;
            if (checkBoxIsUseGuideRate.Checked)
            {
                textboxRaGuideRate.Enabled = true;
                textBoxDecGuideRate.Enabled = true;
            }
            else
            {
                textboxRaGuideRate.Enabled = false;
                textBoxDecGuideRate.Enabled = false;
            }

            // With pulse guide on, checking the radio raises radioButtonPulseGuide_CheckedChanged,
            // which repeats this enabling. In the rate-change case the pulse radio starts
            // unchecked, no event fires, and so the controls are disabled here.
            if (tc.IsUsePulseGuide)
            {
                radioButtonPulseGuide.Checked = true;
                checkBoxForceIndependentAxis.Enabled=true;
            }
            else
            {
                radioButtonRateChangeGuide.Checked = true;
                checkBoxIsUseGuideRate.Enabled = false;
                textboxRaGuideRate.Enabled = false;
                textBoxDecGuideRate.Enabled = false;
                checkBoxForceIndependentAxis.Enabled = false;
            }

            // ToString here and double.Parse in the validators both use the current culture, so
            // the shown text parses back the same way.
            textBoxDecRatio.Text = tc.DecRate.ToString();
            textBoxRaRatio.Text = tc.RaRate.ToString();
            textBoxDecGuideRate.Text = tc.DecGuideRate.ToString();
            textboxRaGuideRate.Text = tc.RaGuideRate.ToString();
            checkBoxIsUseGuideRate.Checked = tc.IsUseGuideRate;
            checkBoxForceIndependentAxis.Checked = tc.IsForceExclusiveAxisControl;
        }

        private void buttonChooseTelescope_Click(object sender, EventArgs e)
        {
            // An empty ProgID means no driver has been chosen yet. Choose("") opens the chooser
            // with nothing preselected, and its result is stored even when it is "".
            if (tc.ProgID == "")
            {
                tc.ProgID = ASCOM.DriverAccess.Telescope.Choose("");
            }
            else
            {
                // the chooser answers "" when it is cancelled: the driver chosen before stays
                string progID = ASCOM.DriverAccess.Telescope.Choose(tc.ProgID);
                if (progID != "") tc.ProgID = progID;
            }
            labelProgID.Text = tc.ProgID;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs when the box loses focus. e.Cancel is never set, so focus always moves on, and bad
        /// text is replaced by 1.05 in both the box and tc.
        /// </summary>
        private void textBoxRaRatio_Validating(object sender, CancelEventArgs e)
        {
            if (checkIsDouble(textBoxRaRatio.Text))
            {
                tc.RaRate = double.Parse(textBoxRaRatio.Text);
            }
            else
            {
                textBoxRaRatio.Text = "1.05";
                tc.RaRate = 1.05;
            }
        }

        private void textBoxDecRatio_Validating(object sender, CancelEventArgs e)
        {
            if (checkIsDouble(textBoxDecRatio.Text))
            {
                tc.DecRate = double.Parse(textBoxDecRatio.Text);
            }
            else 
            {
                textBoxDecRatio.Text = "10";
                tc.DecRate=10;
            }
        }

        /// <summary>
        /// Accepts only text that parses and is above zero. For example, "1.5" passes, while "0",
        /// "-2" and "abc" fail.
        /// </summary>
        private bool checkIsDouble(String inString) {
            double i;
            if(!double.TryParse(inString,out i))
                return false;
            if (double.Parse(inString) <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// Both radio buttons sit in groupBoxGuideMethod. Choosing rate-change guide unchecks this
        /// button and runs the else branch, so one handler covers both choices.
        /// </summary>
        private void radioButtonPulseGuide_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPulseGuide.Checked)
            {
                tc.IsUsePulseGuide = true;
                checkBoxIsUseGuideRate.Enabled = true;
                checkBoxForceIndependentAxis.Enabled = true;
                // The guide-rate boxes follow the checkbox only while pulse guide is selected.
                if (checkBoxIsUseGuideRate.Checked)
                {
                    textBoxDecGuideRate.Enabled = true;
                    textboxRaGuideRate.Enabled = true;                
                }
                else
                {
                    textBoxDecGuideRate.Enabled = false;
                    textboxRaGuideRate.Enabled = false;
                }
            }
            else
            {
                tc.IsUsePulseGuide = false;
                checkBoxForceIndependentAxis.Enabled = false;
                checkBoxIsUseGuideRate.Enabled = false;
                textBoxDecGuideRate.Enabled = false;
                textboxRaGuideRate.Enabled = false;
            }
        }

        /// <summary>
        /// Follows the same pattern as textBoxRaRatio_Validating, with 0.01 as the fallback.
        /// </summary>
        private void textboxRaGuideRate_Validating(object sender, CancelEventArgs e)
        {
            if (checkIsDouble(textboxRaGuideRate.Text))
            {
                if (double.Parse(textboxRaGuideRate.Text) >= 0)
                    tc.RaGuideRate = double.Parse(textboxRaGuideRate.Text);
                else
                    tc.RaGuideRate = double.Parse(textboxRaGuideRate.Text) * -1.0;
            }
            else
            {
                textboxRaGuideRate.Text = "0.01";
                tc.RaGuideRate = 0.01;
            }
        }

        private void textBoxDecGuideRate_Validating(object sender, CancelEventArgs e)
        {
            if (checkIsDouble(textBoxDecGuideRate.Text))
            {
                if(double.Parse(textBoxDecGuideRate.Text)>=0)
                    tc.DecGuideRate = double.Parse(textBoxDecGuideRate.Text);
                else
                    tc.DecGuideRate = double.Parse(textBoxDecGuideRate.Text)*-1.0;
            }
            else
            {
                textBoxDecGuideRate.Text = "0.01";
                tc.DecGuideRate = 0.01;
            }

        }

        private void buttonSetupDialog_Click(object sender, EventArgs e)
        {
            tc.ShowSetupDialog();
        }

        private void checkBoxIsUseGuideRate_CheckedChanged(object sender, EventArgs e)
        {
            // The value is stored in tc at once, even while the guide-rate boxes are disabled.
            tc.IsUseGuideRate = checkBoxIsUseGuideRate.Checked;
            if (checkBoxIsUseGuideRate.Checked)
            {
                textboxRaGuideRate.Enabled = true;
                textBoxDecGuideRate.Enabled = true;
            }
            else
            {
                textboxRaGuideRate.Enabled = false;
                textBoxDecGuideRate.Enabled = false;
            }
        }

        private void checkBoxForceIndependentAxis_CheckedChanged(object sender, EventArgs e)
        {
            tc.IsForceExclusiveAxisControl = checkBoxForceIndependentAxis.Checked;
        }
    }
}
