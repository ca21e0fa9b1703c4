/*
 * Shows an about dialog whose layout and text come from the form's resources, with a version label
 * built at run time. The OK button is also the form's cancel button, so both OK and Escape close
 * it.
 */
namespace MXFMediaPlayer
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class AboutBox : System.Windows.Forms.Form
	{
		private Button buttonOk;
		private Label labelMXFMediaPlayer;
		private Label label1;
		private Label labelVersion;
		private PictureBox pictureBox;
		private HelpProvider helpProvider;
		private System.ComponentModel.Container components = null;

		public AboutBox()
		{
			InitializeComponent();

			string version;

			version = Application.ProductVersion;
			int p = version.LastIndexOf('.');
			if ( p > 0 )
				version = version.Substring(0, p);

			this.labelVersion.Text = "Version: " + version;
		}
		public void ConfigureHelp( string value )
		{
			this.helpProvider.HelpNamespace = value;
			this.helpProvider.SetShowHelp( this, true );
			this.helpProvider.SetHelpNavigator( this, HelpNavigator.TableOfContents );
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void OnOkClick(object sender, System.EventArgs e)
		{
			Close();
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
			this.buttonOk = new System.Windows.Forms.Button();
			this.labelMXFMediaPlayer = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();

			this.buttonOk.AccessibleDescription = null;
			this.buttonOk.AccessibleName = null;
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.BackColor = System.Drawing.Color.Gray;
			this.buttonOk.BackgroundImage = null;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOk.Font = null;
			this.helpProvider.SetHelpKeyword(this.buttonOk, null);
			this.helpProvider.SetHelpNavigator(this.buttonOk, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonOk.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.buttonOk, null);
			this.buttonOk.Name = "buttonOk";
			this.helpProvider.SetShowHelp(this.buttonOk, ((bool)(resources.GetObject("buttonOk.ShowHelp"))));
			this.buttonOk.UseVisualStyleBackColor = false;
			this.buttonOk.Click += new System.EventHandler(this.OnOkClick);

			this.labelMXFMediaPlayer.AccessibleDescription = null;
			this.labelMXFMediaPlayer.AccessibleName = null;
			resources.ApplyResources(this.labelMXFMediaPlayer, StringTable.GetString444());
			this.labelMXFMediaPlayer.BackColor = System.Drawing.Color.Transparent;
			this.labelMXFMediaPlayer.Font = null;
			this.helpProvider.SetHelpKeyword(this.labelMXFMediaPlayer, null);
			this.helpProvider.SetHelpNavigator(this.labelMXFMediaPlayer, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelMXFMediaPlayer.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.labelMXFMediaPlayer, null);
			this.labelMXFMediaPlayer.Name = StringTable.GetString444();
			this.helpProvider.SetShowHelp(this.labelMXFMediaPlayer, ((bool)(resources.GetObject(StringTable.GetString445()))));
			this.labelMXFMediaPlayer.UseMnemonic = false;

			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = null;
			this.helpProvider.SetHelpKeyword(this.label1, null);
			this.helpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label1, null);
			this.label1.Name = "label1";
			this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			this.label1.UseMnemonic = false;

			this.labelVersion.AccessibleDescription = null;
			this.labelVersion.AccessibleName = null;
			resources.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelVersion.Font = null;
			this.helpProvider.SetHelpKeyword(this.labelVersion, null);
			this.helpProvider.SetHelpNavigator(this.labelVersion, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelVersion.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.labelVersion, null);
			this.labelVersion.Name = "labelVersion";
			this.helpProvider.SetShowHelp(this.labelVersion, ((bool)(resources.GetObject("labelVersion.ShowHelp"))));

			this.pictureBox.AccessibleDescription = null;
			this.pictureBox.AccessibleName = null;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox.BackgroundImage = null;
			this.pictureBox.Font = null;
			this.helpProvider.SetHelpKeyword(this.pictureBox, null);
			this.helpProvider.SetHelpNavigator(this.pictureBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pictureBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.pictureBox, null);
			this.pictureBox.ImageLocation = null;
			this.pictureBox.Name = "pictureBox";
			this.helpProvider.SetShowHelp(this.pictureBox, ((bool)(resources.GetObject("pictureBox.ShowHelp"))));
			this.pictureBox.TabStop = false;

			this.helpProvider.HelpNamespace = null;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.DimGray;
			this.BackgroundImage = null;
			this.CancelButton = this.buttonOk;
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelMXFMediaPlayer);
			this.Controls.Add(this.buttonOk);
			this.Font = null;
			this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider.SetHelpKeyword(this, null);
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider.SetHelpString(this, null);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.GetString809();
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
