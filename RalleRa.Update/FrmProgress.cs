/*
 * Downloads the update archive, shows its progress in a NanUI page and installs it. On Load, a
 * timer starts pushing the current percentage into the page, and DownloadUpdate runs on a worker
 * thread. DownloadUpdate streams Form1.version.Path into a zip and writes that percentage. After
 * the user confirms, it extracts the zip and records versionName through FileHelper. It can then
 * start a program and exit. versionName must therefore be set before the form loads. A failed
 * download shows its error and ends the application, as does closing the form.
 */
using NetDimension.NanUI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using ResourceRoot;

namespace RalleRa.Update
{
	public class FrmProgress : Formium
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrmProgress()
		{
			this.progressTimer = new System.Timers.Timer();
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmProgress_Load(object sender, EventArgs e)
		{
			this.progressTimer.Elapsed += new ElapsedEventHandler(this.Timer_TimesUp);
			this.progressTimer.AutoReset = true;
			this.progressTimer.Enabled = true;
			// The continuation runs only on a fault, such as a failed request, and reports the
			// first inner exception. A normal finish leaves the form open.
			Task.Run(this.DownloadUpdate).ContinueWith(delegate(Task task)
			{
				MessageBox.Show(task.Exception.InnerException.Message);
				Application.Exit();
			}, TaskContinuationOptions.OnlyOnFaulted);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Timer_TimesUp(object sender, ElapsedEventArgs e)
		{
			// The timer has no Interval set, so this fires every 100 ms, the System.Timers
			// default, on a thread-pool thread.
			string js = StringLookup.ol99ukmDA(110) + this.downpercent + StringLookup.ol99ukmDA(132);
			base.ExecuteJavascript(js);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmProgress_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The timer is stopped first so it does not fire again while the application shuts
			// down.
			this.progressTimer.Stop();
			Application.Exit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmProgress));
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(12f, 24f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1053, 301);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)componentResourceManager.GetObject(StringLookup.ol99ukmDA(138));
			this.Margin = new Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringLookup.ol99ukmDA(162);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringLookup.ol99ukmDA(188);
			this.FormClosed += new FormClosedEventHandler(this.FrmProgress_FormClosed);
			this.Load += new EventHandler(this.FrmProgress_Load);
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DownloadUpdate()
		{
			HttpWebResponse httpWebResponse = (HttpWebResponse)WebRequest.Create(Form1.version.Path).GetResponse();
			long length = httpWebResponse.ContentLength;
			// The zip path and the extraction folder share the same base: StartupPath with one
			// substring removed.
			string path = Application.StartupPath.Replace(StringLookup.ol99ukmDA(200), "") + StringLookup.ol99ukmDA(218);
			// File.Delete ignores a missing file. The delete is needed because FileMode.CreateNew
			// throws if the file already exists.
			File.Delete(path);
			Stream responseStream = httpWebResponse.GetResponseStream();
			long downloaded = 0L;
			using (FileStream fileStream = new FileStream(path, FileMode.CreateNew))
			{
				byte[] buffer = new byte[1024];
				int count;
				while ((count = responseStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					downloaded += count;
					// ContentLength is -1 when the server sends no length, so the percentage stays
					// 0. The division is integer, e.g. 524288 of 2097152 bytes gives 52428800 /
					// 2097152 = 25.
					if (length > 0L)
					{
						this.downpercent = downloaded * 100L / length;
					}
					fileStream.Write(buffer, 0, count);
				}
			}
			responseStream.Close();
			// Cancel returns and leaves the downloaded zip on disk.
			bool flag = MessageBox.Show(StringLookup.ol99ukmDA(244) + path + StringLookup.ol99ukmDA(274), StringLookup.ol99ukmDA(294), MessageBoxButtons.OKCancel) == DialogResult.OK;
			if (flag)
			{
				try
				{
					ZipHelp.UnZipFile(path, Application.StartupPath.Replace(StringLookup.ol99ukmDA(200), ""));
					// The new version is recorded only after extraction returns without throwing.
					FileHelper.SetFileStr(Application.StartupPath + StringLookup.ol99ukmDA(306), this.versionName);
					bool flag2 = MessageBox.Show(StringLookup.ol99ukmDA(338), StringLookup.ol99ukmDA(364), MessageBoxButtons.OKCancel) == DialogResult.OK;
					if (flag2)
					{
						Process.Start(Application.StartupPath.Replace(StringLookup.ol99ukmDA(200), "") + StringLookup.ol99ukmDA(376));
						Application.Exit();
					}
				}
				catch (Exception ex)
				{
					// Reports the error, the zip path and the path that would have been started.
					MessageBox.Show(StringLookup.ol99ukmDA(412) + ex.Message + StringLookup.ol99ukmDA(460) + path + StringLookup.ol99ukmDA(486) + Application.StartupPath.Replace(StringLookup.ol99ukmDA(200), "") + StringLookup.ol99ukmDA(376));
					Application.Exit();
				}
			}
		}

		public string versionName;

		private float downpercent;

		private System.Timers.Timer progressTimer;

		private IContainer components;
	}
}
