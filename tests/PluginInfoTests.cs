/*
 * Checks PluginInfo.FindPlugins against the plugin DLLs built beside the tests. It takes a folder
 * under the program, a file-name pattern and a plugin interface, and each result's Location names
 * one DLL. The tests compare sorted file names, create instances, pass a list of DLL names to
 * skip, and ask a folder for an interface its DLLs don't implement.
 */
using System.Collections.Generic;
using System.Linq;
using com.bridenia.iAG.Graph;
using com.bridenia.iAG.IO;
using com.bridenia.iAG.PluginHost;
using com.bridenia.iAG.ProcessingFilter;
using Xunit;

namespace iAG.Tests
{
	public class PluginInfoTests
	{
		static string[] Names(PluginInfo[] plugins)
		{
			// Sorting the bare file names keeps the comparison independent of the order
			// FindPlugins returns.
			return plugins.Select(p => System.IO.Path.GetFileName(p.Location)).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void FindsTheBuiltPluginsOfEachKind()
		{
			// Assert.Equal on the whole array requires exactly these three plugins, while the
			// focuser and exposure kinds only need theirs among others.
			Assert.Equal(new[] { "GraphTimeGap.dll", "GraphTimeGapWithScatterPlot.dll", "GraphTimeGapWithStatistics.dll" },
				Names(PluginInfo.FindPlugins("\\plugin\\Graph", "Graph*.dll", typeof(IGraphPlugin))));
			Assert.Equal(new[] { "ProcessingFilterKalmanFilter.dll", "ProcessingFilterMovingAverage.dll", "ProcessingFilterXDummy.dll" },
				Names(PluginInfo.FindPlugins("\\plugin\\ProcessingFilter", "ProcessingFilter*.dll", typeof(IProcessingFilterPlugin))));
			Assert.Contains("FocuserControlXDummy.dll",
				Names(PluginInfo.FindPlugins("\\plugin\\FocuserControl", "FocuserControl*.dll", typeof(IFocuserControlPlugin))));
			PluginInfo[] ec = PluginInfo.FindPlugins("\\plugin\\ExposureControl", "ExposureControl*.dll", typeof(IExposureControlPlugin));
			Assert.Contains("ExposureControlXDummy.dll", Names(ec));
			// Assert.All passes on an empty array, so the Contains check above is what ensures at
			// least one instance is created.
			Assert.All(ec, p => Assert.IsAssignableFrom<IExposureControlPlugin>(p.CreateInstance()));
		}

		[Fact]
		public void SkipsADisabledDllAndClassesOfAnotherKind()
		{
			// The fourth argument lists DLL file names to leave out, and the folder's other plugin
			// is still found.
			PluginInfo[] tc = PluginInfo.FindPlugins("\\plugin\\TelescopeControl", "TelescopeControl*.dll", typeof(ITelescopeControlPlugin),
				new List<string> { "TelescopeControlXDummy.dll" });
			Assert.Contains("TelescopeControlOnCamera.dll", Names(tc));
			Assert.DoesNotContain("TelescopeControlXDummy.dll", Names(tc));
			// a telescope plugin DLL holds no exposure plugin
			Assert.Empty(PluginInfo.FindPlugins("\\plugin\\TelescopeControl", "TelescopeControl*.dll", typeof(IExposureControlPlugin)));
		}
	}
}
