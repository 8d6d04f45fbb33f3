/*
 * Draws a scrolling guiding-error graph for a plugin host. It plots RA and DEC position gaps, a
 * second "control" gap, correction times, an exposure marker and lost-star columns into a 640×83
 * bitmap shown in a PictureBox. Initialize loads the settings and builds the pens and brushes, and
 * Activate creates the bitmap, so Initialize must run first. After that, Start/Stop run a
 * stopwatch, and each Draw call turns the elapsed time into an X column. Two 300-pixel panels take
 * turns, and the panel being entered is wiped each time the column wraps. ShowConfig edits the
 * colours and scales through the public properties, then rebuilds the drawing resources and saves
 * them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.Graph.GraphTimeGap
{
    /// <summary>
    /// Implements the host's graph plugin interface. One instance keeps its own bitmap, stopwatch
    /// and pens, but the host reference and the logging flag are static and shared by every
    /// instance.
    /// </summary>
    public class GraphTimeGap : IGraphPlugin
    {
        private const int GRAPH_TIME_SPAN=600;
        private const string PLUGIN_NAME = @"Time-Gap";
        private const string VERSION_STRING = @"2.0.0";
        private const string EXPLANATION = @"Simple Time-Gap/CorrectionTime Graph";
        /// <summary>
        /// Bit flags for the status word passed to NoticeStatus. Only the exposing bit is tested
        /// there.
        /// </summary>
        private const int NOTICE_MASK_IS_EXPOSING = 1;
        private const int NOTICE_MASK_IS_GUIDING = 2;
        private const int NOTICE_MASK_IS_LOST_GUIDE_STAR = 4;
        private const int NOTICE_MASK_IS_CALIBRATIONING = 8;
        private const int NOTICE_MASK_IS_CALIBRATION_FAILED = 16;


        /// <summary>
        /// These defaults are replaced by the stored settings when Initialize calls loadConfig.
        /// </summary>
        private Color backColor = Color.Gray;
        private Color lineColor = Color.FromArgb(80,80,80);
        private Color gapColor = Color.Red;
        private Color controlGapColor = Color.Yellow;
        private Color correctionTimeColor = Color.Blue;
        private Color exposureColor = Color.DarkOrange;
        private Color exposurePlotColor = Color.DarkOrange;
        private Color gap2Color = Color.Brown;
        private static bool isLoggingEnable = false;
        /// <summary>
        /// Set in Initialize and read in Activate, so Activate before any Initialize call would
        /// dereference null.
        /// </summary>
        private static IiAGPluginHost pluginHost;


        #region インスタンス変数
        private PictureBox pictureBoxGraph;
        /// <summary>
        /// Created in Activate. Its elapsed time, not the number of Draw calls, decides the X
        /// column of each plot.
        /// </summary>
        private Stopwatch grsw;
        /// <summary>
        /// Also used as an index into the label arrays in initializeGraphLabel, so it must stay
        /// within 0–4. Both other scales must stay within 0–2, or label drawing throws.
        /// </summary>
        private int graphTimeFullScale;	// 表示時間最大目盛り
        private int graphPixelFullScale;	// 表示像角度最大目盛り　40<<graphPixelFullScale ピクセル
        private int graphCorrectTimeFullScale;	// 表示補正時間最大目盛り　4<<graphCorrectTimeFullScale 100msec
        /// <summary>
        /// The column used by the previous Draw. A new column smaller than this one means the panel
        /// has wrapped and needs wiping.
        /// </summary>
        private int previousX;              // グラフ横軸表示位置
        private Boolean isRaReverseGraph;		// グラフ右ascension方向反転フラグ
        private Boolean isDecReverseGraph;		// グラフdeclination方向反転フラグ
        /// <summary>
        /// Set only by NoticeStatus. plot and plotFails read it to add the exposure mark under the
        /// current column.
        /// </summary>
        private Boolean isiAGExposuring;		// iAGの露出中フラグ
        #endregion

        #region 表示用リソース類定義

        /// <summary>
        /// Chosen in Draw and passed to plot for the gap lines.
        /// </summary>
        private System.Drawing.Pen penColor;		//プロット用色
        // グラフ背景色
        public System.Drawing.Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        // グラフ軸色
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        // ControlGap用色
        public System.Drawing.Color ControlGapColor
        {
            get { return controlGapColor; }
            set { controlGapColor = value; }
        }

        // Gap用色
        public System.Drawing.Color GapColor
        {
            get { return gapColor; }
            set { gapColor = value; }
        }

        // 補正時間用色
        public System.Drawing.Color CorrectionTimeColor
        {
            get { return correctionTimeColor; }
            set { correctionTimeColor = value; }
        }

        // 露出中表示用
        public System.Drawing.Color ExposureColor
        {
            get { return exposureColor; }
            set { exposureColor = value; }
        }
        // 露出中表示色
        public System.Drawing.Color ExposurePlotColor
        {
            get { return exposurePlotColor; }
            set { exposurePlotColor = value; }
        }

        /// <summary>
        /// All pens and brushes stay null until setColor runs from Initialize. Clear or Draw before
        /// that would fail.
        /// </summary>
        private System.Drawing.Pen basePen;		// 大目盛り用ペン
        private System.Drawing.Pen subPen;		//細目盛り用ペン
        private System.Drawing.Pen gapPen;		// Gap用ペン
        private System.Drawing.Pen ctPen;		// 補正時間用ペン
        /// <summary>
        /// Uses the background colour, so a failure column blanks the graph instead of drawing a
        /// visible line.
        /// </summary>
        private System.Drawing.Pen failPen;		// 追尾失敗表示用ペン
        private System.Drawing.Pen exposurePen;    //　露出中表示用ペン
        /// <summary>
        /// Draws the control-gap points in ControlGapColor.
        /// </summary>
        private System.Drawing.Pen controlPen;

        private System.Drawing.SolidBrush backBrush;		// 背景色用ブラシ
        private System.Drawing.SolidBrush lineBrush;		// 軸描画用ブラシ

        private System.Drawing.SolidBrush plotGapBrush;		// Gap表示
        private System.Drawing.SolidBrush plotCTBrush;		// CT表示

        private System.Drawing.SolidBrush plotExpBrush;     // 露出中表示
        #endregion

        // 最大表示時間
        public int GraphTimeFullScale
        {
            // Changing a scale here does not redraw the axis labels. They are repainted only when
            // Clear rebuilds the bitmap.
            get { return graphTimeFullScale; }
            set { graphTimeFullScale = value; }
        }

        public int GraphPixelFullScale
        {
            get { return graphPixelFullScale; }
            set { graphPixelFullScale = value; }
        }

        public int GraphCorrectTimeFullScale
        {
            get { return graphCorrectTimeFullScale; }
            set { graphCorrectTimeFullScale = value; }
        }




        /// <summary>
        /// Binds the plugin to the host's PictureBox and replaces the stopwatch, so elapsed time
        /// starts again from zero. It also clears both reverse flags before drawing a fresh graph.
        /// </summary>
        public void Activate(PictureBox _pictureBox)
        {
            pictureBoxGraph = _pictureBox;
            grsw = new Stopwatch();
            isRaReverseGraph = false;
            isDecReverseGraph = false;
            // Needs the brushes from setColor, since Clear fills and labels a new bitmap at once.
            this.Clear();
            isLoggingEnable = pluginHost.IsLoggingEnable;
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Debug, "iAG Graph Plugin for Time-Gap is Activated.");
            }
        }

        /// <summary>
        /// Replaces the whole bitmap rather than erasing it, which also redraws the labels with the
        /// current scales and colours.
        /// </summary>
        public void Clear()
        {
            initalizeGraph(this.pictureBoxGraph);
        }

        public void Draw(DrawStatus _drawStatus)
        {
            // Status-only call with zero gaps and times. For a non-LOST status this plots the gap
            // points at the panel centre lines (y 20 and 60).
            Draw(0,0,0,0,_drawStatus);
        }
        public void Draw(Int64 _dx256,Int64 _dy256,int _raCorrectTime,int _decCorrectTime)
        {
            Draw(_dx256, _dy256, _raCorrectTime, _decCorrectTime, DrawStatus.NORMAL);
         }
        public void Draw(Int64 _dx256, Int64 _dy256, int _raCorrectTime, int _decCorrectTime,DrawStatus _drawStatus)
        {
            // Uses the main gaps as the control gaps, so the control points fall on the same rows
            // as the main ones.
            Draw(_dx256, _dy256, _raCorrectTime, _decCorrectTime, _dx256, _dy256, _drawStatus);
        }
        public void Draw(Int64 _dx256, Int64 _dy256, int _raCorrectTime, int _decCorrectTime,
           Int64 _dx256Control, Int64 _dy256Control, DrawStatus _drawStatus)
        {

            // Milliseconds per X pixel are 125 × (2 << scale). With the default scale 3, that is
            // 125 × 16 = 2000 ms, so a 300-pixel panel spans 600 s and both panels span 1200 s,
            // matching ts[3].
            int wkX = (int)this.grsw.ElapsedMilliseconds / (125 * (2 << graphTimeFullScale)); // プロットX軸位置
            int currentX = wkX % 300;                // グラフ描画領域内X軸位置
            // Parsed as (wkX / 300) & 1, so the left and right panels alternate every 300 columns.
            // For example, wkX 650 gives column 50 on the left panel.
            int panelMode = (wkX / 300 & 1);	// 左右パネル切替え。（2つあるグラフ描画パネル切替え）

            // 追尾不能時の処理
            if (_drawStatus == DrawStatus.LOST)
            {
                // A lost star draws only a blank column, with no gap or correction plot, but it
                // still wipes the panel on wrap like a normal plot.
                if (panelMode == 0)
                {
                    // Wrap test: the column went back toward 0 since the last call, so stale
                    // points in this panel are cleared before drawing.
                    if (previousX > currentX)
                    {
                        initializeLeftGarphArea(pictureBoxGraph);
                    }
                    // Offset of 20 skips the left label strip. The right panel uses 320 to start
                    // after the left panel.
                    plotFails(pictureBoxGraph, currentX + 20);
                    pictureBoxGraph.Refresh();
                }
                else
                {
                    if (previousX > currentX)
                    {
                        initializeRightGarphArea(pictureBoxGraph);
                    }
                    plotFails(pictureBoxGraph, currentX + 320);
                    pictureBoxGraph.Refresh();
                }
            }
            else
            {
                // Both statuses select the gap pen, so the status does not change the gap colour.
                if ((_drawStatus == DrawStatus.NORMAL))
                {
                    penColor = gapPen;
                }
                else
                {
                    penColor = gapPen;
                }


                // グラフ上のプロット位置（Y軸位置）計算
                int raGap;
                int decGap;
                int raGapControl;
                int decGapControl;
                // Gap values are shifted by 6 + scale, and the result is taken from the centre row
                // 20 (RA) or 60 (DEC). With scale 1 and dx256 = 1280, 1280 >> 7 = 10, giving row
                // 10, or row 30 when reversed. An arithmetic shift of a negative value rounds
                // toward minus infinity.
                if (isRaReverseGraph)
                {
                    raGap = 20 + (int)(_dx256 >> (6 + graphPixelFullScale));
                    raGapControl = 20 + (int)(_dx256Control >> (6 + graphPixelFullScale));
                }
                else
                {
                    raGap = 20 - (int)(_dx256 >> (6 + graphPixelFullScale));
                    raGapControl = 20 - (int)(_dx256Control >> (6 + graphPixelFullScale));
                }
                if (isDecReverseGraph)
                {
                    decGap = 60 + (int)(_dy256 >> (6 + graphPixelFullScale));
                    decGapControl = 60 + (int)(_dy256Control >> (6 + graphPixelFullScale));
                }
                else
                {
                    decGap = 60 - (int)(_dy256 >> (6 + graphPixelFullScale));
                    decGapControl = 60 - (int)(_dy256Control >> (6 + graphPixelFullScale));

                }
                // 表示域内におさめる。
                if (raGap < 0)
                {
                    // The RA band is rows 0–39 and the DEC band is rows 40–79. Out-of-range gaps
                    // stick to the edge row rather than spilling into the other band.
                    raGap = 0;
                }
                else if (raGap > 39)
                {
                    raGap = 39;
                }
                if (decGap < 40)
                {
                    decGap = 40;
                }
                else if (decGap > 79)
                {
                    decGap = 79;
                }

                if (raGapControl < 0)
                {
                    raGapControl = 0;
                }
                else if (raGapControl > 39)
                {
                    raGapControl = 39;
                }
                if (decGapControl < 40)
                {
                    decGapControl = 40;
                }
                else if (decGapControl > 79)
                {
                    decGapControl = 79;
                }


                if (panelMode == 0)
                {
                    if (previousX > currentX)
                    {
                        initializeLeftGarphArea(pictureBoxGraph);
                    }
                    // Correction times are shifted by their scale and then divided by 10. With
                    // scale 2 and 200 as input, 200 >> 2 = 50 and 50 / 10 = 5, which plot draws 5
                    // rows above the centre line.
                    plot(pictureBoxGraph, currentX + 20, raGap, decGap,
                        ((_raCorrectTime >> this.graphCorrectTimeFullScale) / 10),
                        ((_decCorrectTime >> this.graphCorrectTimeFullScale) / 10),
                        raGapControl, decGapControl,
                       penColor);
                    pictureBoxGraph.Refresh();
                }
                else
                {
                    if (previousX > currentX)
                    {
                        initializeRightGarphArea(pictureBoxGraph);
                    }
                    plot(pictureBoxGraph, currentX + 320, raGap, decGap,
                        ((_raCorrectTime >> graphCorrectTimeFullScale) / 10),
                        ((_decCorrectTime >> graphCorrectTimeFullScale) / 10),
                        raGapControl, decGapControl,
                        penColor);
                    pictureBoxGraph.Refresh();
                }
            }
            // Updated in every branch, including LOST, so the wrap test always compares against
            // the last column touched.
            this.previousX = currentX;
        }

        public string Explanation
        {
            get
            {
                return (EXPLANATION);
            }
        }


        public string FullName
        {
            // Joins the name and version with a space, for example "Time-Gap 2.0.0".
            get { return (PLUGIN_NAME + " " + VERSION_STRING); }
        }

        /// <summary>
        /// Iinitializes Graph Plugin
        /// </summary>
        /// <param name="_host">Host of Plugin</param>
        public void Initialize(IiAGPluginHost _host)
        {
            // Must run before Activate, since it stores the host used there and builds the pens
            // and brushes that every drawing method uses.
            pluginHost = _host;
            isLoggingEnable = pluginHost.IsLoggingEnable;
            // Fallback scales, replaced at once by loadConfig from the stored settings.
            this.graphTimeFullScale = 3;
            this.graphPixelFullScale = 1;
            this.graphCorrectTimeFullScale = 2;
            if (isLoggingEnable)
            {
                pluginHost.Logging(Loglevel.Debug, "iAG Graph Plugin for Time-Gap 2.0.0 is initialized.");
            }
            // ユーザー設定インポート
            if (Properties.Settings.Default.IsDoneUpdated == false)
            {
                // On the first run with this settings store, Upgrade pulls in values from an
                // earlier settings store. The flag is then set and saved, so the import happens
                // only once.
                Properties.Settings.Default.Upgrade();
                this.loadConfig();
                Properties.Settings.Default.IsDoneUpdated = true;
                // saveConfig already calls Save, so the next Save writes the same values again.
                this.saveConfig();
                Properties.Settings.Default.Save();

                if (isLoggingEnable)
                {
                    pluginHost.Logging(Loglevel.Debug, "iAG Graph Plugin for Time-Gap:User config data is imported from previous version if exists.");
                }
            }
            else
            {

                this.loadConfig();
            }
            // Runs after loadConfig so the pens and brushes take the loaded colours rather than
            // the defaults.
            setColor();
        }

        public int InterfaceVersion
        {
            get { return 2; }
        }

        public string Name
        {
            get { return (PLUGIN_NAME); }
        }

        public string SettingInfo
        {
            get { return (""); }
        }

        /// <summary>
        /// Notice Iag is Start/Resume Tracking
        /// </summary>
        public void Start()
        {
            // Resumes the stopwatch. Time while stopped is not counted, so the graph does not move
            // during a pause.
            grsw.Start();
        }

        /// <summary>
        /// Notice Iag is Stop Tracking
        /// </summary>
        public void Stop()
        {
            grsw.Stop();
            // Reset puts elapsed time back to zero, so the next Start begins again at column 0 of
            // the left panel. A non-zero previousX then triggers a left-panel wipe.
            grsw.Reset();
        }

        /// <summary>
        /// Reverse Ascension Graph
        /// </summary>
        /// <remarks>Reference method for Property isRaReverseGraph</remarks>
        public Boolean IsRaReverse
        {
            get { return isRaReverseGraph; }
            set { isRaReverseGraph = value; }
        }

        /// <summary>
        /// Reverse Declination Graph
        /// </summary>
        /// <remarks>Reference method for Property isDecReverseGraph</remarks>
        public Boolean IsDecReverse
        {
            get { return isDecReverseGraph; }
            set { isDecReverseGraph = value; }
        }


        /// <summary>
        /// Receives Notice
        /// </summary>
        /// <param name="_flag"></param>
        public void NoticeStatus(int _flag)
        {
            // Only the exposing bit is read. Every other bit is ignored, and any call without that
            // bit clears the flag.
            if ((_flag & NOTICE_MASK_IS_EXPOSING) != 0)
            {
                this.isiAGExposuring = true;
            }
            else
            {

                this.isiAGExposuring = false;
            }
        }
        /// <summary>
        /// Inactivates Plugin
        /// </summary>
        public void Inactivate()
        {
            // Stops and resets the timer, then replaces the bitmap, leaving a blank graph for the
            // next Activate or Start.
            this.Stop();
            this.Clear();
        }

      
        public void ShowConfig()
        {
            // The modal dialog edits this instance through its public properties. Only after it
            // closes are the pens rebuilt and the settings saved. The existing bitmap is not
            // redrawn, so new colours and scales show only on later plots or after Clear.
            GraphTimeGapConfig graphTimeGapConfig = new GraphTimeGapConfig(this);
            graphTimeGapConfig.ShowDialog();
            graphTimeGapConfig.Dispose();
            this.setColor();
            this.saveConfig();
        }
        /// <summary>
        /// Receives Tracking Speed
        /// </summary>
        /// <param name="_speedRaPlus256"></param>
        /// <param name="_speedRaMinus256"></param>
        /// <param name="_speedDecPlus256"></param>
        /// <param name="_speedDecMinus256"></param>
        public void NoticeSpeed(Double _speedRaPlus256, Double _speedRaMinus256, Double _speedDecPlus256, Double _speedDecMinus256)
        {
        }
        /// <summary>
        /// Accepts and ignores the host's matrix data.
        /// </summary>
        public void NoticeMatrix(byte[] _bmp)
        {}

        #region プライベートメソッド
        /*********************************************************************/
        /// <summary>
        /// グラフプロット
        /// </summary>
        /// <param name="pbg"></param>
        /// <param name="x"></param>
        /// <param name="ray"></param>
        /// <param name="decy"></param>
        /// <param name="rac"></param>
        /// <param name="decc"></param>
        /// <param name="penColor"></param>
        private void plot(PictureBox pbg, int x, int ray, int decy, int rac, int decc,int rayControl,int decyControl, Pen penColor)
        {
            // Each point is a two-pixel horizontal line from x to x+1 on the bitmap. The caller
            // refreshes the PictureBox afterwards.
            using (Graphics g = Graphics.FromImage(pbg.Image))
            {
                g.DrawLine(penColor, x, ray, x + 1, ray);
                g.DrawLine(controlPen, x, rayControl, x + 1, rayControl);
                g.DrawLine(penColor, x, decy, x + 1, decy);
                g.DrawLine(controlPen, x, decyControl, x + 1, decyControl);

                // A correction time of zero draws nothing. Otherwise the value is clamped to ±19
                // so it stays inside its band.
                if (rac != 0)
                {
                    if (rac > 19)
                    {
                        rac = 19;
                    }
                    else if (rac < -19)
                    {
                        rac = -19;
                    }
                    // Positive corrections go above the centre line. For example, rac 5 draws at
                    // row 15, and −19 at row 39.
                    g.DrawLine(ctPen, x, 20 - rac, x + 1, 20 - rac);
                }

                if (decc != 0)
                {
                    if (decc > 19)
                    {
                        decc = 19;
                    }
                    else if (decc < -19)
                    {
                        decc = -19;
                    }
                    g.DrawLine(ctPen, x, 60 - decc, x + 1, 60 - decc);
                }

                if (this.isiAGExposuring == true)
                {

                    // Row 80 lies below both bands, in the strip reserved for the exposure marker.
                    g.DrawLine(exposurePen, x, 80, x + 1, 80);
                }


            }
        }
        /// <summary>
        /// 追尾失敗表示
        /// </summary>
        /// <param name="pbg"></param>
        /// <param name="x"></param>
        private void plotFails(PictureBox pbg, int x)
        {
            using (Graphics g = Graphics.FromImage(pbg.Image))
            {
                // Covers rows 0–79 only, so the exposure mark on row 80 can still show for a lost
                // column.
                g.DrawLine(failPen, x, 0, x, 79);
                // 露出中なら露出中インデックスを書く
                if (this.isiAGExposuring == true)
                {
                    g.DrawLine(exposurePen, x, 80, x + 1, 80);
                }
            }
        }

        /// <summary>
        /// グラフ初期化
        /// </summary>
        /// <param name="pbGraph"></param>
        private void initalizeGraph(PictureBox pbGraph)
        {
            // Layout across x: 0–19 left labels, 20–320 left panel, 321–620 right panel, 621–639
            // right labels. Height 83 gives two 40-row bands plus rows 80–82 for the exposure
            // marker.
            pbGraph.Image = new Bitmap(640, 83);
            Graphics g = Graphics.FromImage(pbGraph.Image);
            this.clearLeftGraph(g);
            this.clearRightGraph(g);
            this.initializeGraphLabel(g);
            g.Dispose();
            pbGraph.Refresh();
        }
        private void initializeLeftGarphArea(PictureBox pbGraph)
        {
            // Refresh is needed because drawing goes into the Image bitmap, which the PictureBox
            // does not repaint by itself.
            using (Graphics g = Graphics.FromImage(pbGraph.Image)) clearLeftGraph(g);
            pbGraph.Refresh();
        }
        private void initializeRightGarphArea(PictureBox pbGraph)
        {
            using (Graphics g = Graphics.FromImage(pbGraph.Image)) clearRightGraph(g);
            pbGraph.Refresh();
        }

        /// <summary>
        /// 左グラフエリアクリア
        /// </summary>
        /// <param name="g"></param>
        private void clearLeftGraph(Graphics g)
        {
            g.FillRectangle(backBrush, 20, 0, 300, 83);
            // 基本線
            g.DrawLine(basePen, 20, 20, 320, 20);
            g.DrawLine(subPen, 20, 10, 320, 10); // 1/4
            g.DrawLine(subPen, 20, 30, 320, 30); // 3/4
            g.DrawLine(basePen, 20, 60, 320, 60);
            g.DrawLine(subPen, 20, 50, 320, 50); // 1/4
            g.DrawLine(subPen, 20, 70, 320, 70); // 3/4

            g.DrawLine(basePen, 20, 0, 20, 82);
            g.DrawLine(subPen, 80, 0, 80, 82);
            g.DrawLine(subPen, 140, 0, 140, 82);
            g.DrawLine(subPen, 200, 0, 200, 82);
            g.DrawLine(subPen, 260, 0, 260, 82);
            g.DrawLine(basePen, 320, 0, 320, 82);
        }

        /// <summary>
        /// 右グラフエリアクリア
        /// </summary>
        /// <param name="g"></param>
        private void clearRightGraph(Graphics g)
        {
            // Starts at 321 so the shared border line at 320, drawn by clearLeftGraph, survives a
            // right-panel wipe.
            g.FillRectangle(backBrush, 321, 0, 299, 83);
            // 基本線
            g.DrawLine(basePen, 321, 20, 620, 20);
            g.DrawLine(subPen, 321, 10, 620, 10); // 1/4
            g.DrawLine(subPen, 321, 30, 620, 30); // 3/4
            g.DrawLine(basePen, 321, 60, 620, 60);
            g.DrawLine(subPen, 321, 50, 620, 50); // 1/4
            g.DrawLine(subPen, 321, 70, 620, 70); // 3/4

            g.DrawLine(subPen, 380, 0, 380, 82);
            g.DrawLine(subPen, 440, 0, 440, 82);
            g.DrawLine(subPen, 500, 0, 500, 82);
            g.DrawLine(subPen, 560, 0, 560, 82);
            g.DrawLine(basePen, 620, 0, 620, 82);
        }

        /// <summary>
        /// 表示指標の描画
        /// </summary>
        /// <param name="g"></param>
        private void initializeGraphLabel(Graphics g)
        {
            // 表示単位スケール
            string[] pxs = { "+2.5", "+5", "+10" };
            string[] pxsm = { "-2.5", "-5", "-10" };
            string[] ts = { "150s", "300s", "600s", "1200s", "2400s" };
            string[] cts = { "+0.1s", "+0.2s", "+0.4s" };
            string[] ctsm = { "-0.1s", "-0.2s", "-0.4s" };
            System.Drawing.Font fnt = new System.Drawing.Font("FixedSys", 6);
            // Blanks the label strips on both sides before the text is drawn. The left strip shows
            // gap scales, and the right shows time and correction-time scales.
            g.FillRectangle(backBrush, 0, 0, 20, 83);
            g.FillRectangle(backBrush, 621, 0, 19, 83);
            g.DrawString("RA", fnt, lineBrush, 0, 16);
            g.DrawString("DEC", fnt, lineBrush, 0, 56);
            // The top and bottom labels of each band sit near the quarter lines at rows 10 and 30
            // (RA) and 50 and 70 (DEC).
            g.DrawString(pxs[graphPixelFullScale], fnt, plotGapBrush, 0, 6);
            g.DrawString(pxsm[graphPixelFullScale], fnt, plotGapBrush, 0, 26);
            g.DrawString(pxs[graphPixelFullScale], fnt, plotGapBrush, 0, 46);
            g.DrawString(pxsm[graphPixelFullScale], fnt, plotGapBrush, 0, 66);
            g.DrawString(ts[graphTimeFullScale], fnt, lineBrush, 621, 16);
            g.DrawString(ts[graphTimeFullScale], fnt, lineBrush, 621, 56);
            g.DrawString(cts[graphCorrectTimeFullScale], fnt, plotCTBrush, 621, 6);
            g.DrawString(ctsm[graphCorrectTimeFullScale], fnt, plotCTBrush, 621, 26);
            g.DrawString(cts[graphCorrectTimeFullScale], fnt, plotCTBrush, 621, 46);
            g.DrawString(ctsm[graphCorrectTimeFullScale], fnt, plotCTBrush, 621, 66);
            fnt.Dispose();
        }

        public void loadConfig()
        {
            // Reads every scale and colour from the settings store without checking ranges.
            // setColor must run afterwards for the colours to reach the pens.
            graphTimeFullScale = Properties.Settings.Default.GraphTimeFullScale;	// Display Time 0-600sec
            graphPixelFullScale = Properties.Settings.Default.GraphPixelFullScale;	// Display Gap 0-40pixel
            graphCorrectTimeFullScale = Properties.Settings.Default.GraphCorrectTimeFullScale;	// Display Correction Time 0-400msec
            backColor = Properties.Settings.Default.BackColor;
            lineColor = Properties.Settings.Default.LineColor;
            gapColor = Properties.Settings.Default.GapColor;
            controlGapColor = Properties.Settings.Default.ControlGapColor;
            correctionTimeColor = Properties.Settings.Default.CorrectionTimeColor;
            exposureColor = Properties.Settings.Default.ExposureColor;
            exposurePlotColor = Properties.Settings.Default.ExposurePlotColor;
            gap2Color = Properties.Settings.Default.Gap2Color;
        }
        private void saveConfig()
        {
            // Writes through the string indexer, so each key must match a defined setting or the
            // store throws. It saves at once.
            Properties.Settings.Default["GraphTimeFullScale"] = graphTimeFullScale;	// Display Time 0-600sec
            Properties.Settings.Default["GraphPixelFullScale"] = graphPixelFullScale;	// Display Gap 0-40pixel
            Properties.Settings.Default["GraphCorrectTimeFullScale"] = graphCorrectTimeFullScale;	// Display Correction Time 0-400msec
            Properties.Settings.Default["BackColor"] = backColor;
            Properties.Settings.Default["LineColor"] = lineColor;
            Properties.Settings.Default["GapColor"] = gapColor;
            Properties.Settings.Default["ControlGapColor"] = controlGapColor;
            Properties.Settings.Default["CorrectionTimeColor"] = correctionTimeColor;
            Properties.Settings.Default["ExposureColor"] = exposureColor;
            Properties.Settings.Default["ExposurePlotColor"] = exposurePlotColor;
            Properties.Settings.Default["Gap2Color"] = gap2Color;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 色情報をGDI+リソースに変換して保持。回数を減らすためのメソッド
        /// </summary>
        private void setColor()
        {
            // Builds fresh pens and brushes from the colour fields. The axis pens share lineColor
            // and differ only in dash style.
            basePen = new Pen(this.lineColor);
            subPen = new Pen(this.lineColor);
            gapPen = new Pen(this.gapColor);
            controlPen = new Pen(this.controlGapColor);
            ctPen = new Pen(this.correctionTimeColor);
            // Built from the background colour, which makes plotFails blank a column.
            failPen = new Pen(this.backColor);
            exposurePen = new Pen(this.exposureColor);
            backBrush = new SolidBrush(this.backColor);
            lineBrush = new SolidBrush(this.lineColor);
            plotGapBrush = new SolidBrush(this.gapColor);
            plotCTBrush = new SolidBrush(this.correctionTimeColor);
            plotExpBrush = new SolidBrush(this.exposureColor);
            basePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            subPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

        }

        #endregion
    }
}
