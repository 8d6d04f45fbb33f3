/*
 * Runs the startup device dialog, which fills its combo boxes from the parent form's camera list,
 * plugin arrays and language setting, preselecting the entries whose names match the parent's
 * saved values. The parent form holds the shared state: this dialog reads its properties in the
 * constructor and writes the chosen indexes and names back when OK is pressed. A language change
 * is saved at once, the config buttons open the selected plugin's settings, and the terminate
 * button ends the process after a confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG
{
    /// <summary>
    /// iAGの起動時に読み込むデバイス選択フォームです．
    /// </summary>
    public partial class FormCameraSelect : Form
    {
        /// <summary>
        /// A selected index of comboBoxLanguage is used directly as an index into this array, so
        /// the combo's items must stay in this same order.
        /// </summary>
        private readonly string[] langArray = { "en", "ja" };
        private iAG_Form iAGF;
        private IO.ITelescopeControlPlugin[] tcPlugins;
        private IO.IExposureControlPlugin[] exPlugins;
        private IO.IFocuserControlPlugin[] fcPlugins;

        /// <summary>
        /// 初期化を行います．
        /// </summary>
        /// <param name="ls">検出されたカメラの名称のリストが引数です．</param>
        /// <param name="iAGForm">FormCameraSelectクラスのコンストラクタに現在の親（呼び出し元）のフォームのオブジェクトを引数として渡します．</param>
        public FormCameraSelect(List<string> ls, iAG_Form iAGForm)
        {

            //iAGの起動時には，パラメータとして親フォームへの参照を渡しています．
            //この親フォームは，iAGの各フォームやプロセスの管理処理，切り替え等を行っています．
            this.iAGF = iAGForm;

            this.tcPlugins = this.iAGF.TelescopeControlPlugins;
            this.exPlugins = this.iAGF.ExposureControlPlugins;
            this.fcPlugins = this.iAGF.FocuserControlPlugins;

            // Must run before any combo box is used below, because the controls are created here.
            InitializeComponent();

            // sel stays 0 when no saved name matches, so the first entry is chosen. For example,
            // with items A, B, C and a saved name of B, sel becomes 1. If a name appears twice,
            // the last match wins.
            int sel = 0;
            int i = 0;

            foreach (string s in ls)
            {
                this.comboBoxCamera.Items.Add(s);
                if (String.Compare(s, this.iAGF.CaptureDeviceName) == 0)
                {
                    sel = i;
                }
                i++;
            }

            this.comboBoxCamera.SelectedIndex = sel;

            // If this value differs from the designer default of true, CheckedChanged fires and
            // writes the same value back to the parent.
            this.checkBoxIsShowStreamProperty.Checked = this.iAGF.IsShowCameraStreamProperty;

            // The list shows FullName but is matched on Name. The combo index equals the plugin
            // array index, which buttonOK_Click and the config handlers rely on.
            if (this.tcPlugins.Length > 0)
            {
                sel = 0;
                i = 0;
                foreach (IO.ITelescopeControlPlugin plugin in this.tcPlugins)
                {
                    this.comboBoxTelescopeControlPlugin.Items.Add(plugin.FullName);
                    if (String.Compare(plugin.Name, this.iAGF.TelescopeControlPluginName) == 0)
                    {
                        sel = i;
                    }
                    i++;
                }
                this.comboBoxTelescopeControlPlugin.SelectedIndex = sel;
            }
            if (this.fcPlugins.Length > 0)
            {
                sel = 0;
                i = 0;
                foreach (IO.IFocuserControlPlugin plugin in this.fcPlugins)
                {
                    this.comboBoxFocuserControlPlugin.Items.Add(plugin.FullName);
                    if (String.Compare(plugin.Name, this.iAGF.FocuserControlPluginName) == 0)
                    {
                        sel = i;
                    }
                    i++;
                }
                this.comboBoxFocuserControlPlugin.SelectedIndex = sel;
            }
            if (this.exPlugins.Length > 0)
            {
                sel = 0;
                i = 0;
                foreach (IO.IExposureControlPlugin plugin in this.exPlugins)
                {
                    this.comboBoxExposureControlPlugin.Items.Add(plugin.FullName);
                    if (String.Compare(plugin.Name, this.iAGF.ExposureControlPluginName) == 0)
                    {
                        sel = i;
                    }
                    i++;
                }
                this.comboBoxExposureControlPlugin.SelectedIndex = sel;
            }

            // j stays 0, the first language, when LanguageString matches no entry.
            int j=0;
            for (i = 0; i < this.langArray.Length; i++)
            {
                if (this.langArray[i] == this.iAGF.LanguageString)
                {
                    j = i;
                }
            }
            // Setting SelectedIndex in code raises SelectedIndexChanged, so the constructor itself
            // saves the config. SelectionChangeCommitted is not raised here, so the language
            // notice does not appear.
            this.comboBoxLanguage.SelectedIndex = j;
        }

        //フォームの<<OK>>ボタンを押下した後の処理です．
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //親フォームに選択が行われデバイスの情報を渡します．
            this.iAGF.SelectedCameraNum = this.comboBoxCamera.SelectedIndex;
            // With no plugins, the combo's SelectedIndex is -1, so -1 is stored and the saved
            // plugin name is left unchanged by the guarded line below.
            this.iAGF.NumberOfTelescopeControlPlugin = this.comboBoxTelescopeControlPlugin.SelectedIndex;
            if (this.tcPlugins.Length > 0) this.iAGF.TelescopeControlPluginName = this.tcPlugins[this.comboBoxTelescopeControlPlugin.SelectedIndex].Name;
            this.iAGF.NumberOfFocuserControlPlugin = this.comboBoxFocuserControlPlugin.SelectedIndex;
            if (this.fcPlugins.Length > 0) this.iAGF.FocuserControlPluginName = this.fcPlugins[this.comboBoxFocuserControlPlugin.SelectedIndex].Name;
            this.iAGF.NumberOfExposureControlPlugin = this.comboBoxExposureControlPlugin.SelectedIndex;
            if (this.exPlugins.Length > 0) this.iAGF.ExposureControlPluginName = this.exPlugins[this.comboBoxExposureControlPlugin.SelectedIndex].Name;
            this.Close();
        }

        //フォームのカメラ設定のチェックボックス変更時の処理です．
        private void checkBoxIsShowStreamProperty_CheckedChanged(object sender, EventArgs e)
        {
            //親フォームにチェックボックス設定の状態を渡します．
            this.iAGF.IsShowCameraStreamProperty = this.checkBoxIsShowStreamProperty.Checked;
        }

        private void buttonTCConfig_Click(object sender, EventArgs e)
        {
            // The guard skips the lookup when the array is empty, because there the combo has no
            // selection.
            if (this.tcPlugins.Length > 0) this.tcPlugins[this.comboBoxTelescopeControlPlugin.SelectedIndex].ShowConfig();
        }

        private void buttonTerminate_Click(object sender, EventArgs e)
        {
            DialogResult result
                = MessageBox.Show(
                    iAGTextResource.MsgConfirmTerminate,
                    iAGTextResource.CaptionConfirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            // 終了が確認された場合
            if (result == DialogResult.Yes)
            {
                if(this.iAGF.IsLoggingEnable)
                {
                    this.iAGF.Logging(Loglevel.Warning, "Stopping iAG 0.9.2 beta1");
                }
                // Ends the process with exit code 1 at once, without returning to the parent form.
                Environment.Exit(1);
            }
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when the constructor sets the index, so the config is saved on every
            // open as well as on a user change.
            this.iAGF.LanguageString = this.langArray[this.comboBoxLanguage.SelectedIndex];
            this.iAGF.SaveConfig();
        }

        /// <summary>
        /// Raised only by a user's choice, so the notice is shown for real changes and not for the
        /// constructor's preselection.
        /// </summary>
        private void comboBoxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            MessageBox.Show(iAGTextResource.MsgOnChangeLanguage,iAGTextResource.CaptionInfo,MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void buttonRunEnabler_Click(object sender, EventArgs e)
        {
            // Shown modally, so this form waits until the enabler closes, and the form is disposed
            // right after.
            FormPluginEnabler form = new FormPluginEnabler(this.iAGF);
            form.ShowDialog();
            form.Dispose();
        }

        private void buttonECConfig_Click(object sender, EventArgs e)
        {
            if (this.exPlugins.Length > 0) this.exPlugins[this.comboBoxExposureControlPlugin.SelectedIndex].ShowConfig();
        }

        private void buttonFCConfig_Click(object sender, EventArgs e)
        {
            if (this.fcPlugins.Length > 0) this.fcPlugins[this.comboBoxFocuserControlPlugin.SelectedIndex].ShowConfig();
        }
    }
}
