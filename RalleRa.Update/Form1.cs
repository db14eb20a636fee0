/*
 * Holds the update record loaded at startup; FrmProgress reads its download URL.
 */
using System.Windows.Forms;

namespace RalleRa.Update
{
	public partial class Form1 : Form
	{
		public static VersionResponseViewModel version;

		public static float downpercent;

		private FrmProgress frmProgress;
	}
}
