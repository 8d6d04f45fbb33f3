/*
 * Draws a scrolling status strip into a 640×83 bitmap owned by a host PictureBox. The left side is
 * a time graph split into two 150‑column halves, with RA gap around row 20, DEC gap around row 60,
 * correction‑time marks and an exposure row at 80. The right side holds two 80×80 scatter boxes of
 * the raw X/Y gap, and the second box is filled only while exposing. The host calls Initialize
 * (stores the host, loads persisted scales and colors, builds pens and brushes), then Activate,
 * Start and repeated Draw calls; Stop and Inactivate reset the stopwatch and repaint. Every
 * drawing helper reads the shared pens, brushes, scale fields and exposure flag, so setColor must
 * run before anything is drawn.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.Graph.GraphTimeGapWithScatterPlot
{
    public class GraphTimeGapWithScatterPlot : IGraphPlugin
    {
        private const int GRAPH_TIME_SPAN = 300; 

        private const String PLUGIN_NAME = "Time-Gap+ScatterPlot";
        private const String VERSION_STRING = "2.0.0";
        private const String EXPLANATION =
            "Time - Gap/CorrectionTime Graph with ScatterPlot of Gap(RA/DEC)";

        //Flags for NoticeStatus
        private const int NOTICE_MASK_IS_EXPOSING = 1;

        /// <summary>
        /// Static, so every instance shares the host and logging flag set by the most recent
        /// Initialize; Activate reads pluginHost, so Initialize must come first.
        /// </summary>
        static Boolean isLoggingEnable;

        static IiAGPluginHost pluginHost;

        PictureBox pictureBoxGraph;

        /// <summary>
        /// Created in Activate and read by every Draw to pick the column, so Draw before Activate
        /// fails on null, and the column stays at 0 until Start.
        /// </summary>
        Stopwatch grsw;

        /// <summary>
        /// Index 0–4 into the time labels and the shift in Draw; each step doubles the milliseconds
        /// per column.
        /// </summary>
        int graphTimeFullScale;
        /// <summary>
        /// Range 0–2: gaps are shifted right by 6 plus this value, and it indexes the ±2.5/±5/±10
        /// labels.
        /// </summary>
        int graphPixelFullScale;
        /// <summary>
        /// Range 0–2: correction times are shifted right by this value, and it indexes the
        /// ±0.1s/±0.2s/±0.4s labels.
        /// </summary>
        int graphCorrectTimeFullScale;
        /// <summary>
        /// Extra right shift for scatter dots; also printed as the circle labels 2^n and 2^(n+1).
        /// </summary>
        int scatterPlotScale;

        private Color backColor = Color.Gray;
        private Color lineColor = Color.FromArgb(80, 80, 80);
        private Color gapColor = Color.Red;
        private Color controlGapColor = Color.Yellow;
        private Color correctionTimeColor = Color.Blue;
        private Color exposureColor = Color.DarkOrange;
        private Color exposurePlotColor = Color.DarkOrange;
        private Color gap2Color = Color.Brown;


        /// <summary>
        /// Column of the previous Draw; a smaller new column means time moved into the other half,
        /// which is then cleared first. Stop does not reset it.
        /// </summary>
        int previousX = 0;
        Boolean isRaReverseGraph = false;
        Boolean isDecReverseGraph = false;
        /// <summary>
        /// Set by NoticeStatus; while true, plot and plotFails add a mark at row 80 and plotScatter
        /// also fills the second scatter box.
        /// </summary>
        Boolean isiAGExposuring = false;

        Pen penColor;
        Pen basePen;
        Pen subPen;
        Pen gapPen;
        Pen ctPen;
        /// <summary>
        /// Built in the background color, so a LOST column erases rows 0–79 rather than drawing a
        /// visible mark.
        /// </summary>
        Pen failPen;
        Pen exposurePen;
        Pen controlPen;

        SolidBrush backBrush;
        SolidBrush lineBrush;
        SolidBrush plotGapBrush;
        SolidBrush plotCTBrush;
        SolidBrush plotExpBrush;

        /// <summary>
        /// Plain setters: changing a scale does not redraw the labels; the next Clear does.
        /// </summary>
        public int GraphTimeFullScale
        {
            get { return this.graphTimeFullScale; }
            set { this.graphTimeFullScale = value; }
        }


        public int GraphPixelFullScale
        {
            get { return this.graphPixelFullScale; }
            set { this.graphPixelFullScale = value; }
        }

        public int GraphCorrectTimeFullScale
        {
            get { return this.graphCorrectTimeFullScale; }
            set { this.graphCorrectTimeFullScale = value; }
        }

        public int ScatterPlotScale
        {
            get { return this.scatterPlotScale; }
            set { this.scatterPlotScale = value; }
        }

        /// <summary>
        /// Color setters only store the value; setColor must run afterwards to rebuild pens and
        /// brushes, as ShowConfig does.
        /// </summary>
        public Color BackColor
        {
            set { this.backColor = value; }
            get { return this.backColor; }
        }
        public Color LineColor
        {
            set { this.lineColor = value; }
            get { return this.lineColor; }
        }
        public Color ControlGapColor
        {
            set { this.controlGapColor = value; }
            get { return this.controlGapColor; }
        }
        public Color GapColor
        {
            set { this.gapColor = value; }
            get { return this.gapColor; }
        }
        public Color CorrectionTimeColor
        {
            set { this.correctionTimeColor = value; }
            get { return this.correctionTimeColor; }
        }
        public Color ExposureColor
        {
            set { this.exposureColor = value; }
            get { return this.exposureColor; }
        }
        public Color ExposurePlotColor
        {
            set { this.exposurePlotColor = value; }
            get { return this.exposurePlotColor; }
        }

        #region implementations of IGraphPlugin
        public void Activate(PictureBox _pictureBox)
        {
            this.pictureBoxGraph = _pictureBox;
            this.grsw = new Stopwatch();
            this.isRaReverseGraph = false;
            this.isDecReverseGraph = false;

            // The bitmap size fixes the layout: graph columns 20–320, labels at 0–20 and 321–341,
            // scatter boxes at 400 and 540, exposure row 80.
            pictureBoxGraph.Image = new Bitmap(640, 83);
            // Clear uses backBrush and the pens, so setColor must already have run through
            // Initialize.
            Clear();   // draw line

            isLoggingEnable = pluginHost.IsLoggingEnable;

            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Info, "iAG Graph Plugin for Time-Gap+ScatterPlot is Activated.");
            }
        }

        /// <summary>
        /// Repaints the labels, both time‑graph halves and both scatter boxes, but does not call
        /// Refresh; the picture updates at the next Draw.
        /// </summary>
        public void Clear()
        {
            using (Graphics gx = Graphics.FromImage(pictureBoxGraph.Image))
            {
                initalizeTimeGapGraph(gx);
                initalizeScatterGraph(gx);
            }
        }

        /// <summary>
        /// Plots zero gaps and zero correction times: for NORMAL the gap marks sit on the baselines
        /// and no correction mark is drawn; for LOST only the erase column is drawn.
        /// </summary>
        public void Draw(DrawStatus _drawStatus)
        {
            Draw(0, 0, 0, 0, _drawStatus);
        }

        public void Draw(long _dx256, long _dy256, int _raCorrectTime, int _decCorrectTime)
        {
            Draw(_dx256, _dy256, _raCorrectTime, _decCorrectTime, DrawStatus.NORMAL);
        }
        /// <summary>
        /// Uses the gap itself as the control value, so in plot the control mark covers the gap
        /// mark at the same pixels.
        /// </summary>
        public void Draw(long _dx256, long _dy256, int _raCorrectTime, int _decCorrectTime, DrawStatus _drawStatus)
        {
            Draw(_dx256, _dy256, _raCorrectTime, _decCorrectTime, _dx256, _dy256, _drawStatus);
        }

        public void Draw(long _dx256, long _dy256, int _raCorrectTime, int _decCorrectTime, long _dx256Control, long _dy256Control, DrawStatus _drawStatus)
        {
            // The cast applies to the elapsed milliseconds before dividing, and * binds tighter
            // than <<, so the divisor is 250 << graphTimeFullScale. With scale 3 a column is 2000
            // ms, so 150 columns give 300 s per half and 600 s across both, matching the "600s"
            // label.
            int plotX = (int)grsw.ElapsedMilliseconds / (125 * 2 << graphTimeFullScale);
            // Example: plotX 149 gives x 149 in mode 0; plotX 150 gives x 0 in mode 1, so drawing
            // alternates between halves every 150 columns.
            int x = plotX % 150;
            int mode = (plotX / 150) & 1;

            using (Graphics gx = Graphics.FromImage(pictureBoxGraph.Image))
            {
                if (_drawStatus == DrawStatus.LOST)
                {
                    if (mode == 0)
                    {
                        // The column went backwards, so this half is being reentered and is wiped
                        // before reuse.
                        if (this.previousX > x)
                        {
                            clearLeftLeftGraph(gx);
                        }
                        // 20 and 170 are the left edges of the two halves.
                        plotFails(gx, x + 20);
                        pictureBoxGraph.Refresh();
                    }
                    else
                    {
                        if (this.previousX > x)
                        {
                            clearLeftRightGraph(gx);
                        }
                        plotFails(gx, x + 170);
                        pictureBoxGraph.Refresh();
                    }
                }
                else
                {
                    if (_drawStatus == DrawStatus.NORMAL)
                    {
                        this.penColor = gapPen;
                    }
                    else
                    {
                        this.penColor = gapPen;
                    }

                    int ray, decy, rayControl, decyControl;
                    if (this.isRaReverseGraph)
                    {
                        // + binds tighter than >>, so the shift is 6 + graphPixelFullScale. With
                        // scale 1 an input of 1280 becomes 10 px, landing on the dashed line
                        // labelled "+5"; the reverse flag only flips which side of the baseline
                        // that lands on.
                        ray = 20 + (int)(_dx256 >> 6 + graphPixelFullScale);
                        rayControl = 20 + (int)(_dx256Control >> 6 + graphPixelFullScale);
                    }
                    else
                    {
                        // Subtracting puts positive values above the baseline because y grows
                        // downward.
                        ray = 20 - (int)(_dx256 >> 6 + graphPixelFullScale);
                        rayControl = 20 - (int)(_dx256Control >> 6 + graphPixelFullScale);
                    }
                    if (this.isDecReverseGraph)
                    {
                        decy = 60 + (int)(_dy256 >> 6 + graphPixelFullScale);
                        decyControl = 60 + (int)(_dy256Control >> 6 + graphPixelFullScale);
                    }
                    else
                    {
                        decy = 60 - (int)(_dy256 >> 6 + graphPixelFullScale);
                        decyControl = 60 - (int)(_dy256Control >> 6 + graphPixelFullScale);
                    }

                    // Clamping keeps RA in rows 0–39 and DEC in rows 40–79, so neither band spills
                    // into the other; out‑of‑range values stick at the band edge.
                    if (ray < 0)
                    {
                        ray = 0;
                    }
                    else if (ray > 39)
                    {
                        ray = 39;
                    }
                    if (decy < 40)
                    {
                        decy = 40;
                    }
                    else if (decy > 79)
                    {
                        decy = 79;
                    }

                    if (rayControl < 0)
                    {
                        rayControl = 0;
                    }
                    else if (rayControl > 39)
                    {
                        rayControl = 39;
                    }
                    if (decyControl < 40)
                    {
                        decyControl = 40;
                    }
                    else if (decyControl > 79)
                    {
                        decyControl = 79;
                    }


                    if (mode == 0)
                    {
                        if (this.previousX > x)
                        {
                            clearLeftLeftGraph(gx);
                        }
                        // Correction time is shifted by its scale and then divided by 10: with
                        // scale 2 an input of 400 gives (400>>2)/10 = 10 px, on the dashed line
                        // labelled "+0.4s". A negative input is floored by the shift and then
                        // truncated toward zero, so -5 gives -2 and then 0.
                        plot(gx, x + 20, ray, decy, (_raCorrectTime >> graphCorrectTimeFullScale) / 10, (_decCorrectTime >> graphCorrectTimeFullScale) / 10, rayControl, decyControl, penColor);
                        // The scatter ignores the reverse flags and takes the raw gap values.
                        plotScatter(gx, _dx256, _dy256);
                        pictureBoxGraph.Refresh();
                    }
                    else
                    {
                        if (this.previousX > x)
                        {
                            clearLeftRightGraph(gx);
                        }
                        plot(gx, x + 170, ray, decy, (_raCorrectTime >> graphCorrectTimeFullScale) / 10, (_decCorrectTime >> graphCorrectTimeFullScale) / 10, rayControl, decyControl, penColor);
                        plotScatter(gx, _dx256, _dy256);
                        pictureBoxGraph.Refresh();
                    }
                }
                // Updated on both the LOST and the plotting paths, so wrap detection works across
                // lost samples.
                this.previousX = x;
            }
        }

        public String Explanation
        {
            get
            {
                return EXPLANATION;
            }
        }

        public String FullName
        {
            get
            {
                return (PLUGIN_NAME + " " + VERSION_STRING);
            }
        }

        public void Initialize(IiAGPluginHost _host)
        {
            pluginHost = _host;
            isLoggingEnable = pluginHost.IsLoggingEnable;

            // loadConfig below overwrites all three values.
            graphTimeFullScale = 3;
            graphPixelFullScale = 1;
            graphCorrectTimeFullScale = 2;

            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Info, "iAG Graph Plugin for " + this.FullName + " is initialized.");
            }

            // While IsDoneUpdated is false, Upgrade carries older stored user settings forward
            // once, they are loaded, and the flag is saved so later starts take the else branch
            // and only load.
            if (Properties.Settings.Default.IsDoneUpdated == false)
            {
                Properties.Settings.Default.Upgrade();
                this.loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                this.saveConfig();
                Properties.Settings.Default.Save();  // not inevitable (maybe)
                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Info, "iAG Graph Plugin for Time-Gap+ScatterPlot:User config data is imported from previous version if exists.");
                }
            }
            else
            {
                this.loadConfig();
            }
            // Pens and brushes are built only here and in ShowConfig, so any drawing needs
            // Initialize first.
            this.setColor();
        }

        public int InterfaceVersion
        {
            get
            {
                return 2;
            }
        }

        public String Name
        {
            get
            {
                return PLUGIN_NAME;
            }
        }

        public String SettingInfo
        {
            get
            {
                return ("");
            }
        }

        public void Start()
        {
            this.grsw.Start();
        }

        public void Stop()
        {
            // Reset zeroes the elapsed time, so after the next Start plotting restarts at the left
            // edge of the left half.
            this.grsw.Stop();
            this.grsw.Reset();
        }

        public Boolean IsRaReverse
        {
            get { return this.isRaReverseGraph; }
            set { this.isRaReverseGraph = value; }
        }

        public Boolean IsDecReverse
        {
            get { return this.isDecReverseGraph; }
            set { this.isDecReverseGraph = value; }
        }

        public void NoticeStatus(int _flag)
        {
            // Only the lowest bit is examined; other bits are ignored.
            if ((_flag & NOTICE_MASK_IS_EXPOSING) != 0)
            {
                // if not exposure, initialize "exposure point" field
                // (it needn't when in exposure mode)
                if (isiAGExposuring == false)
                {
                    // The clearing happens only on the transition into exposure, so each exposure
                    // starts with an empty second box; it appears at the next Refresh done by
                    // Draw.
                    Graphics g = Graphics.FromImage(this.pictureBoxGraph.Image);
                    clearScatterGraph(g, 540, 0);
                    g.Dispose();
                }
                isiAGExposuring = true;
            }
            else
            {
                isiAGExposuring = false;
            }
        }

        public void Inactivate()
        {
            Stop();
            // Unlike Draw, Clear does not Refresh the PictureBox.
            Clear();
        }

        public void ShowConfig()
        {
            // The modal dialog receives this instance; after it closes, the pens and brushes are
            // rebuilt from the current color fields and everything is saved. Pixels already drawn
            // keep their old colors until their area is cleared.
            GraphTimeGapScatterConfig GraphTimeGapScatterConfigControl = new GraphTimeGapScatterConfig(this);
            GraphTimeGapScatterConfigControl.ShowDialog();

            setColor();
            this.saveConfig();
        }

        /// <summary>
        /// Speed and matrix notices are accepted and ignored by this graph.
        /// </summary>
        public void NoticeSpeed(Double _speedRaPlus256, Double _speedRaMinus256, Double _speedDecPlus256, Double _speedDecMinus256)
        {
        }

        public void NoticeMatrix(byte[] _bmp)
        {
        }
        #endregion

        #region drawing functions
        private void plotScatter(Graphics _gx, Int64 x256, Int64 y256)
        {
            // Shifting by scatterPlotScale + 4 ties pixels to the circles: the inner radius 16 px
            // corresponds to 16 << (scale+4) = 256·2^scale, labelled 2^scale, and the 32 px outer
            // circle to twice that.
            int x = (int)(x256 >> scatterPlotScale + 4);
            int y = (int)(y256 >> scatterPlotScale + 4);
            // Clamped to ±39 so the dot stays inside its 80×80 box.
            if (x > 39)
            {
                x = 39;
            }
            else if (x < -39)
            {
                x = -39;
            }
            if (y > 39)
            {
                y = 39;
            }
            else if (y < -39)
            {
                y = -39;
            }
            // 440,40 and 580,40 are the centers of the boxes drawn at 400 and 540; dots accumulate
            // until a box is cleared.
            _gx.FillRectangle(plotGapBrush, x + 440, y + 40, 1, 1);
            if (isiAGExposuring)
            {
                _gx.FillRectangle(plotExpBrush, x + 580, y + 40, 1, 1);
            }
        }

        /// <summary>
        /// Each mark is a two‑pixel horizontal segment starting at column x; the control mark is
        /// drawn after the gap mark, so its color shows where they coincide.
        /// </summary>
        private void plot(Graphics _gx, int x, int ray, int decy, int rac, int decc, int rayControl, int decyControl, Pen penColor)
        {
            _gx.DrawLine(penColor, x, ray, x + 1, ray);
            _gx.DrawLine(controlPen, x, rayControl, x + 1, rayControl);

            _gx.DrawLine(penColor, x, decy, x + 1, decy);
            _gx.DrawLine(controlPen, x, decyControl, x + 1, decyControl);

            // A zero correction time draws nothing; otherwise the value is clamped to ±19 so it
            // stays inside its band around row 20 or 60.
            if (rac != 0)
            {
                if (rac > +19)
                {
                    rac = +19;
                }
                if (rac < -19)
                {
                    rac = -19;
                }
                _gx.DrawLine(ctPen, x, 20 - rac, x + 1, 20 - rac);
            }
            if (decc != 0)
            {
                if (decc > +19)
                {
                    decc = +19;
                }
                if (decc < -19)
                {
                    decc = -19;
                }
                _gx.DrawLine(ctPen, x, 60 - decc, x + 1, 60 - decc);
            }
            if (isiAGExposuring)
            {
                // Row 80 lies below both bands, so the band clamps never reach it.
                _gx.DrawLine(exposurePen, x, 80, x + 1, 80);
            }
        }

        private void plotFails(Graphics _gx, int x)
        {
            // The line spans both bands, so grid lines in that column are erased too.
            _gx.DrawLine(failPen, x, 0, x, 79);
            if (isiAGExposuring)
            {
                _gx.DrawLine(exposurePen, x, 80, x + 1, 80);
            }
        }

        private void initializeLeftGarphArea(PictureBox pbGraph)
        {
            clearLeftLeftGraph(Graphics.FromImage(pbGraph.Image));
            clearLeftRightGraph(Graphics.FromImage(pbGraph.Image));
            pbGraph.Refresh();
        }

        private void initializeRightGarphArea(PictureBox pbGraph)
        {
            initalizeScatterGraph(Graphics.FromImage(pbGraph.Image));

            pbGraph.Refresh();
        }

        private void initalizeTimeGapGraph(Graphics _gx)
        {
            this.clearLeftLeftGraph(_gx);
            this.clearLeftRightGraph(_gx);
            this.initializeGraphLabel(_gx);
        }

        private void clearLeftLeftGraph(Graphics _gx)
        {
            _gx.FillRectangle(backBrush, 20, 00, 150, 83);
            _gx.DrawLine(basePen, 20, 20, 170, 20);
            _gx.DrawLine(subPen, 20, 10, 170, 10);
            _gx.DrawLine(subPen, 20, 30, 170, 30);
            _gx.DrawLine(basePen, 20, 60, 170, 60);
            _gx.DrawLine(subPen, 20, 50, 170, 50);
            _gx.DrawLine(subPen, 20, 70, 170, 70);
            _gx.DrawLine(basePen, 20, 00, 20, 82);
            _gx.DrawLine(subPen, 80, 00, 80, 82);
            _gx.DrawLine(subPen, 140, 00, 140, 82);
        }

        private void clearLeftRightGraph(Graphics _gx)
        {
            // Same horizontal grid as the left half, shifted to columns 170–320, with the solid
            // border at 320.
            _gx.FillRectangle(backBrush, 170, 00, 150, 83);
            _gx.DrawLine(basePen, 170, 20, 320, 20);
            _gx.DrawLine(subPen, 170, 10, 320, 10);
            _gx.DrawLine(subPen, 170, 30, 320, 30);
            _gx.DrawLine(basePen, 170, 60, 320, 60);
            _gx.DrawLine(subPen, 170, 50, 320, 50);
            _gx.DrawLine(subPen, 170, 70, 320, 70);
            _gx.DrawLine(subPen, 200, 00, 200, 82);
            _gx.DrawLine(subPen, 260, 00, 260, 82);
            _gx.DrawLine(basePen, 320, 00, 320, 82);
        }

        private void initializeGraphLabel(Graphics _gx)
        {
            // The label arrays are indexed by the scale fields, so graphPixelFullScale and
            // graphCorrectTimeFullScale must be 0–2 and graphTimeFullScale 0–4, or this throws
            // IndexOutOfRangeException.
            String[] gapPixelListP = { "+2.5", "+5", "+10" };
            String[] gapPixelListN = { "-2.5", "-5", "-10" };

            String[] gapTimeList = { "75s", "150s", "300s", "600s", "1200s" };
            String[] ctListP = { "+0.1s", "+0.2s", "+0.4s" };
            String[] ctListN = { "-0.1s", "-0.2s", "-0.4s" };

            using (Font smallFont = new Font("FixedSys", 6))
            {
                using (Font middleFont = new Font("FixedSys", 8))
                {
                    _gx.FillRectangle(backBrush, 0, 0, 20, 83);
                    _gx.DrawString("RA", smallFont, lineBrush, 0, 16);
                    _gx.DrawString("DEC", smallFont, lineBrush, 0, 56);
                    // Rows 6, 26, 46 and 66 place each label beside the dashed lines at 10, 30, 50
                    // and 70.
                    _gx.DrawString(gapPixelListP[graphPixelFullScale], smallFont, plotGapBrush, 0, 6);
                    _gx.DrawString(gapPixelListN[graphPixelFullScale], smallFont, plotGapBrush, 0, 26);
                    _gx.DrawString(gapPixelListP[graphPixelFullScale], smallFont, plotGapBrush, 0, 46);
                    _gx.DrawString(gapPixelListN[graphPixelFullScale], smallFont, plotGapBrush, 0, 66);

                    _gx.FillRectangle(backBrush, 321, 0, 20, 83);
                    // Shows the span covered by both halves together, for example 2000 ms × 300
                    // columns = 600 s at scale 3.
                    _gx.DrawString(gapTimeList[graphTimeFullScale], smallFont, lineBrush, 321, 16);
                    _gx.DrawString(gapTimeList[graphTimeFullScale], smallFont, lineBrush, 321, 56);
                    _gx.DrawString(ctListP[graphCorrectTimeFullScale], smallFont, plotCTBrush, 321, 6);
                    _gx.DrawString(ctListN[graphCorrectTimeFullScale], smallFont, plotCTBrush, 321, 26);
                    _gx.DrawString(ctListP[graphCorrectTimeFullScale], smallFont, plotCTBrush, 321, 46);
                    _gx.DrawString(ctListN[graphCorrectTimeFullScale], smallFont, plotCTBrush, 321, 66);

                    _gx.DrawString("Gap", middleFont, plotGapBrush, 370, 0);
                    _gx.DrawString("Gap(Exp)", middleFont, plotExpBrush, 488, 0);
                }
            }
        }

        private void initalizeScatterGraph(Graphics _gx)
        {
            clearScatterGraph(_gx, 400, 0);
            clearScatterGraph(_gx, 540, 0);
        }

        private void clearScatterGraph(Graphics _gx, int x, int y)
        {
            // The two labels are the powers of two matching the inner and outer circles, given
            // plotScatter's shift.
            Font smallFont = new Font("FixedSys", 6);
            _gx.FillRectangle(backBrush, x, y, 80, 80);
            _gx.DrawLine(subPen, x, y + 40, x + 80, y + 40);
            _gx.DrawLine(subPen, x + 40, y, x + 40, y + 80);
            _gx.DrawArc(basePen, x + 24, y + 24, 32, 32, 0, 360);
            _gx.DrawArc(basePen, x + 8, y + 8, 64, 64, 0, 360);
            _gx.DrawString(Math.Pow(2, scatterPlotScale).ToString(), smallFont, lineBrush, x + 48, y + 41);
            _gx.DrawString(Math.Pow(2, scatterPlotScale + 1).ToString(), smallFont, lineBrush, x + 64, y + 41);
            smallFont.Dispose();
        }
        #endregion

        /// <summary>
        /// Reads every persisted scale and color into the fields; pens are not rebuilt here, so
        /// setColor must follow.
        /// </summary>
        public void loadConfig()
        {
            graphTimeFullScale = Properties.Settings.Default.GraphTimeFullScale;
            graphPixelFullScale = Properties.Settings.Default.GraphPixelFullScale;
            graphCorrectTimeFullScale = Properties.Settings.Default.GraphCorrectTimeFullScale;
            scatterPlotScale = Properties.Settings.Default.ScatterPlotScale;

            backColor = Properties.Settings.Default.BackColor;
            lineColor = Properties.Settings.Default.LineColor;
            gapColor = Properties.Settings.Default.GapColor;
            controlGapColor = Properties.Settings.Default.ControledGapColor;
            correctionTimeColor = Properties.Settings.Default.CorrectionTimeColor;
            exposureColor = Properties.Settings.Default.ExposureColor;
            exposurePlotColor = Properties.Settings.Default.ExposurePlotColor;
            gap2Color = Properties.Settings.Default.Gap2Color;
        }

        /// <summary>
        /// Writes the fields back and saves immediately, which makes the extra Save in Initialize a
        /// repeat.
        /// </summary>
        private void saveConfig()
        {
            Properties.Settings.Default.GraphTimeFullScale = graphTimeFullScale;
            Properties.Settings.Default.GraphPixelFullScale = graphPixelFullScale;
            Properties.Settings.Default.GraphCorrectTimeFullScale = graphCorrectTimeFullScale;
            Properties.Settings.Default.ScatterPlotScale = scatterPlotScale;

            Properties.Settings.Default.BackColor = backColor;
            Properties.Settings.Default.LineColor = lineColor;
            Properties.Settings.Default.ControledGapColor = controlGapColor;
            Properties.Settings.Default.GapColor = gapColor;
            Properties.Settings.Default.CorrectionTimeColor = correctionTimeColor;
            Properties.Settings.Default.ExposureColor = exposureColor;
            Properties.Settings.Default.ExposurePlotColor = exposurePlotColor;
            Properties.Settings.Default.Gap2Color = gap2Color;

            Properties.Settings.Default.Save();
        }

        private void setColor()
        {
            // Creates new pens and brushes on each call; basePen and subPen share the line color
            // and differ only in dash style, and the exposure dots use exposureColor.
            basePen = new Pen(lineColor);
            subPen = new Pen(lineColor);
            controlPen = new Pen(controlGapColor);
            gapPen = new Pen(gapColor);
            ctPen = new Pen(correctionTimeColor);
            failPen = new Pen(backColor);
            exposurePen = new Pen(exposureColor);

            backBrush = new SolidBrush(backColor);
            lineBrush = new SolidBrush(lineColor);
            plotGapBrush = new SolidBrush(gapColor);
            plotCTBrush = new SolidBrush(correctionTimeColor);
            plotExpBrush = new SolidBrush(exposureColor);

            basePen.DashStyle = DashStyle.Solid;
            subPen.DashStyle = DashStyle.Dash;
        }
    }
}
