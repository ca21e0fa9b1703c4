namespace Contracts
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Sony.mxf2dpx;

		public partial class MainForm
		{
			/// <summary>
			/// The host hands over the window that dialogs belong to, the registry key under
			/// HKEY_CURRENT_USER that keeps the form's settings, and the player's current frame for
			/// the Mark buttons.
			/// </summary>
			public MainForm(Form dialogParent, string registryKey, ExportSelectionCtrl.GetCurrentFrameCallback getCurrentFrame)
			{
				InitializeComponent();
				dialogParent_ = dialogParent;
				registryKey_ = registryKey;
				exportSelection_.GetCurrentFrame = getCurrentFrame;
				exportSelection_.FileType_Click = SetTabPage;
				exportSelection_.InOut_Change = OnInOutChange;
				this.Closing += new CancelEventHandler(this.MainForm_Closing);

				exportSelection_.DPXDestFolder = ReadString("", "DPXDestFolder");
				MXFDestPath = ReadString("", "MXFDestPath");
				Overwrite = ReadBool("", "Overwrite", false);
				ExportFileType = (ExportFileTypes)ReadInt("", "FileType", (int)ExportFileTypes.DPX);
				SetTabPage(ExportFileType);
			}
			private void StoreSettings(object sender, EventArgs e)
			{
				WriteString("", "DPXDestFolder", exportSelection_.DPXDestFolder);
				WriteString("", "MXFDestPath", MXFDestPath);
				WriteBool("", "Overwrite", Overwrite);
				WriteInt("", "FileType", (int)ExportFileType);
			}
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				this.tabControl = new TabControl();
				this.tabPageExport = new TabPage();
				this.tabPageFileNaming = new TabPage();
				this.tabPageDPXSetup = new TabPage();
				this.tabPageMXFSetup = new TabPage();
				this.exportSelection_ = new ExportSelectionCtrl();
				this.fileNaming_ = new DPXFileNamingCtrl();
				this.dpxSetup_ = new DPXFileSetupCtrl();
				this.mxfSetup_ = new DPXFileSetupCtrl();
				this.buttonProcess = new Button();
				this.helpProvider = new HelpProvider();
				this.tabControl.SuspendLayout();
				this.SuspendLayout();
				// 
				// tabControl
				// 
				this.tabControl.Controls.Add(this.tabPageExport);
				this.tabControl.Controls.Add(this.tabPageFileNaming);
				this.tabControl.Controls.Add(this.tabPageDPXSetup);
				this.tabControl.Controls.Add(this.tabPageMXFSetup);
				this.tabControl.Location = new System.Drawing.Point(8, 8);
				this.tabControl.Name = "tabControl";
				this.tabControl.SelectedIndex = 0;
				this.tabControl.Size = new System.Drawing.Size(458, 370);
				this.tabControl.TabIndex = 0;
				// 
				// tabPageExport
				// 
				this.tabPageExport.Controls.Add(this.exportSelection_);
				this.tabPageExport.Name = "tabPageExport";
				this.tabPageExport.Text = "Export";
				this.exportSelection_.Dock = DockStyle.Fill;
				// 
				// tabPageFileNaming
				// 
				this.tabPageFileNaming.Controls.Add(this.fileNaming_);
				this.tabPageFileNaming.Name = "tabPageFileNaming";
				this.tabPageFileNaming.Text = "File Naming";
				this.fileNaming_.Dock = DockStyle.Fill;
				// 
				// tabPageDPXSetup
				// 
				this.tabPageDPXSetup.Controls.Add(this.dpxSetup_);
				this.tabPageDPXSetup.Name = "tabPageDPXSetup";
				this.tabPageDPXSetup.Text = "DPX Setup";
				this.dpxSetup_.Dock = DockStyle.Fill;
				// 
				// tabPageMXFSetup
				// 
				this.tabPageMXFSetup.Controls.Add(this.mxfSetup_);
				this.tabPageMXFSetup.Name = "tabPageMXFSetup";
				this.tabPageMXFSetup.Text = "MXF Setup";
				this.mxfSetup_.Dock = DockStyle.Fill;
				// 
				// buttonProcess
				// 
				this.buttonProcess.BackColor = System.Drawing.Color.Gray;
				this.buttonProcess.ForeColor = System.Drawing.Color.WhiteSmoke;
				this.buttonProcess.Location = new System.Drawing.Point(366, 386);
				this.buttonProcess.Name = "buttonProcess";
				this.buttonProcess.Size = new System.Drawing.Size(100, 26);
				this.buttonProcess.TabIndex = 1;
				this.buttonProcess.Text = "Process";
				this.buttonProcess.UseVisualStyleBackColor = false;
				this.buttonProcess.Click += new System.EventHandler(this.ProcessButtonClicked);
				this.buttonProcess.Click += new System.EventHandler(this.StoreSettings);
				// 
				// MainForm
				// 
				this.BackColor = System.Drawing.Color.DimGray;
				this.ClientSize = new System.Drawing.Size(474, 420);
				this.Controls.Add(this.tabControl);
				this.Controls.Add(this.buttonProcess);
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.Name = "MainForm";
				this.Text = "Export";
				this.tabControl.ResumeLayout(false);
				this.ResumeLayout(false);
			}
		}
}
