/*
 * Shows the filter's RA and DEC enable flags as check boxes. Each toggle writes straight into the
 * filter, so OK only closes the form, and changes apply even if the form is closed another way.
 */
using System;
using System.Windows.Forms;

namespace com.bridenia.iAG.ProcessingFilter.ProcessingFilterKalmanFilter {
  public partial class FormConfig : Form {
    ProcessingFilterKalmanFilter pfkf;
    public FormConfig(ProcessingFilterKalmanFilter _pfkf) {
      pfkf = _pfkf;
      InitializeComponent();
      this.checkBoxIsDecEnable.Checked = pfkf.IsDecEnable;
      this.checkBoxIsRaEnable.Checked = pfkf.IsRaEnable;
    }

    private void checkBoxIsRaEnable_CheckedChanged(object sender, EventArgs e) {
      pfkf.IsRaEnable = this.checkBoxIsRaEnable.Checked;
      return;
    }

    private void checkBoxIsDecEnable_CheckedChanged(object sender, EventArgs e) {
      pfkf.IsDecEnable = this.checkBoxIsDecEnable.Checked;
      return;
    }

    private void buttonOK_Click(object sender, EventArgs e) {
      this.Close();
      return;
    }
  }
}
