/*
 * Declares the contracts for device plugins: telescope control, focuser, capture device and
 * exposure control. Each plugin receives the host through Initialize. A capture device can also
 * accept pulse-guide motion, because it carries the same motion members as the telescope contract.
 * A telescope plugin can be handed a capture device through a write-only property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.IO
{
	public interface ITelescopeControlPlugin
	{
		string Name { get; }
		string FullName { get; }
		string SettingInfo { get; }
		string Explanation { get; }
		int InterfaceVersion { get; }
		bool IsLocked { get; }
		bool IsRaLocked { get; }
		bool IsDecLocked { get; }
		bool CanOnOffIndependentControl { get; }
		bool CanOnCameraControl { get; }
		/// <summary>
		/// This property is write-only, so the host can pass in a capture device but cannot read it
		/// back through this interface.
		/// </summary>
		ICaptureDevicePlugin OnCameraCaptureDevice { set; }
		void Initialize(IiAGPluginHost host);
		void Activate();
		void Inactivate();
		void ShowConfig();
		// signed msec, + is RA+/DEC+
		void Move(int raTime, int decTime);
		void StandBy();
		void StartMoving(Direction direction);
		void StopMoving();
	}

	public interface IFocuserControlPlugin
	{
		string Name { get; }
		string FullName { get; }
		string SettingInfo { get; }
		string Explanation { get; }
		int InterfaceVersion { get; }
		bool CanUse { get; }
		bool IsAbsolute { get; }
		bool IsMoving { get; }
		long Position { get; }
		double StepSize { get; }
		void Initialize(IiAGPluginHost host);
		void Activate();
		void Inactivate();
		void ShowConfig();
		void Move(int position);
		void Stop();
	}

	public interface ICaptureDevicePlugin
	{
		void Initialize(IiAGPluginHost host);
		int InterfaceVersion { get; }
		int DeviceCount { get; }
		List<string> DeviceNameList { get; }
		void FindCaptureDevice();
		void Activate(int deviceNumber, Panel previewPanel, int width, int height, IntPtr handle);
		int ActiveDeviceNumber { get; }
		string ActiveDeviceName { get; }
		bool IsSync { get; }
		bool CanDirectPreview { get; }
		/// <summary>
		/// The event tells subscribers that a frame is available, and Capture returns it as a
		/// Bitmap.
		/// </summary>
		event EventHandler OnNewImage;
		Bitmap Capture(bool isCorrectTurn);
		void Start();
		void Stop();
		void ShowProperty(IntPtr handle);
		void ShowStreamProperty(IntPtr handle);
		void PowerSuspending();
		void PowerResuming();
		bool CanUsePulseGuide { get; }
		/// <summary>
		/// Move, IsRaLocked, IsDecLocked, CanOnOffIndependentControl, StandBy, StartMoving and
		/// StopMoving repeat the telescope contract's signatures, and CanUsePulseGuide reports
		/// whether the device supports them.
		/// </summary>
		void Move(int raTime, int decTime);
		bool IsRaLocked { get; }
		bool IsDecLocked { get; }
		bool CanOnOffIndependentControl { get; }
		void StandBy();
		void StartMoving(Direction direction);
		void StopMoving();
	}

	/// <summary>
	/// This is the only device contract here that extends IDisposable, so its owner is responsible
	/// for calling Dispose.
	/// </summary>
	public interface IExposureControlPlugin : IDisposable
	{
		string Name { get; }
		string FullName { get; }
		string Explanation { get; }
		string SettingInfo { get; }
		int InterfaceVersion { get; }
		bool CanUse { get; }
		void Initialize(IiAGPluginHost host);
		void Activate();
		void Inactivate();
		void ShowConfig();
		void StartExposuring();
		void StopExposuring();
	}
}
