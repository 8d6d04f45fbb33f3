using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using com.bridenia.iAG;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;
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
			// Points (0,6), (1,6), (2,10), (3,10): Sxy = 8 and Sxx = 5 give a gradient of 1.6, not
			// 2, because the alternating residuals lean with x. The intercept is 8 − 1.6 × 1.5 =
			// 5.6.
			Assert.Equal(1.6, lsm.Gradient, 6);
			Assert.Equal(5.6, lsm.InterceptY, 6);
			Assert.Equal(5.6 + 1.6 * 3, lsm.getY(3), 6);
			// The fitted residuals are 0.4, −1.2, 1.2, −0.4, whose squares sum to 3.2; the sigma
			// divides by n (4), not n − 2.
			Assert.Equal(Math.Sqrt(3.2 / 4), lsm.Sigma, 6);
		}

		// raControlMotion or decControlMotion ("Ra", "Dec") on a gap
		static int Control(string axis, int guideMode, bool isReverse, long d256)
		{
			// No constructor runs, so there is no window and no plugins; every field not set below
			// keeps its default.
			iAG_Form f = (iAG_Form)FormatterServices.GetUninitializedObject(typeof(iAG_Form));
			CalibrationParameter cp = new CalibrationParameter();
			// The dead zone: a gap of 40 lies inside it, and one of 512 lies outside.
			cp.ThresholdPixelPlus256 = 45;
			cp.ThresholdPixelMinus256 = -45;
			TestHost.Set(cp, axis + "PlusSpeed", 512);    // 2 px/s
			TestHost.Set(cp, axis + "MinusSpeed", 1024);  // 4 px/s
			TestHost.Set(f, "calibrationParameter", cp);
			TestHost.Set(f, "guideMode", guideMode);
			// The correction time of constant mode, returned as ±100.
			TestHost.Set(f, "correctShift", 100);
			TestHost.Set(f, axis == "Ra" ? "variableModeEffectiveRatio" : "variableModeEffectiveDECRatio", 50);
			TestHost.Set(f, "is" + axis + "Reverse", isReverse);
			// Builds "raControlMotion" or "decControlMotion".
			return (int)typeof(iAG_Form).GetMethod(axis.ToLower() + "ControlMotion", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { d256 });
		}

		[Theory]
		[InlineData("Ra")]
		[InlineData("Dec")]
		public void CorrectionTimeByGuideMode(string axis)
		{
			// inside the dead zone: no correction
			Assert.Equal(0, Control(axis, 0, false, 40));
			// constant mode: the set time, against the gap
			Assert.Equal(-100, Control(axis, 0, false, 512));
			Assert.Equal(100, Control(axis, 0, false, -512));
			// variable mode: gap / speed of the direction that corrects it, by the ratio (50%)
			Assert.Equal(-500, Control(axis, 1, false, 1024));   // 4 px by the minus direction at 4 px/s: 1000 ms
			Assert.Equal(1000, Control(axis, 1, false, -1024));  // 4 px by the plus direction at 2 px/s: 2000 ms
			// reversed, each gap is corrected by the other direction, at that direction's speed
			Assert.Equal(1000, Control(axis, 1, true, 1024));
			Assert.Equal(-500, Control(axis, 1, true, -1024));
		}
	}

	// iAG_Form as Program creates it: the device dialog (OK with the ASCOM mount and ExternalCommand), the ASCOM stand-in camera
	public class HostFixture : IDisposable
	{
		public iAG_Form Form;
		/// <summary>
		/// GetTempFileName creates the empty file; Dispose deletes it.
		/// </summary>
		public string CommandLog = Path.GetTempFileName();

		public HostFixture()
		{
			// the exposure plugin's commands, as its config dialog saved them
			Assembly ec = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", "ExposureControl", "ExposureControlExternalCommand.dll"));
			object s = TestHost.Settings(ec);
			TestHost.Set(s, "IsDoneUpdated", true);
			TestHost.Set(s, "CommandForStart", "/bin/sh");
			// Each start appends "start\n" (6 chars) to the log and each stop appends "stop\n" (5
			// chars), so shots can be counted from the file's length.
			TestHost.Set(s, "ArgForStart", "-c \"echo start >> " + CommandLog + "\"");
			TestHost.Set(s, "CommandForStop", "/bin/sh");
			TestHost.Set(s, "ArgForStop", "-c \"echo stop >> " + CommandLog + "\"");
			// the mount's driver, as its config dialog's Choose saved it
			Assembly tc = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", "TelescopeControl", "TelescopeControlASCOM.dll"));
			s = TestHost.Settings(tc);
			TestHost.Set(s, "IsDoneUpdated", true);
			TestHost.Set(s, "ProgID", "ASCOM.StandIn.Telescope");
			// The host's settings start from defaults, so a choice saved by an earlier run can't
			// change the device dialog.
			TestHost.ResetSettings(typeof(iAG_Form).Assembly);
			// a plugin that failed at an earlier start is remembered as disabled: none is, at this one
			s = TestHost.Settings(typeof(iAG_Form).Assembly);
			foreach (string[] kind in FaultyPlugins)
				TestHost.Set(s, "Disabled" + kind[0] + "Plugins", "");
			s.GetType().GetMethod("Save").Invoke(s, null);
			foreach (string[] kind in FaultyPlugins)
			{
				string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", kind[0]);
				// References PluginHost.dll plus the kind's own DLLs (DShowNET.dll too for
				// CaptureDevice); the output is FaultyDll(kind).
				CompilerParameters dll = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", "System.Drawing.dll",
					Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginHost.dll") }.Concat(kind.Skip(2).Select(d => Path.Combine(folder, d))).ToArray(), FaultyDll(kind[0]));
				// Faulty's constructor throws and Working is left as an unchanged subclass; any
				// compile error fails the fixture.
				Assert.Empty(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(dll,
					"public class Faulty : " + kind[1] + " { public Faulty() { throw new System.Exception(\"faulty\"); } } public class Working : " + kind[1] + " { }").Errors);
			}

			// The device dialog comes up modally while the window is created and shown, so the
			// timer that answers it has to be running first.
			Timer t = new Timer { Interval = 200 };
			t.Tick += delegate
			{
				Form select = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormCameraSelect);
				if (select == null) return;
				// Stopped before the clicks, so a later tick can't handle the same dialog again.
				t.Stop();
				choose(select, "comboBoxTelescopeControlPlugin", "ASCOM");
				choose(select, "comboBoxExposureControlPlugin", "ExternalCommand");
				((Button)select.Controls.Find("buttonOK", true)[0]).PerformClick();
			};
			t.Start();
			Form = new iAG_Form();
			Form.Show();
			// loaded: the other tests find the built plugins alone
			foreach (string[] kind in FaultyPlugins)
				File.Delete(FaultyDll(kind[0]));
		}

		static void choose(Form f, string combo, string name)
		{
			ComboBox c = (ComboBox)f.Controls.Find(combo, true)[0];
			// Matches by prefix; with no match the index is −1.
			c.SelectedIndex = c.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith(name));
		}

		// a DLL of each kind whose first plugin can't be created and whose second can (each a copy of a plugin there):
		// {kind, base class, its DLL and those the compiler needs}
		public static readonly string[][] FaultyPlugins =
		{
			new[] { "TelescopeControl", "com.bridenia.iAG.IO.TelescopeControlXDummy.TelescopeControlXDummy", "TelescopeControlXDummy.dll" },
			new[] { "ExposureControl", "global::ExposureControlXDummy.ExposureControlXDummy", "ExposureControlXDummy.dll" },
			new[] { "FocuserControl", "com.bridenia.iAG.IO.FocuserControlXDummy.FocuserControlXDummy", "FocuserControlXDummy.dll" },
			new[] { "CaptureDevice", "com.bridenia.iAG.IO.CaptureDeviceDirectShow.CaptureDeviceDirectShow", "CaptureDeviceDirectShow.dll", "DShowNET.dll" },
		};

		public static string FaultyDll(string kind)
		{
			// For example, plugin/TelescopeControl/TelescopeControlFaulty.dll under the base
			// directory.
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", kind, kind + "Faulty.dll");
		}

		public void Dispose()
		{
			File.Delete(CommandLog);
		}
	}

	/// <summary>
	/// Every class in "host" shares one HostFixture, so one iAG window serves them all, and xUnit
	/// doesn't run them in parallel; tests restore what they change.
	/// </summary>
	[CollectionDefinition("host")]
	public class HostCollection : ICollectionFixture<HostFixture> { }

	// the jobs of the main window, run as a user runs them
	[Collection("host")]
	public class HostJobTests
	{
		iAG_Form form;
		HostFixture fixture;

		public HostJobTests(HostFixture fixture)
		{
			this.fixture = fixture;
			form = fixture.Form;
		}

		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		T Control<T>(string name)
		{
			return (T)TestHost.Get(form, name);
		}

		// answers the message boxes that come up, in turn, with the buttons of these texts
		static Timer answering;

		static void Answer(params string[] buttons)
		{
			Queue<string> answers = new Queue<string>(buttons);
			// Only one answering timer runs, so an earlier one can't take a button meant for this
			// one.
			if (answering != null) answering.Stop();
			Timer t = answering = new Timer { Interval = 200 };
			t.Tick += delegate
			{
				// the newest window first: a message box is above the window that opened it
				foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
				{
					// The Count check keeps Peek off an empty queue. '&' is stripped because a
					// button's text may mark its access key with it.
					Button b = f.Controls.OfType<Button>().FirstOrDefault(x => answers.Count > 0 && x.Text.Replace("&", "") == answers.Peek());
					// A window with a modal box open above it is disabled, so only the box itself
					// is answered. At most one button is clicked per tick.
					if (b != null && b.Enabled && f.Enabled)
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

		// a new drift of the simulated sky from now on, the star staying where it is
		static void Drift(Type sky, string axis, double pxPerSec)
		{
			FieldInfo drift = sky.GetField("Drift" + axis, all), start = sky.GetField("Star" + axis, all);
			double now = (double)sky.GetProperty("Now", all).GetValue(null);
			// The star sits at start + drift × now, so start is shifted to keep it in place: at
			// now = 10, start 100 and drift 0 → 1, start becomes 90 and 90 + 1 × 10 is still 100.
			start.SetValue(null, (double)start.GetValue(null) - (pxPerSec - (double)drift.GetValue(null)) * now);
			drift.SetValue(null, pxPerSec);
		}

		void ClickImage(Point p)
		{
			// The coordinates are those of the image as the handler receives them; the sender is
			// unused here.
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
					// Only grey pixels count, so coloured marks drawn on the preview are skipped.
					// The first brightest one found is kept, and a star at (0,0) can't be told
					// from none.
					if (v > max && b.GetPixel(x, y).R == b.GetPixel(x, y).G) { max = v; best = new Point(x, y); }
				}
			return best;
		}

		void CameraOn()
		{
			// The button toggles, so it is pressed only when the camera is off.
			if (!(bool)TestHost.Get(form, "isCameraEnable"))
				Control<Button>("buttonCamera").PerformClick();
			TestHost.WaitFor(() => Control<PictureBox>("pictureBox1").Image != null && Star() != Point.Empty, 10000);
		}

		[Fact]
		public void StartsWithTheStandInCameraAndShowsItsStarLive()
		{
			// of each kind's faulty DLL, the plugin that can't be created is left out and the next one is kept
			List<string>[] enabled = { form.EnabledTCPluginDll, form.EnabledECPluginDll, form.EnabledFCPluginDll, form.CaptureDevicePluginEnabledList };
			List<string>[] disabled = { form.DisabledTCPluginDll, form.DisabledECPluginDll, form.DisabledFCPluginDll, form.CaptureDevicePluginDisabledList };
			for (int i = 0; i < 4; i++)
			{
				string faulty = Path.GetFileName(HostFixture.FaultyDll(HostFixture.FaultyPlugins[i][0]));
				Assert.Equal(new[] { faulty }, disabled[i]);
				Assert.Contains(faulty, enabled[i]);
			}
			Assert.StartsWith("ASCOM", Control<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
			Assert.Equal("ASCOM", Control<ToolStripStatusLabel>("toolStripStatusLabelTelescopeControl").Text);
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
			// Deleted first, so File.Exists afterwards proves that calibration wrote the file.
			File.Delete(file);
			// the video display that iAG starts in, with the threshold above the sky's background: calibration and guiding use it
			Control<ComboBox>("comboBoxDisplayStyle").SelectedIndex = 0;
			Control<TrackBar>("trackBarThreshold").Value = 50;
			Type sky = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "ASCOM").GetType("ASCOM.DriverAccess.Sky");
			sky.GetField("Angle", all).SetValue(null, 30.0);
			// click on the star: not guiding, but calibration
			Answer("No", "Yes");
			ClickImage(Star());
			TestHost.WaitFor(() => (int)TestHost.Get(form, "sysStatus") == 2, 5000);
			TestHost.WaitFor(() => (int)TestHost.Get(form, "sysStatus") == 0, 120000);
			CalibrationParameter cp = form.CalibrationParameterValue;
			// the sky's angle and guide rate (10 px/s), give or take its drift
			Assert.InRange(cp.RotateAngle256 / 256.0, 28, 32);
			foreach (double speed in new[] { cp.RaPlusSpeed, cp.RaMinusSpeed, cp.DecPlusSpeed, cp.DecMinusSpeed })
				Assert.InRange(speed / 256, 7, 12);
			Assert.Equal((cp.RaPlusSpeed / 256).ToString("F"), Control<Label>("labelRAPlusSpeedValue").Text);
			Assert.True(File.Exists(file));

			// guiding holds the star near its target while the sky drifts 1 px/s in RA and DEC
			Drift(sky, "X", 1.0);
			Drift(sky, "Y", 1.0);
			// unguided, the star would be 30 px off after 15 s
			Answer("Yes");
			ClickImage(Star());
			TestHost.WaitFor(() => (int)TestHost.Get(form, "sysStatus") == 1, 5000);
			Point target = new Point((int)TestHost.Get(form, "targetGeoX"), (int)TestHost.Get(form, "targetGeoY"));
			Stopwatch sw = Stopwatch.StartNew();
			TestHost.WaitFor(() => sw.ElapsedMilliseconds > 15000, 20000);
			Point star = Star();
			Assert.True(Math.Abs(star.X - target.X) + Math.Abs(star.Y - target.Y) <= 6, "star " + star + ", target " + target);
			// the star jumps out of the guide box: lost
			FieldInfo starX = sky.GetField("StarX", all);
			starX.SetValue(null, (double)starX.GetValue(null) + 100);
			TestHost.WaitFor(() => (bool)TestHost.Get(form, "isLostingStar"), 10000);
			// The sky and the window are shared: the star is put back, the drift slowed, guiding
			// stopped and the angle reset for the tests after this one.
			starX.SetValue(null, (double)starX.GetValue(null) - 100);
			Drift(sky, "X", 0.2);
			Drift(sky, "Y", 0.1);
			Control<TrackBar>("trackBarThreshold").Value = 0;
			Control<Button>("buttonGuide").PerformClick();
			sky.GetField("Angle", all).SetValue(null, 0.0);
			Assert.Equal(0, (int)TestHost.Get(form, "sysStatus"));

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
			TestHost.WaitFor(() => (int)TestHost.Get(form, "sysStatus") == 4, 10000);
			TestHost.WaitFor(() => (int)TestHost.Get(form, "sysStatus") == 0, 30000);
			CheckBox dark = Control<CheckBox>("checkBoxEnableDarkFrameSubtraction");
			Assert.True(dark.Enabled);
			dark.Checked = true;
			Assert.NotNull(TestHost.Get(form, "darkRgbValue"));
			dark.Checked = false;
		}

		[Fact]
		public void RunsTheExposureSequenceWithTheExposurePlugin()
		{
			// Emptied so that the length check counts only this test's shots.
			File.WriteAllText(fixture.CommandLog, "");
			// the plugin chosen in the device dialog, with its saved commands (the exposure state is static: another window may have set it)
			form.NumberOfExposureControlPlugin = Array.FindIndex(form.ExposureControlPlugins, p => p.Name == "ExternalCommand");
			form.ExposureControlPlugins[form.NumberOfExposureControlPlugin].Initialize(form);
			// Only the first of the eight slots has a count: two shots.
			form.ExposureTimeArray = new[] { 1, 0, 0, 0, 0, 0, 0, 0 };
			form.ExposureTimeCountArray = new[] { 2, 0, 0, 0, 0, 0, 0, 0 };
			form.BeforeTimeExposure = 0;
			form.AfterTimeExposure = 0;
			// the graph saved per exposure into images/ (a folder that the program ships with)
			string images = Path.Combine(iAG_Form.iAGPathName, "images");
			Directory.CreateDirectory(images);
			// Emptied so that the NotEmpty check below proves this run saved the graph.
			Array.ForEach(Directory.GetFiles(images), File.Delete);
			form.IsSaveGraphImagePerExposure = true;
			Control<Button>("buttonExposure").PerformClick();
			TestHost.WaitFor(() => iAG_Form.exposureStatus == 3, 5000);
			TestHost.WaitFor(() => iAG_Form.exposureStatus == 0, 15000);
			// two shots: the start and stop commands twice each
			TestHost.WaitFor(() => File.ReadAllText(fixture.CommandLog).Length == 22, 5000);
			Assert.Equal(new[] { "start", "start", "stop", "stop" }, File.ReadAllLines(fixture.CommandLog).OrderBy(l => l));
			Assert.Equal(Color.FromKnownColor(KnownColor.Control), Control<Button>("buttonExposure").BackColor);
			form.IsSaveGraphImagePerExposure = false;
			Assert.NotEmpty(Directory.GetFiles(images, "iAGGraph_*.png"));
			// the count shown at the end: 2/2
			Assert.Equal(2, (int)typeof(iAG_Form).GetField("exposureCount", all).GetValue(null));
		}

		[Fact]
		public void DisplayStyleReverseAndGuideModeReachTheHost()
		{
			CameraOn();
			ComboBox style = Control<ComboBox>("comboBoxDisplayStyle");
			style.SelectedIndex = 4;
			Assert.True((bool)TestHost.Get(form, "isColorMapEnable") && (bool)TestHost.Get(form, "isAutoContrast") && !(bool)TestHost.Get(form, "isPreview"));
			style.SelectedIndex = 0;
			Assert.True((bool)TestHost.Get(form, "isPreview") && !(bool)TestHost.Get(form, "isColorMapEnable"));
			CheckBox ra = Control<CheckBox>("checkBoxRAReverse");
			bool wasReverse = ra.Checked;
			ra.Checked = !wasReverse;
			Assert.Equal(!wasReverse, form.CalibrationParameterValue.IsRaReverse);
			Assert.Equal(!wasReverse, form.GraphPlugins[form.NumberOfGraphPlugin].IsRaReverse);
			ra.Checked = wasReverse;
			Control<ComboBox>("comboBoxGuideMode").SelectedIndex = 1;
			Assert.Equal(1, (int)TestHost.Get(form, "guideMode"));
			Assert.Equal(form.VariableModeEffectiveRatio + "/" + form.VariableModeEffectiveDECRatio, Control<Label>("labelCorrectRatioValue").Text);
			Control<ComboBox>("comboBoxGuideMode").SelectedIndex = 0;
		}

		[Fact]
		public void OperationPanelMovesTheMountWhileAButtonIsHeld()
		{
			CameraOn();
			Control<Button>("buttonOperation").PerformClick();
			Form panel = (Form)TestHost.Get(form, "formOperation");
			Button raPlus = panel.Controls.OfType<Button>().Single(b => b.Text == "RA+");
			// OnMouseDown and OnMouseUp are protected; invoking them holds a button down with no
			// real mouse.
			MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", all), up = typeof(Control).GetMethod("OnMouseUp", all);
			Stopwatch sw = Stopwatch.StartNew();
			TestHost.WaitFor(() => sw.ElapsedMilliseconds > 2500, 5000);
			Point before = Star();
			mouse.Invoke(raPlus, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			sw.Restart();
			TestHost.WaitFor(() => sw.ElapsedMilliseconds > 1500, 5000);
			up.Invoke(raPlus, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			sw.Restart();
			TestHost.WaitFor(() => sw.ElapsedMilliseconds > 2500, 5000);
			// Held for 1.5 s at the 10 px/s the calibration measured is about 15 px; the range
			// allows for timing.
			Assert.InRange(Math.Abs(Star().X - before.X), 5, 40);
			panel.Close();
		}

		// a focuser that can be used, at 100, 5 per step: what the panel tells it
		class RecordingFocuser : IFocuserControlPlugin
		{
			public List<string> Calls = new List<string>();
			public string Name => "Recording";
			public string FullName => Name;
			public string SettingInfo => "";
			public string Explanation => "";
			public int InterfaceVersion => 1;
			public bool CanUse => true;
			public bool IsAbsolute => true;
			public bool IsMoving => false;
			public long Position => 100;
			public double StepSize => 5;
			public void Initialize(IiAGPluginHost host) { }
			public void Activate() { }
			public void Inactivate() { }
			public void ShowConfig() { }
			/// <summary>
			/// Calls records each request, and Position never changes.
			/// </summary>
			public void Move(int position) { Calls.Add("Move " + position); }
			public void Stop() { Calls.Add("Stop"); }
		}

		[Fact]
		public void OperationPanelMovesTheFocuserWhileAButtonIsHeld()
		{
			MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", all), up = typeof(Control).GetMethod("OnMouseUp", all);
			// the Dummy focuser can't be used: its buttons are disabled
			Control<Button>("buttonOperation").PerformClick();
			Form panel = (Form)TestHost.Get(form, "formOperation");
			Assert.False(panel.Controls.OfType<Button>().Single(b => b.Text == "Out").Enabled);
			panel.Close();
			IFocuserControlPlugin dummy = form.FocuserControlPlugins[form.NumberOfFocuserControlPlugin];
			RecordingFocuser focuser = new RecordingFocuser();
			// The recorder stands in for the Dummy focuser and is put back before the panel
			// closes.
			form.FocuserControlPlugins[form.NumberOfFocuserControlPlugin] = focuser;
			Control<Button>("buttonOperation").PerformClick();
			panel = (Form)TestHost.Get(form, "formOperation");
			Button inward = panel.Controls.OfType<Button>().Single(b => b.Text == "In");
			mouse.Invoke(inward, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			TestHost.WaitFor(() => focuser.Calls.Count >= 2, 5000);
			up.Invoke(inward, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			form.FocuserControlPlugins[form.NumberOfFocuserControlPlugin] = dummy;
			panel.Close();
			// a step in from where it is, again while held, then stopped
			Assert.Equal("Move 95", focuser.Calls[0]);
			Assert.Equal("Move 95", focuser.Calls[1]);
			Assert.Equal("Stop", focuser.Calls.Last());
		}

		[Fact]
		public void FocusAssistZoomsTheClickedScreenPoint()
		{
			// With the camera off, a click on the image offers the focus assist.
			if ((bool)TestHost.Get(form, "isCameraEnable"))
				Control<Button>("buttonCamera").PerformClick();
			// not the camera, but the focus assist; then where to zoom
			Answer("No", "Yes", "OK");
			Timer t = new Timer { Interval = 200 };
			t.Tick += delegate
			{
				Form overlay = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormHalfTransparent);
				if (overlay == null) return;
				t.Stop();
				// The overlay is clicked at the screen point (100,100), the point to zoom.
				typeof(Control).GetMethod("OnMouseDown", all).Invoke(overlay, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0) });
			};
			t.Start();
			ClickImage(new Point(320, 240));
			Assert.Equal(8, (int)TestHost.Get(form, "sysStatus"));
			TestHost.WaitFor(() => Control<PictureBox>("pictureBox1").Image != null && Control<PictureBox>("pictureBox1").Image.Width == 480, 10000);
			Answer("Yes");
			ClickImage(new Point(320, 240));
			// A second click, answered Yes, ends the focus assist.
			Assert.Equal(0, (int)TestHost.Get(form, "sysStatus"));
		}

		[Fact]
		public void PluginEnablerDisablesADllButNotTheLastOne()
		{
			FormPluginEnabler enabler = new FormPluginEnabler(form);
			enabler.Show();
			ListBox enabled = enabler.Controls.OfType<ListBox>().First();
			Button disable = (Button)enabler.Controls.Find("buttonDisable", false)[0];
			List<string> before = form.EnabledTCPluginDll.ToList(), disabledBefore = form.DisabledTCPluginDll.ToList();
			enabled.SelectedItem = "TelescopeControlXDummy.dll";
			disable.PerformClick();
			Assert.Contains("TelescopeControlXDummy.dll", form.DisabledTCPluginDll);
			Assert.DoesNotContain("TelescopeControlXDummy.dll", form.EnabledTCPluginDll);
			// the last enabled one stays, with a warning
			while (form.EnabledTCPluginDll.Count > 1)
			{
				enabled.SelectedIndex = 0;
				disable.PerformClick();
			}
			Answer("OK");
			enabled.SelectedIndex = 0;
			disable.PerformClick();
			Assert.Single(form.EnabledTCPluginDll);
			// The lists are the host's own, so they are restored in place.
			form.EnabledTCPluginDll.Clear();
			form.EnabledTCPluginDll.AddRange(before);
			form.DisabledTCPluginDll.Clear();
			form.DisabledTCPluginDll.AddRange(disabledBefore);
			enabler.Close();
		}

		[Fact]
		public void DeviceDialogWithNoExposurePluginHandsOnTheCamera()
		{
			// every exposure plugin failed to start: its Config button does nothing, OK hands on the camera chosen
			IExposureControlPlugin[] exposure = form.ExposureControlPlugins;
			string[] chosen = { "selectedCameraNum", "NumberOfTelescopeControlPlugin", "NumberOfFocuserControlPlugin", "NumberOfExposureControlPlugin" };
			// OK writes these choices to the host, so they are saved here and restored in finally.
			object[] before = chosen.Select(p => TestHost.Get(form, p)).ToArray();
			TestHost.Set(form, "exposurePlugins", new IExposureControlPlugin[0]);
			try
			{
				FormCameraSelect select = new FormCameraSelect(new List<string> { "camera", "another camera" }, form);
				select.Show();
				((ComboBox)select.Controls.Find("comboBoxCamera", true)[0]).SelectedIndex = 1;
				((Button)select.Controls.Find("buttonECConfig", true)[0]).PerformClick();
				((Button)select.Controls.Find("buttonOK", true)[0]).PerformClick();
				// Index 1 of the list, "another camera".
				Assert.Equal(1, TestHost.Get(form, "selectedCameraNum"));
			}
			finally
			{
				TestHost.Set(form, "exposurePlugins", exposure);
				for (int i = 0; i < chosen.Length; i++)
					TestHost.Set(form, chosen[i], before[i]);
			}
		}

		[Fact]
		public void LanguageChoiceIsSavedForTheNextStart()
		{
			FormCameraSelect select = new FormCameraSelect(new List<string> { "camera" }, form);
			ComboBox language = (ComboBox)select.Controls.Find("comboBoxLanguage", true)[0];
			// Index 1 is Japanese; the choice is saved as soon as it is selected, with no OK
			// pressed.
			language.SelectedIndex = 1;
			object settings = TestHost.Settings(typeof(iAG_Form).Assembly);
			Assert.Equal("ja", settings.GetType().GetProperty("LanguageString").GetValue(settings));
			// what Program then shows: the Japanese texts
			System.Resources.ResourceManager texts = (System.Resources.ResourceManager)typeof(iAG_Form).Assembly.GetType("com.bridenia.iAG.iAGTextResource").GetProperty("ResourceManager", all).GetValue(null);
			Assert.NotEqual(texts.GetString("MsgConfirmTerminate", new System.Globalization.CultureInfo("en")), texts.GetString("MsgConfirmTerminate", new System.Globalization.CultureInfo("ja")));
			// Puts back the saved choice for the tests after this one.
			language.SelectedIndex = 0;
			select.Dispose();
		}
	}
}
