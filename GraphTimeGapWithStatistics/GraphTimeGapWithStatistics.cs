/*
 * Draws a scrolling two-page graph of RA and DEC gap and correction time into a 640×83 bitmap held
 * by a host-supplied PictureBox, with a running text panel of correction statistics beside it. The
 * expected order is Initialize, then Activate, then Start, then repeated Draw calls, with Stop or
 * Inactivate ending a run. Initialize stores the static host, loads persisted settings and builds
 * the pens and brushes. Activate creates the bitmap and the stopwatch that Draw reads to pick a
 * pixel column. NoticeStatus and NoticeSpeed feed the exposure flag and the speeds that both the
 * plot and the statistics use.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.Graph.GraphTimeGapWithStatistics {
    public class GraphTimeGapWithStatistics : IGraphPlugin {
        #region constant define
        private const int GRAPH_TIME_SPAN = 300;
        private const string PLUGIN_NAME = "Time-Gap+Statistics";
        private const string VERSION_STRING = "2.0.0";
        private const string EXPLANATION = "Time - Gap/CorrectionTime Graph with Statistics";

        #region status bit define.
        /// <summary>
        /// NoticeStatus tests only this bit; every other bit of the flag word is ignored.
        /// </summary>
        private const int NOTICE_MASK_IS_EXPOSING = 0x01;
        #endregion
        #endregion

        #region variable define
        /// <summary>
        /// Static, so all instances of this class share them; Initialize sets both, and Activate
        /// rereads the logging flag from the host.
        /// </summary>
        private static bool isLoggingEnable;
        private static IiAGPluginHost pluginHost = null;
        #region private variable define
        private PictureBox pictureBoxGraph = null;
        private Stopwatch grsw = null;
        /// <summary>
        /// Each full-scale value is a shift amount in Draw and also an index into a label array in
        /// initializeGraphLabel, so time must stay within 0–4 and pixel and correction time within
        /// 0–2, or drawing the labels throws.
        /// </summary>
        private int graphTimeFullScale;
        private int graphPixelFullScale;
        private int graphCorrectTimeFullScale;

        /// <summary>
        /// Column drawn by the previous Draw call; a new column smaller than it means the plot
        /// wrapped onto the other page, which is then erased before plotting.
        /// </summary>
        private int previousX;
        private bool isRaReverseGraph;
        private bool isDecReverseGraph;
        /// <summary>
        /// Set only by NoticeStatus; it adds the exposure marker on row 80 and, when statistics are
        /// limited to exposures, decides whether stat counts anything.
        /// </summary>
        private bool isiAGExposuring;

        private Pen penColor;
        private Pen basePen;
        private Pen subPen;
        private Pen gapPen;
        private Pen ctPen;
        /// <summary>
        /// Built from the background color, so a lost sample blanks its column instead of drawing a
        /// visible line.
        /// </summary>
        private Pen failPen;
        private Pen exposurePen;
        private Pen controlPen;

        private SolidBrush backBrush;
        private SolidBrush lineBrush;
        private SolidBrush plotGapBrush;
        private SolidBrush plotCTBrush;
        private SolidBrush plotExpBrush;

        private Color backColor = Color.Gray;
        private Color lineColor = Color.FromArgb(80, 80, 80);
        private Color controlGapColor = Color.Yellow;
        private Color gapColor = Color.Red;
        private Color correctionTimeColor = Color.Blue;
        private Color exposureColor = Color.DarkOrange;
        private Color exposurePlotColor = Color.DarkOrange;
        private Color gap2Color = Color.Brown;
        #region use in statistics
        /// <summary>
        /// Kept for the object's lifetime because the statistics text is redrawn on every Draw,
        /// unlike the label fonts, which are disposed after use.
        /// </summary>
        private Font myLargeFont = new Font("FixedSys", 8);
        private bool isEnableStatInOnlyExposuring;
        /// <summary>
        /// Running totals that clearRightGraph sets back to zero, so any Clear also restarts the
        /// statistics.
        /// </summary>
        private long raPlusCorrectCountStat;
        private long decPlusCorrectCountStat;
        private long raMinusCorrectCountStat;
        private long decMinusCorrectCountStat;
        private long raPlusCorrectTimeStat;
        private long decPlusCorrectTimeStat;
        private long raMinusCorrectTimeStat;
        private long decMinusCorrectTimeStat;
        /// <summary>
        /// Sums of speed-scaled corrections shifted right by 5; the panel shows them divided by
        /// 8000.
        /// </summary>
        private long raPixelStat;
        private long decPixelStat;
        /// <summary>
        /// Supplied by NoticeSpeed and zero until it is first called, so until then the pixel
        /// statistics do not change.
        /// </summary>
        private double speedRaPlus;
        private double speedRaMinus;
        private double speedDecPlus;
        private double speedDecMinus;
        #endregion
        #endregion
        #region public variable define
        /// <summary>
        /// Setters only store the value: Draw uses a new scale at once, but the axis labels keep
        /// the old text until the next Clear repaints them.
        /// </summary>
        public int GraphTimeFullScale {
            set { graphTimeFullScale = value; }
            get { return graphTimeFullScale; }
        }
        public int GraphPixelFullScale {
            set { graphPixelFullScale = value; }
            get { return graphPixelFullScale; }
        }
        public int GraphCorrectTimeFullScale {
            set { graphCorrectTimeFullScale = value; }
            get { return graphCorrectTimeFullScale; }
        }
        public Color BackColor {
            set { backColor = value; }
            get { return backColor; }
        }
        public Color LineColor {
            set { lineColor = value; }
            get { return lineColor; }
        }
        public Color ControlGapColor {
            set { controlGapColor = value; }
            get { return controlGapColor; }
        }
        public Color GapColor {
            set { gapColor = value; }
            get { return gapColor; }
        }
        public Color CorrectionTimeColor {
            set { correctionTimeColor = value; }
            get { return correctionTimeColor; }
        }
        public Color ExposureColor {
            set { exposureColor = value; }
            get { return exposureColor; }
        }
        public Color ExposurePlotColor {
            set { exposurePlotColor = value; }
            get { return exposurePlotColor; }
        }
        public bool IsStatEnableInOnlyExposuring {
            get { return isEnableStatInOnlyExposuring; }
            set { isEnableStatInOnlyExposuring = value; }
        }
        #endregion
        #endregion

        #region IGraphPlugin member delegate
        /// <summary>
        /// Needs Initialize to have run first, because Clear paints with the brushes built by
        /// setColor and the logging check reads the static host.
        /// </summary>
        public void Activate(System.Windows.Forms.PictureBox _pictureBox) {
            this.pictureBoxGraph = _pictureBox;
            this.grsw = new Stopwatch();
            this.isRaReverseGraph = false;
            this.isDecReverseGraph = false;
            // Layout of the bitmap: labels in columns 0–19, page one in 20–169, page two in
            // 170–319, scale labels from 321, statistics from 360 to 639; rows 0–39 are RA, 40–79
            // DEC and row 80 the exposure marker.
            pictureBoxGraph.Image = new Bitmap(640, 83);
            this.Clear();
            isLoggingEnable = pluginHost.IsLoggingEnable;
            if (isLoggingEnable) pluginHost.Logging(Loglevel.Info, "iAG Graph Plugin for Time-Gap+Statistics is Activated.");
        }
        /// <summary>
        /// Repaints both plot pages, the statistics panel and the labels, which also resets every
        /// statistics counter.
        /// </summary>
        public void Clear() {
            Graphics gx = Graphics.FromImage(this.pictureBoxGraph.Image);
            initalizeTimeGapGraph(gx);
            gx.Dispose();
        }
        /// <summary>
        /// Forwards all-zero values, so a non-LOST status plots zero gap on both baselines and
        /// redraws the statistics without changing them.
        /// </summary>
        public void Draw(DrawStatus _drawStatus) {
            this.Draw(0, 0, 0, 0, _drawStatus);
        }
        /// <summary>
        /// The control trace receives the same values as the measured gap, so both traces are drawn
        /// on the same rows.
        /// </summary>
        public void Draw(long _dx256, long _dy256, int _raCorrectTime, int _decCorrectTime) {
            this.Draw(_dx256, _dy256, _raCorrectTime, _decCorrectTime, _dx256, _dy256, DrawStatus.NORMAL);
        }
        public void Draw(long _dx256, long _dy256, int _raCorrectTime, int _decCorrectTime, DrawStatus _drawStatus) {
            this.Draw(_dx256, _dy256, _raCorrectTime, _decCorrectTime, _dx256, _dy256, _drawStatus);
        }
        public void Draw(long _dx256, long _dy256, int _raCorrectTime, int _decCorrectTime, long _dx256Control, long _dy256Control, DrawStatus _drawStatus) {
            // Each column lasts 125·(2 << scale) ms; at scale 3 that is 125·16 = 2000 ms, so 300
            // columns across both pages cover 600 s, which matches scaleXgap[3].
            int plotX = (int)grsw.ElapsedMilliseconds / (125 * (2 << graphTimeFullScale));
            int x = plotX % 150;
            // Pages alternate: plotX 0–149 is page 0, 150–299 page 1, and 300 is page 0 again at x
            // 0.
            int page = (plotX / 150) & 0x00000001;
            Graphics gx = Graphics.FromImage(this.pictureBoxGraph.Image);
            if (_drawStatus == DrawStatus.LOST) {
                if (page == 0) {
                    // The page being entered is erased only when the column index drops; the other
                    // page keeps its older trace as history.
                    if (this.previousX > x) clearLeftLeftGraph(gx);
                    plotFails(gx, x + 20);
                    pictureBoxGraph.Refresh();
                }
                else {
                    if (this.previousX > x) clearLeftRightGraph(gx);
                    plotFails(gx, x + 170);
                    pictureBoxGraph.Refresh();
                }
            }
            else {
                if (_drawStatus == DrawStatus.NORMAL) {
                    this.penColor = this.gapPen;
                }
                else {
                    this.penColor = this.gapPen;
                }
                int rayHigh, decyHigh;
                int rayControl, decyControl;
                // The reverse flags flip the sign; otherwise a positive value moves up. At pixel
                // scale 1, 1280 shifts right by 7 to 10, giving row 20 − 10 = 10, the dashed line
                // labelled "+5".
                if (isRaReverseGraph) {
                    rayHigh = 20 + (int)(_dx256 >> (6 + this.graphPixelFullScale));
                    rayControl = 20 + (int)(_dx256Control >> (6 + this.graphPixelFullScale));
                }
                else {
                    rayHigh = 20 - (int)(_dx256 >> (6 + this.graphPixelFullScale));
                    rayControl = 20 - (int)(_dx256Control >> (6 + this.graphPixelFullScale));
                }
                if (isDecReverseGraph) {
                    decyHigh = 60 + (int)(_dy256 >> (6 + this.graphPixelFullScale));
                    decyControl = 60 + (int)(_dy256Control >> (6 + this.graphPixelFullScale));
                }
                else {
                    decyHigh = 60 - (int)(_dy256 >> (6 + this.graphPixelFullScale));
                    decyControl = 60 - (int)(_dy256Control >> (6 + this.graphPixelFullScale));
                }

                // Clamping keeps RA within rows 0–39 and DEC within rows 40–79, so large gaps
                // stick to the band edge instead of spilling into the other band.
                if (rayHigh < 0) {
                    rayHigh = 0;
                }
                else {
                    if (rayHigh > 39) {
                        rayHigh = 39;
                    }
                }
                if (decyHigh < 40) {
                    decyHigh = 40;
                }
                else {
                    if (decyHigh > 79) {
                        decyHigh = 79;
                    }
                }
                if (rayControl < 0) {
                    rayControl = 0;
                }
                else {
                    if (rayControl > 39) {
                        rayControl = 39;
                    }
                }
                if (decyControl < 40) {
                    decyControl = 40;
                }
                else {
                    if (decyControl > 79) {
                        decyControl = 79;
                    }
                }
                // At scale 2, 400 ms shifts to 100 and divides to 10 rows; anything from 0 to 39
                // ms becomes 0, which plot skips.
                int rac = (_raCorrectTime >> this.graphCorrectTimeFullScale) / 10;
                int decc = (_decCorrectTime >> this.graphCorrectTimeFullScale) / 10;
                if (page == 0) {
                    if (this.previousX > x) clearLeftLeftGraph(gx);
                    plot(gx, x + 20, rayHigh, decyHigh, rac, decc, rayControl, decyControl, this.penColor);
                    // Statistics receive the raw correction times, not the scaled row values.
                    stat(gx, _raCorrectTime, _decCorrectTime);
                    pictureBoxGraph.Refresh();
                }
                else {
                    if (this.previousX > x) clearLeftRightGraph(gx);
                    plot(gx, x + 170, rayHigh, decyHigh, rac, decc, rayControl, decyControl, this.penColor);
                    stat(gx, _raCorrectTime, _decCorrectTime);
                    pictureBoxGraph.Refresh();
                }
            }
            // Updated on the LOST path too, so wrap detection still works across runs of lost
            // samples.
            this.previousX = x;
            gx.Dispose();
        }
        public string Explanation {
            get { return EXPLANATION; }
        }
        public string FullName {
            get { return PLUGIN_NAME + " " + VERSION_STRING; }
        }
        /// <summary>
        /// The hard-coded scales are fallbacks that loadConfig overwrites on both branches below.
        /// </summary>
        public void Initialize(IiAGPluginHost _host) {
            pluginHost = _host;
            isLoggingEnable = pluginHost.IsLoggingEnable;
            this.graphTimeFullScale = 3;
            this.graphPixelFullScale = 1;
            this.graphCorrectTimeFullScale = 2; // +-400msec
            if (isLoggingEnable) pluginHost.Logging(Loglevel.Info, "iAG Graph Plugin for Time-Gap+Statistics " + VERSION_STRING + " is initialized.");

            // The settings Upgrade runs only while IsDoneUpdated is false; once the flag is set
            // and saved, later starts take the plain loadConfig path.
            if (!Properties.Settings.Default.IsDoneUpdated) {
                Properties.Settings.Default.Upgrade();
                loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                saveConfig();
                Properties.Settings.Default.Save();
                if (isLoggingEnable) pluginHost.Logging(Loglevel.Info, "iAG Graph Plugin for Time-Gap+Statistics :User config data is imported from previous version if exists.");
            }
            else
                loadConfig();

            // Must run before any drawing, since every pen and brush starts out null.
            setColor();
        }
        public int InterfaceVersion {
            get { return 2; }
        }
        public string Name {
            get { return PLUGIN_NAME; }
        }
        public string SettingInfo {
            get { return ""; }
        }
        /// <summary>
        /// Depends on Activate having created the stopwatch.
        /// </summary>
        public void Start() {
            grsw.Start();
        }
        public void Stop() {
            this.grsw.Stop();
            // Resetting makes the next Start begin at plotX 0; since previousX still holds the old
            // column, the first Draw sees a drop and erases page one.
            this.grsw.Reset();     // Stop the graphing...
        }
        public bool IsRaReverse {
            get { return isRaReverseGraph; }
            set { isRaReverseGraph = value; }
        }
        public bool IsDecReverse {
            get { return isDecReverseGraph; }
            set { isDecReverseGraph = value; }
        }
        public void NoticeStatus(int _flag) {
            if ((_flag & NOTICE_MASK_IS_EXPOSING) != 0) isiAGExposuring = true;
            else isiAGExposuring = false;
        }
        /// <summary>
        /// Stopping resets the time axis, and Clear also wipes the statistics.
        /// </summary>
        public void Inactivate() {
            this.Stop();
            this.Clear();       // Clear the image...
        }
        /// <summary>
        /// When the dialog closes, pens and brushes are rebuilt from the current color fields and
        /// all settings are saved; the existing image is not repainted, so old colors stay until
        /// the next Clear.
        /// </summary>
        public void ShowConfig() {
            GraphTimeGapStatisticsConfig gtgsc = new GraphTimeGapStatisticsConfig(this);
            gtgsc.ShowDialog();
            gtgsc.Dispose();
            setColor();
            this.saveConfig();
        }
        /// <summary>
        /// Kept only for the statistics; stat multiplies each correction time by the speed for its
        /// sign and axis.
        /// </summary>
        public void NoticeSpeed(double _speedRaPlus256, double _speedRaMinus256, double _speedDecPlus256, double _speedDecMinus256) {
            this.speedRaPlus = _speedRaPlus256;
            this.speedRaMinus = _speedRaMinus256;
            this.speedDecPlus = _speedDecPlus256;
            this.speedDecMinus = _speedDecMinus256;
        }
        public void NoticeMatrix(byte[] _bmp) {
        }
        #endregion

        #region private method define

        /// <summary>
        /// Draws 2-pixel-wide marks: gap and control on each band, correction time only when
        /// non-zero, and the exposure marker.
        /// </summary>
        private void plot(Graphics _gx, int x, int ray, int decy, int rac, int decc, int rayControl, int decyControl, Pen penColor) {
            _gx.DrawLine(penColor, x, ray, x + 1, ray);
            _gx.DrawLine(this.controlPen, x, rayControl, x + 1, rayControl);
            _gx.DrawLine(penColor, x, decy, x + 1, decy);
            _gx.DrawLine(this.controlPen, x, decyControl, x + 1, decyControl);
            if (rac != 0) {
                // Clamping to ±19 keeps the correction mark inside its 40-row band around the
                // baseline at 20 or 60.
                if (rac > 19) rac = 19;
                if (rac < -19) rac = -19;
                _gx.DrawLine(this.ctPen, x, 20 - rac, x + 1, 20 - rac);
            }
            if (decc != 0) {
                if (decc > 19) decc = 19;
                if (decc < -19) decc = -19;
                _gx.DrawLine(this.ctPen, x, 60 - decc, x + 1, 60 - decc);
            }
            if (isiAGExposuring) {
                _gx.DrawLine(this.exposurePen, x, 80, x + 1, 80);
            }
        }

        /// <summary>
        /// Blanks the whole column across both bands in the background color but still marks
        /// exposure on row 80.
        /// </summary>
        private void plotFails(Graphics _gx, int x) {
            _gx.DrawLine(this.failPen, x, 0, x, 79);
            if (isiAGExposuring) {
                _gx.DrawLine(this.exposurePen, x, 80, x + 1, 80);
            }
        }


        private void initializeLeftGarphArea(PictureBox pbGraph) {
            clearLeftLeftGraph(Graphics.FromImage(pbGraph.Image));
            clearLeftRightGraph(Graphics.FromImage(pbGraph.Image));
            pbGraph.Refresh();
        }

        private void initializeRightGarphArea(PictureBox pbGraph) {
            clearRightGraph(Graphics.FromImage(pbGraph.Image));
            pbGraph.Refresh();
        }

        /// <summary>
        /// Order matters: the labels are drawn last because both clear methods fill their own
        /// regions only, and the label strips lie outside them.
        /// </summary>
        private void initalizeTimeGapGraph(Graphics _gx) {
                clearLeftLeftGraph(_gx);
                clearLeftRightGraph(_gx);
                clearRightGraph(_gx);
                initializeGraphLabel(_gx);
        }

        private void clearLeftLeftGraph(Graphics _gx) {
            _gx.FillRectangle(this.backBrush, 20, 0, 150, 83);

            _gx.DrawLine(this.basePen,  20,  20, 170,  20);
            _gx.DrawLine(this.subPen,  20,  10, 170,  10);
            _gx.DrawLine(this.subPen,  20,  30, 170,  30);

            _gx.DrawLine(this.basePen,  20,  60, 170,  60);
            _gx.DrawLine(this.subPen,  20,  50, 170,  50);
            _gx.DrawLine(this.subPen,  20,  70, 170,  70);

            _gx.DrawLine(this.basePen,  20,  0,  20,  82);
            _gx.DrawLine(this.subPen,  80,  0,  80,  82);
            _gx.DrawLine(this.subPen, 140,  0, 140,  82);
        }

        private void clearLeftRightGraph(Graphics _gx) {
            _gx.FillRectangle(this.backBrush, 170, 0, 150, 83);

            _gx.DrawLine(this.basePen, 170,  20, 320,  20);
            _gx.DrawLine(this.subPen, 170,  10, 320,  10);
            _gx.DrawLine(this.subPen, 170,  30, 320,  30);

            _gx.DrawLine(this.basePen, 170,  60, 320,  60);
            _gx.DrawLine(this.subPen, 170,  50, 320,  50);
            _gx.DrawLine(this.subPen, 170,  70, 320,  70);

            _gx.DrawLine(this.subPen, 200,  0, 200,  82);
            _gx.DrawLine(this.subPen, 260,  0, 260,  82);
            _gx.DrawLine(this.basePen, 320,  0, 320,  82);
        }

        /// <summary>
        /// Each scale field selects one label, so the text always matches the scale used for
        /// plotting, but only as of the last Clear.
        /// </summary>
        private void initializeGraphLabel(Graphics _gx) {
            string[] scaleYgap = { "+2.5", "+5", "+10" };
            string[] scaleYneggap = { "-2.5", "-5", "-10" };
            string[] scaleXgap = { "75s", "150s", "300s", "600s", "1200s" };

            string[] scaleYct = { "+0.1s", "+0.2s", "+0.4s" };
            string[] scaleYnegct = { "-0.1s", "-0.2s", "-0.4s" };

            using (Font smallFont = new Font("FixedSys", 6)) {
                using (Font largeFont = new Font("FixedSys", 8)) {
                    // The left strip shows gap limits in the gap color; the strip at 321 shows the
                    // time span and the correction-time limits in the correction-time color.
                    _gx.FillRectangle(this.backBrush, 0, 0, 20, 83);
                    _gx.DrawString("RA", smallFont, this.lineBrush, 0, 16);
                    _gx.DrawString("DEC", smallFont, this.lineBrush, 0, 56);
                    _gx.DrawString(scaleYgap[this.graphPixelFullScale], smallFont, this.plotGapBrush, 0, 6);
                    _gx.DrawString(scaleYneggap[this.graphPixelFullScale], smallFont, this.plotGapBrush, 0, 26);
                    _gx.DrawString(scaleYgap[this.graphPixelFullScale], smallFont, this.plotGapBrush, 0, 46);
                    _gx.DrawString(scaleYneggap[this.graphPixelFullScale], smallFont, this.plotGapBrush, 0, 66);

                    _gx.FillRectangle(this.backBrush, 321, 0, 20, 83);
                    _gx.DrawString(scaleXgap[this.graphTimeFullScale], smallFont, this.lineBrush, 321, 16);
                    _gx.DrawString(scaleXgap[this.graphTimeFullScale], smallFont, this.lineBrush, 321, 56);
                    _gx.DrawString(scaleYct[this.graphCorrectTimeFullScale], smallFont, this.plotCTBrush, 321, 6);
                    _gx.DrawString(scaleYnegct[this.graphCorrectTimeFullScale], smallFont, this.plotCTBrush, 321, 26);
                    _gx.DrawString(scaleYct[this.graphCorrectTimeFullScale], smallFont, this.plotCTBrush, 321, 46);
                    _gx.DrawString(scaleYnegct[this.graphCorrectTimeFullScale], smallFont, this.plotCTBrush, 321, 66);
                }
            }
        }

        /// <summary>
        /// Resets every accumulator before repainting, so the panel and the counters always start
        /// together from zero.
        /// </summary>
        private void clearRightGraph(Graphics _gx) {
            this.raPlusCorrectCountStat = 0;
            this.decPlusCorrectCountStat = 0;
            this.raMinusCorrectCountStat = 0;
            this.decMinusCorrectCountStat = 0;
            this.raPlusCorrectTimeStat = 0;
            this.decPlusCorrectTimeStat = 0;
            this.raMinusCorrectTimeStat = 0;
            this.decMinusCorrectTimeStat = 0;
            this.raPixelStat = 0;
            this.decPixelStat = 0;

            // 0 - 80 pix
            _gx.FillRectangle(this.backBrush, 360, 0, 280, 80);
            // Headings are drawn once here; stat later erases and rewrites only the value rows
            // below them.
            _gx.DrawString("Correction time (Count) Stat.", this.myLargeFont, this.plotCTBrush, 361, 5);
            _gx.DrawString("Correction amount Stat. (Pixel)", this.myLargeFont, this.plotGapBrush, 361, 52);
        }

        /// <summary>
        /// Copies every persisted setting into the fields without rebuilding pens, so callers must
        /// run setColor afterwards, as Initialize does.
        /// </summary>
        public void loadConfig() {
            this.graphTimeFullScale = Properties.Settings.Default.GraphTimeFullScale;
            this.graphPixelFullScale = Properties.Settings.Default.GraphPixelFullScale;
            this.graphCorrectTimeFullScale = Properties.Settings.Default.GraphCorrectTimeFullScale;
            this.backColor = Properties.Settings.Default.BackColor;
            this.lineColor = Properties.Settings.Default.LineColor;
            this.controlGapColor = Properties.Settings.Default.ControledGapColor;
            this.gapColor = Properties.Settings.Default.GapColor;
            this.correctionTimeColor = Properties.Settings.Default.CorrectionTimeColor;
            this.exposureColor = Properties.Settings.Default.ExposureColor;
            this.exposurePlotColor = Properties.Settings.Default.ExposurePlotColor;
            this.gap2Color = Properties.Settings.Default.Gap2Color;
            this.isEnableStatInOnlyExposuring = Properties.Settings.Default.IsStatEnableInOnlyExposuring;
        }
        /// <summary>
        /// Persists immediately through Save, so Initialize's extra Save call just writes the same
        /// values again.
        /// </summary>
        private void saveConfig() {
            Properties.Settings.Default.GraphTimeFullScale = this.graphTimeFullScale;
            Properties.Settings.Default.GraphPixelFullScale = this.graphPixelFullScale;
            Properties.Settings.Default.GraphCorrectTimeFullScale = this.graphCorrectTimeFullScale;
            Properties.Settings.Default.BackColor = this.backColor;
            Properties.Settings.Default.LineColor = this.lineColor;
            Properties.Settings.Default.ControledGapColor = this.controlGapColor;
            Properties.Settings.Default.GapColor = this.gapColor;
            Properties.Settings.Default.CorrectionTimeColor = this.correctionTimeColor;
            Properties.Settings.Default.ExposureColor = this.exposureColor;
            Properties.Settings.Default.ExposurePlotColor = this.exposurePlotColor;
            Properties.Settings.Default.Gap2Color = this.gap2Color;
            Properties.Settings.Default.IsStatEnableInOnlyExposuring = this.isEnableStatInOnlyExposuring;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Creates new pen and brush objects each time it is called, so a color change takes effect
        /// on the next drawing call.
        /// </summary>
        private void setColor() {
            basePen = new Pen(lineColor);
            subPen = new Pen(lineColor);
            gapPen = new Pen(gapColor);
            ctPen = new Pen(correctionTimeColor);
            failPen = new Pen(backColor);
            exposurePen = new Pen(exposureColor);
            controlPen = new Pen(controlGapColor);
            backBrush = new SolidBrush(backColor);
            lineBrush = new SolidBrush(lineColor);
            plotGapBrush = new SolidBrush(gapColor);
            plotCTBrush = new SolidBrush(correctionTimeColor);
            plotExpBrush = new SolidBrush(exposureColor);

            basePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // The grid lines share the line color and differ only in dash style: baselines solid,
            // sub-lines dashed.
            subPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        }

        private void stat(Graphics _gx, int _rac, int _decc) {
            // Counting runs always when the exposure-only option is off, and only during exposure
            // when it is on.
            if ((isEnableStatInOnlyExposuring && isiAGExposuring) || isEnableStatInOnlyExposuring == false) {
                if (_rac > 0) {
                    raPlusCorrectTimeStat += _rac;
                    raPlusCorrectCountStat++;
                    // Example: a correction of 100 at speed 64.0 gives 6400 >> 5 = 200 added to
                    // raPixelStat.
                    raPixelStat += ((long)(_rac * speedRaPlus) >> 5);
                }
                if (_rac < 0) {
                    // The minus time is stored as a positive total, but the pixel sum adds the
                    // signed product, so its direction depends on the sign of the minus-side
                    // speed.
                    raMinusCorrectTimeStat += -1 * _rac;
                    raMinusCorrectCountStat++;
                    raPixelStat += ((long)(_rac * speedRaMinus) >> 5);
                }
                if (_decc > 0) {
                    decPlusCorrectTimeStat += _decc;
                    decPlusCorrectCountStat++;
                    decPixelStat += ((long)(_decc * speedDecPlus) >> 5);
                }
                if (_decc < 0) {
                    decMinusCorrectTimeStat += -1 * _decc;
                    decMinusCorrectCountStat++;
                    decPixelStat += ((long)(_decc * speedDecMinus) >> 5);
                }
                string sRaStat = "RA+:" + raPlusCorrectTimeStat + "msec (" + raPlusCorrectCountStat + ") /RA-:" + raMinusCorrectTimeStat + "msec (" + raMinusCorrectCountStat + ")";
                string sDecStat = "DEC+:" + decPlusCorrectTimeStat + "msec (" + decPlusCorrectCountStat + ") /DEC-:" + decMinusCorrectTimeStat + "msec (" + decMinusCorrectCountStat + ")";
                // Integer division by 8000 truncates, so small accumulated amounts show as 0.
                string sPixelStat = "RA:" + (raPixelStat / 8000) + " / DEC:" + (decPixelStat / 8000);
                // Only the value rows are erased, leaving the headings drawn by clearRightGraph in
                // place.
                _gx.FillRectangle(this.backBrush, 360, 18, 280, 24);
                _gx.FillRectangle(this.backBrush, 360, 65, 280, 15);
                _gx.DrawString(sRaStat, this.myLargeFont, this.plotCTBrush, 365, 18);
                _gx.DrawString(sDecStat, this.myLargeFont, this.plotCTBrush, 365, 28);
                _gx.DrawString(sPixelStat, this.myLargeFont, this.plotGapBrush, 365, 65);
            }
        }
        #endregion
    }
}
