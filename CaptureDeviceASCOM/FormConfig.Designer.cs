namespace com.bridenia.iAG.IO.CaptureDeviceASCOM
{
    partial class FormConfig
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.Label labelProgID;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TrackBar trackBarExposureTime;
		private System.Windows.Forms.Label labelExposureTime;
		private System.Windows.Forms.Label labelExposureTimeValue;
		private System.Windows.Forms.Label labelGammaValue;
		private System.Windows.Forms.Label labelGamma;
		private System.Windows.Forms.TrackBar trackBarGamma;
		private System.Windows.Forms.Button buttonProperty;
		private System.Windows.Forms.Label labelExposureTimeUnit;
		private System.Windows.Forms.CheckBox checkBoxIsUseSyncPulseGuide;
        private System.Windows.Forms.GroupBox groupBoxPulseGuide;
        private System.Windows.Forms.GroupBox groupBoxImage;
        private System.Windows.Forms.Label labelLoStretchValue;
        private System.Windows.Forms.Label labelHiStretchValue;
        private System.Windows.Forms.TrackBar trackBarLoStretch;
        private System.Windows.Forms.TrackBar trackBarHiStretch;
        private System.Windows.Forms.Label labelLoStretch;
        private System.Windows.Forms.Label labelHiStretch;
        private System.Windows.Forms.GroupBox groupBoxStretch;
        private System.Windows.Forms.CheckBox checkBoxIsSyncCamera;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.labelProgID = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.trackBarExposureTime = new System.Windows.Forms.TrackBar();
            this.labelExposureTime = new System.Windows.Forms.Label();
            this.labelExposureTimeValue = new System.Windows.Forms.Label();
            this.labelGammaValue = new System.Windows.Forms.Label();
            this.labelGamma = new System.Windows.Forms.Label();
            this.trackBarGamma = new System.Windows.Forms.TrackBar();
            this.buttonProperty = new System.Windows.Forms.Button();
            this.labelExposureTimeUnit = new System.Windows.Forms.Label();
            this.checkBoxIsUseSyncPulseGuide = new System.Windows.Forms.CheckBox();
            this.groupBoxPulseGuide = new System.Windows.Forms.GroupBox();
            this.groupBoxImage = new System.Windows.Forms.GroupBox();
            this.groupBoxStretch = new System.Windows.Forms.GroupBox();
            this.labelLoStretchValue = new System.Windows.Forms.Label();
            this.labelHiStretchValue = new System.Windows.Forms.Label();
            this.trackBarLoStretch = new System.Windows.Forms.TrackBar();
            this.trackBarHiStretch = new System.Windows.Forms.TrackBar();
            this.labelLoStretch = new System.Windows.Forms.Label();
            this.labelHiStretch = new System.Windows.Forms.Label();
            this.checkBoxIsSyncCamera = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposureTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).BeginInit();
            this.groupBoxPulseGuide.SuspendLayout();
            this.groupBoxImage.SuspendLayout();
            this.groupBoxStretch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLoStretch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiStretch)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProgID
            // 
            resources.ApplyResources(this.labelProgID, "labelProgID");
            this.labelProgID.Name = "labelProgID";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // trackBarExposureTime
            // 
            resources.ApplyResources(this.trackBarExposureTime, "trackBarExposureTime");
            this.trackBarExposureTime.Maximum = 50;
            this.trackBarExposureTime.Name = "trackBarExposureTime";
            this.trackBarExposureTime.TickFrequency = 10;
            this.trackBarExposureTime.Value = 10;
            this.trackBarExposureTime.Scroll += new System.EventHandler(this.trackBarExposureTime_Scroll);
            // 
            // labelExposureTime
            // 
            resources.ApplyResources(this.labelExposureTime, "labelExposureTime");
            this.labelExposureTime.Name = "labelExposureTime";
            // 
            // labelExposureTimeValue
            // 
            resources.ApplyResources(this.labelExposureTimeValue, "labelExposureTimeValue");
            this.labelExposureTimeValue.Name = "labelExposureTimeValue";
            // 
            // labelGammaValue
            // 
            resources.ApplyResources(this.labelGammaValue, "labelGammaValue");
            this.labelGammaValue.Name = "labelGammaValue";
            // 
            // labelGamma
            // 
            resources.ApplyResources(this.labelGamma, "labelGamma");
            this.labelGamma.Name = "labelGamma";
            // 
            // trackBarGamma
            // 
            resources.ApplyResources(this.trackBarGamma, "trackBarGamma");
            this.trackBarGamma.Maximum = 50;
            this.trackBarGamma.Name = "trackBarGamma";
            this.trackBarGamma.TickFrequency = 10;
            this.trackBarGamma.Value = 10;
            this.trackBarGamma.Scroll += new System.EventHandler(this.trackBarGamma_Scroll);
            // 
            // buttonProperty
            // 
            resources.ApplyResources(this.buttonProperty, "buttonProperty");
            this.buttonProperty.Name = "buttonProperty";
            this.buttonProperty.UseVisualStyleBackColor = true;
            this.buttonProperty.Click += new System.EventHandler(this.buttonProperty_Click);
            // 
            // labelExposureTimeUnit
            // 
            resources.ApplyResources(this.labelExposureTimeUnit, "labelExposureTimeUnit");
            this.labelExposureTimeUnit.Name = "labelExposureTimeUnit";
            // 
            // checkBoxIsUseSyncPulseGuide
            // 
            resources.ApplyResources(this.checkBoxIsUseSyncPulseGuide, "checkBoxIsUseSyncPulseGuide");
            this.checkBoxIsUseSyncPulseGuide.Name = "checkBoxIsUseSyncPulseGuide";
            this.checkBoxIsUseSyncPulseGuide.UseVisualStyleBackColor = true;
            // 
            // groupBoxPulseGuide
            // 
            this.groupBoxPulseGuide.Controls.Add(this.checkBoxIsSyncCamera);
            this.groupBoxPulseGuide.Controls.Add(this.checkBoxIsUseSyncPulseGuide);
            resources.ApplyResources(this.groupBoxPulseGuide, "groupBoxPulseGuide");
            this.groupBoxPulseGuide.Name = "groupBoxPulseGuide";
            this.groupBoxPulseGuide.TabStop = false;
            // 
            // groupBoxImage
            // 
            this.groupBoxImage.Controls.Add(this.groupBoxStretch);
            this.groupBoxImage.Controls.Add(this.labelExposureTimeUnit);
            this.groupBoxImage.Controls.Add(this.labelGammaValue);
            this.groupBoxImage.Controls.Add(this.labelGamma);
            this.groupBoxImage.Controls.Add(this.trackBarGamma);
            this.groupBoxImage.Controls.Add(this.labelExposureTimeValue);
            this.groupBoxImage.Controls.Add(this.labelExposureTime);
            this.groupBoxImage.Controls.Add(this.trackBarExposureTime);
            resources.ApplyResources(this.groupBoxImage, "groupBoxImage");
            this.groupBoxImage.Name = "groupBoxImage";
            this.groupBoxImage.TabStop = false;
            // 
            // groupBoxStretch
            // 
            this.groupBoxStretch.Controls.Add(this.labelLoStretchValue);
            this.groupBoxStretch.Controls.Add(this.labelHiStretchValue);
            this.groupBoxStretch.Controls.Add(this.trackBarLoStretch);
            this.groupBoxStretch.Controls.Add(this.trackBarHiStretch);
            this.groupBoxStretch.Controls.Add(this.labelLoStretch);
            this.groupBoxStretch.Controls.Add(this.labelHiStretch);
            resources.ApplyResources(this.groupBoxStretch, "groupBoxStretch");
            this.groupBoxStretch.Name = "groupBoxStretch";
            this.groupBoxStretch.TabStop = false;
            // 
            // labelLoStretchValue
            // 
            resources.ApplyResources(this.labelLoStretchValue, "labelLoStretchValue");
            this.labelLoStretchValue.Name = "labelLoStretchValue";
            // 
            // labelHiStretchValue
            // 
            resources.ApplyResources(this.labelHiStretchValue, "labelHiStretchValue");
            this.labelHiStretchValue.Name = "labelHiStretchValue";
            // 
            // trackBarLoStretch
            // 
            resources.ApplyResources(this.trackBarLoStretch, "trackBarLoStretch");
            this.trackBarLoStretch.Maximum = 99;
            this.trackBarLoStretch.Name = "trackBarLoStretch";
            this.trackBarLoStretch.TickFrequency = 25;
            this.trackBarLoStretch.Scroll += new System.EventHandler(this.trackBarLoStretch_Scroll);
            // 
            // trackBarHiStretch
            // 
            resources.ApplyResources(this.trackBarHiStretch, "trackBarHiStretch");
            this.trackBarHiStretch.Maximum = 100;
            this.trackBarHiStretch.Minimum = 1;
            this.trackBarHiStretch.Name = "trackBarHiStretch";
            this.trackBarHiStretch.TickFrequency = 25;
            this.trackBarHiStretch.Value = 25;
            this.trackBarHiStretch.Scroll += new System.EventHandler(this.trackBarHiStretch_Scroll);
            // 
            // labelLoStretch
            // 
            resources.ApplyResources(this.labelLoStretch, "labelLoStretch");
            this.labelLoStretch.Name = "labelLoStretch";
            // 
            // labelHiStretch
            // 
            resources.ApplyResources(this.labelHiStretch, "labelHiStretch");
            this.labelHiStretch.Name = "labelHiStretch";
            // 
            // checkBoxIsSyncCamera
            // 
            resources.ApplyResources(this.checkBoxIsSyncCamera, "checkBoxIsSyncCamera");
            this.checkBoxIsSyncCamera.Name = "checkBoxIsSyncCamera";
            this.checkBoxIsSyncCamera.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxImage);
            this.Controls.Add(this.groupBoxPulseGuide);
            this.Controls.Add(this.buttonProperty);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelProgID);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposureTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGamma)).EndInit();
            this.groupBoxPulseGuide.ResumeLayout(false);
            this.groupBoxPulseGuide.PerformLayout();
            this.groupBoxImage.ResumeLayout(false);
            this.groupBoxImage.PerformLayout();
            this.groupBoxStretch.ResumeLayout(false);
            this.groupBoxStretch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLoStretch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarHiStretch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
