namespace com.bridenia.iAG.Graph.GraphTimeGap {
    partial class GraphTimeGapConfig {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphTimeGapConfig));
            this.labelHorizonalFullScale = new System.Windows.Forms.Label();
            this.labelVirticalFullScalePixel = new System.Windows.Forms.Label();
            this.labelVirticalFullScaleCorrdtionTime = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboBoxGraphTimeFullScale = new System.Windows.Forms.ComboBox();
            this.comboBoxGraphPixelFullScale = new System.Windows.Forms.ComboBox();
            this.comboBoxGraphCorrectTimeFullScale = new System.Windows.Forms.ComboBox();
            this.groupBoxColor = new System.Windows.Forms.GroupBox();
            this.labelControledGap = new System.Windows.Forms.Label();
            this.labelExposureColor = new System.Windows.Forms.Label();
            this.labelLineColor = new System.Windows.Forms.Label();
            this.labelCorrectionTimeColor = new System.Windows.Forms.Label();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.labelGapColor = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHorizonalFullScale
            // 
            resources.ApplyResources(this.labelHorizonalFullScale, "labelHorizonalFullScale");
            this.labelHorizonalFullScale.Name = "labelHorizonalFullScale";
            // 
            // labelVirticalFullScalePixel
            // 
            resources.ApplyResources(this.labelVirticalFullScalePixel, "labelVirticalFullScalePixel");
            this.labelVirticalFullScalePixel.Name = "labelVirticalFullScalePixel";
            // 
            // labelVirticalFullScaleCorrdtionTime
            // 
            resources.ApplyResources(this.labelVirticalFullScaleCorrdtionTime, "labelVirticalFullScaleCorrdtionTime");
            this.labelVirticalFullScaleCorrdtionTime.Name = "labelVirticalFullScaleCorrdtionTime";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // comboBoxGraphTimeFullScale
            // 
            this.comboBoxGraphTimeFullScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphTimeFullScale.FormattingEnabled = true;
            this.comboBoxGraphTimeFullScale.Items.AddRange(new object[] {
            resources.GetString("comboBoxGraphTimeFullScale.Items"),
            resources.GetString("comboBoxGraphTimeFullScale.Items1"),
            resources.GetString("comboBoxGraphTimeFullScale.Items2"),
            resources.GetString("comboBoxGraphTimeFullScale.Items3"),
            resources.GetString("comboBoxGraphTimeFullScale.Items4")});
            resources.ApplyResources(this.comboBoxGraphTimeFullScale, "comboBoxGraphTimeFullScale");
            this.comboBoxGraphTimeFullScale.Name = "comboBoxGraphTimeFullScale";
            this.comboBoxGraphTimeFullScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphTimeFullScale_SelectedIndexChanged);
            // 
            // comboBoxGraphPixelFullScale
            // 
            this.comboBoxGraphPixelFullScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphPixelFullScale.FormattingEnabled = true;
            this.comboBoxGraphPixelFullScale.Items.AddRange(new object[] {
            resources.GetString("comboBoxGraphPixelFullScale.Items"),
            resources.GetString("comboBoxGraphPixelFullScale.Items1"),
            resources.GetString("comboBoxGraphPixelFullScale.Items2")});
            resources.ApplyResources(this.comboBoxGraphPixelFullScale, "comboBoxGraphPixelFullScale");
            this.comboBoxGraphPixelFullScale.Name = "comboBoxGraphPixelFullScale";
            this.comboBoxGraphPixelFullScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphPixelFullScale_SelectedIndexChanged);
            // 
            // comboBoxGraphCorrectTimeFullScale
            // 
            this.comboBoxGraphCorrectTimeFullScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphCorrectTimeFullScale.FormattingEnabled = true;
            this.comboBoxGraphCorrectTimeFullScale.Items.AddRange(new object[] {
            resources.GetString("comboBoxGraphCorrectTimeFullScale.Items"),
            resources.GetString("comboBoxGraphCorrectTimeFullScale.Items1"),
            resources.GetString("comboBoxGraphCorrectTimeFullScale.Items2")});
            resources.ApplyResources(this.comboBoxGraphCorrectTimeFullScale, "comboBoxGraphCorrectTimeFullScale");
            this.comboBoxGraphCorrectTimeFullScale.Name = "comboBoxGraphCorrectTimeFullScale";
            this.comboBoxGraphCorrectTimeFullScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphCorrectTimeFullScale_SelectedIndexChanged);
            // 
            // groupBoxColor
            // 
            this.groupBoxColor.Controls.Add(this.labelControledGap);
            this.groupBoxColor.Controls.Add(this.labelExposureColor);
            this.groupBoxColor.Controls.Add(this.labelLineColor);
            this.groupBoxColor.Controls.Add(this.labelCorrectionTimeColor);
            this.groupBoxColor.Controls.Add(this.labelBackColor);
            this.groupBoxColor.Controls.Add(this.labelGapColor);
            resources.ApplyResources(this.groupBoxColor, "groupBoxColor");
            this.groupBoxColor.Name = "groupBoxColor";
            this.groupBoxColor.TabStop = false;
            // 
            // labelControledGap
            // 
            this.labelControledGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelControledGap, "labelControledGap");
            this.labelControledGap.Name = "labelControledGap";
            this.labelControledGap.Click += new System.EventHandler(this.labelControledGap_Click);
            // 
            // labelExposureColor
            // 
            this.labelExposureColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelExposureColor, "labelExposureColor");
            this.labelExposureColor.Name = "labelExposureColor";
            this.labelExposureColor.Click += new System.EventHandler(this.labelExposureColor_Click);
            // 
            // labelLineColor
            // 
            this.labelLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelLineColor, "labelLineColor");
            this.labelLineColor.Name = "labelLineColor";
            this.labelLineColor.Click += new System.EventHandler(this.labelLineColor_Click);
            // 
            // labelCorrectionTimeColor
            // 
            this.labelCorrectionTimeColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelCorrectionTimeColor, "labelCorrectionTimeColor");
            this.labelCorrectionTimeColor.Name = "labelCorrectionTimeColor";
            this.labelCorrectionTimeColor.Click += new System.EventHandler(this.labelCorrectionTimeColor_Click);
            // 
            // labelBackColor
            // 
            this.labelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelBackColor, "labelBackColor");
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Click += new System.EventHandler(this.labelBackColor_Click);
            // 
            // labelGapColor
            // 
            this.labelGapColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelGapColor, "labelGapColor");
            this.labelGapColor.Name = "labelGapColor";
            this.labelGapColor.Click += new System.EventHandler(this.labelGapColor_Click);
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // GraphTimeGapConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.groupBoxColor);
            this.Controls.Add(this.comboBoxGraphCorrectTimeFullScale);
            this.Controls.Add(this.comboBoxGraphPixelFullScale);
            this.Controls.Add(this.comboBoxGraphTimeFullScale);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelVirticalFullScaleCorrdtionTime);
            this.Controls.Add(this.labelVirticalFullScalePixel);
            this.Controls.Add(this.labelHorizonalFullScale);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphTimeGapConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxColor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelHorizonalFullScale;
        private System.Windows.Forms.Label labelVirticalFullScalePixel;
        private System.Windows.Forms.Label labelVirticalFullScaleCorrdtionTime;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox comboBoxGraphTimeFullScale;
        private System.Windows.Forms.ComboBox comboBoxGraphPixelFullScale;
        private System.Windows.Forms.ComboBox comboBoxGraphCorrectTimeFullScale;
        private System.Windows.Forms.GroupBox groupBoxColor;
        private System.Windows.Forms.Label labelExposureColor;
        private System.Windows.Forms.Label labelLineColor;
        private System.Windows.Forms.Label labelCorrectionTimeColor;
        private System.Windows.Forms.Label labelBackColor;
        private System.Windows.Forms.Label labelGapColor;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Label labelControledGap;
    }
}
