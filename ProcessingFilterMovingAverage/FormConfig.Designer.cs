namespace com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage
{
    partial class FormConfig
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.checkBoxIsUseWeightedMA = new System.Windows.Forms.CheckBox();
            this.trackBarMA = new System.Windows.Forms.TrackBar();
            this.labelOrder = new System.Windows.Forms.Label();
            this.labelOrderValue = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxIsEnableRa = new System.Windows.Forms.CheckBox();
            this.checkBoxIsEnableDEC = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMA)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxIsUseWeightedMA
            // 
            resources.ApplyResources(this.checkBoxIsUseWeightedMA, "checkBoxIsUseWeightedMA");
            this.checkBoxIsUseWeightedMA.Name = "checkBoxIsUseWeightedMA";
            this.checkBoxIsUseWeightedMA.UseVisualStyleBackColor = true;
            this.checkBoxIsUseWeightedMA.CheckedChanged += new System.EventHandler(this.checkBoxIsUseWeightedMA_CheckedChanged);
            // 
            // trackBarMA
            // 
            this.trackBarMA.LargeChange = 1;
            resources.ApplyResources(this.trackBarMA, "trackBarMA");
            this.trackBarMA.Maximum = 8;
            this.trackBarMA.Minimum = 2;
            this.trackBarMA.Name = "trackBarMA";
            this.trackBarMA.TickFrequency = 2;
            this.trackBarMA.Value = 2;
            this.trackBarMA.Scroll += new System.EventHandler(this.trackBarMA_Scroll);
            // 
            // labelOrder
            // 
            resources.ApplyResources(this.labelOrder, "labelOrder");
            this.labelOrder.Name = "labelOrder";
            // 
            // labelOrderValue
            // 
            resources.ApplyResources(this.labelOrderValue, "labelOrderValue");
            this.labelOrderValue.Name = "labelOrderValue";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxIsEnableRa
            // 
            resources.ApplyResources(this.checkBoxIsEnableRa, "checkBoxIsEnableRa");
            this.checkBoxIsEnableRa.Name = "checkBoxIsEnableRa";
            this.checkBoxIsEnableRa.UseVisualStyleBackColor = true;
            this.checkBoxIsEnableRa.CheckedChanged += new System.EventHandler(this.checkBoxIsEnableRa_CheckedChanged);
            // 
            // checkBoxIsEnableDEC
            // 
            resources.ApplyResources(this.checkBoxIsEnableDEC, "checkBoxIsEnableDEC");
            this.checkBoxIsEnableDEC.Name = "checkBoxIsEnableDEC";
            this.checkBoxIsEnableDEC.UseVisualStyleBackColor = true;
            this.checkBoxIsEnableDEC.CheckedChanged += new System.EventHandler(this.checkBoxIsEnableDEC_CheckedChanged);
            // 
            // FormConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxIsEnableDEC);
            this.Controls.Add(this.checkBoxIsEnableRa);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelOrderValue);
            this.Controls.Add(this.labelOrder);
            this.Controls.Add(this.trackBarMA);
            this.Controls.Add(this.checkBoxIsUseWeightedMA);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxIsUseWeightedMA;
        private System.Windows.Forms.TrackBar trackBarMA;
        private System.Windows.Forms.Label labelOrder;
        private System.Windows.Forms.Label labelOrderValue;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxIsEnableRa;
        private System.Windows.Forms.CheckBox checkBoxIsEnableDEC;
    }
}
