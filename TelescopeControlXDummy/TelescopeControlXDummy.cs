/*
 * Presents the simulator window to the host as a telescope-control plugin. Initialize keeps the
 * host in a static field for logging, and Activate creates and shows the DummySimulator. Move
 * hands non-zero RA and DEC times to that window, while Inactivate disposes it and clears the lock
 * flags through StandBy. The lock flags are static and written by the simulator's UI handlers, so
 * IsRaLocked and IsDecLocked follow the lit labels.
 */
using System;
using System.Windows.Forms;
using com.bridenia.iAG.PluginHost;

namespace com.bridenia.iAG.IO.TelescopeControlXDummy {
  public class TelescopeControlXDummy : ITelescopeControlPlugin {
    private const String PLUGIN_NAME = "Dummy";
    private const String PLUGIN_FULL_NAME = "Dummy (Simulator)";
    private const String PLUGIN_VERSION_STRING = "1.2.0";
    private const int SUPPORT_INTERFACE_VERSION = 3;
    private const bool STATUS_LOCKED = true;
    private const bool STATUS_UNLOCKED = false;
    
    #region private static variables
    private static bool isLoggingEnable = false;
    private static IiAGPluginHost telescopeControlHost;
    private static bool isLocked = false;
    /// <summary>
    /// Public so DummySimulator's handlers can set them; true while a move on that axis is shown.
    /// </summary>
    public static bool isRaLocked = false;
    public static bool isDecLocked = false;
    #endregion

    /// <summary>
    /// Null until Activate runs, so Move and Inactivate need Activate first.
    /// </summary>
    private DummySimulator dm;

    public String Name {
      get { return PLUGIN_NAME; }
    }
    
    /// <summary>
    /// Yields "Dummy (Simulator) 1.2.0".
    /// </summary>
    public String FullName {
      get { return PLUGIN_FULL_NAME + " " + PLUGIN_VERSION_STRING; }
    }
    
    public String Explanation {
      get { return "This Plugin provides Dummy Simulation of TelescopeControl."; }
    }

    public int InterfaceVersion {
      get { return SUPPORT_INTERFACE_VERSION; }
    }

    public bool IsLoggingEnable {
      get { return isLoggingEnable; }
      set { isLoggingEnable = value; }
    }

    public bool IsLocked {
      get { return isLocked; }
    }

    public bool IsRaLocked {
      get { return isRaLocked; }
    }

    public bool IsDecLocked {
      get { return isDecLocked; }
    }

    public bool CanOnOffIndependentControl {
      get { return false; }
    }

    public String SettingInfo {
      get { return ""; }
    }
    
    public bool CanOnCameraControl {
      get { return false; }
    }
    public ICaptureDevicePlugin OnCameraCaptureDevice {
      set {  }
    }

    /// <summary>
    /// Must run before Activate when logging is on, since the log calls use the stored host.
    /// </summary>
    public void Initialize(IiAGPluginHost _host) {
      telescopeControlHost = _host;
      isLoggingEnable = _host.IsLoggingEnable;

      if (isLoggingEnable) {
        telescopeControlHost.Logging(
          Loglevel.Info,
          "iAG TelescopeControl Plugin for Dummy Simulator " + PLUGIN_VERSION_STRING + " is initialized.");
      }
    }

    public void Activate() {
      dm = new DummySimulator();
      dm.Show();

      if ( isLoggingEnable ){
        telescopeControlHost.Logging(
          Loglevel.Info,
          "iAG TelescopeControl Plugin for Dummy Simulator is activated.");
      }

    }

    public void Inactivate() {
      dm.Dispose();
      // a move still running ends without lighting off its label: its lock is released here
      StandBy();

      if ( isLoggingEnable ){
        telescopeControlHost.Logging(
          Loglevel.Info,
          "iAG TelescopeControl Plugin for Dummy Simulator is inactivated.");
      }
    }

    public void ShowConfig() {

      MessageBox.Show("iAG TelescopeControl Plugin for Dummy Simulator ver. " + PLUGIN_VERSION_STRING);
      
      return;
    }

    /// <summary>
    /// Times are signed milliseconds. RA and DEC each run on their own thread, so both axes move at
    /// once, and an axis given 0 is left alone.
    /// </summary>
    public void Move( int _raTime ,int _decTime ){
      if ( _raTime != 0 ) dm.MoveRA( _raTime );
      if ( _decTime != 0 ) dm.MoveDEC( _decTime );
      return;
    }


    /// <summary>
    /// Only clears the flags: it neither stops a running move nor unlights its label.
    /// </summary>
    public void StandBy() {

      isRaLocked = false;
      isDecLocked = false;
      isLocked = false;
      return;

    }

    // for future use
    public void StartMoving(Direction _direction) {
    }
    public void StopMoving() {
    }

  }

}
