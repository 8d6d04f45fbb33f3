using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;
using com.bridenia.IO.Camera;
using Xunit;

namespace iAG.Tests
{
	// the ASCOM camera (CaptureDeviceASCOM) and mount (TelescopeControlASCOM, and TelescopeControlOnCamera through the camera) on the stand-in's one sky
	public class ASCOMTests : IDisposable
	{
		ICaptureDevicePlugin camera;
		ITelescopeControlPlugin mount;

		ICaptureDevicePlugin ActiveCamera()
		{
			camera = TestHost.Load<ICaptureDevicePlugin>("CaptureDevice", "CaptureDeviceASCOM.dll");
			camera.Activate(0, null, 640, 480, IntPtr.Zero);
			return camera;
		}

		ITelescopeControlPlugin Mount(bool pulseGuide)
		{
			mount = TestHost.Load<ITelescopeControlPlugin>("TelescopeControl", "TelescopeControlASCOM.dll");
			TestHost.Set(mount, "ProgID", "");
			TestHost.Set(mount, "IsUsePulseGuide", pulseGuide);
			return mount;
		}

		// dialogs saved their changes: the plugins' settings go back to their defaults
		public void Dispose()
		{
			// A test may load only the camera or only the mount, so the unset one is skipped.
			foreach (object p in new object[] { camera, mount }.Where(p => p != null))
			{
				TestHost.ResetSettings(p.GetType().Assembly);
			}
		}

		// the stand-in's sky, through the driver object a plugin holds
		static object Sky(object driver, string member, params object[] args)
		{
			// Sky is internal and static, so only non-public static members are looked up.
			const BindingFlags all = BindingFlags.Static | BindingFlags.NonPublic;
			// The type comes from the assembly of the plugin's own driver object, so the state
			// read is the one that driver moves.
			Type sky = driver.GetType().Assembly.GetType("ASCOM.DriverAccess.Sky");
			// The first member of that name is taken, so each name must be unique in Sky.
			MemberInfo m = sky.GetMember(member, all)[0];
			// Fields and the Now property are read with no arguments; only a method gets args.
			return m is FieldInfo ? ((FieldInfo)m).GetValue(null) : m is PropertyInfo ? ((PropertyInfo)m).GetValue(null) : ((MethodInfo)m).Invoke(null, args);
		}

		// where the sky puts the star now, or puts it less the drift since its start
		static PointF Star(object driver, bool lessDrift)
		{
			double t = (double)Sky(driver, "Now"), drift = lessDrift ? 1 : 0;
			PointF p = (PointF)Sky(driver, "Star", t);
			// With DriftX 0.2 px/s and t = 10 s, 2 px is taken off X.
			return new PointF(p.X - (float)(drift * (double)Sky(driver, "DriftX") * t), p.Y - (float)(drift * (double)Sky(driver, "DriftY") * t));
		}

		// the star has moved, leaving out the drift, by ra s West and dec s North of the guide rate, turned as the sky is
		static void AssertMoved(object driver, Action move, double ra, double dec)
		{
			PointF p0 = Star(driver, true);
			move();
			PointF p1 = Star(driver, true);
			double rate = (double)Sky(driver, "GuideRate"), a = (double)Sky(driver, "Angle") * Math.PI / 180;
			// Tolerance is 1 px each way: with GuideRate 10, angle 0 and ra 0.8, X must move 7 to
			// 9 px.
			Assert.InRange(p1.X - p0.X, rate * (ra * Math.Cos(a) - dec * Math.Sin(a)) - 1, rate * (ra * Math.Cos(a) - dec * Math.Sin(a)) + 1);
			Assert.InRange(p1.Y - p0.Y, rate * (ra * Math.Sin(a) + dec * Math.Cos(a)) - 1, rate * (ra * Math.Sin(a) + dec * Math.Cos(a)) + 1);
		}

		static void Wait(Func<bool> done)
		{
			// Gives up after 500 x 10 ms = 5 s without failing; the assertion that follows
			// decides.
			for (int i = 0; i < 500 && !done(); i++)
				Thread.Sleep(10);
		}

