/*
 * Runs one user-configured external program when exposure starts and another when it stops, as a
 * plugin of the host. Initialize must run first: it keeps the host in a static field and loads the
 * two command paths and their arguments from user settings. On first use it also imports earlier
 * saved settings once. It then copies those values into two reused ProcessStartInfo objects.
 * ShowConfig opens FormConfig, which writes edited values back through the public properties, then
 * saves them and refreshes both start infos. StartExposuring and StopExposuring launch the
 * matching process and return without waiting for it.
 */
using System;
using com.bridenia.iAG.PluginHost;
using com.bridenia.iAG.IO;
using System.Diagnostics;

namespace com.bridenia.iAG.IO.ExposureControlExternalCommand
{
	public class ExposureControlExternalCommand : IExposureControlPlugin, IDisposable
	{
		public ExposureControlExternalCommand(){}
		private const string PLUGIN_NAME = "ExternalCommand";
		private const string VERSION_STRING = "2.0.0";
		/// <summary>
		/// Static, so every instance shares it; Initialize and Activate reload it from the host,
		/// and every log call checks it first.
		/// </summary>
		private static bool isLoggingEnable;
		/// <summary>
		/// Set only in Initialize; Activate dereferences it, so Activate must not run before
		/// Initialize.
		/// </summary>
		private static IiAGPluginHost pluginHost;
		private bool canUse = true;
		/// <summary>
		/// Reused for every launch; FileName and Arguments are copied in only by Initialize and
		/// ShowConfig, so setting the public properties alone does not change what runs.
		/// </summary>
		private ProcessStartInfo psInfoForStart = new ProcessStartInfo();
		private ProcessStartInfo psInfoForStop = new ProcessStartInfo();
		private string commandForStart = "";
		private string argForStart = "";
		private string commandForStop = "";
		private string argForStop = "";

		/// <summary>
		/// FormConfig assigns this when OK passes its checks.
		/// </summary>
		public string CommandForStart{
		  get{ return commandForStart; }
		  set{ commandForStart = value; }
		}

		public string CommandForStop{
		    get{ return commandForStop; }
		    set{ commandForStop = value; }
		}

		public string ArgForStart{
		    get{ return argForStart; }
		    set{ argForStart = value; }
		}

		public string ArgForStop{
		    get{ return argForStop; }
		    set{ argForStop = value; }
		}

		#region iAG Plugin

		/// <summary>
		/// Fills the fields only; the ProcessStartInfo objects keep their old values until the
		/// caller copies the fields in.
		/// </summary>
		private void loadConfig(){
			commandForStart = Properties.Settings.Default.CommandForStart;
			argForStart = Properties.Settings.Default.ArgForStart;
			commandForStop = Properties.Settings.Default.CommandForStop;
			argForStop = Properties.Settings.Default.ArgForStop;
		}

	  /// <summary>
	  /// Writes the fields back and persists the user-scoped settings.
	  /// </summary>
	  private void saveConfig(){
		  Properties.Settings.Default.CommandForStart = commandForStart;
		  Properties.Settings.Default.ArgForStart = argForStart;
		  Properties.Settings.Default.CommandForStop = commandForStop;
		  Properties.Settings.Default.ArgForStop = argForStop;
		  Properties.Settings.Default.Save();
	  }
		public void Activate()
		{
			isLoggingEnable = pluginHost.IsLoggingEnable;
			if(isLoggingEnable) pluginHost.Logging(Loglevel.Info ,"iAG ExposureControl Plugin for ExternalCommand is activated.");
		}

		public bool CanUse
		{
			get{ return canUse;}
		}

		public string Explanation
		{
			get{return "This plugin provides ExposureControl Function by using External Command."; }
		}

		public string FullName
		{
			get{ return PLUGIN_NAME+" "+VERSION_STRING; }
		}

		public void Inactivate()
		{
			if(isLoggingEnable) pluginHost.Logging(Loglevel.Info ,"iAG ExposureControl Plugin for ExternalCommand is inactivated.");
		}

		public void Initialize(IiAGPluginHost host)
		{
			pluginHost = host;
			isLoggingEnable = pluginHost.IsLoggingEnable;
			// IsDoneUpdated defaults to False, so the first run calls Upgrade to import earlier
			// saved user settings, then sets the flag and saves it; later runs only load.
			if (!Properties.Settings.Default.IsDoneUpdated){
			    Properties.Settings.Default.Upgrade();
				loadConfig();
				Properties.Settings.Default.IsDoneUpdated = true;
				saveConfig();
				Properties.Settings.Default.Save();
				if(isLoggingEnable) pluginHost.Logging(Loglevel.Info ,"iAG ExposureControl Plugin for ExternalCommand:User config data is imported from previous version if exists.");
			}else{
			loadConfig();
			}

		    canUse = true;
			// With UseShellExecute false the command must be an executable that can be started
			// directly, and CreateNoWindow hides any console window.
			psInfoForStart.CreateNoWindow = true;
			psInfoForStart.UseShellExecute = false;
			psInfoForStart.FileName = commandForStart;
			psInfoForStart.Arguments = argForStart;
			psInfoForStop.CreateNoWindow = true;
		    psInfoForStop.UseShellExecute = false;
			psInfoForStop.FileName = commandForStop;
			psInfoForStop.Arguments = argForStop;
				if(isLoggingEnable) pluginHost.Logging(Loglevel.Info ,"iAG ExposureControl Plugin for ExternalCommand "+VERSION_STRING+ " is initialized.");
		}

		public int InterfaceVersion
		{
			get{return 1; }
		}

		public string Name
		{
			get{return PLUGIN_NAME;}
		}

		public string SettingInfo
		{
			get{ return "";}
		}

		public void ShowConfig()
		{
			   // Modal; saveConfig and the copy into the start infos run however the dialog
			   // closes, storing whatever the properties hold then.
			   FormConfig fc = new FormConfig(this);
			   fc.ShowDialog();
			   saveConfig();
			   psInfoForStart.FileName = commandForStart;
			   psInfoForStart.Arguments = argForStart;
			   psInfoForStop.FileName = commandForStop;
			   psInfoForStop.Arguments = argForStop;
		}

		#endregion

		#region IExposureControlPlugin メンバ

		public void StartExposuring()
		{
			// An empty command means nothing to run on exposure start.
			if(commandForStart!=""){
		    try{
			// The Process handle is disposed at once, so this neither waits for nor tracks the
			// launched program; a failed launch is only logged, and only when logging is enabled.
			using(Process.Start(psInfoForStart)){}
			}catch(Exception e){
			    if(isLoggingEnable) pluginHost.Logging(Loglevel.Error ,"ERROR Occured in Starting Exposure.");
				if(isLoggingEnable) pluginHost.Logging(Loglevel.Error ,e.StackTrace);
			}
		 }
		}

		public void StopExposuring()
		{
			// Same pattern as StartExposuring, using the stop command and its arguments.
			if(commandForStop!=""){
				try{
				using(Process.Start(psInfoForStop)){}
				}catch(Exception e){
					if(isLoggingEnable) pluginHost.Logging(Loglevel.Error ,"ERROR Occured in Stopping Exposure.");
					if(isLoggingEnable) pluginHost.Logging(Loglevel.Error ,e.StackTrace);
				}
			}
		}

		#endregion

		#region IDisposable メンバ

		public void Dispose()
		{  }

		#endregion
	}
}
