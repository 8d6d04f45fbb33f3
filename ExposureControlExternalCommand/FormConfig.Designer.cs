namespace com.bridenia.iAG.IO.ExposureControlExternalCommand
{
    partial class FormConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxCommandStart = new System.Windows.Forms.TextBox();
            this.groupBoxCommandStart = new System.Windows.Forms.GroupBox();
            this.buttonTestStart = new System.Windows.Forms.Button();
            this.buttonBrowsStart = new System.Windows.Forms.Button();
            this.labelArg = new System.Windows.Forms.Label();
            this.labelCommand = new System.Windows.Forms.Label();
            this.textBoxArgStart = new System.Windows.Forms.TextBox();
            this.groupBoxCommandStop = new System.Windows.Forms.GroupBox();
            this.buttonTestStop = new System.Windows.Forms.Button();
            this.buttonBrowsStop = new System.Windows.Forms.Button();
            this.labelArgStop = new System.Windows.Forms.Label();
            this.textBoxArgStop = new System.Windows.Forms.TextBox();
            this.labelCommandStop = new System.Windows.Forms.Label();
            this.textBoxCommandStop = new System.Windows.Forms.TextBox();
            this.groupBoxCommandStart.SuspendLayout();
            this.groupBoxCommandStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxCommandStart
            // 
            resources.ApplyResources(this.textBoxCommandStart, "textBoxCommandStart");
            this.textBoxCommandStart.Name = "textBoxCommandStart";
            // 
            // groupBoxCommandStart
            // 
            resources.ApplyResources(this.groupBoxCommandStart, "groupBoxCommandStart");
            this.groupBoxCommandStart.Controls.Add(this.buttonTestStart);
            this.groupBoxCommandStart.Controls.Add(this.buttonBrowsStart);
            this.groupBoxCommandStart.Controls.Add(this.labelArg);
            this.groupBoxCommandStart.Controls.Add(this.labelCommand);
            this.groupBoxCommandStart.Controls.Add(this.textBoxArgStart);
            this.groupBoxCommandStart.Controls.Add(this.textBoxCommandStart);
            this.groupBoxCommandStart.Name = "groupBoxCommandStart";
            this.groupBoxCommandStart.TabStop = false;
            // 
            // buttonTestStart
            // 
            resources.ApplyResources(this.buttonTestStart, "buttonTestStart");
            this.buttonTestStart.Name = "buttonTestStart";
            this.buttonTestStart.UseVisualStyleBackColor = true;
            this.buttonTestStart.Click += new System.EventHandler(this.buttonTestStart_Click);
            // 
            // buttonBrowsStart
            // 
            resources.ApplyResources(this.buttonBrowsStart, "buttonBrowsStart");
            this.buttonBrowsStart.Name = "buttonBrowsStart";
            this.buttonBrowsStart.UseVisualStyleBackColor = true;
            this.buttonBrowsStart.Click += new System.EventHandler(this.buttonBrowsStart_Click);
            // 
            // labelArg
            // 
            resources.ApplyResources(this.labelArg, "labelArg");
            this.labelArg.Name = "labelArg";
            // 
            // labelCommand
            // 
            resources.ApplyResources(this.labelCommand, "labelCommand");
            this.labelCommand.Name = "labelCommand";
            // 
            // textBoxArgStart
            // 
            resources.ApplyResources(this.textBoxArgStart, "textBoxArgStart");
            this.textBoxArgStart.Name = "textBoxArgStart";
            // 
            // groupBoxCommandStop
            // 
            resources.ApplyResources(this.groupBoxCommandStop, "groupBoxCommandStop");
            this.groupBoxCommandStop.Controls.Add(this.buttonTestStop);
            this.groupBoxCommandStop.Controls.Add(this.buttonBrowsStop);
            this.groupBoxCommandStop.Controls.Add(this.labelArgStop);
            this.groupBoxCommandStop.Controls.Add(this.textBoxArgStop);
            this.groupBoxCommandStop.Controls.Add(this.labelCommandStop);
            this.groupBoxCommandStop.Controls.Add(this.textBoxCommandStop);
            this.groupBoxCommandStop.Name = "groupBoxCommandStop";
            this.groupBoxCommandStop.TabStop = false;
            // 
            // buttonTestStop
            // 
            resources.ApplyResources(this.buttonTestStop, "buttonTestStop");
            this.buttonTestStop.Name = "buttonTestStop";
            this.buttonTestStop.UseVisualStyleBackColor = true;
            this.buttonTestStop.Click += new System.EventHandler(this.buttonTestStop_Click);
            // 
            // buttonBrowsStop
            // 
            resources.ApplyResources(this.buttonBrowsStop, "buttonBrowsStop");
            this.buttonBrowsStop.Name = "buttonBrowsStop";
            this.buttonBrowsStop.UseVisualStyleBackColor = true;
            this.buttonBrowsStop.Click += new System.EventHandler(this.buttonBrowsStop_Click);
            // 
            // labelArgStop
            // 
            resources.ApplyResources(this.labelArgStop, "labelArgStop");
            this.labelArgStop.Name = "labelArgStop";
            // 
            // textBoxArgStop
            // 
            resources.ApplyResources(this.textBoxArgStop, "textBoxArgStop");
            this.textBoxArgStop.Name = "textBoxArgStop";
            // 
            // labelCommandStop
            // 
            resources.ApplyResources(this.labelCommandStop, "labelCommandStop");
            this.labelCommandStop.Name = "labelCommandStop";
            // 
            // textBoxCommandStop
            // 
            resources.ApplyResources(this.textBoxCommandStop, "textBoxCommandStop");
            this.textBoxCommandStop.Name = "textBoxCommandStop";
            // 
            // FormConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxCommandStop);
            this.Controls.Add(this.groupBoxCommandStart);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxCommandStart.ResumeLayout(false);
            this.groupBoxCommandStart.PerformLayout();
            this.groupBoxCommandStop.ResumeLayout(false);
            this.groupBoxCommandStop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxCommandStart;
        private System.Windows.Forms.GroupBox groupBoxCommandStart;
        private System.Windows.Forms.Label labelArg;
        private System.Windows.Forms.Label labelCommand;
        private System.Windows.Forms.TextBox textBoxArgStart;
        private System.Windows.Forms.GroupBox groupBoxCommandStop;
        private System.Windows.Forms.Label labelArgStop;
        private System.Windows.Forms.TextBox textBoxArgStop;
        private System.Windows.Forms.Label labelCommandStop;
        private System.Windows.Forms.TextBox textBoxCommandStop;
        private System.Windows.Forms.Button buttonBrowsStart;
        private System.Windows.Forms.Button buttonBrowsStop;
        private System.Windows.Forms.Button buttonTestStart;
        private System.Windows.Forms.Button buttonTestStop;
    }
}
