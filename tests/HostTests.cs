using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using com.bridenia.iAG;
using Xunit;

namespace iAG.Tests
{
	// the rules the host's jobs rest on
	public class HostRuleTests
	{
		[Fact]
		public void LeastSquareMethodFitsALineAndTheSigmaOfItsResiduals()
		{
			LeastSquareMethod lsm = new LeastSquareMethod();
			double[] residual = { 1, -1, 1, -1 };
			for (int x = 0; x < 4; x++)
				lsm.addParameter(x, 2 * x + 5 + residual[x]);
			lsm.calcParameter();
			Assert.Equal(1.6, lsm.Gradient, 6);
			Assert.Equal(5.6, lsm.InterceptY, 6);
			Assert.Equal(5.6 + 1.6 * 3, lsm.getY(3), 6);
			Assert.Equal(Math.Sqrt(3.2 / 4), lsm.Sigma, 6);
		}

		static int RaControl(int guideMode, bool isRaReverse, long dX256)
		{
			iAG_Form f = (iAG_Form)FormatterServices.GetUninitializedObject(typeof(iAG_Form));
			CalibrationParameter cp = new CalibrationParameter();
			cp.ThresholdPixelPlus256 = 45;
			cp.ThresholdPixelMinus256 = -45;
			cp.RaPlusSpeed = 512;    // 2 px/s
			cp.RaMinusSpeed = 1024;  // 4 px/s
			HostJobTests.Set(f, "calibrationParameter", cp);
			HostJobTests.Set(f, "guideMode", guideMode);
			HostJobTests.Set(f, "correctShift", 100);
			HostJobTests.Set(f, "variableModeEffectiveRatio", 50);
			HostJobTests.Set(f, "isRaReverse", isRaReverse);
			return (int)typeof(iAG_Form).GetMethod("raControlMotion", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { dX256 });
		}

		[Fact]
		public void RaCorrectionTimeByGuideMode()
		{
			// inside the dead zone: no correction
			Assert.Equal(0, RaControl(0, false, 40));
			// constant mode: the set time, against the gap
			Assert.Equal(-100, RaControl(0, false, 512));
			Assert.Equal(100, RaControl(0, false, -512));
			// variable mode: gap / speed of the direction that corrects it, by the ratio (50%)
			Assert.Equal(-500, RaControl(1, false, 1024));   // 4 px by RA- at 4 px/s: 1000 ms
			Assert.Equal(1000, RaControl(1, false, -1024));  // 4 px by RA+ at 2 px/s: 2000 ms
			Assert.Equal(1000, RaControl(1, true, 1024));
		}
	}

	// iAG_Form as Program creates it: the device dialog (OK with On Camera and ExternalCommand), the ASCOM stand-in camera
	public class HostFixture : IDisposable
	{
		public iAG_Form Form;
		public string CommandLog = Path.GetTempFileName();

		public HostFixture()
		{
			// the exposure plugin's commands, as its config dialog saved them
			Assembly ec = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", "ExposureControl", "ExposureControlExternalCommand.dll"));
			object s = ec.GetTypes().Single(x => x.Name == "Settings").GetProperty("Default").GetValue(null);
			TestHost.Set(s, "IsDoneUpdated", true);
			TestHost.Set(s, "CommandForStart", "/bin/sh");
			TestHost.Set(s, "ArgForStart", "-c \"echo start >> " + CommandLog + "\"");
			TestHost.Set(s, "CommandForStop", "/bin/sh");
			TestHost.Set(s, "ArgForStop", "-c \"echo stop >> " + CommandLog + "\"");
			object settings = typeof(iAG_Form).Assembly.GetType("com.bridenia.iAG.Properties.Settings").GetProperty("Default").GetValue(null);
			settings.GetType().GetMethod("Reset").Invoke(settings, null);

			Timer t = new Timer { Interval = 200 };
			t.Tick += delegate
			{
				Form select = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormCameraSelect);
				if (select == null) return;
				t.Stop();
				choose(select, "comboBoxTelescopeControlPlugin", "On Camera");
				choose(select, "comboBoxExposureControlPlugin", "ExternalCommand");
				((Button)select.Controls.Find("buttonOK", true)[0]).PerformClick();
			};
			t.Start();
			Form = new iAG_Form();
			Form.Show();
		}

