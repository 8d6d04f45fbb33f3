namespace com.bridenia.iAG
{
    partial class iAG_Form
    {

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(com.bridenia.iAG.iAG_Form));
            this.buttonCamera = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.previewPanel = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTelescopeControl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelExposure = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCurrentTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCameraConfig = new System.Windows.Forms.Button();
            this.trackBarThreshold = new System.Windows.Forms.TrackBar();
            this.labelThresoldValue = new System.Windows.Forms.Label();
            this.labelTitleTrackThresholh = new System.Windows.Forms.Label();
            this.buttonGuide = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableDarkFrameSubtraction = new System.Windows.Forms.CheckBox();
            this.comboBoxDisplayStyle = new System.Windows.Forms.ComboBox();
            this.labelFrameLabel = new System.Windows.Forms.Label();
            this.labelFrames = new System.Windows.Forms.Label();
            this.checkBoxRAReverse = new System.Windows.Forms.CheckBox();
            this.checkBoxDECReverse = new System.Windows.Forms.CheckBox();
            this.labelmsec = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelReverse = new System.Windows.Forms.Label();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.labelAngleValue = new System.Windows.Forms.Label();
            this.labelAngle = new System.Windows.Forms.Label();
            this.labelRAPlusSpeed = new System.Windows.Forms.Label();
            this.labelRAMinusSpeed = new System.Windows.Forms.Label();
            this.labelDECPlusSpeed = new System.Windows.Forms.Label();
            this.labelDECMinusSpeed = new System.Windows.Forms.Label();
            this.labelRAPlusSpeedValue = new System.Windows.Forms.Label();
            this.labelRAMinusSpeedValue = new System.Windows.Forms.Label();
            this.labelDECPlusSpeedValue = new System.Windows.Forms.Label();
            this.labelDECMinusSpeedValue = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBoxSpeed = new System.Windows.Forms.GroupBox();
            this.labelCorrectRatio = new System.Windows.Forms.Label();
            this.labelCorrectRatioValue = new System.Windows.Forms.Label();
            this.buttonCalibrationReset = new System.Windows.Forms.Button();
            this.labelDeadZoneSizeValue = new System.Windows.Forms.Label();
            this.labelDeadZoneSize = new System.Windows.Forms.Label();
            this.labelDeltaRAPixelValue = new System.Windows.Forms.Label();
            this.labelDeltaRAPixel = new System.Windows.Forms.Label();
            this.labelDeltaDECPixelValue = new System.Windows.Forms.Label();
            this.labelDeltaDECPixel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonExposure = new System.Windows.Forms.Button();
            this.groupBoxInterval = new System.Windows.Forms.GroupBox();
            this.labelMultiple = new System.Windows.Forms.Label();
            this.labelGuideMode = new System.Windows.Forms.Label();
            this.comboBoxGuideMode = new System.Windows.Forms.ComboBox();
            this.labelMessageLabel = new System.Windows.Forms.Label();
            this.buttonOperation = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBoxSpeed.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCamera
            // 
            resources.ApplyResources(this.buttonCamera, "buttonCamera");
            this.buttonCamera.Name = "buttonCamera";
            this.buttonCamera.UseVisualStyleBackColor = true;
            this.buttonCamera.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Interval = com.bridenia.iAG.iAG_Form.TIMER_INTERVAL_IN_SYNC_CAPTURE_DEVICE;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // previewPanel
            // 
            resources.ApplyResources(this.previewPanel, "previewPanel");
            this.previewPanel.Name = "previewPanel";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelTelescopeControl,
            this.toolStripStatusLabelExposure,
            this.toolStripStatusLabelCurrentTime,
            this.toolStripStatusLabel2});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.Stretch = false;
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabelTelescopeControl
            // 
            resources.ApplyResources(this.toolStripStatusLabelTelescopeControl, "toolStripStatusLabelTelescopeControl");
            this.toolStripStatusLabelTelescopeControl.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripStatusLabelTelescopeControl.Name = "toolStripStatusLabelTelescopeControl";
            // 
            // toolStripStatusLabelExposure
            // 
            resources.ApplyResources(this.toolStripStatusLabelExposure, "toolStripStatusLabelExposure");
            this.toolStripStatusLabelExposure.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripStatusLabelExposure.Name = "toolStripStatusLabelExposure";
            // 
            // toolStripStatusLabelCurrentTime
            // 
            resources.ApplyResources(this.toolStripStatusLabelCurrentTime, "toolStripStatusLabelCurrentTime");
            this.toolStripStatusLabelCurrentTime.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripStatusLabelCurrentTime.Name = "toolStripStatusLabelCurrentTime";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonCameraConfig
            // 
            resources.ApplyResources(this.buttonCameraConfig, "buttonCameraConfig");
            this.buttonCameraConfig.Name = "buttonCameraConfig";
            this.buttonCameraConfig.UseVisualStyleBackColor = true;
            this.buttonCameraConfig.Click += new System.EventHandler(this.buttonCameraConfig_Click);
            // 
            // trackBarThreshold
            // 
            resources.ApplyResources(this.trackBarThreshold, "trackBarThreshold");
            this.trackBarThreshold.LargeChange = 10;
            this.trackBarThreshold.Maximum = 255;
            this.trackBarThreshold.Name = "trackBarThreshold";
            this.trackBarThreshold.TickFrequency = 64;
            this.trackBarThreshold.Scroll += new System.EventHandler(this.trackBarThreshold_Scroll);
            // 
            // labelThresoldValue
            // 
            resources.ApplyResources(this.labelThresoldValue, "labelThresoldValue");
            this.labelThresoldValue.Name = "labelThresoldValue";
            // 
            // labelTitleTrackThresholh
            // 
            resources.ApplyResources(this.labelTitleTrackThresholh, "labelTitleTrackThresholh");
            this.labelTitleTrackThresholh.Name = "labelTitleTrackThresholh";
            // 
            // buttonGuide
            // 
            resources.ApplyResources(this.buttonGuide, "buttonGuide");
            this.buttonGuide.Name = "buttonGuide";
            this.buttonGuide.UseVisualStyleBackColor = true;
            this.buttonGuide.Click += new System.EventHandler(this.buttonGuide_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxEnableDarkFrameSubtraction);
            this.groupBox1.Controls.Add(this.comboBoxDisplayStyle);
            this.groupBox1.Controls.Add(this.labelThresoldValue);
            this.groupBox1.Controls.Add(this.labelTitleTrackThresholh);
            this.groupBox1.Controls.Add(this.trackBarThreshold);
            this.groupBox1.Controls.Add(this.buttonCameraConfig);
            this.groupBox1.Controls.Add(this.buttonCamera);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxEnableDarkFrameSubtraction
            // 
            resources.ApplyResources(this.checkBoxEnableDarkFrameSubtraction, "checkBoxEnableDarkFrameSubtraction");
            this.checkBoxEnableDarkFrameSubtraction.Name = "checkBoxEnableDarkFrameSubtraction";
            this.checkBoxEnableDarkFrameSubtraction.UseVisualStyleBackColor = true;
            this.checkBoxEnableDarkFrameSubtraction.CheckedChanged += new System.EventHandler(this.checkBoxEnableDarkFrameSubtraction_CheckedChanged);
            // 
            // comboBoxDisplayStyle
            // 
            this.comboBoxDisplayStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplayStyle.FormattingEnabled = true;
            this.comboBoxDisplayStyle.Items.AddRange(new object[] {
            resources.GetString("comboBoxDisplayStyle.Items"),
            resources.GetString("comboBoxDisplayStyle.Items1"),
            resources.GetString("comboBoxDisplayStyle.Items2"),
            resources.GetString("comboBoxDisplayStyle.Items3"),
            resources.GetString("comboBoxDisplayStyle.Items4")});
            resources.ApplyResources(this.comboBoxDisplayStyle, "comboBoxDisplayStyle");
            this.comboBoxDisplayStyle.Name = "comboBoxDisplayStyle";
            this.comboBoxDisplayStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplayStyle_SelectedIndexChanged);
            // 
            // labelFrameLabel
            // 
            resources.ApplyResources(this.labelFrameLabel, "labelFrameLabel");
            this.labelFrameLabel.Name = "labelFrameLabel";
            // 
            // labelFrames
            // 
            resources.ApplyResources(this.labelFrames, "labelFrames");
            this.labelFrames.Name = "labelFrames";
            // 
            // checkBoxRAReverse
            // 
            resources.ApplyResources(this.checkBoxRAReverse, "checkBoxRAReverse");
            this.checkBoxRAReverse.Name = "checkBoxRAReverse";
            this.checkBoxRAReverse.UseVisualStyleBackColor = true;
            this.checkBoxRAReverse.CheckedChanged += new System.EventHandler(this.checkBoxRAReverse_CheckedChanged);
            // 
            // checkBoxDECReverse
            // 
            resources.ApplyResources(this.checkBoxDECReverse, "checkBoxDECReverse");
            this.checkBoxDECReverse.Name = "checkBoxDECReverse";
            this.checkBoxDECReverse.UseVisualStyleBackColor = true;
            this.checkBoxDECReverse.CheckedChanged += new System.EventHandler(this.checkBoxDECReverse_CheckedChanged);
            // 
            // labelmsec
            // 
            resources.ApplyResources(this.labelmsec, "labelmsec");
            this.labelmsec.Name = "labelmsec";
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.Color.Silver;
            this.labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelStatus.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // labelMessage
            // 
            this.labelMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // labelReverse
            // 
            resources.ApplyResources(this.labelReverse, "labelReverse");
            this.labelReverse.Name = "labelReverse";
            // 
            // buttonConfig
            // 
            resources.ApplyResources(this.buttonConfig, "buttonConfig");
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // pictureBoxGraph
            // 
            resources.ApplyResources(this.pictureBoxGraph, "pictureBoxGraph");
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.TabStop = false;
            // 
            // labelAngleValue
            // 
            resources.ApplyResources(this.labelAngleValue, "labelAngleValue");
            this.labelAngleValue.Name = "labelAngleValue";
            // 
            // labelAngle
            // 
            resources.ApplyResources(this.labelAngle, "labelAngle");
            this.labelAngle.Name = "labelAngle";
            // 
            // labelRAPlusSpeed
            // 
            resources.ApplyResources(this.labelRAPlusSpeed, "labelRAPlusSpeed");
            this.labelRAPlusSpeed.Name = "labelRAPlusSpeed";
            // 
            // labelRAMinusSpeed
            // 
            resources.ApplyResources(this.labelRAMinusSpeed, "labelRAMinusSpeed");
            this.labelRAMinusSpeed.Name = "labelRAMinusSpeed";
            // 
            // labelDECPlusSpeed
            // 
            resources.ApplyResources(this.labelDECPlusSpeed, "labelDECPlusSpeed");
            this.labelDECPlusSpeed.Name = "labelDECPlusSpeed";
            // 
            // labelDECMinusSpeed
            // 
            resources.ApplyResources(this.labelDECMinusSpeed, "labelDECMinusSpeed");
            this.labelDECMinusSpeed.Name = "labelDECMinusSpeed";
            // 
            // labelRAPlusSpeedValue
            // 
            resources.ApplyResources(this.labelRAPlusSpeedValue, "labelRAPlusSpeedValue");
            this.labelRAPlusSpeedValue.Name = "labelRAPlusSpeedValue";
            // 
            // labelRAMinusSpeedValue
            // 
            resources.ApplyResources(this.labelRAMinusSpeedValue, "labelRAMinusSpeedValue");
            this.labelRAMinusSpeedValue.Name = "labelRAMinusSpeedValue";
            // 
            // labelDECPlusSpeedValue
            // 
            resources.ApplyResources(this.labelDECPlusSpeedValue, "labelDECPlusSpeedValue");
            this.labelDECPlusSpeedValue.Name = "labelDECPlusSpeedValue";
            // 
            // labelDECMinusSpeedValue
            // 
            resources.ApplyResources(this.labelDECMinusSpeedValue, "labelDECMinusSpeedValue");
            this.labelDECMinusSpeedValue.Name = "labelDECMinusSpeedValue";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBoxSpeed);
            this.groupBox2.Controls.Add(this.buttonCalibrationReset);
            this.groupBox2.Controls.Add(this.labelReverse);
            this.groupBox2.Controls.Add(this.labelAngle);
            this.groupBox2.Controls.Add(this.labelAngleValue);
            this.groupBox2.Controls.Add(this.checkBoxDECReverse);
            this.groupBox2.Controls.Add(this.checkBoxRAReverse);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBoxSpeed
            // 
            this.groupBoxSpeed.Controls.Add(this.labelCorrectRatio);
            this.groupBoxSpeed.Controls.Add(this.labelCorrectRatioValue);
            this.groupBoxSpeed.Controls.Add(this.labelDECMinusSpeedValue);
            this.groupBoxSpeed.Controls.Add(this.labelDECPlusSpeedValue);
            this.groupBoxSpeed.Controls.Add(this.labelRAMinusSpeedValue);
            this.groupBoxSpeed.Controls.Add(this.labelRAPlusSpeedValue);
            this.groupBoxSpeed.Controls.Add(this.labelDECMinusSpeed);
            this.groupBoxSpeed.Controls.Add(this.labelDECPlusSpeed);
            this.groupBoxSpeed.Controls.Add(this.labelRAMinusSpeed);
            this.groupBoxSpeed.Controls.Add(this.labelRAPlusSpeed);
            resources.ApplyResources(this.groupBoxSpeed, "groupBoxSpeed");
            this.groupBoxSpeed.Name = "groupBoxSpeed";
            this.groupBoxSpeed.TabStop = false;
            // 
            // labelCorrectRatio
            // 
            resources.ApplyResources(this.labelCorrectRatio, "labelCorrectRatio");
            this.labelCorrectRatio.Name = "labelCorrectRatio";
            // 
            // labelCorrectRatioValue
            // 
            resources.ApplyResources(this.labelCorrectRatioValue, "labelCorrectRatioValue");
            this.labelCorrectRatioValue.Name = "labelCorrectRatioValue";
            // 
            // buttonCalibrationReset
            // 
            resources.ApplyResources(this.buttonCalibrationReset, "buttonCalibrationReset");
            this.buttonCalibrationReset.Name = "buttonCalibrationReset";
            this.buttonCalibrationReset.UseVisualStyleBackColor = true;
            this.buttonCalibrationReset.Click += new System.EventHandler(this.buttonCalibrationReset_Click);
            // 
            // labelDeadZoneSizeValue
            // 
            resources.ApplyResources(this.labelDeadZoneSizeValue, "labelDeadZoneSizeValue");
            this.labelDeadZoneSizeValue.Name = "labelDeadZoneSizeValue";
            // 
            // labelDeadZoneSize
            // 
            resources.ApplyResources(this.labelDeadZoneSize, "labelDeadZoneSize");
            this.labelDeadZoneSize.Name = "labelDeadZoneSize";
            // 
            // labelDeltaRAPixelValue
            // 
            resources.ApplyResources(this.labelDeltaRAPixelValue, "labelDeltaRAPixelValue");
            this.labelDeltaRAPixelValue.Name = "labelDeltaRAPixelValue";
            // 
            // labelDeltaRAPixel
            // 
            resources.ApplyResources(this.labelDeltaRAPixel, "labelDeltaRAPixel");
            this.labelDeltaRAPixel.Name = "labelDeltaRAPixel";
            // 
            // labelDeltaDECPixelValue
            // 
            resources.ApplyResources(this.labelDeltaDECPixelValue, "labelDeltaDECPixelValue");
            this.labelDeltaDECPixelValue.Name = "labelDeltaDECPixelValue";
            // 
            // labelDeltaDECPixel
            // 
            resources.ApplyResources(this.labelDeltaDECPixel, "labelDeltaDECPixel");
            this.labelDeltaDECPixel.Name = "labelDeltaDECPixel";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelDeadZoneSizeValue);
            this.groupBox3.Controls.Add(this.labelDeadZoneSize);
            this.groupBox3.Controls.Add(this.buttonExposure);
            this.groupBox3.Controls.Add(this.groupBoxInterval);
            this.groupBox3.Controls.Add(this.labelGuideMode);
            this.groupBox3.Controls.Add(this.comboBoxGuideMode);
            this.groupBox3.Controls.Add(this.labelDeltaDECPixel);
            this.groupBox3.Controls.Add(this.labelDeltaDECPixelValue);
            this.groupBox3.Controls.Add(this.labelDeltaRAPixel);
            this.groupBox3.Controls.Add(this.labelDeltaRAPixelValue);
            this.groupBox3.Controls.Add(this.buttonGuide);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // buttonExposure
            // 
            resources.ApplyResources(this.buttonExposure, "buttonExposure");
            this.buttonExposure.Name = "buttonExposure";
            this.buttonExposure.UseVisualStyleBackColor = true;
            this.buttonExposure.Click += new System.EventHandler(this.buttonExposure_Click);
            // 
            // groupBoxInterval
            // 
            this.groupBoxInterval.Controls.Add(this.labelMultiple);
            this.groupBoxInterval.Controls.Add(this.labelFrameLabel);
            this.groupBoxInterval.Controls.Add(this.labelFrames);
            this.groupBoxInterval.Controls.Add(this.labelmsec);
            this.groupBoxInterval.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBoxInterval, "groupBoxInterval");
            this.groupBoxInterval.Name = "groupBoxInterval";
            this.groupBoxInterval.TabStop = false;
            // 
            // labelMultiple
            // 
            resources.ApplyResources(this.labelMultiple, "labelMultiple");
            this.labelMultiple.Name = "labelMultiple";
            // 
            // labelGuideMode
            // 
            resources.ApplyResources(this.labelGuideMode, "labelGuideMode");
            this.labelGuideMode.Name = "labelGuideMode";
            // 
            // comboBoxGuideMode
            // 
            this.comboBoxGuideMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGuideMode.FormattingEnabled = true;
            this.comboBoxGuideMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxGuideMode.Items"),
            resources.GetString("comboBoxGuideMode.Items1")});
            resources.ApplyResources(this.comboBoxGuideMode, "comboBoxGuideMode");
            this.comboBoxGuideMode.Name = "comboBoxGuideMode";
            this.comboBoxGuideMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxGuideMode_SelectedIndexChanged);
            // 
            // labelMessageLabel
            // 
            resources.ApplyResources(this.labelMessageLabel, "labelMessageLabel");
            this.labelMessageLabel.Name = "labelMessageLabel";
            // 
            // buttonOperation
            // 
            resources.ApplyResources(this.buttonOperation, "buttonOperation");
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.UseVisualStyleBackColor = true;
            this.buttonOperation.Click += new System.EventHandler(this.buttonOperation_Click);
            // 
            // iAG_Form
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonOperation);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelMessageLabel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.buttonConfig);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.previewPanel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "iAG_Form";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.iAG_Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.iAG_Form_FormClosed);
            this.Load += new System.EventHandler(this.iAG_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThreshold)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxSpeed.ResumeLayout(false);
            this.groupBoxSpeed.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxInterval.ResumeLayout(false);
            this.groupBoxInterval.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
