namespace com.bridenia.iAG.IO.TelescopeControlUSBIO
{
    partial class FormConfigUSBIO
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigUSBIO));
            this.comboBoxRAPlus = new System.Windows.Forms.ComboBox();
            this.comboBoxRAMinus = new System.Windows.Forms.ComboBox();
            this.comboBoxDECPlus = new System.Windows.Forms.ComboBox();
            this.comboBoxDECMinus = new System.Windows.Forms.ComboBox();
            this.buttonTestRAPlus = new System.Windows.Forms.Button();
            this.buttonTestRAMinus = new System.Windows.Forms.Button();
            this.buttonTestDecMinus = new System.Windows.Forms.Button();
            this.buttonTestDecPlus = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.labelCopyRight = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelAbout = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxRAPlus
            // 
            this.comboBoxRAPlus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRAPlus.FormattingEnabled = true;
            this.comboBoxRAPlus.Items.AddRange(new object[] {
            "Port1 Bit0",
            "Port1 Bit1",
            "Port1 Bit2",
            "Port1 Bit3"});
            this.comboBoxRAPlus.Location = new System.Drawing.Point(172, 61);
            this.comboBoxRAPlus.Name = "comboBoxRAPlus";
            this.comboBoxRAPlus.Size = new System.Drawing.Size(84, 20);
            this.comboBoxRAPlus.TabIndex = 0;
            // 
            // comboBoxRAMinus
            // 
            this.comboBoxRAMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRAMinus.FormattingEnabled = true;
            this.comboBoxRAMinus.Items.AddRange(new object[] {
            "Port1 Bit0",
            "Port1 Bit1",
            "Port1 Bit2",
            "Port1 Bit3"});
            this.comboBoxRAMinus.Location = new System.Drawing.Point(10, 61);
            this.comboBoxRAMinus.Name = "comboBoxRAMinus";
            this.comboBoxRAMinus.Size = new System.Drawing.Size(84, 20);
            this.comboBoxRAMinus.TabIndex = 1;
            // 
            // comboBoxDECPlus
            // 
            this.comboBoxDECPlus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDECPlus.FormattingEnabled = true;
            this.comboBoxDECPlus.Items.AddRange(new object[] {
            "Port1 Bit0",
            "Port1 Bit1",
            "Port1 Bit2",
            "Port1 Bit3"});
            this.comboBoxDECPlus.Location = new System.Drawing.Point(88, 114);
            this.comboBoxDECPlus.Name = "comboBoxDECPlus";
            this.comboBoxDECPlus.Size = new System.Drawing.Size(84, 20);
            this.comboBoxDECPlus.TabIndex = 2;
            // 
            // comboBoxDECMinus
            // 
            this.comboBoxDECMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDECMinus.FormattingEnabled = true;
            this.comboBoxDECMinus.Items.AddRange(new object[] {
            "Port1 Bit0",
            "Port1 Bit1",
            "Port1 Bit2",
            "Port1 Bit3"});
            this.comboBoxDECMinus.Location = new System.Drawing.Point(88, 8);
            this.comboBoxDECMinus.Name = "comboBoxDECMinus";
            this.comboBoxDECMinus.Size = new System.Drawing.Size(84, 20);
            this.comboBoxDECMinus.TabIndex = 3;
            // 
            // buttonTestRAPlus
            // 
            this.buttonTestRAPlus.Location = new System.Drawing.Point(175, 88);
            this.buttonTestRAPlus.Name = "buttonTestRAPlus";
            this.buttonTestRAPlus.Size = new System.Drawing.Size(80, 20);
            this.buttonTestRAPlus.TabIndex = 4;
            this.buttonTestRAPlus.Text = "RA+ TEST";
            this.buttonTestRAPlus.UseVisualStyleBackColor = true;
            this.buttonTestRAPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestRAPlus_MouseDown);
            this.buttonTestRAPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonTestRAMinus
            // 
            this.buttonTestRAMinus.Location = new System.Drawing.Point(14, 88);
            this.buttonTestRAMinus.Name = "buttonTestRAMinus";
            this.buttonTestRAMinus.Size = new System.Drawing.Size(80, 20);
            this.buttonTestRAMinus.TabIndex = 5;
            this.buttonTestRAMinus.Text = "RA- TEST";
            this.buttonTestRAMinus.UseVisualStyleBackColor = true;
            this.buttonTestRAMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestRAMinus_MouseDown);
            this.buttonTestRAMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonTestDecMinus
            // 
            this.buttonTestDecMinus.Location = new System.Drawing.Point(88, 34);
            this.buttonTestDecMinus.Name = "buttonTestDecMinus";
            this.buttonTestDecMinus.Size = new System.Drawing.Size(80, 20);
            this.buttonTestDecMinus.TabIndex = 6;
            this.buttonTestDecMinus.Text = "DEC- TEST";
            this.buttonTestDecMinus.UseVisualStyleBackColor = true;
            this.buttonTestDecMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestDecMinus_MouseDown);
            this.buttonTestDecMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonTestDecPlus
            // 
            this.buttonTestDecPlus.Location = new System.Drawing.Point(88, 140);
            this.buttonTestDecPlus.Name = "buttonTestDecPlus";
            this.buttonTestDecPlus.Size = new System.Drawing.Size(80, 20);
            this.buttonTestDecPlus.TabIndex = 7;
            this.buttonTestDecPlus.Text = "DEC+ TEST";
            this.buttonTestDecPlus.UseVisualStyleBackColor = true;
            this.buttonTestDecPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTestDecPlus_MouseDown);
            this.buttonTestDecPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTestMouseUp);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(235, 198);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(40, 25);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSetting);
            this.tabControl1.Controls.Add(this.tabPageAbout);
            this.tabControl1.Location = new System.Drawing.Point(0, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(285, 191);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.buttonTestDecMinus);
            this.tabPageSetting.Controls.Add(this.comboBoxDECMinus);
            this.tabPageSetting.Controls.Add(this.buttonTestDecPlus);
            this.tabPageSetting.Controls.Add(this.comboBoxDECPlus);
            this.tabPageSetting.Controls.Add(this.buttonTestRAMinus);
            this.tabPageSetting.Controls.Add(this.comboBoxRAPlus);
            this.tabPageSetting.Controls.Add(this.buttonTestRAPlus);
            this.tabPageSetting.Controls.Add(this.comboBoxRAMinus);
            this.tabPageSetting.Location = new System.Drawing.Point(4, 21);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetting.Size = new System.Drawing.Size(277, 166);
            this.tabPageSetting.TabIndex = 0;
            this.tabPageSetting.Text = "Setting";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.labelCopyRight);
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Controls.Add(this.labelAbout);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 21);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(277, 166);
            this.tabPageAbout.TabIndex = 1;
            this.tabPageAbout.Text = "About";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // labelCopyRight
            // 
            this.labelCopyRight.AutoSize = true;
            this.labelCopyRight.Location = new System.Drawing.Point(45, 84);
            this.labelCopyRight.Name = "labelCopyRight";
            this.labelCopyRight.Size = new System.Drawing.Size(206, 12);
            this.labelCopyRight.TabIndex = 2;
            this.labelCopyRight.Text = "(c)2009-2010 Y.Bridenia (bridenia.com)";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(192, 60);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(49, 12);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "ver. 1.2.2";
            // 
            // labelAbout
            // 
            this.labelAbout.AutoSize = true;
            this.labelAbout.Location = new System.Drawing.Point(27, 38);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new System.Drawing.Size(214, 12);
            this.labelAbout.TabIndex = 0;
            this.labelAbout.Text = "iAG TelescopeControl Plugin for USB-IO";
            // 
            // FormConfigUSBIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 227);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigUSBIO";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "USB-IO TelescopeControl";
            this.tabControl1.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxRAPlus;
        private System.Windows.Forms.ComboBox comboBoxRAMinus;
        private System.Windows.Forms.ComboBox comboBoxDECPlus;
        private System.Windows.Forms.ComboBox comboBoxDECMinus;
        private System.Windows.Forms.Button buttonTestRAPlus;
        private System.Windows.Forms.Button buttonTestRAMinus;
        private System.Windows.Forms.Button buttonTestDecMinus;
        private System.Windows.Forms.Button buttonTestDecPlus;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Label labelCopyRight;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelAbout;
    }
}
