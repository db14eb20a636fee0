/*
 * Sets the UI culture and loads the NanUI bootstrap. It registers one folder and two assembly
 * resource sets, then runs Form1 on this STA thread. If Bootstrap.Load returns false, Main returns
 * without showing any window.
 */
using ResourceRoot;
using NetDimension.NanUI;
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace RalleRa.Update
{
	internal static class Program
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(StringLookup.ol99ukmDA(878));
			bool flag = Bootstrap.Load(null, null);
			if (flag)
			{
				Bootstrap.RegisterFolderResources(Application.StartupPath, StringLookup.ol99ukmDA(892));
				Bootstrap.RegisterAssemblyResources(Assembly.GetExecutingAssembly(), null, StringLookup.ol99ukmDA(928));
				Bootstrap.RegisterAssemblyResources(Assembly.GetExecutingAssembly(), null, StringLookup.ol99ukmDA(958));
				Application.Run(new Form1());
			}
		}
	}
}
