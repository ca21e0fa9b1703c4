using System;

namespace MXFMediaPlayer
{
    public class OptionsForm : System.Windows.Forms.Form
    {
        public System.Resources.ResourceManager Resources;
        private bool locked;

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxUpdates;
        private System.Windows.Forms.Label folderLabel;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonFolder;
        private System.Windows.Forms.Label labelDefaultFolder;
        System.Windows.Forms.CheckBox checkBoxPriority;
        private System.ComponentModel.Container components = null;
        
        public OptionsForm(System.Resources.ResourceManager resources)
        {
            InitializeComponent();
            if (!global::Contracts.UserRights.IsAdministrator())
            {
                locked = true;
                this.checkBoxUpdates.Enabled = false;
            }
            this.checkBoxUpdates.Checked = locked;
            Resources = resources;
        }

        private string selectedPath = "";

        public void SetHelpNamespace(string value)
        {
            this.helpProvider.HelpNamespace = value;
            this.helpProvider.SetShowHelp(this, true);
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
        }

        public bool GetLocked()
        {
            return this.locked;
        }

        public void SetLocked(bool value)
        {
            if (global::Contracts.UserRights.IsAdministrator())
            {
                this.locked = value;
                this.checkBoxUpdates.Checked = this.locked;
            }
        }

        public bool GetOptionChecked()
        {
            return this.checkBoxPriority.Checked;
        }

        public void SetOptionChecked(bool value)
        {
            this.checkBoxPriority.Checked = value;
        }

        public string GetSelectedPath()
        {
            return this.selectedPath;
        }

        public void SetSelectedPath(string value)
        {
            this.selectedPath = value;
            this.refreshFolder(value);
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if ( components != null )
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxUpdates = new System.Windows.Forms.CheckBox();
            this.folderLabel = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonFolder = new System.Windows.Forms.Button();
            this.labelDefaultFolder = new System.Windows.Forms.Label();
            this.checkBoxPriority = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.Color.Gray;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.helpProvider.SetShowHelp(this.buttonOk, ((bool)(resources.GetObject("buttonOk.ShowHelp"))));
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Gray;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.helpProvider.SetShowHelp(this.buttonCancel, ((bool)(resources.GetObject("buttonCancel.ShowHelp"))));
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // checkBoxПроверкаНаОбновления
            // 
            this.checkBoxUpdates.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxUpdates.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.checkBoxUpdates, "checkBoxПроверкаНаОбновления");
            this.checkBoxUpdates.Name = "checkBoxПроверкаНаОбновления";
            this.helpProvider.SetShowHelp(this.checkBoxUpdates, ((bool)(resources.GetObject("checkBoxПроверкаНаОбновления.ShowHelp"))));
            this.checkBoxUpdates.UseVisualStyleBackColor = false;
            // 
            // folderLabel
            // 
            this.folderLabel.BackColor = System.Drawing.Color.Transparent;
            this.folderLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.folderLabel, "folderLabel");
            this.folderLabel.Name = "folderLabel";
            this.helpProvider.SetShowHelp(this.folderLabel, ((bool)(resources.GetObject("folderLabel.ShowHelp"))));
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // buttonFolder
            // 
            this.buttonFolder.BackColor = System.Drawing.Color.Gray;
            this.buttonFolder.CausesValidation = false;
            this.buttonFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonFolder, "buttonFolder");
            this.buttonFolder.Name = "buttonFolder";
            this.helpProvider.SetShowHelp(this.buttonFolder, ((bool)(resources.GetObject("buttonFolder.ShowHelp"))));
            this.buttonFolder.UseVisualStyleBackColor = false;
            this.buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // labelПанельасекундомерDefaultFolder
            // 
            this.labelDefaultFolder.BackColor = System.Drawing.Color.Transparent;
            this.labelDefaultFolder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDefaultFolder.CausesValidation = false;
            this.labelDefaultFolder.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.labelDefaultFolder, "labelПанельасекундомерDefaultFolder");
            this.labelDefaultFolder.Name = "labelПанельасекундомерDefaultFolder";
            this.helpProvider.SetShowHelp(this.labelDefaultFolder, ((bool)(resources.GetObject("labelПанельасекундомерDefaultFolder.ShowHelp"))));
            this.labelDefaultFolder.UseMnemonic = false;
            // 
            // checkBoxПриоритетСогласованию
            // 
            this.checkBoxPriority.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxPriority.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.checkBoxPriority, "checkBoxПриоритетСогласованию");
            this.checkBoxPriority.Name = "checkBoxПриоритетСогласованию";
            this.helpProvider.SetShowHelp(this.checkBoxPriority, ((bool)(resources.GetObject("checkBoxПриоритетСогласованию.ShowHelp"))));
            this.checkBoxPriority.UseVisualStyleBackColor = false;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.DimGray;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxPriority);
            this.Controls.Add(this.buttonFolder);
            this.Controls.Add(this.labelDefaultFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.folderLabel);
            this.Controls.Add(this.checkBoxUpdates);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        [System.Runtime.InteropServices.DllImport("shlwapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool PathCompactPath(IntPtr hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]System.Text.StringBuilder pszPath, int dx);

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.SetLocked(checkBoxUpdates.Checked);
        }

        private void buttonFolder_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.SelectedPath = GetSelectedPath();
            dialog.Description = Resources.GetString("folderDescription");

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.SetSelectedPath(dialog.SelectedPath);
            }
            dialog.Dispose();

        }

        private void refreshFolder(string path)
        {
            System.Drawing.Graphics graphics = this.CreateGraphics();
            IntPtr hdc = graphics.GetHdc();
            System.Text.StringBuilder pszPath = new System.Text.StringBuilder(path);

            PathCompactPath(hdc, pszPath, labelDefaultFolder.ClientSize.Width);
            graphics.ReleaseHdc(hdc);
            graphics.Dispose();
            labelDefaultFolder.Text = pszPath.Length > 0 ? pszPath.ToString() : StringTable.GetString1();
        }
    }
}
