namespace com.bridenia.iAG.IO.TelescopeControlASCOM
{
    partial class FormConfigASCOM
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigASCOM));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.buttonSetupDialog = new System.Windows.Forms.Button();
            this.groupBoxPulseGuide = new System.Windows.Forms.GroupBox();
            this.checkBoxForceIndependentAxis = new System.Windows.Forms.CheckBox();
            this.checkBoxIsUseGuideRate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textboxRaGuideRate = new System.Windows.Forms.TextBox();
            this.textBoxDecGuideRate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBoxDriver = new System.Windows.Forms.GroupBox();
            this.labelProgID = new System.Windows.Forms.Label();
            this.labelCurrentSetting = new System.Windows.Forms.Label();
            this.buttonChooseTelescope = new System.Windows.Forms.Button();
            this.groupBoxGuideMethod = new System.Windows.Forms.GroupBox();
            this.radioButtonRateChangeGuide = new System.Windows.Forms.RadioButton();
            this.radioButtonPulseGuide = new System.Windows.Forms.RadioButton();
            this.groupBoxRateChangeGuide = new System.Windows.Forms.GroupBox();
            this.labelRaRatioUnit = new System.Windows.Forms.Label();
            this.labelDecRatioUnit = new System.Windows.Forms.Label();
            this.labelDecRatio = new System.Windows.Forms.Label();
            this.textBoxRaRatio = new System.Windows.Forms.TextBox();
            this.textBoxDecRatio = new System.Windows.Forms.TextBox();
            this.labelRaRatio = new System.Windows.Forms.Label();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCopyRight = new System.Windows.Forms.Label();
            this.labelAbout = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.groupBoxPulseGuide.SuspendLayout();
            this.groupBoxDriver.SuspendLayout();
            this.groupBoxGuideMethod.SuspendLayout();
            this.groupBoxRateChangeGuide.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSetting);
            this.tabControl1.Controls.Add(this.tabPageAbout);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.buttonSetupDialog);
            this.tabPageSetting.Controls.Add(this.groupBoxPulseGuide);
            this.tabPageSetting.Controls.Add(this.groupBoxDriver);
            this.tabPageSetting.Controls.Add(this.groupBoxGuideMethod);
            this.tabPageSetting.Controls.Add(this.groupBoxRateChangeGuide);
            resources.ApplyResources(this.tabPageSetting, "tabPageSetting");
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // buttonSetupDialog
            // 
            resources.ApplyResources(this.buttonSetupDialog, "buttonSetupDialog");
            this.buttonSetupDialog.Name = "buttonSetupDialog";
            this.buttonSetupDialog.UseVisualStyleBackColor = true;
            this.buttonSetupDialog.Click += new System.EventHandler(this.buttonSetupDialog_Click);
            // 
            // groupBoxPulseGuide
            // 
            this.groupBoxPulseGuide.Controls.Add(this.checkBoxForceIndependentAxis);
            this.groupBoxPulseGuide.Controls.Add(this.checkBoxIsUseGuideRate);
            this.groupBoxPulseGuide.Controls.Add(this.label2);
            this.groupBoxPulseGuide.Controls.Add(this.label3);
            this.groupBoxPulseGuide.Controls.Add(this.label4);
            this.groupBoxPulseGuide.Controls.Add(this.textboxRaGuideRate);
            this.groupBoxPulseGuide.Controls.Add(this.textBoxDecGuideRate);
            this.groupBoxPulseGuide.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBoxPulseGuide, "groupBoxPulseGuide");
            this.groupBoxPulseGuide.Name = "groupBoxPulseGuide";
            this.groupBoxPulseGuide.TabStop = false;
            // 
            // checkBoxForceIndependentAxis
            // 
            resources.ApplyResources(this.checkBoxForceIndependentAxis, "checkBoxForceIndependentAxis");
            this.checkBoxForceIndependentAxis.Name = "checkBoxForceIndependentAxis";
            this.checkBoxForceIndependentAxis.UseVisualStyleBackColor = true;
            this.checkBoxForceIndependentAxis.CheckedChanged += new System.EventHandler(this.checkBoxForceIndependentAxis_CheckedChanged);
            // 
            // checkBoxIsUseGuideRate
            // 
            resources.ApplyResources(this.checkBoxIsUseGuideRate, "checkBoxIsUseGuideRate");
            this.checkBoxIsUseGuideRate.Name = "checkBoxIsUseGuideRate";
            this.checkBoxIsUseGuideRate.UseVisualStyleBackColor = true;
            this.checkBoxIsUseGuideRate.CheckedChanged += new System.EventHandler(this.checkBoxIsUseGuideRate_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textboxRaGuideRate
            // 
            resources.ApplyResources(this.textboxRaGuideRate, "textboxRaGuideRate");
            this.textboxRaGuideRate.Name = "textboxRaGuideRate";
            this.textboxRaGuideRate.Validating += new System.ComponentModel.CancelEventHandler(this.textboxRaGuideRate_Validating);
            // 
            // textBoxDecGuideRate
            // 
            resources.ApplyResources(this.textBoxDecGuideRate, "textBoxDecGuideRate");
            this.textBoxDecGuideRate.Name = "textBoxDecGuideRate";
            this.textBoxDecGuideRate.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDecGuideRate_Validating);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBoxDriver
            // 
            this.groupBoxDriver.Controls.Add(this.labelProgID);
            this.groupBoxDriver.Controls.Add(this.labelCurrentSetting);
            this.groupBoxDriver.Controls.Add(this.buttonChooseTelescope);
            resources.ApplyResources(this.groupBoxDriver, "groupBoxDriver");
            this.groupBoxDriver.Name = "groupBoxDriver";
            this.groupBoxDriver.TabStop = false;
            // 
            // labelProgID
            // 
            resources.ApplyResources(this.labelProgID, "labelProgID");
            this.labelProgID.Name = "labelProgID";
            // 
            // labelCurrentSetting
            // 
            resources.ApplyResources(this.labelCurrentSetting, "labelCurrentSetting");
            this.labelCurrentSetting.Name = "labelCurrentSetting";
            // 
            // buttonChooseTelescope
            // 
            resources.ApplyResources(this.buttonChooseTelescope, "buttonChooseTelescope");
            this.buttonChooseTelescope.Name = "buttonChooseTelescope";
            this.buttonChooseTelescope.UseVisualStyleBackColor = true;
            this.buttonChooseTelescope.Click += new System.EventHandler(this.buttonChooseTelescope_Click);
            // 
            // groupBoxGuideMethod
            // 
            this.groupBoxGuideMethod.Controls.Add(this.radioButtonRateChangeGuide);
            this.groupBoxGuideMethod.Controls.Add(this.radioButtonPulseGuide);
            resources.ApplyResources(this.groupBoxGuideMethod, "groupBoxGuideMethod");
            this.groupBoxGuideMethod.Name = "groupBoxGuideMethod";
            this.groupBoxGuideMethod.TabStop = false;
            // 
            // radioButtonRateChangeGuide
            // 
            resources.ApplyResources(this.radioButtonRateChangeGuide, "radioButtonRateChangeGuide");
            this.radioButtonRateChangeGuide.Name = "radioButtonRateChangeGuide";
            this.radioButtonRateChangeGuide.TabStop = true;
            this.radioButtonRateChangeGuide.UseVisualStyleBackColor = true;
            // 
            // radioButtonPulseGuide
            // 
            resources.ApplyResources(this.radioButtonPulseGuide, "radioButtonPulseGuide");
            this.radioButtonPulseGuide.Name = "radioButtonPulseGuide";
            this.radioButtonPulseGuide.TabStop = true;
            this.radioButtonPulseGuide.UseVisualStyleBackColor = true;
            this.radioButtonPulseGuide.CheckedChanged += new System.EventHandler(this.radioButtonPulseGuide_CheckedChanged);
            // 
            // groupBoxRateChangeGuide
            // 
            this.groupBoxRateChangeGuide.Controls.Add(this.labelRaRatioUnit);
            this.groupBoxRateChangeGuide.Controls.Add(this.labelDecRatioUnit);
            this.groupBoxRateChangeGuide.Controls.Add(this.labelDecRatio);
            this.groupBoxRateChangeGuide.Controls.Add(this.textBoxRaRatio);
            this.groupBoxRateChangeGuide.Controls.Add(this.textBoxDecRatio);
            this.groupBoxRateChangeGuide.Controls.Add(this.labelRaRatio);
            resources.ApplyResources(this.groupBoxRateChangeGuide, "groupBoxRateChangeGuide");
            this.groupBoxRateChangeGuide.Name = "groupBoxRateChangeGuide";
            this.groupBoxRateChangeGuide.TabStop = false;
            // 
            // labelRaRatioUnit
            // 
            resources.ApplyResources(this.labelRaRatioUnit, "labelRaRatioUnit");
            this.labelRaRatioUnit.Name = "labelRaRatioUnit";
            // 
            // labelDecRatioUnit
            // 
            resources.ApplyResources(this.labelDecRatioUnit, "labelDecRatioUnit");
            this.labelDecRatioUnit.Name = "labelDecRatioUnit";
            // 
            // labelDecRatio
            // 
            resources.ApplyResources(this.labelDecRatio, "labelDecRatio");
            this.labelDecRatio.Name = "labelDecRatio";
            // 
            // textBoxRaRatio
            // 
            resources.ApplyResources(this.textBoxRaRatio, "textBoxRaRatio");
            this.textBoxRaRatio.Name = "textBoxRaRatio";
            this.textBoxRaRatio.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxRaRatio_Validating);
            // 
            // textBoxDecRatio
            // 
            resources.ApplyResources(this.textBoxDecRatio, "textBoxDecRatio");
            this.textBoxDecRatio.Name = "textBoxDecRatio";
            this.textBoxDecRatio.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDecRatio_Validating);
            // 
            // labelRaRatio
            // 
            resources.ApplyResources(this.labelRaRatio, "labelRaRatio");
            this.labelRaRatio.Name = "labelRaRatio";
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.label1);
            this.tabPageAbout.Controls.Add(this.labelCopyRight);
            this.tabPageAbout.Controls.Add(this.labelAbout);
            resources.ApplyResources(this.tabPageAbout, "tabPageAbout");
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelCopyRight
            // 
            resources.ApplyResources(this.labelCopyRight, "labelCopyRight");
            this.labelCopyRight.Name = "labelCopyRight";
            // 
            // labelAbout
            // 
            resources.ApplyResources(this.labelAbout, "labelAbout");
            this.labelAbout.Name = "labelAbout";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormConfigASCOM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigASCOM";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.tabControl1.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.groupBoxPulseGuide.ResumeLayout(false);
            this.groupBoxPulseGuide.PerformLayout();
            this.groupBoxDriver.ResumeLayout(false);
            this.groupBoxDriver.PerformLayout();
            this.groupBoxGuideMethod.ResumeLayout(false);
            this.groupBoxGuideMethod.PerformLayout();
            this.groupBoxRateChangeGuide.ResumeLayout(false);
            this.groupBoxRateChangeGuide.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Button buttonChooseTelescope;
        private System.Windows.Forms.Label labelProgID;
        private System.Windows.Forms.Label labelCurrentSetting;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelCopyRight;
        private System.Windows.Forms.Label labelAbout;
        private System.Windows.Forms.TextBox textBoxDecRatio;
        private System.Windows.Forms.TextBox textBoxRaRatio;
        private System.Windows.Forms.Label labelDecRatio;
        private System.Windows.Forms.Label labelRaRatio;
        private System.Windows.Forms.Label labelRaRatioUnit;
        private System.Windows.Forms.GroupBox groupBoxRateChangeGuide;
        private System.Windows.Forms.Label labelDecRatioUnit;
        private System.Windows.Forms.GroupBox groupBoxGuideMethod;
        private System.Windows.Forms.RadioButton radioButtonRateChangeGuide;
        private System.Windows.Forms.RadioButton radioButtonPulseGuide;
        private System.Windows.Forms.GroupBox groupBoxDriver;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxPulseGuide;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textboxRaGuideRate;
        private System.Windows.Forms.TextBox textBoxDecGuideRate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonSetupDialog;
        private System.Windows.Forms.CheckBox checkBoxIsUseGuideRate;
        private System.Windows.Forms.CheckBox checkBoxForceIndependentAxis;
    }
}
