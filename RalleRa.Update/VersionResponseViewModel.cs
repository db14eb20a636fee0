/*
 * Holds the update record that Json.NET builds from the decrypted file in Form1. Name fills the
 * version label and FrmProgress.versionName, ReleaseContent fills the notes box, and Path is the
 * address DownloadUpdate requests.
 */
using System;
using System.Runtime.CompilerServices;

namespace RalleRa.Update
{
	public class VersionResponseViewModel
	{
		/// <summary>
		/// Replaces a placeholder in the label text; a null value makes that Replace call throw.
		/// </summary>
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.name = value;
			}
		}

		public string ReleaseContent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.releaseContent;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.releaseContent = value;
			}
		}

		public string Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.size;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.size = value;
			}
		}

		/// <summary>
		/// Passed to WebRequest.Create, so a null or malformed value makes DownloadUpdate throw.
		/// </summary>
		public string Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.path;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.path = value;
			}
		}

		/// <summary>
		/// Json.NET parses this from the JSON date; if it is absent, it stays DateTime.MinValue.
		/// </summary>
		public DateTime AddTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.addTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.addTime = value;
			}
		}

		private string name;

		private string releaseContent;

		private string size;

		private string path;

		private DateTime addTime;
	}
}
