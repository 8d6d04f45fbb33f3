using System;
using System.Windows.Forms;

namespace com.bridenia.iAG.ProcessingFilter.ProcessingFilterMovingAverage
{
   public partial class FormConfig : Form
    {

        private ProcessingFilterMovingAverage pfma;

        public FormConfig(ProcessingFilterMovingAverage _pfma)
        {
            pfma = _pfma;
            InitializeComponent();

            // InitializeComponent must run first, since it creates the controls.
            loadParameter();
        }

        /// <summary>
        /// A stored OrderMA outside the track bar's 2–8 range makes the Value assignment throw.
        /// </summary>
        private void loadParameter()
        {
            // 現在の設定値から読み込み
            trackBarMA.Value = pfma.OrderMA;
            // The label shows Value minus one, so 2 shows "1". Scroll does not fire on this
            // programmatic set.
            labelOrderValue.Text = (trackBarMA.Value - 1).ToString();

            checkBoxIsUseWeightedMA.Checked = pfma.IsWeightMA;
            checkBoxIsEnableRa.Checked = pfma.IsRaEnable;
            checkBoxIsEnableDEC.Checked = pfma.IsDecEnable;

        }

        private void trackBarMA_Scroll(object sender, EventArgs e)
        {
            labelOrderValue.Text = (trackBarMA.Value - 1).ToString();
            pfma.OrderMA = trackBarMA.Value;
        }

        private void checkBoxIsEnableRa_CheckedChanged(object sender, EventArgs e)
        {
            pfma.IsRaEnable = checkBoxIsEnableRa.Checked;
        }

        private void checkBoxIsEnableDEC_CheckedChanged(object sender, EventArgs e)
        {
            pfma.IsDecEnable = checkBoxIsEnableDEC.Checked;
        }

        private void checkBoxIsUseWeightedMA_CheckedChanged(object sender, EventArgs e)
        {
            pfma.IsWeightMA = checkBoxIsUseWeightedMA.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Each change has already reached pfma as it happened, so nothing is saved here.
            Close();

        }

    }
}
