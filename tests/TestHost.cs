using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.bridenia.iAG.PluginHost;
using Xunit;

namespace iAG.Tests
{
	// the host side of a plugin, as iAG hands itself to Initialize; keeps what the plugin logs
	public class TestHost : IiAGPluginHost
	{
		public List<string> Log = new List<string>();

		public bool IsLoggingEnable
		{
			get { return true; }
		}

		public void Logging(Loglevel level, string message)
		{
			// Locked, as a plugin may log from more than one thread.
			lock (Log) Log.Add(level + ":" + message);
		}

		// finds the plugin of that DLL as iAG does, creates and initializes it
		public static T Load<T>(string kind, string dll)
		{
			// Single throws unless exactly one DLL of that file name is found.
			PluginInfo p = PluginInfo.FindPlugins("\\plugin\\" + kind, kind + "*.dll", typeof(T))
				.Single(i => System.IO.Path.GetFileName(i.Location) == dll);
			T plugin = (T)p.CreateInstance();
			// By reflection, as T carries no constraint through which Initialize could be called.
			typeof(T).GetMethod("Initialize").Invoke(plugin, new object[] { new TestHost() });
			return plugin;
		}

		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		// a member (property, else field) that a plugin or iAG has beside its interface
		public static object Get(object o, string name)
		{
			PropertyInfo p = o.GetType().GetProperty(name, all);
			// A property comes first. A name that is neither a property nor a field throws
			// NullReferenceException.
			return p != null ? p.GetValue(o) : o.GetType().GetField(name, all).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			PropertyInfo p = o.GetType().GetProperty(name, all);
			if (p != null) p.SetValue(o, value);
			else o.GetType().GetField(name, all).SetValue(o, value);
		}

		// Properties.Settings.Default of a plugin or of iAG
		public static object Settings(Assembly a)
		{
			// The assembly must hold exactly one type named Settings.
			return a.GetTypes().Single(t => t.Name == "Settings").GetProperty("Default").GetValue(null);
		}

		// a dialog saved its change: back to the defaults for the other tests
		public static void ResetSettings(Assembly a)
		{
			object settings = Settings(a);
			// Settings.Reset goes back to the defaults.
			settings.GetType().GetMethod("Reset").Invoke(settings, null);
		}

		// the forms' messages are handled while waiting
		public static void WaitFor(Func<bool> done, int msec = 5000)
		{
			System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
			// DoEvents runs the forms' timers and invoked calls on this thread while polling.
			while (!done() && sw.ElapsedMilliseconds < msec)
				System.Windows.Forms.Application.DoEvents();
			// Checked once more after the loop, so a timeout fails with "timed out". The default
			// wait is 5000 ms.
			Assert.True(done(), "timed out");
		}
	}
}
