/*
 * A settings dialog that edits a GraphTimeGapWithScatterPlot object in place. The constructor
 * builds the controls, keeps the graph object and calls loadParameter, which copies the graph's
 * scale indices and colors into the combo boxes and the colored labels. Each combo change and each
 * accepted color pick is written straight back to the graph, so there is no cancel step and OK
 * only closes the form. Reset reverts the persisted Properties.Settings to their defaults, has the
 * graph reload its configuration, and then refreshes the dialog from the graph.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.bridenia.iAG.Graph.GraphTimeGapWithScatterPlot
{
    public class GraphTimeGapScatterConfig : Form
    {
        private System.ComponentModel.IContainer components;
        private ComboBox comboBoxGraphPixelFullScale;
        private ComboBox comboBoxGraphTimeFullScale;
        private ComboBox comboBoxGraphCorrectTimeFullScale;
        private Button buttonOK;
        private Label labelTime;
        private Label labelGap;
        private Label labelCorrection;
        private GroupBox groupBoxTimeGap;
        private GroupBox groupBoxScatterPlot;
        private ComboBox comboBoxScatterPlotScale;
        private Label labelScatter;
        private Label labelBackColor;
        private GroupBox groupBoxColor;
        private Label labelExposureColor;
        private Label labelCorrectionTimeColor;
        private Label labelGapColor;
        private Label labelLineColor;
        private Button buttonReset;
        private Label labelControlGap;
        /// <summary>
        /// The graph being configured; every handler below writes to it immediately rather than to
        /// a local copy.
        /// </summary>
        private GraphTimeGapWithScatterPlot gtgs;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Item texts, positions and sizes come from the form's resource file. The item counts
        /// fixed here are 3, 5, 3 and 3, which bound the indices that loadParameter may assign.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphTimeGapScatterConfig));
            this.comboBoxGraphPixelFullScale = new System.Windows.Forms.ComboBox();
            this.comboBoxGraphTimeFullScale = new System.Windows.Forms.ComboBox();
            this.comboBoxGraphCorrectTimeFullScale = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelGap = new System.Windows.Forms.Label();
            this.labelCorrection = new System.Windows.Forms.Label();
            this.groupBoxTimeGap = new System.Windows.Forms.GroupBox();
            this.groupBoxScatterPlot = new System.Windows.Forms.GroupBox();
            this.comboBoxScatterPlotScale = new System.Windows.Forms.ComboBox();
            this.labelScatter = new System.Windows.Forms.Label();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.groupBoxColor = new System.Windows.Forms.GroupBox();
            this.labelControlGap = new System.Windows.Forms.Label();
            this.labelExposureColor = new System.Windows.Forms.Label();
            this.labelCorrectionTimeColor = new System.Windows.Forms.Label();
            this.labelGapColor = new System.Windows.Forms.Label();
            this.labelLineColor = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxTimeGap.SuspendLayout();
            this.groupBoxScatterPlot.SuspendLayout();
            this.groupBoxColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxGraphPixelFullScale
            // 
            this.comboBoxGraphPixelFullScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphPixelFullScale.FormattingEnabled = true;
            this.comboBoxGraphPixelFullScale.Items.AddRange(new object[] {
            resources.GetString("comboBoxGraphPixelFullScale.Items"),
            resources.GetString("comboBoxGraphPixelFullScale.Items1"),
            resources.GetString("comboBoxGraphPixelFullScale.Items2")});
            resources.ApplyResources(this.comboBoxGraphPixelFullScale, "comboBoxGraphPixelFullScale");
            this.comboBoxGraphPixelFullScale.Name = "comboBoxGraphPixelFullScale";
            this.comboBoxGraphPixelFullScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphPixelFullScale_SelectedIndexChanged);
            // 
            // comboBoxGraphTimeFullScale
            // 
            this.comboBoxGraphTimeFullScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphTimeFullScale.FormattingEnabled = true;
            this.comboBoxGraphTimeFullScale.Items.AddRange(new object[] {
            resources.GetString("comboBoxGraphTimeFullScale.Items"),
            resources.GetString("comboBoxGraphTimeFullScale.Items1"),
            resources.GetString("comboBoxGraphTimeFullScale.Items2"),
            resources.GetString("comboBoxGraphTimeFullScale.Items3"),
            resources.GetString("comboBoxGraphTimeFullScale.Items4")});
            resources.ApplyResources(this.comboBoxGraphTimeFullScale, "comboBoxGraphTimeFullScale");
            this.comboBoxGraphTimeFullScale.Name = "comboBoxGraphTimeFullScale";
            this.comboBoxGraphTimeFullScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphTimeFullScale_SelectedIndexChanged);
            // 
            // comboBoxGraphCorrectTimeFullScale
            // 
            this.comboBoxGraphCorrectTimeFullScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphCorrectTimeFullScale.FormattingEnabled = true;
            this.comboBoxGraphCorrectTimeFullScale.Items.AddRange(new object[] {
            resources.GetString("comboBoxGraphCorrectTimeFullScale.Items"),
            resources.GetString("comboBoxGraphCorrectTimeFullScale.Items1"),
            resources.GetString("comboBoxGraphCorrectTimeFullScale.Items2")});
            resources.ApplyResources(this.comboBoxGraphCorrectTimeFullScale, "comboBoxGraphCorrectTimeFullScale");
            this.comboBoxGraphCorrectTimeFullScale.Name = "comboBoxGraphCorrectTimeFullScale";
            this.comboBoxGraphCorrectTimeFullScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphCorrectTimeFullScale_SelectedIndexChanged);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelTime
            // 
            resources.ApplyResources(this.labelTime, "labelTime");
            this.labelTime.Name = "labelTime";
            // 
            // labelGap
            // 
            resources.ApplyResources(this.labelGap, "labelGap");
            this.labelGap.Name = "labelGap";
            // 
            // labelCorrection
            // 
            resources.ApplyResources(this.labelCorrection, "labelCorrection");
            this.labelCorrection.Name = "labelCorrection";
            // 
            // groupBoxTimeGap
            // 
            this.groupBoxTimeGap.Controls.Add(this.labelCorrection);
            this.groupBoxTimeGap.Controls.Add(this.labelGap);
            this.groupBoxTimeGap.Controls.Add(this.labelTime);
            this.groupBoxTimeGap.Controls.Add(this.comboBoxGraphCorrectTimeFullScale);
            this.groupBoxTimeGap.Controls.Add(this.comboBoxGraphTimeFullScale);
            this.groupBoxTimeGap.Controls.Add(this.comboBoxGraphPixelFullScale);
            resources.ApplyResources(this.groupBoxTimeGap, "groupBoxTimeGap");
            this.groupBoxTimeGap.Name = "groupBoxTimeGap";
            this.groupBoxTimeGap.TabStop = false;
            // 
            // groupBoxScatterPlot
            // 
            this.groupBoxScatterPlot.Controls.Add(this.labelScatter);
            this.groupBoxScatterPlot.Controls.Add(this.comboBoxScatterPlotScale);
            resources.ApplyResources(this.groupBoxScatterPlot, "groupBoxScatterPlot");
            this.groupBoxScatterPlot.Name = "groupBoxScatterPlot";
            this.groupBoxScatterPlot.TabStop = false;
            // 
            // comboBoxScatterPlotScale
            // 
            this.comboBoxScatterPlotScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScatterPlotScale.FormattingEnabled = true;
            this.comboBoxScatterPlotScale.Items.AddRange(new object[] {
            resources.GetString("comboBoxScatterPlotScale.Items"),
            resources.GetString("comboBoxScatterPlotScale.Items1"),
            resources.GetString("comboBoxScatterPlotScale.Items2")});
            resources.ApplyResources(this.comboBoxScatterPlotScale, "comboBoxScatterPlotScale");
            this.comboBoxScatterPlotScale.Name = "comboBoxScatterPlotScale";
            this.comboBoxScatterPlotScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxScatterPlotScale_SelectedIndexChanged);
            // 
            // labelScatter
            // 
            resources.ApplyResources(this.labelScatter, "labelScatter");
            this.labelScatter.Name = "labelScatter";
            // 
            // labelBackColor
            // 
            this.labelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelBackColor, "labelBackColor");
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Click += new System.EventHandler(this.labelBackColor_Click);
            // 
            // groupBoxColor
            // 
            this.groupBoxColor.Controls.Add(this.labelControlGap);
            this.groupBoxColor.Controls.Add(this.labelExposureColor);
            this.groupBoxColor.Controls.Add(this.labelCorrectionTimeColor);
            this.groupBoxColor.Controls.Add(this.labelGapColor);
            this.groupBoxColor.Controls.Add(this.labelLineColor);
            this.groupBoxColor.Controls.Add(this.labelBackColor);
            resources.ApplyResources(this.groupBoxColor, "groupBoxColor");
            this.groupBoxColor.Name = "groupBoxColor";
            this.groupBoxColor.TabStop = false;
            // 
            // labelControlGap
            // 
            this.labelControlGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelControlGap, "labelControlGap");
            this.labelControlGap.Name = "labelControlGap";
            this.labelControlGap.Click += new System.EventHandler(this.labelControlGap_Click);
            // 
            // labelExposureColor
            // 
            this.labelExposureColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelExposureColor, "labelExposureColor");
            this.labelExposureColor.Name = "labelExposureColor";
            this.labelExposureColor.Click += new System.EventHandler(this.labelExposureColor_Click);
            // 
            // labelCorrectionTimeColor
            // 
            this.labelCorrectionTimeColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelCorrectionTimeColor, "labelCorrectionTimeColor");
            this.labelCorrectionTimeColor.Name = "labelCorrectionTimeColor";
            this.labelCorrectionTimeColor.Click += new System.EventHandler(this.labelCorrectionTimeColor_Click);
            // 
            // labelGapColor
            // 
            this.labelGapColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelGapColor, "labelGapColor");
            this.labelGapColor.Name = "labelGapColor";
            this.labelGapColor.Click += new System.EventHandler(this.labelGapColor_Click);
            // 
            // labelLineColor
            // 
            this.labelLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelLineColor, "labelLineColor");
            this.labelLineColor.Name = "labelLineColor";
            this.labelLineColor.Click += new System.EventHandler(this.labelLineColor_Click);
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // GraphTimeGapScatterConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.groupBoxColor);
            this.Controls.Add(this.groupBoxScatterPlot);
            this.Controls.Add(this.groupBoxTimeGap);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphTimeGapScatterConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxTimeGap.ResumeLayout(false);
            this.groupBoxTimeGap.PerformLayout();
            this.groupBoxScatterPlot.ResumeLayout(false);
            this.groupBoxScatterPlot.PerformLayout();
            this.groupBoxColor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// InitializeComponent must run first because loadParameter touches the controls, and gtgs
        /// must be set before loadParameter reads from it.
        /// </summary>
        public GraphTimeGapScatterConfig(GraphTimeGapWithScatterPlot _gtgs)
        {
            InitializeComponent();
            this.gtgs = _gtgs;
            loadParameter();
            return;
        }
        /// <summary>
        /// Each SelectedIndex must lie within its combo's item count, or the assignment throws
        /// ArgumentOutOfRangeException. With the setting defaults, for example, GraphTimeFullScale
        /// 3 selects the fourth of five items. Assigning SelectedIndex here raises
        /// SelectedIndexChanged, so the handlers write the same values back to gtgs during loading.
        /// </summary>
        private void loadParameter()
        {
            this.comboBoxGraphPixelFullScale.SelectedIndex = this.gtgs.GraphPixelFullScale;
            this.comboBoxGraphTimeFullScale.SelectedIndex = this.gtgs.GraphTimeFullScale;
            this.comboBoxGraphCorrectTimeFullScale.SelectedIndex = this.gtgs.GraphCorrectTimeFullScale;
            this.comboBoxScatterPlotScale.SelectedIndex = this.gtgs.ScatterPlotScale;
            this.labelBackColor.BackColor = this.gtgs.BackColor;
            this.labelLineColor.BackColor = this.gtgs.LineColor;
            this.labelGapColor.BackColor = this.gtgs.GapColor;
            this.labelCorrectionTimeColor.BackColor = this.gtgs.CorrectionTimeColor;
            this.labelExposureColor.BackColor = this.gtgs.ExposureColor;
            this.labelControlGap.BackColor = this.gtgs.ControlGapColor;
            return;
        }

        /// <summary>
        /// This handler and the three scale handlers below pass the raw index to the graph; any
        /// mapping from index to scale happens on the graph's side.
        /// </summary>
        private void comboBoxGraphTimeFullScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gtgs.GraphTimeFullScale = this.comboBoxGraphTimeFullScale.SelectedIndex;
            return;
        }
        private void comboBoxGraphPixelFullScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gtgs.GraphPixelFullScale = this.comboBoxGraphPixelFullScale.SelectedIndex;
            return;
        }
        private void comboBoxGraphCorrectTimeFullScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gtgs.GraphCorrectTimeFullScale = this.comboBoxGraphCorrectTimeFullScale.SelectedIndex;
            return;
        }
        private void comboBoxScatterPlotScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gtgs.ScatterPlotScale = this.comboBoxScatterPlotScale.SelectedIndex;
            return;
        }

        /// <summary>
        /// Closing is the only action needed, because every change was already applied when it was
        /// made.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
            return;
        }

        /// <summary>
        /// Cancelling the color dialog leaves both the swatch and the graph unchanged. The dialog
        /// is disposed whether or not a color was picked, and the four other color handlers follow
        /// the same pattern.
        /// </summary>
        private void labelBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                this.labelBackColor.BackColor = cd.Color;
                this.gtgs.BackColor = cd.Color;
            }
            cd.Dispose();

            return;
        }

        private void labelLineColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                this.labelLineColor.BackColor = cd.Color;
                this.gtgs.LineColor = cd.Color;
            }
            cd.Dispose();

            return;
        }

        private void labelGapColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                this.labelGapColor.BackColor = cd.Color;
                this.gtgs.GapColor = cd.Color;
            }
            cd.Dispose();

            return;
        }

        private void labelCorrectionTimeColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                this.labelCorrectionTimeColor.BackColor = cd.Color;
                this.gtgs.CorrectionTimeColor = cd.Color;
            }
            cd.Dispose();

            return;
        }

        private void labelExposureColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                this.labelExposureColor.BackColor = cd.Color;
                this.gtgs.ExposureColor = cd.Color;
            }
            cd.Dispose();

            return;
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // The change happens only on Yes; No leaves both the settings and the graph untouched.
            DialogResult re = MessageBox.Show("Plugin Configuration will be reset to default. Are you sure?",
                                              "Reset Configuration",
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (re == DialogResult.Yes)
            {
                // This reverts the user-scoped settings to their declared defaults. loadParameter
                // reads only from gtgs, so gtgs.loadConfig has to run before it, otherwise the
                // dialog would keep showing the graph's previous values.
                Properties.Settings.Default.Reset();
                this.gtgs.loadConfig();
                loadParameter();
            }
            return;
        }

        /// <summary>
        /// This handler writes to the graph's ControlGapColor, which is shown in the
        /// labelControlGap swatch.
        /// </summary>
        private void labelControlGap_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                this.labelControlGap.BackColor = cd.Color;
                this.gtgs.ControlGapColor = cd.Color;
            }
            cd.Dispose();

            return;
        }
    }
}
