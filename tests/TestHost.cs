using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.bridenia.iAG.PluginHost;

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
			lock (Log) Log.Add(level + ":" + message);
		}

		// finds the plugin of that DLL as iAG does, creates and initializes it
		public static T Load<T>(string kind, string dll)
		{
			PluginInfo p = PluginInfo.FindPlugins("\\plugin\\" + kind, kind + "*.dll", typeof(T))
				.Single(i => System.IO.Path.GetFileName(i.Location) == dll);
			T plugin = (T)p.CreateInstance();
			typeof(T).GetMethod("Initialize").Invoke(plugin, new object[] { new TestHost() });
			return plugin;
		}

		// a member that the plugin has beside its interface
		public static object Get(object o, string name)
		{
			const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
			PropertyInfo p = o.GetType().GetProperty(name, all);
			return p != null ? p.GetValue(o) : o.GetType().GetField(name, all).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			o.GetType().GetProperty(name).SetValue(o, value);
		}
	}
}
