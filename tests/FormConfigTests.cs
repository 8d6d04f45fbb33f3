/*
 * Opens iAG's Config dialog on the shared host window through its click handler and drives it with
 * timer steps. OnDialog gives each newly shown modal form one step, in order, posted to that form.
 * Config puts the main change first, clicks OK itself when no later steps follow, and fails if a
 * step threw. Tests put back what they change, since every test in the collection uses the same
 * window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.bridenia.iAG;
using Xunit;

namespace iAG.Tests
{
	// iAG's Config dialog as its Config button opens it (the camera started: all tabs shown), on the one iAG window of the tests
	[Collection("host")]
	public class FormConfigTests
	{
		iAG_Form iag;

		public FormConfigTests(HostFixture fixture)
		{
			iag = fixture.Form;
			// While isCameraEnable is false, the handler button1_Click_1 is invoked as a click
			// would invoke it.
			if (!(bool)typeof(iAG_Form).GetField("isCameraEnable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(iag))
				Invoke("button1_Click_1");
		}

		void Invoke(string handler)
		{
			typeof(iAG_Form).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(iag, new object[] { this, EventArgs.Empty });
		}

		/// <summary>
		/// Static because the steps run in posted delegates. Config clears it before each dialog
		/// and asserts it is null afterwards.
		/// </summary>
		static Exception failure;

		// the newest modal form gets the next step; a step may open the next one
		static void OnDialog(params Action<Form>[] steps)
		{
			Form done = null;
			int n = 0;
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
			t.Tick += (s, e) =>
			{
				Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
				// With no modal form yet, or only the one that already had a step, nothing happens
				// until a later tick.
				if (f == null || f == done) return;
				if (n == steps.Length - 1) t.Stop();
				done = f;
				// posted: a step that opens a dialog doesn't hold up the next tick
				Action<Form> step = steps[n++];
				f.BeginInvoke((Action)(() =>
				{
					// A failing step stops the timer and closes its form, so ShowDialog returns
					// and Config's assertion reports the exception.
					try { step(f); }
					catch (Exception x) { t.Stop(); f.Close(); failure = x; }
				}));
			};
			t.Start();
		}

		static Control C(Form f, string name)
		{
			return f.Controls.Find(name, true)[0];
		}

		// a button of a hidden tab doesn't click: its tab is shown first
		static void Click(Form f, string name)
		{
			for (Control p = C(f, name); p != null; p = p.Parent)
				if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
			((Button)C(f, name)).PerformClick();
		}

		// a message box of the dialog: Yes
		static void Yes(Form f)
		{
			f.DialogResult = DialogResult.Yes;
		}

		void Config(Action<Form> change, params Action<Form>[] more)
		{
			failure = null;
			// With more steps, the last of them must close the dialog; with none, OK follows the
			// change.
			OnDialog(new Action<Form>[] { f => { change(f); if (more.Length == 0) Click(f, "buttonOK"); } }.Concat(more).ToArray());
			// Blocks in the dialog's modal loop while the timer steps run.
			Invoke("buttonConfig_Click");
			Assert.Null(failure);
		}

		[Fact]
		public void SettingReachesTheHostAndIsSaved()
		{
			int pulse = iag.PulsOnTime + 100;
			Config(f => ((NumericUpDown)C(f, "numericUpDownOnPulseTime")).Value = pulse);
			Assert.Equal(pulse, iag.PulsOnTime);
			// Zeroed first, so the value LoadConfig brings back can only come from what OK saved.
			iag.PulsOnTime = 0;
			iag.LoadConfig();
			Assert.Equal(pulse, iag.PulsOnTime);
		}

		[Fact]
		public void WithNoExposurePluginOKSavesAndIAGGoesOn()
		{
			// every exposure plugin failed to start: its Config button does nothing, OK saves and iAG goes on without exposure
			com.bridenia.iAG.IO.IExposureControlPlugin[] exposure = iag.ExposureControlPlugins;
			int number = iag.NumberOfExposureControlPlugin, pulse = iag.PulsOnTime + 100;
			TestHost.Set(iag, "exposurePlugins", new com.bridenia.iAG.IO.IExposureControlPlugin[0]);
			TestHost.Set(iag, "canExposure", false);
			try
			{
				Config(f =>
				{
					Click(f, "buttonExposurePluginConfig");
					((NumericUpDown)C(f, "numericUpDownOnPulseTime")).Value = pulse;
				});
				Assert.Equal(pulse, iag.PulsOnTime);
			}
			finally
			{
				// The list and index are restored, then Config is opened and OK clicked with no
				// change, so the restored state is saved again.
				TestHost.Set(iag, "exposurePlugins", exposure);
				iag.NumberOfExposureControlPlugin = number;
				Config(f => { });
			}
		}

		[Fact]
		public void TelescopeControlChosenIsActive()
		{
			// ASCOM, as the fixture chose it; it is chosen again at the end.
			int ascom = iag.NumberOfTelescopeControlPlugin;
			int dummy = Array.FindIndex(iag.TelescopeControlPlugins, p => p.Name == "Dummy");
			Config(f => ((ComboBox)C(f, "comboBoxTelescopeControlPlugins")).SelectedIndex = dummy);
			Assert.Equal(dummy, iag.NumberOfTelescopeControlPlugin);
			Assert.Equal("Dummy", iag.TelescopeControlPluginName);
			Config(f => ((ComboBox)C(f, "comboBoxTelescopeControlPlugins")).SelectedIndex = ascom);
			Assert.Equal(ascom, iag.NumberOfTelescopeControlPlugin);
		}

		[Fact]
		public void FiltersEnabledInTheOrderSet()
		{
			// as iAG starts with no filter chosen
			List<int> disabled = Enumerable.Range(0, iag.ProcessingFilterPlugins.Length).ToList();
			iag.ProcessingFilterPluginList = new List<int>();
			iag.ProcessingFilterPluginDisabledList = new List<int>(disabled);
			Config(f =>
			{
				ListBox available = (ListBox)C(f, "listBoxProcessingFilterPlugin");
				ListBox enabled = (ListBox)C(f, "listBoxSelectedProcessingFilter");
				// Enabling index 0 twice moves disabled[0], then disabled[1], to the enabled list.
				// Up on the second item swaps them, giving disabled[1], disabled[0].
				available.SelectedIndex = 0;
				Click(f, "buttonEnable");
				available.SelectedIndex = 0;
				Click(f, "buttonEnable");
				enabled.SelectedIndex = 1;
				Click(f, "buttonUp");
			});
			Assert.Equal(new[] { disabled[1], disabled[0] }, iag.ProcessingFilterPluginList);
			Assert.Equal(disabled.Skip(2), iag.ProcessingFilterPluginDisabledList);
			iag.ProcessingFilterPluginList = new List<int>();
			iag.ProcessingFilterPluginDisabledList = disabled;
		}

		[Fact]
		public void ManualInputSetsTheCalibrationParameter()
		{
			bool reverse = iag.CalibrationParameterValue.IsRaReverse;
			// Manual Input opens a second dialog, the second step fills it and clicks its OK, and
			// the third step clicks the Config dialog's OK.
			Config(f => Click(f, "buttonManualInput"), f =>
			{
				C(f, "textBoxRAPlusSpeed").Text = "3.00";
				((CheckBox)C(f, "checkBoxIsRaReverse")).Checked = !reverse;
				Click(f, "buttonOK");
			}, f => Click(f, "buttonOK"));
			// Speeds are held times 256, so 3.00 entered gives 768.
			Assert.Equal(3 * 256, iag.CalibrationParameterValue.RaPlusSpeed);
			Assert.Equal(!reverse, iag.CalibrationParameterValue.IsRaReverse);
			// and the main window shows it
			CheckBox ra = (CheckBox)typeof(iAG_Form).GetField("checkBoxRAReverse", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(iag);
			Assert.Equal(!reverse, ra.Checked);
			ra.Checked = reverse;
		}

		[Fact]
		public void ReloadListsEachPluginOnce()
		{
			// Reload's confirmation gets Yes. The third step then runs on the Config dialog, whose
			// lists must hold each host plugin once.
			Config(f => Click(f, "buttonReload"), Yes, f =>
			{
				Assert.Equal(iag.GraphPlugins.Length, ((ComboBox)C(f, "comboBoxGraphPlugin")).Items.Count);
				Assert.Equal(iag.TelescopeControlPlugins.Length, ((ComboBox)C(f, "comboBoxTelescopeControlPlugins")).Items.Count);
				Assert.Equal(iag.ExposureControlPlugins.Length, ((ComboBox)C(f, "comboBoxExposureControlPlugin")).Items.Count);
				// The filters are split between two list boxes, so their counts are added.
				Assert.Equal(iag.ProcessingFilterPlugins.Length, ((ListBox)C(f, "listBoxProcessingFilterPlugin")).Items.Count + ((ListBox)C(f, "listBoxSelectedProcessingFilter")).Items.Count);
				Assert.Equal(Directory.GetDirectories(Path.Combine(iAG_Form.iAGPathName, "sounds")).Length, ((ComboBox)C(f, "comboBoxSoundStyle")).Items.Count);
				Click(f, "buttonOK");
			});
		}

		[Fact]
		public void CalibrationParameterSavedAndLoaded()
		{
			iag.CalibrationParameterValue.RotateAngle256 = 30 * 256;
			iag.CalibrationParameterValue.ThresholdPixel = 1.5;
			// none saved yet: the error shown, the parameter kept
			File.Delete(Path.Combine(iAG_Form.iAGPathName, "PreviousCalibrationParam.dat"));
			// Load with no saved file: Yes to the confirmation, then the error box is closed, then
			// OK.
			Config(f => Click(f, "buttonLoadCalibrationParameter"), Yes, f => f.Close(), f => Click(f, "buttonOK"));
			Assert.Equal(30 * 256, iag.CalibrationParameterValue.RotateAngle256);
			// After Save is confirmed, the angle is zeroed and Load is clicked, so 30 afterwards
			// can only come from the saved file.
			Config(f => Click(f, "buttonCalibrationSave"), Yes, f =>
			{
				iag.CalibrationParameterValue.RotateAngle256 = 0;
				Click(f, "buttonLoadCalibrationParameter");
			}, Yes, f => Click(f, "buttonOK"));
			Assert.Equal(30 * 256, iag.CalibrationParameterValue.RotateAngle256);
			// the main window shows it, and the dead zone is derived again from the loaded size
			Assert.Equal("30.00", ((Label)typeof(iAG_Form).GetField("labelAngleValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(iag)).Text);
			// Derived as ThresholdPixel times 91, truncated: 1.5 gives 136.
			Assert.Equal((int)(1.5 * 91.0), iag.CalibrationParameterValue.ThresholdPixelPlus256);
			iag.CalibrationParameterValue.ThresholdPixel = 0.5;
		}
	}
}
