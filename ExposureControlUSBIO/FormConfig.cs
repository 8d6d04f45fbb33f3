/*
 * Lets the user choose which of the twelve outputs the plugin uses, acting on the
 * ExposureControlUSBIO instance passed in. The Test button starts exposure on mouse down and stops
 * it on mouse up, using the combo's index without changing CurrentNum. OK copies the index into
 * CurrentNum and closes.
 */
namespace com.bridenia.iAG.IO.ExposureControlUSBIO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormConfig : Form
    {
        private Button buttonAbout;
        private Button buttonOK;
        private Button buttonTest;
        private ComboBox comboBoxParam;
        private IContainer components = null;
        private ExposureControlUSBIO ecUsbio;

        public FormConfig(ExposureControlUSBIO _ecUsbio)
        {
            this.InitializeComponent();
            this.ecUsbio = _ecUsbio;
            // CurrentNum must be 0–11 here, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            this.comboBoxParam.SelectedIndex = this.ecUsbio.CurrentNum;
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("iAG ExposureControl Plugin " + this.ecUsbio.FullName, "about", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.ecUsbio.CurrentNum = this.comboBoxParam.SelectedIndex;
            base.Close();
        }

        private void buttonTest_MouseDown(object sender, MouseEventArgs e)
        {
            this.ecUsbio.StartExposuring(this.comboBoxParam.SelectedIndex);
        }

        private void buttonTest_MouseUp(object sender, MouseEventArgs e)
        {
            this.ecUsbio.StopExposuring(this.comboBoxParam.SelectedIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Item order must match the plugin's portArray and writeValueArray, since the combo index
        /// is used directly as their index.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxParam = new ComboBox();
            this.buttonTest = new Button();
            this.buttonOK = new Button();
            this.buttonAbout = new Button();
            base.SuspendLayout();
            this.comboBoxParam.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxParam.FormattingEnabled = true;
            this.comboBoxParam.Items.AddRange(new object[] { "Port0 Bit0", "Port0 Bit1", "Port0 Bit2", "Port0 Bit3", "Port0 Bit4", "Port0 Bit5", "Port0 Bit6", "Port0 Bit7", "Port1 Bit0", "Port1 Bit1", "Port1 Bit2", "Port1 Bit3" });
            this.comboBoxParam.Location = new Point(12, 15);
            this.comboBoxParam.Name = "comboBoxParam";
            this.comboBoxParam.Size = new Size(0x70, 20);
            this.comboBoxParam.TabIndex = 0;
            this.buttonTest.Location = new Point(0x88, 12);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new Size(70, 0x17);
            this.buttonTest.TabIndex = 1;
            this.buttonTest.Text = "TEST";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.MouseDown += new MouseEventHandler(this.buttonTest_MouseDown);
            this.buttonTest.MouseUp += new MouseEventHandler(this.buttonTest_MouseUp);
            this.buttonOK.Location = new Point(0x88, 0x39);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(70, 0x17);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonAbout.Location = new Point(12, 0x38);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new Size(70, 0x17);
            this.buttonAbout.TabIndex = 3;
            this.buttonAbout.Text = "about";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new EventHandler(this.buttonAbout_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0xdf, 0x59);
            base.ControlBox = false;
            base.Controls.Add(this.buttonAbout);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonTest);
            base.Controls.Add(this.comboBoxParam);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormConfig";
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuration";
            base.ResumeLayout(false);
        }
    }
}
