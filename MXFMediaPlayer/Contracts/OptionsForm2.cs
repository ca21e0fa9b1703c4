/*
 * Hosts an options property grid in a tool window and fills it from XML. LoadHelpContent parses
 * the given XML and pairs it with an embedded resource stream taken from the satellite assembly
 * for the current UI culture, falling back to that culture's parent and then to the executing
 * assembly. Closing becomes a Closed notification whenever a subscriber exists, and Ctrl+Tab
 * raises NextPage when the form has an owner.
 */
namespace Contracts
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using System.IO;
	using System.Reflection;
	using System.Resources;
	using System.Globalization;
	using System.Threading;

		public partial class OptionsForm2 : System.Windows.Forms.Form
		{
			public System.Resources.ResourceManager Resources;
			public delegate void ClosedHandler(object sender, System.EventArgs e);
			private event ClosedHandler ClosedEvent;
			public delegate void NextPageHandler(object sender, EventArgs e);
			private event NextPageHandler NextPageEvent;
			private System.Windows.Forms.Panel lowerPanel;
			private System.Windows.Forms.Panel upperPanel;
			private System.Windows.Forms.HelpProvider helpProvider;
			private System.ComponentModel.IContainer components;

			public OptionsForm2()
			{
				InitializeComponent();
			}
			/// <summary>
			/// The grid and the form both open the same help topic keyword from the given help
			/// file.
			/// </summary>
			public void ConfigureHelp(string value)
			{
				helpProvider.HelpNamespace = value;
				helpProvider.SetShowHelp(upperPropertyGrid, true);
				helpProvider.SetHelpNavigator(upperPropertyGrid, HelpNavigator.Topic);
				helpProvider.SetHelpKeyword(upperPropertyGrid, StringTable.GetString812());
				helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
				helpProvider.SetHelpKeyword(this, StringTable.GetString812());
			}
			public void AddClosed(ClosedHandler value) { ClosedEvent+=value; }
			public void RemoveClosed(ClosedHandler value) { ClosedEvent-=value; }
			public void AddNextPage(NextPageHandler value) { NextPageEvent+=value; }
			public void RemoveNextPage(NextPageHandler value) { NextPageEvent-=value; }
			protected virtual void OnClosed()
			{
				if (ClosedEvent != null)
				{
					ClosedEvent(this, new System.EventArgs());
				}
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
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm2));
				lowerPanel = new System.Windows.Forms.Panel();
				upperPanel = new System.Windows.Forms.Panel();
				upperPropertyGrid = new OptionsGrid();
				helpProvider = new HelpProvider();
				lowerPanel.SuspendLayout();
				upperPanel.SuspendLayout();
				this.SuspendLayout();

				lowerPanel.Controls.Add(upperPanel);
				resources.ApplyResources(lowerPanel, "lowerPanel");
				lowerPanel.Name = "lowerPanel";

				upperPanel.Controls.Add(upperPropertyGrid);
				resources.ApplyResources(upperPanel, "upperPanel");
				upperPanel.Name = "upperPanel";

				upperPropertyGrid.BackColor = SystemColors.ControlLight;
				upperPropertyGrid.CategoryForeColor = Color.FromArgb(160, 160, 160);
				upperPropertyGrid.CausesValidation = false;
				upperPropertyGrid.CommandsBackColor = SystemColors.GradientActiveCaption;
				upperPropertyGrid.CommandsDisabledLinkColor = Color.FromArgb(192, 255, 255);
				upperPropertyGrid.CommandsForeColor = Color.WhiteSmoke;
				resources.ApplyResources(upperPropertyGrid, "upperPropertyGrid");
				upperPropertyGrid.HelpBackColor = Color.FromArgb(72, 72, 72);
				upperPropertyGrid.HelpForeColor = Color.FromArgb(190, 190, 190);
				upperPropertyGrid.LineColor = Color.FromArgb(48, 48, 48);
				upperPropertyGrid.Name = "upperPropertyGrid";
				upperPropertyGrid.PropertySort = PropertySort.Categorized;
				upperPropertyGrid.ToolbarVisible = false;
				upperPropertyGrid.ViewBackColor = Color.FromArgb(80, 80, 80);
				upperPropertyGrid.ViewForeColor = Color.WhiteSmoke;

				resources.ApplyResources(this, "$this");
				this.Controls.Add(lowerPanel);
				FormBorderStyle = FormBorderStyle.SizableToolWindow;
				HelpButton = true;
				KeyPreview = true;
				this.Name = StringTable.GetString815();
				ShowInTaskbar = false;
				this.Closing += new System.ComponentModel.CancelEventHandler(this.OptionsForm2_Closing);
				this.KeyUp += new KeyEventHandler(this.OptionsForm2_KeyUp);
				lowerPanel.ResumeLayout(false);
				upperPanel.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			private void OnOkClick(object sender, System.EventArgs e)
			{
				Close();
			}
			/// <summary>
			/// A missing satellite assembly throws, so each lookup is wrapped and a failure moves
			/// on to the next fallback; for UI culture fr-FR it tries fr-FR, then fr, then the
			/// executing assembly, so the result is never null.
			/// </summary>
			private Assembly GetResourceAssembly()
			{
				Assembly asm = null;
				Assembly execAsm = Assembly.GetExecutingAssembly();
				CultureInfo currCult = System.Threading.Thread.CurrentThread.CurrentUICulture;
				try
				{
					asm = execAsm.GetSatelliteAssembly(currCult);
				}
				catch (Exception)
				{
					// do nothing.
				}
				if (asm == null)
				{
					try
					{
						asm = execAsm.GetSatelliteAssembly(currCult.Parent);
					}
					catch (Exception)
					{
						// do nothing.
					}
				}
				if (asm == null)
				{
					asm = execAsm;
				}
				return asm;
			}
			/// <summary>
			/// A failure such as bad XML shows a message and writes the error to the console
			/// instead of throwing; a missing embedded stream loads nothing and shows no message.
			/// </summary>
			public void LoadHelpContent(string xmlData)
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(xmlData);
					Assembly asm = GetResourceAssembly();
					using (Stream file = asm.GetManifestResourceStream(StringTable.GetString816()))
					if (file != null)
					{
						using (StreamReader reader = new StreamReader(file))
						upperPropertyGrid.LoadOptions(doc, reader);
					}
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show(Resources.GetString("mess104"), Resources.GetString("label040"));
					System.Console.WriteLine( StringTable.GetString817() + e.Message );
				}
			}
			/// <summary>
			/// Same pattern as in MainForm: with a Closed subscriber the close is cancelled and the
			/// subscribers are notified.
			/// </summary>
			private void OptionsForm2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
			{
				if (ClosedEvent != null)
				{
					e.Cancel = true;
					this.OnClosed();
				}
			}
			/// <summary>
			/// Escape with no modifiers calls Close, which still goes through OptionsForm2_Closing
			/// and may be turned into a Closed notification.
			/// </summary>
			private void OptionsForm2_KeyUp(object sender, KeyEventArgs e)
			{
				if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Tab && Owner != null)
				{
					e.Handled = true;
					this.OnNextPage();
				}
				if (e.Modifiers == Keys.None && e.KeyCode == Keys.Escape)
				{
					Close();
				}
			}
			private void OnNextPage()
			{
				if (NextPageEvent != null)
				{
					NextPageEvent(this, new System.EventArgs());
				}
			}
		}
}
