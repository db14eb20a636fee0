// Plain stand-in for NetDimension.NanUI, a Chromium renderer for Windows Forms that no registry
// serves here. It renders nothing: Load succeeds, resources are not registered, and a Formium is
// a plain Form whose scripts are written to standard output.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NetDimension.NanUI
{
	public static class Bootstrap
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Load(object settings, object commandLine)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterFolderResources(string folder, string domain)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterAssemblyResources(Assembly assembly, string resourcePath, string domain)
		{
		}
	}

	public class Formium : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExecuteJavascript(string script)
		{
			Console.WriteLine(script);
		}
	}
}
