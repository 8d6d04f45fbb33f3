using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using com.bridenia.iAG.IO;
using Xunit;

namespace iAG.Tests
{
	// TelescopeControlUSBIO and ExposureControlUSBIO on the USB-IO board stand-in (stubs/vbausbio); ExposureControlSerialPort on a pty made by socat, with stubs/serial preloaded
	public class UsbioSerialPortTests
	{
		// a new record file of a stand-in, named to it by its environment variable
		static string Record(string variable)
		{
			// A new file each call, so one test's lines never mix with another's.
			string path = Path.Combine(Path.GetTempPath(), "iag-" + Guid.NewGuid() + ".log");
			Environment.SetEnvironmentVariable(variable, path);
			return path;
		}

		// each recorded line: milliseconds, what was written
		static Tuple<double, string>[] Read(string record)
		{
			// No file means nothing was written and gives an empty list.
			return (File.Exists(record) ? File.ReadAllLines(record) : new string[0])
				.Select(l => Tuple.Create(double.Parse(l.Substring(0, l.IndexOf(' ')), System.Globalization.CultureInfo.InvariantCulture) * 1000, l.Substring(l.IndexOf(' ') + 1))).ToArray();
		}

		// ShowConfig blocks in ShowDialog: a timer of its loop changes the dialog and clicks OK
		static void Config(object plugin, Action<Func<string, ComboBox>> change)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
			t.Tick += (s, e) =>
			{
				Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
				if (f == null) return;
				// Stopped first, so a later tick does not act on the dialog while OK is closing
				// it.
				t.Stop();
				change(name => (ComboBox)f.Controls.Find(name, true)[0]);
				((Button)f.Controls.Find("buttonOK", true)[0]).PerformClick();
			};
			t.Start();
			plugin.GetType().GetMethod("ShowConfig").Invoke(plugin, null);
			t.Dispose();
		}

		static void Move(ITelescopeControlPlugin tc, int ra, int dec)
		{
			tc.Move(ra, dec);
			// Waits up to 300 × 10 ms = 3 s for both locks to be released, so moves do not
			// overlap.
			for (int i = 0; i < 300 && (tc.IsRaLocked || tc.IsDecLocked); i++) Thread.Sleep(10);
		}

		[Fact]
		public void TelescopeMovePullsTheChosenBitLowForTheTime()
		{
			string record = Record("VBAUSBIO_LOG");
			ITelescopeControlPlugin tc = TestHost.Load<ITelescopeControlPlugin>("TelescopeControl", "TelescopeControlUSBIO.dll");
			try
			{
				// default pins: RA+ bit0, DEC- bit3
				Move(tc, 300, 0);
				Move(tc, 0, -200);
				// RA+ on bit2, DEC+ on bit0
				Config(tc, c => { c("comboBoxRAPlus").SelectedIndex = 2; c("comboBoxDECPlus").SelectedIndex = 0; });
				Move(tc, 300, 0);
			}
			finally
			{
				// Config saved the pins, and in finally they are reset even if the test fails, so
				// no other test gets them.
				TestHost.ResetSettings(tc.GetType().Assembly);
			}
			Tuple<double, string>[] w = Read(record);
			// All four bits high is 0f, and a move clears only its bit: bit0 gives 0e, bit3 gives
			// 07, bit2 gives 0b.
			Assert.Equal(new[] { "1 0e", "1 0f", "1 07", "1 0f", "1 0b", "1 0f" }, w.Select(x => x.Item2));
			// Pull to release follows the move time, 300 ms or 200 ms, with slack.
			Assert.InRange(w[1].Item1 - w[0].Item1, 280, 400);
			Assert.InRange(w[3].Item1 - w[2].Item1, 180, 300);
			Assert.InRange(w[5].Item1 - w[4].Item1, 280, 400);
		}

		[Fact]
		public void UsbioShutterWritesTheChosenBitThenAllOff()
		{
			string record = Record("VBAUSBIO_LOG");
			IExposureControlPlugin ec = TestHost.Load<IExposureControlPlugin>("ExposureControl", "ExposureControlUSBIO.dll");
			try
			{
				// Port1 Bit1
				Config(ec, c => c("comboBoxParam").SelectedIndex = 9);
				ec.StartExposuring();
				ec.StopExposuring();
			}
			finally
			{
				TestHost.ResetSettings(ec.GetType().Assembly);
			}
			// Bit1 cleared from ff gives fd, then all bits high again.
			Assert.Equal(new[] { "1 fd", "1 ff" }, Read(record).Select(x => x.Item2));
		}

		static void Shot(IExposureControlPlugin ec, bool rts, bool dtr, bool activeLow)
		{
			TestHost.Set(ec, "IsUseRTS", rts);
			TestHost.Set(ec, "IsUseDTR", dtr);
			TestHost.Set(ec, "IsUseActiveLow", activeLow);
			ec.Activate();
			Assert.True(ec.CanUse, "the pty opens as a serial port only with LD_PRELOAD=build/iAG/libptyserial.so (README)");
			ec.StartExposuring();
			ec.StopExposuring();
			ec.Inactivate();
		}

		[Fact]
		public void SerialShutterSetsAndClearsTheChosenLine()
		{
			string record = Record("PTYSERIAL_LOG");
			string tty = record + ".tty";
			// socat makes a pty pair, the first reachable at the link path.
			Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + tty + " pty,raw,echo=0") { UseShellExecute = false });
			try
			{
				// Waits up to 100 × 50 ms = 5 s for the link to appear.
				for (int i = 0; i < 100 && !File.Exists(tty); i++) Thread.Sleep(50);
				IExposureControlPlugin ec = TestHost.Load<IExposureControlPlugin>("ExposureControl", "ExposureControlSerialPort.dll");
				TestHost.Set(ec, "ComPortName", tty);
				Shot(ec, true, false, false);
				// active low: DTR is set at the port's opening (shutter off) and cleared for the shot
				Shot(ec, false, true, true);
			}
			finally
			{
				// Killed in finally, so socat never outlives a failing test.
				socat.Kill();
				socat.WaitForExit();
			}
			// RTS is set and cleared. Active-low DTR is set at opening, cleared for the shot and
			// set again at stop.
			Assert.Equal(new[] { "RTS 1", "RTS 0", "DTR 1", "DTR 0", "DTR 1" }, Read(record).Select(x => x.Item2));
		}
	}
}
