using RalleRa.Update.Properties;
using ResourceRoot;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalleRa.Update
{
	public partial class Form1 : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Form1()
		{
			this.frmProgress = new FrmProgress();
			Control.CheckForIllegalCrossThreadCalls = false;
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Form1_Load(object sender, EventArgs e)
		{
			Task.Run(this.LoadVersionInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowProgress()
		{
			this.Hide();
			this.frmProgress.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseProgress()
		{
			this.frmProgress.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_update_Click(object sender, EventArgs e)
		{
			this.btn_update.Enabled = false;
			this.btn_update.Text = StringLookup.ol99ukmDA(506);
			base.Invoke(new Form1.InvokeDelegate(this.ShowProgress));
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
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form1));
			this.pictureBox1 = new PictureBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.la_code1 = new Label();
			this.la_code2 = new Label();
			this.btn_update = new Button();
			this.txtContext = new TextBox();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();
			this.pictureBox1.Image = Resources.logo_end_1;
			this.pictureBox1.Location = new Point(16, 26);
			this.pictureBox1.Margin = new Padding(2);
			this.pictureBox1.Name = StringLookup.ol99ukmDA(518);
			this.pictureBox1.Size = new Size(56, 60);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.label1.AutoSize = true;
			this.label1.Font = new Font(StringLookup.ol99ukmDA(544), 13.8f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.label1.Location = new Point(88, 15);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = StringLookup.ol99ukmDA(556);
			this.label1.Size = new Size(202, 26);
			this.label1.TabIndex = 1;
			this.label1.Text = StringLookup.ol99ukmDA(572);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(91, 73);
			this.label2.Margin = new Padding(2, 0, 2, 0);
			this.label2.Name = StringLookup.ol99ukmDA(596);
			this.label2.Size = new Size(0, 12);
			this.label2.TabIndex = 2;
			this.la_code1.AutoSize = true;
			this.la_code1.Location = new Point(91, 58);
			this.la_code1.Margin = new Padding(2, 0, 2, 0);
			this.la_code1.Name = StringLookup.ol99ukmDA(612);
			this.la_code1.Size = new Size(233, 12);
			this.la_code1.TabIndex = 3;
			this.la_code1.Text = StringLookup.ol99ukmDA(632);
			this.la_code2.AutoSize = true;
			this.la_code2.Location = new Point(91, 81);
			this.la_code2.Margin = new Padding(2, 0, 2, 0);
			this.la_code2.Name = StringLookup.ol99ukmDA(680);
			this.la_code2.Size = new Size(125, 12);
			this.la_code2.TabIndex = 4;
			this.la_code2.Text = StringLookup.ol99ukmDA(700);
			this.btn_update.BackColor = Color.FromArgb(26, 173, 25);
			this.btn_update.FlatAppearance.BorderSize = 0;
			this.btn_update.FlatStyle = FlatStyle.Flat;
			this.btn_update.Font = new Font(StringLookup.ol99ukmDA(544), 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btn_update.ForeColor = Color.White;
			this.btn_update.Location = new Point(226, 300);
			this.btn_update.Margin = new Padding(2);
			this.btn_update.Name = StringLookup.ol99ukmDA(730);
			this.btn_update.Size = new Size(88, 28);
			this.btn_update.TabIndex = 6;
			this.btn_update.Text = StringLookup.ol99ukmDA(754);
			this.btn_update.UseVisualStyleBackColor = false;
			this.btn_update.Click += new EventHandler(this.btn_update_Click);
			this.txtContext.Location = new Point(93, 106);
			this.txtContext.Margin = new Padding(2);
			this.txtContext.Multiline = true;
			this.txtContext.Name = StringLookup.ol99ukmDA(766);
			this.txtContext.ReadOnly = true;
			this.txtContext.Size = new Size(377, 178);
			this.txtContext.TabIndex = 7;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(549, 354);
			this.Controls.Add(this.txtContext);
			this.Controls.Add(this.btn_update);
			this.Controls.Add(this.la_code2);
			this.Controls.Add(this.la_code1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)componentResourceManager.GetObject(StringLookup.ol99ukmDA(138));
			this.Margin = new Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringLookup.ol99ukmDA(790);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = StringLookup.ol99ukmDA(188);
			this.Load += new EventHandler(this.Form1_Load);
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadVersionInfo()
		{
			string installedVersion = FileHelper.GetFileStr(Application.StartupPath + StringLookup.ol99ukmDA(306));
			Form1.version = JsonConvert.DeserializeObject<VersionResponseViewModel>(FileHelper.GetFileStr(Application.StartupPath + StringLookup.ol99ukmDA(804)));
			this.la_code1.Text = this.la_code1.Text.Replace(StringLookup.ol99ukmDA(848), Form1.version.Name);
			this.la_code2.Text = this.la_code2.Text.Replace(StringLookup.ol99ukmDA(848), (installedVersion == "") ? StringLookup.ol99ukmDA(864) : installedVersion);
			this.txtContext.Text = Form1.version.ReleaseContent;
			this.frmProgress.versionName = Form1.version.Name;
		}

		private IContainer components;

		private PictureBox pictureBox1;

		private Label label1;

		private Label label2;

		private Label la_code1;

		private Label la_code2;

		private Button btn_update;

		private TextBox txtContext;

		private delegate void InvokeDelegate();
	}
}
