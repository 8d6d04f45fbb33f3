using System;
using System.Collections.Generic;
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
			if (!(bool)typeof(iAG_Form).GetField("isCameraEnable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(iag))
				Invoke("button1_Click_1");
		}

		void Invoke(string handler)
		{
			typeof(iAG_Form).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(iag, new object[] { this, EventArgs.Empty });
		}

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
				if (f == null || f == done) return;
				if (n == steps.Length - 1) t.Stop();
				done = f;
				// posted: a step that opens a dialog doesn't hold up the next tick
				Action<Form> step = steps[n++];
				f.BeginInvoke((Action)(() =>
				{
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

		static void Click(Form f, string name)
		{
			((Button)C(f, name)).PerformClick();
		}

		void Config(Action<Form> change, params Action<Form>[] more)
		{
			failure = null;
			OnDialog(new Action<Form>[] { f => { change(f); if (more.Length == 0) Click(f, "buttonOK"); } }.Concat(more).ToArray());
			Invoke("buttonConfig_Click");
			Assert.Null(failure);
		}

		[Fact]
		public void SettingReachesTheHostAndIsSaved()
		{
			int pulse = iag.PulsOnTime + 100;
			Config(f => ((NumericUpDown)C(f, "numericUpDownOnPulseTime")).Value = pulse);
			Assert.Equal(pulse, iag.PulsOnTime);
			iag.PulsOnTime = 0;
			iag.LoadConfig();
			Assert.Equal(pulse, iag.PulsOnTime);
		}

		[Fact]
		public void TelescopeControlChosenIsActive()
		{
			int ascom = iag.NumberOfTelescopeControlPlugin;
			int dummy = Array.FindIndex(iag.TelescopeControlPlugins, p => p.Name == "Dummy");
			Config(f => ((ComboBox)C(f, "comboBoxTelescopeControlPlugins")).SelectedIndex = dummy);
			Assert.Equal(dummy, iag.NumberOfTelescopeControlPlugin);
			Assert.Equal("Dummy", iag.TelescopeControlPluginName);
			Config(f => ((ComboBox)C(f, "comboBoxTelescopeControlPlugins")).SelectedIndex = ascom);
			Assert.Equal(ascom, iag.NumberOfTelescopeControlPlugin);
		}
	}
}
