using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.ProcessingFilter;
using Xunit;

namespace iAG.Tests
{
	// the jobs of the plugins that need nothing outside, each run as iAG runs it
	public class PluginJobTests
	{
		// iAG: Activate, Refresh, StDev256, Predict; then per frame Input, Correct, Output, Predict
		static long[] Filter(string dll, params long[] gaps)
		{
			IProcessingFilterPlugin f = TestHost.Load<IProcessingFilterPlugin>("ProcessingFilter", dll);
			f.Activate();
			f.Refresh();
			f.StDev256 = 256;
			f.Predict();
			// Select is lazy; ToArray runs it in order, so each frame's Predict comes before the
			// next Input.
			return gaps.Select(g =>
			{
				f.InputRAValue = g;
				// DEC gets the negated gap, so every frame also checks that both axes are filtered
				// alike.
				f.InputDECValue = -g;
				f.Correct();
				Assert.Equal(-f.OutputRAValue, f.OutputDECValue);
				long o = f.OutputRAValue;
				f.Predict();
				return o;
			}).ToArray();
		}

		/// <summary>
		/// Weights 1 and 2: 300 alone gives 300, (300 + 2 × 900) / 3 = 700, (900 + 2 × 2000) / 3 =
		/// 1633 in integer division.
		/// </summary>
		[Fact]
		public void MovingAverageWeightsTheLastGapsOfItsOrder()
		{
			// default: weighted, order 2: the newest gap counts twice
			Assert.Equal(new long[] { 300, 700, 1633 }, Filter("ProcessingFilterMovingAverage.dll", 300, 900, 2000));
		}

		[Fact]
		public void MovingAverageShrinksItsWindowWhenItsOrderIsLowered()
		{
			IProcessingFilterPlugin f = TestHost.Load<IProcessingFilterPlugin>("ProcessingFilter", "ProcessingFilterMovingAverage.dll");
			f.Activate();
			// The three 9000 gaps are kept at order 4. Only if lowering the order to 2 drops them
			// do the two 300 gaps give 300.
			TestHost.Set(f, "OrderMA", 4);
			foreach (long g in new long[] { 9000, 9000, 9000, 300, 300 })
			{
				// the config dialog lowers the order to 2 while the filter runs
				if (g == 300) TestHost.Set(f, "OrderMA", 2);
				f.InputRAValue = g;
				f.InputDECValue = g;
				f.Correct();
			}
			Assert.Equal(300, f.OutputRAValue);
			Assert.Equal(300, f.OutputDECValue);
		}

		[Fact]
		public void KalmanFilterSmoothsAndFollowsAStep()
		{
			long[] o = Filter("ProcessingFilterKalmanFilter.dll", Enumerable.Repeat(2560L, 30).ToArray());
			// The first output lies strictly between 0 and the gap, so it is smoothed. After 30
			// equal gaps it is within 2304..2816, ±10 % of 2560.
			Assert.InRange(o[0], 1, 2559);
			Assert.InRange(o[29], 2560 * 9 / 10, 2560 * 11 / 10);
		}

		[Fact]
		public void DummyFilterPassesTheGapThrough()
		{
			Assert.Equal(new long[] { 300, -50 }, Filter("ProcessingFilterXDummy.dll", 300, -50));
		}

		static Color Pixel(PictureBox box, int x, int y)
		{
			return Color.FromArgb(((Bitmap)box.Image).GetPixel(x, y).ToArgb());
		}

		[Theory]
		[InlineData("GraphTimeGapWithStatistics.dll")]
		[InlineData("GraphTimeGap.dll")]
		[InlineData("GraphTimeGapWithScatterPlot.dll")]
		public void GraphDrawsAGapACorrectionAndALostStar(string dll)
		{
			IGraphPlugin g = TestHost.Load<IGraphPlugin>("Graph", dll);
			PictureBox box = new PictureBox();
			g.Activate(box);
			g.Start();
			// a 1 px RA gap and a 400 ms RA correction, above the RA axis (row 20) by the graph's scales, at its first column
			g.Draw(256, 0, 400, 0, 0, 0, DrawStatus.NORMAL);
			// For example, with a scale of 0, 256 >> 6 = 4 puts the gap at row 16. The correction
			// gives 400 / 10 = 40, capped at 19, which is row 1, so it never leaves the plot.
			int gapRow = 20 - (256 >> (6 + (int)TestHost.Get(g, "GraphPixelFullScale")));
			int ctRow = 20 - Math.Min(19, (400 >> (int)TestHost.Get(g, "GraphCorrectTimeFullScale")) / 10);
			Assert.Equal(((Color)TestHost.Get(g, "gapColor")).ToArgb(), Pixel(box, 20, gapRow).ToArgb());
			Assert.Equal(((Color)TestHost.Get(g, "correctionTimeColor")).ToArgb(), Pixel(box, 20, ctRow).ToArgb());
			// a lost star blanks that column in the background colour
			g.Draw(DrawStatus.LOST);
			Assert.Equal(((Color)TestHost.Get(g, "backColor")).ToArgb(), Pixel(box, 20, gapRow).ToArgb());
			g.Inactivate();
		}

