using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;

namespace RalleRa.Update.Properties
{
	internal class Resources
	{
		internal static ResourceManager ResourceManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool flag = Resources.resourceMan == null;
				if (flag)
				{
					Resources.resourceMan = new ResourceManager("RalleRa.Update.Properties.Resources", typeof(Resources).Assembly);
				}
				return Resources.resourceMan;
			}
		}

		internal static Bitmap logo_end_1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("logo_end_1");
			}
		}

		private static ResourceManager resourceMan;
	}
}
