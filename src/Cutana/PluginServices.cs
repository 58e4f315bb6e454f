/*
 * Finds plugin classes in the DLLs of a folder and creates instances of them. FindPlugins loads
 * each DLL and passes it to ExamineAssembly, which collects public, non-abstract types that
 * implement the named interface. Each match is recorded as an AvailablePlugin holding the assembly
 * location and the type name. CreateInstance later reloads that assembly and creates the type by
 * name.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace Cutana
{
	class PluginServices
	{
		public PluginServices()
		{
		}

		/// <summary>
		/// Any exception from loading or examining a DLL, including GetTypes failing, is swallowed,
		/// and that whole DLL is skipped. When nothing is found the method returns null, not an
		/// empty array.
		/// </summary>
		public static AvailablePlugin[] FindPlugins(string strPath, string strInterface)
		{
            var Plugins = new ArrayList();
            
			String[] strFiles = Directory.GetFileSystemEntries(strPath, "*.dll");
			Assembly objDll;
            
			int j = strFiles.Length - 1;
			for (int i = 0; i <= j; i++)
			{
				try{
                    objDll = Assembly.LoadFrom(strFiles[i]);
                    ExamineAssembly(objDll, strInterface, Plugins);}catch (Exception){;}
			}

			//Now Create an array of the correct type to return and populate it
			AvailablePlugin[] objReturn = new AvailablePlugin[Plugins.Count];

			if (Plugins.Count != 0)
			{
				Plugins.CopyTo(objReturn);
				return objReturn;
			}
			return null;
		}

		private static void ExamineAssembly(Assembly objDLL, string strInterface, ArrayList Plugins)
		{
			Type[] objAllTypes = objDLL.GetTypes();
            Type type;
            AvailablePlugin plugin;
            
			int i = 0;
			for (; i < objAllTypes.Length; i++)
			{
				type = objAllTypes[i];
				if (type.IsPublic)
				{
					if ((type.Attributes & TypeAttributes.Abstract) != TypeAttributes.Abstract)
					{
						// The interface is matched by name, ignoring case, so strInterface must be
						// the interface name and not a Type.
						Type objInterface = type.GetInterface(strInterface, true);
						if (objInterface != null)
						{
							plugin = default(AvailablePlugin);
							plugin.AssemblyPath = objDLL.Location;
							plugin.ClassName = type.FullName;
							Plugins.Add(plugin);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null if loading or construction throws. Assembly.CreateInstance also returns
		/// null when ClassName is not found in the assembly.
		/// </summary>
		public static object CreateInstance(AvailablePlugin Plugin)
		{
			try
			{
				Assembly assemblyFromFile = Assembly.LoadFrom(Plugin.AssemblyPath);
				return assemblyFromFile.CreateInstance(Plugin.ClassName);
			}
			catch
			{
				return null;
			}
		}

		public struct AvailablePlugin
		{
			public string AssemblyPath;
			public string ClassName;
		}
	}
}
