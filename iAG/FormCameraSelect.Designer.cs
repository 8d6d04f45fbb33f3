namespace com.bridenia.iAG
{
    partial class FormCameraSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCameraSelect));
            this.comboBoxCamera = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxIsShowStreamProperty = new System.Windows.Forms.CheckBox();
            this.groupBoxCamera = new System.Windows.Forms.GroupBox();
            this.groupBoxTelescopeControl = new System.Windows.Forms.GroupBox();
            this.buttonTCConfig = new System.Windows.Forms.Button();
            this.comboBoxTelescopeControlPlugin = new System.Windows.Forms.ComboBox();
            this.groupBoxExposureControl = new System.Windows.Forms.GroupBox();
            this.buttonECConfig = new System.Windows.Forms.Button();
            this.comboBoxExposureControlPlugin = new System.Windows.Forms.ComboBox();
            this.buttonTerminate = new System.Windows.Forms.Button();
            this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.buttonRunEnabler = new System.Windows.Forms.Button();
            this.groupBoxFocuser = new System.Windows.Forms.GroupBox();
            this.buttonFCConfig = new System.Windows.Forms.Button();
            this.comboBoxFocuserControlPlugin = new System.Windows.Forms.ComboBox();
            this.groupBoxCamera.SuspendLayout();
            this.groupBoxTelescopeControl.SuspendLayout();
            this.groupBoxExposureControl.SuspendLayout();
            this.groupBoxLanguage.SuspendLayout();
            this.groupBoxFocuser.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.AccessibleDescription = null;
            this.comboBoxCamera.AccessibleName = null;
            resources.ApplyResources(this.comboBoxCamera, "comboBoxCamera");
            this.comboBoxCamera.BackgroundImage = null;
            this.comboBoxCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCamera.Font = null;
            this.comboBoxCamera.FormattingEnabled = true;
            this.comboBoxCamera.Name = "comboBoxCamera";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxIsShowStreamProperty
            // 
            this.checkBoxIsShowStreamProperty.AccessibleDescription = null;
            this.checkBoxIsShowStreamProperty.AccessibleName = null;
            resources.ApplyResources(this.checkBoxIsShowStreamProperty, "checkBoxIsShowStreamProperty");
            this.checkBoxIsShowStreamProperty.BackgroundImage = null;
            this.checkBoxIsShowStreamProperty.Checked = true;
            this.checkBoxIsShowStreamProperty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIsShowStreamProperty.Font = null;
            this.checkBoxIsShowStreamProperty.Name = "checkBoxIsShowStreamProperty";
            this.checkBoxIsShowStreamProperty.UseVisualStyleBackColor = true;
            this.checkBoxIsShowStreamProperty.CheckedChanged += new System.EventHandler(this.checkBoxIsShowStreamProperty_CheckedChanged);
            // 
            // groupBoxCamera
            // 
            this.groupBoxCamera.AccessibleDescription = null;
            this.groupBoxCamera.AccessibleName = null;
            resources.ApplyResources(this.groupBoxCamera, "groupBoxCamera");
            this.groupBoxCamera.BackgroundImage = null;
            this.groupBoxCamera.Controls.Add(this.comboBoxCamera);
            this.groupBoxCamera.Controls.Add(this.checkBoxIsShowStreamProperty);
            this.groupBoxCamera.Font = null;
            this.groupBoxCamera.Name = "groupBoxCamera";
            this.groupBoxCamera.TabStop = false;
            // 
            // groupBoxTelescopeControl
            // 
            this.groupBoxTelescopeControl.AccessibleDescription = null;
            this.groupBoxTelescopeControl.AccessibleName = null;
            resources.ApplyResources(this.groupBoxTelescopeControl, "groupBoxTelescopeControl");
            this.groupBoxTelescopeControl.BackgroundImage = null;
            this.groupBoxTelescopeControl.Controls.Add(this.buttonTCConfig);
            this.groupBoxTelescopeControl.Controls.Add(this.comboBoxTelescopeControlPlugin);
            this.groupBoxTelescopeControl.Font = null;
            this.groupBoxTelescopeControl.Name = "groupBoxTelescopeControl";
            this.groupBoxTelescopeControl.TabStop = false;
            // 
            // buttonTCConfig
            // 
            this.buttonTCConfig.AccessibleDescription = null;
            this.buttonTCConfig.AccessibleName = null;
            resources.ApplyResources(this.buttonTCConfig, "buttonTCConfig");
            this.buttonTCConfig.BackgroundImage = null;
            this.buttonTCConfig.Font = null;
            this.buttonTCConfig.Name = "buttonTCConfig";
            this.buttonTCConfig.UseVisualStyleBackColor = true;
            this.buttonTCConfig.Click += new System.EventHandler(this.buttonTCConfig_Click);
            // 
            // comboBoxTelescopeControlPlugin
            // 
            this.comboBoxTelescopeControlPlugin.AccessibleDescription = null;
            this.comboBoxTelescopeControlPlugin.AccessibleName = null;
            resources.ApplyResources(this.comboBoxTelescopeControlPlugin, "comboBoxTelescopeControlPlugin");
            this.comboBoxTelescopeControlPlugin.BackgroundImage = null;
            this.comboBoxTelescopeControlPlugin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTelescopeControlPlugin.Font = null;
            this.comboBoxTelescopeControlPlugin.FormattingEnabled = true;
            this.comboBoxTelescopeControlPlugin.Name = "comboBoxTelescopeControlPlugin";
            // 
            // groupBoxExposureControl
            // 
            this.groupBoxExposureControl.AccessibleDescription = null;
            this.groupBoxExposureControl.AccessibleName = null;
            resources.ApplyResources(this.groupBoxExposureControl, "groupBoxExposureControl");
            this.groupBoxExposureControl.BackgroundImage = null;
            this.groupBoxExposureControl.Controls.Add(this.buttonECConfig);
            this.groupBoxExposureControl.Controls.Add(this.comboBoxExposureControlPlugin);
            this.groupBoxExposureControl.Font = null;
            this.groupBoxExposureControl.Name = "groupBoxExposureControl";
            this.groupBoxExposureControl.TabStop = false;
            // 
            // buttonECConfig
            // 
            this.buttonECConfig.AccessibleDescription = null;
            this.buttonECConfig.AccessibleName = null;
            resources.ApplyResources(this.buttonECConfig, "buttonECConfig");
            this.buttonECConfig.BackgroundImage = null;
            this.buttonECConfig.Font = null;
            this.buttonECConfig.Name = "buttonECConfig";
            this.buttonECConfig.UseVisualStyleBackColor = true;
            this.buttonECConfig.Click += new System.EventHandler(this.buttonECConfig_Click);
            // 
            // comboBoxExposureControlPlugin
            // 
            this.comboBoxExposureControlPlugin.AccessibleDescription = null;
            this.comboBoxExposureControlPlugin.AccessibleName = null;
            resources.ApplyResources(this.comboBoxExposureControlPlugin, "comboBoxExposureControlPlugin");
            this.comboBoxExposureControlPlugin.BackgroundImage = null;
            this.comboBoxExposureControlPlugin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExposureControlPlugin.Font = null;
            this.comboBoxExposureControlPlugin.FormattingEnabled = true;
            this.comboBoxExposureControlPlugin.Name = "comboBoxExposureControlPlugin";
            // 
            // buttonTerminate
            // 
            this.buttonTerminate.AccessibleDescription = null;
            this.buttonTerminate.AccessibleName = null;
            resources.ApplyResources(this.buttonTerminate, "buttonTerminate");
            this.buttonTerminate.BackgroundImage = null;
            this.buttonTerminate.Font = null;
            this.buttonTerminate.Name = "buttonTerminate";
            this.buttonTerminate.UseVisualStyleBackColor = true;
            this.buttonTerminate.Click += new System.EventHandler(this.buttonTerminate_Click);
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.AccessibleDescription = null;
            this.groupBoxLanguage.AccessibleName = null;
            resources.ApplyResources(this.groupBoxLanguage, "groupBoxLanguage");
            this.groupBoxLanguage.BackgroundImage = null;
            this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            this.groupBoxLanguage.Font = null;
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.TabStop = false;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.AccessibleDescription = null;
            this.comboBoxLanguage.AccessibleName = null;
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.BackgroundImage = null;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Font = null;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1")});
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLanguage_SelectionChangeCommitted);
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // buttonRunEnabler
            // 
            this.buttonRunEnabler.AccessibleDescription = null;
            this.buttonRunEnabler.AccessibleName = null;
            resources.ApplyResources(this.buttonRunEnabler, "buttonRunEnabler");
            this.buttonRunEnabler.BackgroundImage = null;
            this.buttonRunEnabler.Font = null;
            this.buttonRunEnabler.Name = "buttonRunEnabler";
            this.buttonRunEnabler.UseVisualStyleBackColor = true;
            this.buttonRunEnabler.Click += new System.EventHandler(this.buttonRunEnabler_Click);
            // 
            // groupBoxFocuser
            // 
            this.groupBoxFocuser.AccessibleDescription = null;
            this.groupBoxFocuser.AccessibleName = null;
            resources.ApplyResources(this.groupBoxFocuser, "groupBoxFocuser");
            this.groupBoxFocuser.BackgroundImage = null;
            this.groupBoxFocuser.Controls.Add(this.buttonFCConfig);
            this.groupBoxFocuser.Controls.Add(this.comboBoxFocuserControlPlugin);
            this.groupBoxFocuser.Font = null;
            this.groupBoxFocuser.Name = "groupBoxFocuser";
            this.groupBoxFocuser.TabStop = false;
            // 
            // buttonFCConfig
            // 
            this.buttonFCConfig.AccessibleDescription = null;
            this.buttonFCConfig.AccessibleName = null;
            resources.ApplyResources(this.buttonFCConfig, "buttonFCConfig");
            this.buttonFCConfig.BackgroundImage = null;
            this.buttonFCConfig.Font = null;
            this.buttonFCConfig.Name = "buttonFCConfig";
            this.buttonFCConfig.UseVisualStyleBackColor = true;
            this.buttonFCConfig.Click += new System.EventHandler(this.buttonFCConfig_Click);
            // 
            // comboBoxFocuserControlPlugin
            // 
            this.comboBoxFocuserControlPlugin.AccessibleDescription = null;
            this.comboBoxFocuserControlPlugin.AccessibleName = null;
            resources.ApplyResources(this.comboBoxFocuserControlPlugin, "comboBoxFocuserControlPlugin");
            this.comboBoxFocuserControlPlugin.BackgroundImage = null;
            this.comboBoxFocuserControlPlugin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFocuserControlPlugin.Font = null;
            this.comboBoxFocuserControlPlugin.FormattingEnabled = true;
            this.comboBoxFocuserControlPlugin.Name = "comboBoxFocuserControlPlugin";
            // 
            // FormCameraSelect
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxFocuser);
            this.Controls.Add(this.buttonRunEnabler);
            this.Controls.Add(this.groupBoxLanguage);
            this.Controls.Add(this.buttonTerminate);
            this.Controls.Add(this.groupBoxExposureControl);
            this.Controls.Add(this.groupBoxTelescopeControl);
            this.Controls.Add(this.groupBoxCamera);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCameraSelect";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxCamera.ResumeLayout(false);
            this.groupBoxCamera.PerformLayout();
            this.groupBoxTelescopeControl.ResumeLayout(false);
            this.groupBoxExposureControl.ResumeLayout(false);
            this.groupBoxLanguage.ResumeLayout(false);
            this.groupBoxFocuser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxCamera;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxIsShowStreamProperty;
        private System.Windows.Forms.GroupBox groupBoxCamera;
        private System.Windows.Forms.GroupBox groupBoxTelescopeControl;
        private System.Windows.Forms.ComboBox comboBoxTelescopeControlPlugin;
        private System.Windows.Forms.Button buttonTCConfig;
        private System.Windows.Forms.GroupBox groupBoxExposureControl;
        private System.Windows.Forms.ComboBox comboBoxExposureControlPlugin;
        private System.Windows.Forms.Button buttonTerminate;
        private System.Windows.Forms.GroupBox groupBoxLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Button buttonRunEnabler;
        private System.Windows.Forms.Button buttonECConfig;
        private System.Windows.Forms.GroupBox groupBoxFocuser;
        private System.Windows.Forms.Button buttonFCConfig;
        private System.Windows.Forms.ComboBox comboBoxFocuserControlPlugin;
    }
}
