/*
 * Edits a GraphTimeGap instance live in a dialog: each combo box change and each accepted color
 * pick is written straight into the held object, and OK only closes the window. The constructor
 * stores the target, builds the controls, then calls loadParameter to copy the target's three
 * scale indices and six colors into them. Reset clears the stored settings, has the target reload
 * its configuration, then refreshes the controls from it.
 */
using System;
using System.Windows.Forms;
using com.bridenia.iAG.Graph.GraphTimeGap.Properties;

namespace com.bridenia.iAG.Graph.GraphTimeGap {
    public partial class GraphTimeGapConfig : Form {
        /// <summary>
        /// Target that every handler reads from or writes to; set once in the constructor.
        /// </summary>
        GraphTimeGap gtd;

        public GraphTimeGapConfig(GraphTimeGap _gtd) {
            gtd = _gtd;
            InitializeComponent();
            // Must follow InitializeComponent, since it fills the controls. Its SelectedIndex
            // assignments fire the change handlers, which write the same values back to gtd, so
            // gtd has to be assigned first.
            loadParameter();
        }

        void comboBoxGraphTimeFullScale_SelectedIndexChanged(object sender, EventArgs e) {
            // The target receives the list position, not the shown text: picking the third of the
            // five entries stores 2.
            gtd.GraphTimeFullScale = comboBoxGraphTimeFullScale.SelectedIndex;
        }

        void comboBoxGraphPixelFullScale_SelectedIndexChanged(object sender, EventArgs e) {
            gtd.GraphPixelFullScale = comboBoxGraphPixelFullScale.SelectedIndex;
        }

        void comboBoxGraphCorrectTimeFullScale_SelectedIndexChanged(object sender, EventArgs e) {
            gtd.GraphCorrectTimeFullScale = comboBoxGraphCorrectTimeFullScale.SelectedIndex;
        }


        void loadParameter() {
            // A stored index outside a list's range, such as 5 for the three-entry pixel list,
            // makes the SelectedIndex assignment throw.
            comboBoxGraphPixelFullScale.SelectedIndex = gtd.GraphPixelFullScale;
            comboBoxGraphTimeFullScale.SelectedIndex = gtd.GraphTimeFullScale;
            comboBoxGraphCorrectTimeFullScale.SelectedIndex = gtd.GraphCorrectTimeFullScale;
            labelBackColor.BackColor = gtd.BackColor;
            labelLineColor.BackColor = gtd.LineColor;
            labelGapColor.BackColor = gtd.GapColor;
            labelCorrectionTimeColor.BackColor = gtd.CorrectionTimeColor;
            labelExposureColor.BackColor = gtd.ExposureColor;
            labelControledGap.BackColor = gtd.ControlGapColor;
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            Close();
        }

        private void labelBackColor_Click(object sender, EventArgs e) {
            // The swatch label and the target change only when the user confirms with OK;
            // cancelling leaves both as they were.
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK) {
                labelBackColor.BackColor = cd.Color;
                gtd.BackColor = cd.Color;
            }
            cd.Dispose();
        }

        private void labelLineColor_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK) {
                labelLineColor.BackColor = cd.Color;
                gtd.LineColor = cd.Color;
            }
            cd.Dispose();
        }

        private void labelGapColor_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK) {
                labelGapColor.BackColor = cd.Color;
                gtd.GapColor = cd.Color;
            }
            cd.Dispose();
        }

        private void labelCorrectionTimeColor_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK) {
                labelCorrectionTimeColor.BackColor = cd.Color;
                gtd.CorrectionTimeColor = cd.Color;
            }
            cd.Dispose();
        }

        private void labelExposureColor_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK) {
                labelExposureColor.BackColor = cd.Color;
                gtd.ExposureColor = cd.Color;
            }
            cd.Dispose();
        }

        private void buttonReset_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Plugin Configuration will be reset to default. Are you sure?", "Reset Configuration", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                // Order matters: the stored settings are reset first, the target then re-reads its
                // configuration, and only then are the controls refreshed, so they show the
                // restored values rather than the old ones.
                Settings.Default.Reset();
                gtd.loadConfig();
                loadParameter();
            }
        }

        private void labelControledGap_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK) {
                labelControledGap.BackColor = cd.Color;
                gtd.ControlGapColor = cd.Color;
            }
            cd.Dispose();
        }

    }
}
