/*
 * Checks the DirectShow capture plugin against the library it wraps. After FindCaptureDevice, the
 * plugin's device count and name list must match, index by index, what DShowNET.dll from the
 * plugin's own folder returns for the video input category.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using com.bridenia.iAG.IO;
using Xunit;

namespace iAG.Tests
{
	public class CaptureDeviceDirectShowTests
	{
		[Fact]
		public void ListsTheDevicesThatDirectShowEnumerates()
		{
			ICaptureDevicePlugin cdp = TestHost.Load<ICaptureDevicePlugin>("CaptureDevice", "CaptureDeviceDirectShow.dll");
			cdp.FindCaptureDevice();

			// the video input devices as the stand-in beside the plugin enumerates them
			Assembly ds = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(cdp.GetType().Assembly.Location), "DShowNET.dll"));
			// args[1] is the out parameter; Invoke writes the ArrayList back into it.
			object[] args = { ds.GetType("DShowNET.FilterCategory").GetField("VideoInputDevice").GetValue(null), null };
			ds.GetType("DShowNET.Device.DsDev").GetMethod("GetDevicesOfCat").Invoke(null, args);
			ArrayList devices = (ArrayList)args[1];
			Assert.Equal(devices.Count, cdp.DeviceCount);
			Assert.Equal(cdp.DeviceCount, cdp.DeviceNameList.Count);
			for (int i = 0; i < devices.Count; i++)
				Assert.Equal(TestHost.Get(devices[i], "Name"), cdp.DeviceNameList[i]);
		}
	}
}
