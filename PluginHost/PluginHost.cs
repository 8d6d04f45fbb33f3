/*
 * Provides the logging contract that plugins call on the host, the log levels and axis directions
 * those contracts use, and plugin discovery. FindPlugins loads each matching DLL in a folder under
 * the program's base directory. For every concrete class that implements the requested interface,
 * it records the DLL path and the full type name. CreateInstance later loads the assembly from
 * that path and instantiates the type by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace com.bridenia.iAG.PluginHost
{
	public interface IiAGPluginHost
	{
		bool IsLoggingEnable { get; }
		void Logging(Loglevel level, string message);
	}

	public enum Loglevel
	{
		Trace,
		Debug,
		Info,
		STATUS,
		Warning,
		Error
	}

	public enum Direction
	{
		RaPositive,
		RaNegative,
		DecPositive,
		DecNegative
	}

	public class PluginInfo
	{
		private string location;
		private string className;

		private PluginInfo(string location, string className)
		{
			this.location = location;
			this.className = className;
		}

		// path of the DLL
		public string Location
		{
			get { return location; }
		}

		/// <summary>
		/// This overload passes an empty disabled list, so no file is skipped.
		/// </summary>
		public static PluginInfo[] FindPlugins(string searchPath, string searchPattern, Type interfaceType)
		{
			return FindPlugins(searchPath, searchPattern, interfaceType, new List<string>());
		}

		// searchPath is relative to the program's folder ("\\plugin\\Graph")
		public static PluginInfo[] FindPlugins(string searchPath, string searchPattern, Type interfaceType, List<string> disabledDlls)
		{
			List<PluginInfo> plugins = new List<PluginInfo>();
			// For example, "\\plugin\\Graph" becomes "plugin\\Graph" after TrimStart. Without the
			// trim, Path.Combine would treat the rooted path as absolute and discard the base
			// directory.
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, searchPath.Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar));
			if (!Directory.Exists(folder))
				return plugins.ToArray();

			foreach (string dll in Directory.GetFiles(folder, searchPattern))
			{
				// Files are matched by file name only. List.Contains compares strings ordinally,
				// so the match is case-sensitive.
				if (disabledDlls.Contains(Path.GetFileName(dll)))
					continue;
				try
				{
					foreach (Type t in Assembly.LoadFrom(dll).GetExportedTypes())
					{
						// One DLL can add several entries, one for each qualifying class.
						// Interfaces and abstract classes are excluded.
						if (t.IsClass && !t.IsAbstract && interfaceType.IsAssignableFrom(t))
							plugins.Add(new PluginInfo(dll, t.FullName));
					}
				}
				catch (BadImageFormatException) { }
				catch (ReflectionTypeLoadException) { }
				catch (FileNotFoundException) { }
			}
			return plugins.ToArray();
		}

		public object CreateInstance()
		{
			// Assembly.CreateInstance returns null if the recorded type name is not found in the
			// assembly.
			return Assembly.LoadFrom(location).CreateInstance(className);
		}
	}
}
