using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.bridenia.iAG.IO.ExposureControlSerialPort
{
    partial class FormConfig : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkBoxIsUseRTS;
        private System.Windows.Forms.CheckBox checkBoxIsUseDTR;
        private System.Windows.Forms.ComboBox comboBoxComPortName;
        private System.Windows.Forms.Label labelComPort;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxIsUseActiveLow;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxIsUseRTS = new System.Windows.Forms.CheckBox();
            this.checkBoxIsUseDTR = new System.Windows.Forms.CheckBox();
            this.comboBoxComPortName = new System.Windows.Forms.ComboBox();
            this.labelComPort = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxIsUseActiveLow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxIsUseRTS
            // 
            this.checkBoxIsUseRTS.AutoSize = true;
            this.checkBoxIsUseRTS.Location = new System.Drawing.Point(16, 65);
            this.checkBoxIsUseRTS.Name = "checkBoxIsUseRTS";
            this.checkBoxIsUseRTS.Size = new System.Drawing.Size(70, 16);
            this.checkBoxIsUseRTS.TabIndex = 0;
            this.checkBoxIsUseRTS.Text = "Use RTS";
            this.checkBoxIsUseRTS.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsUseDTR
            // 
            this.checkBoxIsUseDTR.AutoSize = true;
            this.checkBoxIsUseDTR.Location = new System.Drawing.Point(16, 87);
            this.checkBoxIsUseDTR.Name = "checkBoxIsUseDTR";
            this.checkBoxIsUseDTR.Size = new System.Drawing.Size(71, 16);
            this.checkBoxIsUseDTR.TabIndex = 1;
            this.checkBoxIsUseDTR.Text = "Use DTR";
            this.checkBoxIsUseDTR.UseVisualStyleBackColor = true;
            // 
            // comboBoxComPortName
            // 
            this.comboBoxComPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComPortName.FormattingEnabled = true;
            this.comboBoxComPortName.Location = new System.Drawing.Point(48, 22);
            this.comboBoxComPortName.Name = "comboBoxComPortName";
            this.comboBoxComPortName.Size = new System.Drawing.Size(148, 20);
            this.comboBoxComPortName.TabIndex = 2;
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Location = new System.Drawing.Point(16, 25);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(26, 12);
            this.labelComPort.TabIndex = 3;
            this.labelComPort.Text = "Port";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(146, 114);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(61, 28);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxIsUseActiveLow
            // 
            this.checkBoxIsUseActiveLow.AutoSize = true;
            this.checkBoxIsUseActiveLow.Location = new System.Drawing.Point(107, 65);
            this.checkBoxIsUseActiveLow.Name = "checkBoxIsUseActiveLow";
            this.checkBoxIsUseActiveLow.Size = new System.Drawing.Size(104, 16);
            this.checkBoxIsUseActiveLow.TabIndex = 5;
            this.checkBoxIsUseActiveLow.Text = "ActiveLowMode";
            this.checkBoxIsUseActiveLow.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 152);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxIsUseActiveLow);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelComPort);
            this.Controls.Add(this.comboBoxComPortName);
            this.Controls.Add(this.checkBoxIsUseDTR);
            this.Controls.Add(this.checkBoxIsUseRTS);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Config";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
