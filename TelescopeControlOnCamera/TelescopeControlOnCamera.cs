/*
 * Adapts a capture device's pulse-guide controls to the telescope-control plugin contract. It
 * forwards lock state, timed moves and start/stop commands to the device supplied through
 * OnCameraCaptureDevice. Until that device is set, Move, StartMoving and StopMoving do nothing.
 * The host given to Initialize is kept statically for logging, so Initialize must run before
 * Activate or Inactivate.
 */
using com.bridenia.iAG.PluginHost;
using System.Threading;

namespace com.bridenia.iAG.IO.TelescopeControlOnCamera
{
	public class TelescopeControlOnCamera : ITelescopeControlPlugin
	{
		private const string PLUGIN_NAME= "On Camera";
		private const string PLUGIN_VERSION_STRING = "1.1.0";
		private const int INTERFACE_VERSION = 3;
		private const string EXPLANATION = "This Plugin provides for using on-camera pulse guide.";

		/// <summary>
		/// Refreshed from the host in Initialize and Activate; Inactivate reuses whatever value was
		/// last read.
		/// </summary>
		private static bool isLoggingEnable;
	    
		private static IiAGPluginHost telescopeControlHost;
		private ICaptureDevicePlugin captureDevice;
		
		/// <summary>
		/// Gates forwarding, because captureDevice stays null until the setter has run.
		/// </summary>
		private bool isSetCaptureDevice;
		
		#region ITelescopeControlPlugin Members
		public string Name 
		{
			get { return PLUGIN_NAME; }
		}

		public string FullName 
		{
			get { return "On Camera " + PLUGIN_VERSION_STRING; }
		}

		public string SettingInfo 
		{
			get { return ""; }
		}

		public int InterfaceVersion
		{
			get { return INTERFACE_VERSION; }
		}

		public string Explanation
		{
			get { return EXPLANATION; }
		}

		public bool IsLocked
		{
			get {return  captureDevice.IsRaLocked | captureDevice.IsDecLocked;}
		}

		public bool IsRaLocked
		{
			get {return captureDevice.IsRaLocked;}
		}

		public bool IsDecLocked
		{
			get {return captureDevice.IsDecLocked;}
		}

		public bool CanOnOffIndependentControl
		{
			get { return this.isSetCaptureDevice && captureDevice.CanOnOffIndependentControl; }
		}

		public bool CanOnCameraControl
		{
			get { return true; }
		}

		public ICaptureDevicePlugin OnCameraCaptureDevice
		{
			set 
			{ 
				this.captureDevice = value; 
				this.isSetCaptureDevice = true;
			}
		}

		public void Initialize(IiAGPluginHost host)
		{
			TelescopeControlOnCamera.telescopeControlHost = host;
			isLoggingEnable = host.IsLoggingEnable;
            
			if(isLoggingEnable)
			{
				telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for on-Camera " + PLUGIN_VERSION_STRING + " is initialized.");
			}
		}
		public void Activate()
		{
			isLoggingEnable = telescopeControlHost.IsLoggingEnable;
            
			if(isLoggingEnable)
			{
				telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for on-Camera is activated.");
			}
		}

		public void Inactivate()
		{
			StandBy();
			if(isLoggingEnable)
			{
				telescopeControlHost.Logging(Loglevel.Info, "iAG TelescopeControl Plugin for on-Camera is inactivated.");
			}
		}

		public void Move (int raTime, int decTime)
		{
			if (this.isSetCaptureDevice)
				this.captureDevice.Move(raTime, decTime);
		}

		/// <summary>
		/// Waits for any running pulse to finish, then stops motion; Inactivate relies on this.
		/// </summary>
		public void StandBy()
		{
			// Polls both axis locks every 100 ms and leaves early once neither axis is locked or
			// no device is set; for example, a 2.5 s pulse ends the wait after about 25 passes.
			for (int i=0; i<100; i++)
			{
				// wait 10 sec
				Thread.Sleep(100);
				if(!this.isSetCaptureDevice || (!captureDevice.IsDecLocked && !captureDevice.IsRaLocked))
					break;
			}
			// Issued whether or not the wait ran out; it has no effect unless independent on/off
			// control is available.
			this.StopMoving();
		}

		public void StartMoving(Direction direction)
		{
			// Direction-based motion is forwarded only when the device reports independent on/off
			// control; other devices get timed Move pulses only.
			if (this.CanOnOffIndependentControl)
				this.captureDevice.StartMoving(direction);
		}

		public void StopMoving()
		{
			if (this.CanOnOffIndependentControl)
				this.captureDevice.StopMoving();
		}

		public void ShowConfig()
		{
		}

		#endregion
	}
}