		static void choose(Form f, string combo, string name)
		{
			ComboBox c = (ComboBox)f.Controls.Find(combo, true)[0];
			c.SelectedIndex = c.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith(name));
		}

		public void Dispose()
		{
			File.Delete(CommandLog);
		}
	}

	// the jobs of the main window, run as a user runs them
	public class HostJobTests : IClassFixture<HostFixture>
	{
		iAG_Form form;
		HostFixture fixture;

		public HostJobTests(HostFixture fixture)
		{
			this.fixture = fixture;
			form = fixture.Form;
		}

		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static object Get(object o, string name)
		{
			return typeof(iAG_Form).GetField(name, all).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			typeof(iAG_Form).GetField(name, all).SetValue(o, value);
		}

		T Control<T>(string name)
		{
			return (T)Get(form, name);
		}

		static void WaitFor(Func<bool> done, int msec)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!done() && sw.ElapsedMilliseconds < msec)
				Application.DoEvents();
			Assert.True(done(), "timed out");
		}

		// answers the message boxes that come up, in turn, with the buttons of these texts
		static void Answer(params string[] buttons)
		{
			Queue<string> answers = new Queue<string>(buttons);
			Timer t = new Timer { Interval = 200 };
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					Button b = f.Controls.OfType<Button>().FirstOrDefault(x => answers.Count > 0 && x.Text.Replace("&", "") == answers.Peek());
					if (b != null && f.Modal == (f.GetType().Name == "MessageBoxForm" || f.Modal))
					{
						answers.Dequeue();
						b.PerformClick();
						break;
					}
				}
				if (answers.Count == 0) t.Stop();
			};
			t.Start();
		}

		void ClickImage(Point p)
		{
			typeof(iAG_Form).GetMethod("pictureBox1_MouseDown", all).Invoke(form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		// the brightest point of the preview
		Point Star()
		{
			Bitmap b = new Bitmap(Control<PictureBox>("pictureBox1").Image);
			Point best = Point.Empty;
			float max = -1;
			for (int y = 0; y < b.Height; y += 1)
				for (int x = 0; x < b.Width; x += 1)
				{
					float v = b.GetPixel(x, y).GetBrightness();
					if (v > max && b.GetPixel(x, y).R == b.GetPixel(x, y).G) { max = v; best = new Point(x, y); }
				}
			return best;
		}

		void CameraOn()
		{
			if (!(bool)Get(form, "isCameraEnable"))
				Control<Button>("buttonCamera").PerformClick();
			WaitFor(() => Control<PictureBox>("pictureBox1").Image != null && Star() != Point.Empty, 10000);
		}

		[Fact]
		public void StartsWithTheStandInCameraAndShowsItsStarLive()
		{
			Assert.StartsWith("ASCOM", Control<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
			Assert.Equal("On Camera", Control<ToolStripStatusLabel>("toolStripStatusLabelTelescopeControl").Text);
			Assert.NotNull(Control<PictureBox>("pictureBoxGraph").Image);
			Assert.True(Control<Button>("buttonExposure").Enabled);
			CameraOn();
			Assert.Equal(iAGTextResourceText("LabelCameraStop"), Control<Button>("buttonCamera").Text);
		}

		static string iAGTextResourceText(string name)
		{
			return (string)typeof(iAG_Form).Assembly.GetType("com.bridenia.iAG.iAGTextResource").GetProperty(name, all).GetValue(null);
		}

		[Fact]
		public void CalibratesThenGuidesThenResets()
		{
			CameraOn();
			string file = Path.Combine(iAG_Form.iAGPathName, "PreviousCalibrationParam.dat");
			File.Delete(file);
			// click on the star: not guiding, but calibration
			Answer("No", "Yes");
			ClickImage(Star());
			WaitFor(() => (int)Get(form, "sysStatus") == 2, 5000);
			WaitFor(() => (int)Get(form, "sysStatus") == 0, 120000);
			CalibrationParameter cp = form.CalibrationParameterValue;
			Assert.True(cp.RaPlusSpeed > 0 && cp.RaMinusSpeed > 0 && cp.DecPlusSpeed > 0 && cp.DecMinusSpeed > 0);
			Assert.Equal((cp.RaPlusSpeed / 256).ToString("F"), Control<Label>("labelRAPlusSpeedValue").Text);
			Assert.True(File.Exists(file));

			// guiding holds the drifting star near its target
			Answer("Yes");
			ClickImage(Star());
			WaitFor(() => (int)Get(form, "sysStatus") == 1, 5000);
			Point target = new Point((int)Get(form, "targetGeoX"), (int)Get(form, "targetGeoY"));
			Stopwatch sw = Stopwatch.StartNew();
			WaitFor(() => sw.ElapsedMilliseconds > 15000, 20000);
			Point star = Star();
			Assert.InRange(Math.Abs(star.X - target.X) + Math.Abs(star.Y - target.Y), 0, 4);
			Control<Button>("buttonGuide").PerformClick();
			Assert.Equal(0, (int)Get(form, "sysStatus"));

			Control<Button>("buttonCalibrationReset").PerformClick();
			Assert.Equal(0, form.CalibrationParameterValue.RaPlusSpeed);
			Assert.Equal("0.00", Control<Label>("labelRAPlusSpeedValue").Text);
		}

		[Fact]
		public void TakesADarkFrameForTheSubtraction()
		{
			CameraOn();
			// not guiding, not calibrating, but a dark frame; then "ready?" and "finished"
			Answer("No", "No", "Yes", "OK", "OK");
			ClickImage(new Point(320, 240));
			WaitFor(() => (int)Get(form, "sysStatus") == 4, 10000);
			WaitFor(() => (int)Get(form, "sysStatus") == 0, 30000);
			CheckBox dark = Control<CheckBox>("checkBoxEnableDarkFrameSubtraction");
			Assert.True(dark.Enabled);
			dark.Checked = true;
			Assert.NotNull(Get(form, "darkRgbValue"));
			dark.Checked = false;
		}

		[Fact]
		public void RunsTheExposureSequenceWithTheExposurePlugin()
		{
			File.WriteAllText(fixture.CommandLog, "");
			// the plugin chosen in the device dialog, with its saved commands (the exposure state is static: another window may have set it)
			form.NumberOfExposureControlPlugin = Array.FindIndex(form.ExposureControlPlugins, p => p.Name == "ExternalCommand");
			form.ExposureControlPlugins[form.NumberOfExposureControlPlugin].Initialize(form);
			form.ExposureTimeArray = new[] { 1, 0, 0, 0, 0, 0, 0, 0 };
			form.ExposureTimeCountArray = new[] { 2, 0, 0, 0, 0, 0, 0, 0 };
			form.BeforeTimeExposure = 0;
			form.AfterTimeExposure = 0;
			Control<Button>("buttonExposure").PerformClick();
			WaitFor(() => iAG_Form.exposureStatus == 3, 5000);
			WaitFor(() => iAG_Form.exposureStatus == 0, 15000);
			// two shots: the start and stop commands twice each
			WaitFor(() => File.ReadAllText(fixture.CommandLog).Length == 22, 5000);
			Assert.Equal(new[] { "start", "start", "stop", "stop" }, File.ReadAllLines(fixture.CommandLog).OrderBy(l => l));
			Assert.Equal(Color.FromKnownColor(KnownColor.Control), Control<Button>("buttonExposure").BackColor);
		}

		[Fact]
		public void SaveConfigAndLoadConfigKeepASetting()
		{
			int guideWidth = form.GuideWidth;
			form.GuideWidth = 55;
			form.SaveConfig();
			form.GuideWidth = 10;
			form.LoadConfig();
			Assert.Equal(55, form.GuideWidth);
			form.GuideWidth = guideWidth;
			form.SaveConfig();
		}

		[Fact]
		public void CalibrationParameterIsSavedAndLoaded()
		{
			CalibrationParameter cp = form.CalibrationParameterValue;
			cp.RotateAngle256 = 2560;
			cp.ThresholdPixel = 1.5;
			form.SaveCalibrationParameter();
			cp.RotateAngle256 = 0;
			form.LoadCalibrationParameter();
			Assert.Equal(2560, form.CalibrationParameterValue.RotateAngle256);
			Assert.Equal("10.00", Control<Label>("labelAngleValue").Text);
			// the dead zone is derived again from the loaded size
			Assert.Equal((int)(1.5 * 91.0), form.CalibrationParameterValue.ThresholdPixelPlus256);
			Assert.Equal((long)(16384.0 * 1.5 * 1.5), (long)Get(form, "distance2Threshold"));
		}
	}
}
