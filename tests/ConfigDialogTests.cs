/*
 * Each test changes one setting through a plugin's config dialog, then checks the stored setting
 * or the plugin's behaviour. A WinForms timer ticks inside the modal loop that ShowConfig starts,
 * finds the open modal form, applies the change to controls found by name and clicks OK. Use must
 * come first, because Config and Dispose both act on the plugin it stores.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.ProcessingFilter;
using Xunit;

namespace iAG.Tests
{
	// each plugin's config dialog, opened by ShowConfig as iAG's Config button does: one control changed, OK clicked
	public class ConfigDialogTests : IDisposable
	{
		object plugin;

		T Use<T>(string kind, string dll)
		{
			T p = TestHost.Load<T>(kind, dll);
			plugin = p;
			return p;
		}

		// ShowConfig blocks in ShowDialog: a timer of its loop changes the dialog and clicks OK
		void Config(Action<Func<string, Control>> change)
		{
			using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
			{
				t.Tick += (s, e) =>
				{
					Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
					// The first tick may come before ShowDialog has shown the form; later ticks
					// try again.
					if (f == null) return;
					// Stopped before acting, so a later tick can't change and close another modal
					// form.
					t.Stop();
					change(name => f.Controls.Find(name, true)[0]);
					((Button)f.Controls.Find("buttonOK", true)[0]).PerformClick();
				};
				t.Start();
				// Called by reflection because the plugin is held as object, whatever its
				// interface.
				plugin.GetType().GetMethod("ShowConfig").Invoke(plugin, null);
			}
		}

		// ShowConfig saved the change: the plugin's settings go back to their defaults for the other tests
		public void Dispose()
		{
			TestHost.ResetSettings(plugin.GetType().Assembly);
		}

		[Theory]
		[InlineData("GraphTimeGapWithStatistics.dll", "comboBoxGraphTimeFullScale", "GraphTimeFullScale", 5)]
		[InlineData("GraphTimeGap.dll", "comboBoxGraphPixelFullScale", "GraphPixelFullScale", 3)]
		[InlineData("GraphTimeGapWithScatterPlot.dll", "comboBoxScatterPlotScale", "ScatterPlotScale", 3)]
		public void GraphTakesTheScaleChosen(string dll, string combo, string scale, int count)
		{
			IGraphPlugin g = Use<IGraphPlugin>("Graph", dll);
			// The index after the current one, wrapping at count, so the choice differs from the
			// setting; for example, 4 of 5 choices gives 0.
			int chosen = ((int)TestHost.Get(g, scale) + 1) % count;
			Config(c => ((ComboBox)c(combo)).SelectedIndex = chosen);
			Assert.Equal(chosen, TestHost.Get(g, scale));
			// and keeps it: loaded again, as iAG does at its next start
			Assert.Equal(chosen, TestHost.Get(TestHost.Load<IGraphPlugin>("Graph", dll), scale));
		}

		[Fact]
		public void MovingAverageWeighsAsSet()
		{
			IProcessingFilterPlugin f = Use<IProcessingFilterPlugin>("ProcessingFilter", "ProcessingFilterMovingAverage.dll");
			bool weighted = (bool)TestHost.Get(f, "IsWeightMA");
			Config(c => ((CheckBox)c("checkBoxIsUseWeightedMA")).Checked = !weighted);
			f.Activate();
			f.InputRAValue = 300;
			f.Correct();
			f.InputRAValue = 900;
			f.Correct();
			// (300 + 900) / 2 plain, (300 + 2 * 900) / 3 weighted
			Assert.Equal(weighted ? 600 : 700, f.OutputRAValue);
		}

		[Fact]
		public void KalmanFilterPassesRaThroughOnceItIsOff()
		{
			IProcessingFilterPlugin f = Use<IProcessingFilterPlugin>("ProcessingFilter", "ProcessingFilterKalmanFilter.dll");
			f.IsEnableRA = true;
			Config(c => ((CheckBox)c("checkBoxIsRaEnable")).Checked = false);
			f.Activate();
			// One predict and correct step on equal inputs. With RA disabled, its input passes
			// through unchanged, while DEC is still filtered and comes out different.
			f.StDev256 = 256;
			f.Predict();
			f.InputRAValue = 2560;
			f.InputDECValue = 2560;
			f.Correct();
			Assert.Equal(2560, f.OutputRAValue);
			Assert.NotEqual(2560, f.OutputDECValue);
		}

		[Fact]
		public void ExternalCommandRunsTheCommandEntered()
		{
			IExposureControlPlugin e = Use<IExposureControlPlugin>("ExposureControl", "ExposureControlExternalCommand.dll");
			// A unique path in the temp folder, so a file left by another run can't pass the test.
			string mark = Path.Combine(Path.GetTempPath(), "iag-exposure-" + Guid.NewGuid());
			Config(c =>
			{
				c("textBoxCommandStart").Text = "/usr/bin/touch";
				c("textBoxArgStart").Text = mark;
			});
			e.StartExposuring();
			// The command runs apart from the test, so it is polled up to 50 times at 100 ms,
			// about 5 s.
			for (int i = 0; i < 50 && !File.Exists(mark); i++)
				Thread.Sleep(100);
			Assert.True(File.Exists(mark));
			File.Delete(mark);
		}
	}
}