		[Fact]
		public void CameraImageShowsTheStarWhereTheSkyIs()
		{
			ActiveCamera();
			TestHost.Set(camera, "ExposureTime", 0.2);
			ManualResetEvent newImage = new ManualResetEvent(false);
			camera.OnNewImage += (s, e) => newImage.Set();
			camera.Start();
			// Fails if no image arrives within 5 s.
			Assert.True(newImage.WaitOne(5000));
			// as iAG reads a frame: 640x480, 4 bytes a pixel
			Bitmap image = camera.Capture(false);
			// Read right after the capture, at Now rather than at the exposure's end, so the drift
			// since then must stay within the 1 px tolerance.
			PointF star = Star(TestHost.Get(camera, "camera"), false);
			camera.Stop();
			byte[] rgb = VideoCapture.BitmapToByteArray(image);
			Assert.Equal(640 * 480 * 4, rgb.Length);
			// Byte 0 of each 4-byte pixel; a pixel counts as bright above 127.
			List<int> bright = Enumerable.Range(0, 640 * 480).Where(i => rgb[i * 4] > 127).ToList();
			// At least one and at most 50 bright pixels: one small star, not a blank or flooded
			// frame.
			Assert.InRange(bright.Count, 1, 50);
			// i % 640 is the column and i / 640 the row; the centroid must lie within 1 px of the
			// sky's star.
			Assert.InRange(bright.Average(i => i % 640), star.X - 1, star.X + 1);
			Assert.InRange(bright.Average(i => i / 640), star.Y - 1, star.Y + 1);
		}

		[Theory]
		[InlineData(true, true)]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public void MountMovesTheStarByRateAndTime(bool pulseGuide, bool isPulseGuiding)
		{
			Mount(pulseGuide);
			TestHost.Set(mount, "ProgID", "ASCOM.StandIn.Telescope");
			mount.Activate();
			// a driver without IsPulseGuiding: the plugin locks the axes itself while it pulses
			TestHost.Set(mount, "canUseIsPulseGuiding", isPulseGuiding);
			// rate change guide: the RA/DEC rates set count in guide rates on the stand-in
			double ra = pulseGuide ? 1 : (double)TestHost.Get(mount, "RaRate"), dec = pulseGuide ? 1 : (double)TestHost.Get(mount, "DecRate");
			AssertMoved(TestHost.Get(mount, "telescope"), () =>
			{
				mount.Move(800, -500);
				Wait(() => !mount.IsRaLocked && !mount.IsDecLocked);
			}, 0.8 * ra, -0.5 * dec);
			mount.Inactivate();
		}

		// runs a step; each message box that it shows is answered, and its text kept
		static List<string> Answered(Action step)
		{
			List<string> shown = new List<string>();
			using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
			{
				t.Tick += (s, e) =>
				{
					// The last modal form is the message box on top.
					Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
					if (f == null) return;
					// The text is read from a private field named msgbox_text, so this depends on
					// that field of the message box form.
					shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
					f.DialogResult = DialogResult.OK;
				};
				t.Start();
				step();
			}
			return shown;
		}

		// a driver that can't be created: the mount shows why and goes on, the camera's activation fails with the reason (iAG shows it and ends)
		[Fact]
		public void DriverThatCannotBeCreatedIsShownAsTheError()
		{
			Mount(true);
			TestHost.Set(mount, "ProgID", "ASCOM.NoSuch.Telescope");
			// Compared as one exact string, so any change to the plugin's message text breaks the
			// test.
			Assert.Equal(new[] { "Error Occured:Cannot create the driver ASCOM.NoSuch.Telescope" }, Answered(mount.Activate));
			camera = TestHost.Load<ICaptureDevicePlugin>("CaptureDevice", "CaptureDeviceASCOM.dll");
			TestHost.Set(camera, "isFirst", false);
			TestHost.Set(camera, "progID", "ASCOM.NoSuch.Camera");
			Assert.Equal("Cannot create the driver ASCOM.NoSuch.Camera",
				Assert.Throws<Exception>(() => Answered(() => camera.Activate(0, null, 640, 480, IntPtr.Zero))).Message);
		}