		[Fact]
		public void ExternalCommandRunsItsStartAndStopCommands()
		{
			string log = Path.GetTempFileName();
			// Found without Load so that Initialize runs only after the settings below are set.
			IExposureControlPlugin ec = (IExposureControlPlugin)com.bridenia.iAG.PluginHost.PluginInfo.FindPlugins("\\plugin\\ExposureControl", "ExposureControlExternal*.dll", typeof(IExposureControlPlugin))[0].CreateInstance();
			// the commands as the config dialog saved them
			object settings = TestHost.Settings(ec.GetType().Assembly);
			TestHost.Set(settings, "IsDoneUpdated", true);
			TestHost.Set(settings, "CommandForStart", "/bin/sh");
			TestHost.Set(settings, "ArgForStart", "-c \"echo start >> " + log + "\"");
			TestHost.Set(settings, "CommandForStop", "/bin/sh");
			TestHost.Set(settings, "ArgForStop", "-c \"echo stop >> " + log + "\"");
			ec.Initialize(new TestHost());
			ec.Activate();
			ec.StartExposuring();
			// The command runs apart from the call, so the log is polled. ">>" appends, so
			// "start\n" means it ran once.
			TestHost.WaitFor(() => File.ReadAllText(log) == "start\n");
			ec.StopExposuring();
			TestHost.WaitFor(() => File.ReadAllText(log) == "start\nstop\n");
			File.Delete(log);
		}

		[Fact]
		public void DummyTelescopeLightsTheMovedDirectionsForTheirTime()
		{
			ITelescopeControlPlugin tc = TestHost.Load<ITelescopeControlPlugin>("TelescopeControl", "TelescopeControlXDummy.dll");
			tc.Activate();
			object dm = TestHost.Get(tc, "dm");
			Label raPlus = (Label)TestHost.Get(dm, "labelRAPlus"), decMinus = (Label)TestHost.Get(dm, "labelDECMinus");
			Stopwatch sw = Stopwatch.StartNew();
			// Positive RA lights RA+ for 300 ms, negative DEC lights DEC- for 600 ms. The ranges
			// leave slack for timer delays.
			tc.Move(300, -600);
			TestHost.WaitFor(() => raPlus.BackColor == Color.Red && decMinus.BackColor == Color.Red);
			Assert.True(tc.IsRaLocked && tc.IsDecLocked);
			TestHost.WaitFor(() => raPlus.BackColor != Color.Red);
			Assert.InRange(sw.ElapsedMilliseconds, 300, 550);
			Assert.Equal(Color.Red, decMinus.BackColor);
			TestHost.WaitFor(() => !tc.IsDecLocked);
			Assert.InRange(sw.ElapsedMilliseconds, 600, 900);
			Assert.NotEqual(Color.Red, ((Label)TestHost.Get(dm, "labelRAMinus")).BackColor);
			tc.Inactivate();
			// inactivated during a move: the move ends without the closed window, and releases its lock
			tc.Activate();
			tc.Move(300, 0);
			TestHost.WaitFor(() => tc.IsRaLocked);
			tc.Inactivate();
			// 500 ms outlasts the 300 ms move.
			System.Threading.Thread.Sleep(500);
			Assert.False(tc.IsRaLocked);
			// a move asked for after the inactivation (a frame still in the queue) lights nothing on the closed window
			object thrown = null;
			// An exception on the move's thread would surface only through this event.
			UnhandledExceptionEventHandler h = (s, e) => thrown = e.ExceptionObject;
			AppDomain.CurrentDomain.UnhandledException += h;
			tc.Move(300, 0);
			System.Threading.Thread.Sleep(100);
			AppDomain.CurrentDomain.UnhandledException -= h;
			Assert.Null(thrown);
		}
	}
}
