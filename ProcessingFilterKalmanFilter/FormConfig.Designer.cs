namespace com.bridenia.iAG.ProcessingFilter.ProcessingFilterKalmanFilter {
  partial class FormConfig {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
      this.checkBoxIsRaEnable = new System.Windows.Forms.CheckBox();
      this.checkBoxIsDecEnable = new System.Windows.Forms.CheckBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // checkBoxIsRaEnable
      // 
      resources.ApplyResources(this.checkBoxIsRaEnable, "checkBoxIsRaEnable");
      this.checkBoxIsRaEnable.Name = "checkBoxIsRaEnable";
      this.checkBoxIsRaEnable.UseVisualStyleBackColor = true;
      this.checkBoxIsRaEnable.CheckedChanged += new System.EventHandler(this.checkBoxIsRaEnable_CheckedChanged);
      // 
      // checkBoxIsDecEnable
      // 
      resources.ApplyResources(this.checkBoxIsDecEnable, "checkBoxIsDecEnable");
      this.checkBoxIsDecEnable.Name = "checkBoxIsDecEnable";
      this.checkBoxIsDecEnable.UseVisualStyleBackColor = true;
      this.checkBoxIsDecEnable.CheckedChanged += new System.EventHandler(this.checkBoxIsDecEnable_CheckedChanged);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // FormConfig
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.checkBoxIsDecEnable);
      this.Controls.Add(this.checkBoxIsRaEnable);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormConfig";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.CheckBox checkBoxIsRaEnable;
    private System.Windows.Forms.CheckBox checkBoxIsDecEnable;
    private System.Windows.Forms.Button buttonOK;
  }
}