		// the Operation panel's buttons: held, the mount moves at its RA/DEC rates the way Move sends it
		[Fact]
		public void MountHeldMovesTheWayItsMoveDoes()
		{
			Mount(true);
			TestHost.Set(mount, "ProgID", "ASCOM.StandIn.Telescope");
			mount.Activate();
			AssertMoved(TestHost.Get(mount, "telescope"), () =>
			{
				mount.StartMoving(Direction.RaPositive);
				Thread.Sleep(400);
				mount.StopMoving();
				mount.StartMoving(Direction.DecPositive);
				Thread.Sleep(400);
				mount.StopMoving();
			}, 0.4 * (double)TestHost.Get(mount, "RaRate"), 0.4 * (double)TestHost.Get(mount, "DecRate"));
			mount.Inactivate();
		}

		[Fact]
		public void OnCameraPulsesThroughTheCamera()
		{
			ActiveCamera();
			ITelescopeControlPlugin onCamera = TestHost.Load<ITelescopeControlPlugin>("TelescopeControl", "TelescopeControlOnCamera.dll");
			// before iAG hands it the camera, it stands by and is inactivated with nothing to stop
			onCamera.Inactivate();
			onCamera.Activate();
			onCamera.OnCameraCaptureDevice = camera;
			object driver = TestHost.Get(camera, "camera");
			AssertMoved(driver, () =>
			{
				onCamera.Move(-600, 400);
				// Waiting for the lock first keeps the unlock wait from returning before the pulse
				// has begun.
				Wait(() => onCamera.IsLocked);
				Wait(() => !onCamera.IsLocked);
			}, -0.6, 0.4);
		}

		// the dialog blocks in ShowDialog: a timer of its loop notes controls outside their parent, changes one and clicks OK
		static List<string> Dialog(Action show, Action<Func<string, Control>> change)
		{
			List<string> outside = new List<string>();
			using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
			{
				t.Tick += (s, e) =>
				{
					Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
					if (f == null) return;
					// Stopped at once so that only this dialog is handled, and only once.
					t.Stop();
					Action<Control> check = null;
					check = c =>
					{
						foreach (Control child in c.Controls)
						{
							// Child bounds are in the parent's client coordinates; a child even
							// partly cut off is named.
							if (!c.ClientRectangle.Contains(child.Bounds)) outside.Add(child.Name);
							check(child);
						}
					};
					check(f);
					// Finds the control at any depth; an unknown name throws
					// IndexOutOfRangeException.
					change(name => f.Controls.Find(name, true)[0]);
					((Button)f.Controls.Find("buttonOK", true)[0]).PerformClick();
				};
				t.Start();
				show();
			}
			return outside;
		}

		[Fact]
		public void CameraConfigSetsTheWaitForGuiding()
		{
			ActiveCamera();
			bool sync = (bool)TestHost.Get(camera, "IsSyncCameraAndGuide");
			// Empty: no control of the dialog lies outside its parent.
			Assert.Empty(Dialog(() => camera.ShowProperty(IntPtr.Zero), c => ((CheckBox)c("checkBoxIsSyncCamera")).Checked = !sync));
			Assert.Equal(!sync, TestHost.Get(camera, "IsSyncCameraAndGuide"));
		}

		[Fact]
		public void MountConfigChoosesTheDriverAndTheGuideMethod()
		{
			Mount(true);
			Assert.Empty(Dialog(mount.ShowConfig, c =>
			{
				((Button)c("buttonChooseTelescope")).PerformClick();
				((RadioButton)c("radioButtonRateChangeGuide")).Checked = true;
			}));
			Assert.Equal("ASCOM.StandIn.Telescope", mount.SettingInfo);
			Assert.False((bool)TestHost.Get(mount, "IsUsePulseGuide"));
		}
	}
}
