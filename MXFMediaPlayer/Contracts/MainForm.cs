/*
 * Drives an export window that converts a loaded clip either to DPX frame files or to an MXF file.
 * StartInstall seeds the export selection, file-naming and DPX setup controls from the clip, and
 * most private properties simply forward to those child controls. A process click runs
 * ResetAction, checks the inputs for the chosen export type, has a ConvertDialog convert the
 * marked in-to-out frame range, and then runs FinishAction. Closing the form becomes a Completed
 * notification whenever a handler is attached, and per-user settings are read from and written to
 * the registry under the key held in registryKey_.
 */
namespace Contracts
{
	using System;
	using System.IO;
	using System.Drawing.Imaging;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Resources;
	using System.Text;
	using Sony.mxf2dpx;

		public partial class MainForm: System.Windows.Forms.Form
		{
			/// <summary>
			/// Clip name given to StartInstall; it supplies the MXF destination file name and is
			/// passed to each conversion.
			/// </summary>
			string name_;
			/// <summary>
			/// Owner for message boxes and conversion dialogs; when it is null, ParentWindow falls
			/// back to this form.
			/// </summary>
			System.Windows.Forms.Form dialogParent_;
			public System.Resources.ResourceManager Resources;
			/// <summary>
			/// Raised instead of closing the form; because it is private, subscribers are added
			/// through AddCompleted and removed through RemoveCompleted.
			/// </summary>
			private event NotifyHandler CompletedEvent;
			/// <summary>
			/// Optional callbacks run at the start and end of every process click; a null value is
			/// skipped.
			/// </summary>
			public ResetHandler ResetAction;
			public FinishHandler FinishAction;
			private System.Windows.Forms.Button buttonProcess;
			private System.Windows.Forms.HelpProvider helpProvider;
			private System.Windows.Forms.TabControl tabControl;
			private System.Windows.Forms.TabPage tabPageFileNaming;
			private System.Windows.Forms.TabPage tabPageDPXSetup;
			private DPXFileNamingCtrl fileNaming_;
			private System.Windows.Forms.TabPage tabPageMXFSetup;
			private DPXFileSetupCtrl mxfSetup_;
			private DPXFileSetupCtrl dpxSetup_;
			private System.Windows.Forms.TabPage tabPageExport;
			private ExportSelectionCtrl exportSelection_;
			private System.ComponentModel.Container components;
			
			[DllImport("shlwapi.dll", CharSet=CharSet.Auto)]
			private static extern bool PathCompactPath(IntPtr hdc, [In, Out] StringBuilder lpstrPath, int cxMax);
			/// <summary>
			/// Base path under HKEY_CURRENT_USER for the settings helpers; a non-empty section name
			/// is appended to it.
			/// </summary>
			private string registryKey_;

			public void AddCompleted(NotifyHandler value) { CompletedEvent+=value; }
			public void RemoveCompleted(NotifyHandler value) { CompletedEvent-=value; }
			/// <summary>
			/// Hands the timecode formatting callback straight to the export selection control.
			/// </summary>
			public void SetMode(ExportSelectionCtrl.GetTimecodeStringCallback value) { exportSelection_.GetTimecodeString = value; }
			/// <summary>
			/// Points F1 help at the given help file and opens its table of contents for this form.
			/// </summary>
			public void ConfigureHelp(string value)
			{
				helpProvider.HelpNamespace = value;
				helpProvider.SetShowHelp(this, true);
				helpProvider.SetHelpNavigator(this, HelpNavigator.TableOfContents);
			}
			private Form ParentWindow
			{
				get
				{
					if (dialogParent_ != null)
					{
						return dialogParent_;
					}
					return this;
				}
			}
			private bool IsSR
			{
				get
				{
					return exportSelection_.IsSR;
				}
			}
			private ExportFileTypes ExportFileType
			{
				get
				{
					return exportSelection_.ExportFileType;
				}
				
				set
				{
					exportSelection_.ExportFileType = value;
				}
			}
			private bool Overwrite
			{
				get
				{
					return exportSelection_.Overwrite;
				}
				set
				{
					exportSelection_.Overwrite = value;
				}
			}
			/// <summary>
			/// Builds a new DPXFilenameExt on each read from the export folder and the naming
			/// control's base name, delimiter, start number, timecode setting and digit count, so
			/// it always reflects the current UI state.
			/// </summary>
			private DPXFilenameExt DPXFilename
			{
				get
				{
					return new DPXFilenameExt(exportSelection_.DPXDestFolder, fileNaming_.BaseName, 
						fileNaming_.DelimiterChar, (int)fileNaming_.Start, fileNaming_.Timecode, 
						fileNaming_.Digits);
				}
			}
			/// <summary>
			/// MXF conversion settings come from the MXF setup control and DPX settings from the
			/// DPX setup control, although both are the same control type.
			/// </summary>
			private MXF2DPXControlExt MXFControl
			{
				get
				{
					return mxfSetup_.MXF2DPXControl;
				}
				set
				{
					mxfSetup_.MXF2DPXControl = value;
				}
			}
			private MXF2DPXControlExt DPXControl
			{
				get
				{
					return dpxSetup_.MXF2DPXControl;
				}
				set
				{
					dpxSetup_.MXF2DPXControl = value;
				}
			}
			private string MXFDestPath
			{
				get
				{
					return exportSelection_.MXFDestPath;
				}
				set
				{
					exportSelection_.MXFDestPath = value;
				}
			}
			/// <summary>
			/// Sets up the export selection, the file naming and the DPX setup from the loaded clip,
			/// then derives the default MXF destination from the previous one.
			/// </summary>
			public void StartInstall(string name, bool isSR, ClipPoint source, long frameCount, ImageType imageType, string imageSize)
			{
				name_ = name;
				exportSelection_.Initialise(isSR, source, frameCount);
				fileNaming_.Initialise(name_, source, frameCount);
				dpxSetup_.ImageType = imageType;
				dpxSetup_.ImageSize = imageSize;
				// A previous destination with an extension is taken as a file path and cut back to
				// its folder plus a separator, then the clip's file name is appended; for example,
				// C:\out\a.mxf and name D:\clips\b.mxf give C:\out\b.mxf.
				string destPath = exportSelection_.MXFDestPath;
				if (Path.HasExtension(destPath))
				{
					destPath = Path.GetDirectoryName(destPath) + Path.DirectorySeparatorChar;
				}
				exportSelection_.MXFDestPath = Path.Combine(destPath, Path.GetFileName(name_));
			}
			/// <summary>
			/// Clears only the in/out marks on the export selection control; nothing else is reset.
			/// </summary>
			public void Cancel()
			{
				exportSelection_.ClearMarks();
			}
			/// <summary>
			/// Can be called from any thread: off the UI thread it re-posts itself with BeginInvoke
			/// and returns, so the tab changes always happen on the UI thread.
			/// </summary>
			private void SetTabPage(ExportFileTypes exportFileType)
			{
				if (InvokeRequired)
				{
					this.BeginInvoke(new ExportSelectionCtrl.FileTypeClickDelegate(this.SetTabPage), exportFileType);
					return;
				}
				// Every page except tabPageExport is removed, then only the pages for the chosen mode
				// are added back, so switching modes never leaves stale tabs.
				foreach (TabPage tp in new System.Collections.ArrayList(tabControl.TabPages))
				{
					if (tp != tabPageExport)
					{
						tabControl.TabPages.Remove(tp);
					}
				}
				// Any other export type leaves only the export tab.
				switch (exportFileType)
				{
					case ExportFileTypes.DPX:
						tabControl.TabPages.Add(tabPageFileNaming);
						tabControl.TabPages.Add(tabPageDPXSetup);
						break;
					case ExportFileTypes.MXF:
						tabControl.TabPages.Add(tabPageMXFSetup);
						break;
				}
			}
			private void OnInOutChange(ClipPoint inPoint, ClipPoint outPoint)
			{
				// The frame count is inclusive of both ends: in 100 to out 149 gives 149 - 100 + 1
				// = 50 frames.
				fileNaming_.SetIn(inPoint, outPoint.frame - inPoint.frame + 1L);
			}
			/// <summary>
			/// Raises CompletedEvent with empty arguments when at least one handler is attached.
			/// </summary>
			protected virtual void OnCompleted()
			{
				if (CompletedEvent != null)
				{
					CompletedEvent(this, new System.EventArgs());
				}
			}
			private void OnProcessButton()
			{
				if (ResetAction != null)
				{
					ResetAction();
				}
			}
			private void OnProcessFinished()
			{
				if (FinishAction != null)
				{
					FinishAction();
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
			/// <summary>
			/// With a Completed subscriber the close is cancelled and the subscribers are notified
			/// instead; without one, the form closes normally.
			/// </summary>
			private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
			{
				if (CompletedEvent != null)
				{
					e.Cancel = true;
					OnCompleted();
				}
			}
			/// <summary>
			/// Returns Default when the value is missing, empty or not a valid long (for example
			/// "12x"); every exception is swallowed, including a cast failure in ReadString when
			/// the stored value is not a string.
			/// </summary>
			protected long ReadLong(string Section, string Key, long Default)
			{
				try
				{
					string s = ReadString(Section, Key);
					if ( String.IsNullOrEmpty( s ) )
					{
						return Default;
					}
					return Int64.Parse(s);
				}
				catch
				{
					return Default;
				}
			}
			protected int ReadInt(string Section, string Key, int Default)
			{
				try
				{
					string s = ReadString(Section, Key);
					if ( String.IsNullOrEmpty( s ) )
					{
						return Default;
					}
					return Int32.Parse(s);
				}
				catch
				{
					return Default;
				}
			}
			protected void WriteInt(string Section, string Key, int Value)
			{
				WriteString(Section, Key, Value.ToString());
			}
			/// <summary>
			/// Gives true only when the stored text equals the string WriteBool writes for true;
			/// any other non-empty text reads as false, and missing or empty text gives Default.
			/// </summary>
			protected bool ReadBool(string Section, string Key, bool Default)
			{
				try
				{
					string s = ReadString(Section, Key);
					if ( String.IsNullOrEmpty( s ) )
					{
						return Default;
					}
					return s.Equals(StringTable.GetString66());
				}
				catch
				{
					return Default;
				}
			}
			protected void WriteBool(string Section, string Key, bool Value)
			{
				WriteString(Section, Key, Value ? StringTable.GetString66() : StringTable.GetString68());
			}
			/// <summary>
			/// Opens the key read-only; a missing key gives an empty string, while a missing value
			/// in an existing key gives null, so callers test with IsNullOrEmpty.
			/// </summary>
			protected string ReadString(string Section, string Key)
			{
				string Value = string.Empty;
				string rKey = registryKey_;
				if (Section != null && Section.Length > 0)
				{
					rKey += StringTable.GetString99() + Section;
				}
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rKey);
				if (rk != null)
				{
					Value = (string)rk.GetValue(Key);
					rk.Close();
				}
				return Value;
			}
			/// <summary>
			/// CreateSubKey opens the key, or creates it along with any missing parents, so the
			/// first write also creates the section.
			/// </summary>
			public void WriteString(string Section, string Key, string Value)
			{
				string rKey = registryKey_;
				if (Section != null && Section.Length > 0)
				{
					rKey += Path.DirectorySeparatorChar + Section;
				}
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(rKey);
				if (rk != null)
				{
					rk.SetValue(Key, Value);
					rk.Close();
				}
			}
			/// <summary>
			/// ResetAction runs first and FinishAction runs last on every path, including when
			/// validation fails and only a message is shown.
			/// </summary>
			private void ProcessButtonClicked(object sender, System.EventArgs e)
			{
				OnProcessButton();
				// The end frame passed to Convert is inclusive: in 100 with duration 50 converts
				// frames 100 to 149.
				long srcOffset = exportSelection_.InPoint.frame;
				long srcFrameCount = exportSelection_.Duration;
				switch (ExportFileType)
				{
					case ExportFileTypes.DPX:
						DPXFilenameExt dpxFilename = DPXFilename;
						// The folder is checked before the base name, so only the first failure is
						// reported.
						if (!dpxFilename.isFolderValid)
						{
							MessageBox.Show(this.ParentWindow, Resources.GetString("mess188"), Resources.GetString("label001"));
						}
						else if (!dpxFilename.isBaseNameValid)
						{
							MessageBox.Show(this.ParentWindow, Resources.GetString("mess231"), Resources.GetString("label001"));
						}
						else
						{
							MXF2DPXControlExt dpxControl = DPXControl;
							ConvertDialog convertDialog = new ConvertDialog(dialogParent_);
							((IMessageDialog)convertDialog).SetCaption(Resources.GetString("label046"));
							((IMessageDialog)convertDialog).SetMessage(String.Format(Resources.GetString("str012"), name_));
							// The filename and control settings are passed by ref, so Convert may
							// change these local copies; the changed values are not written back
							// to the controls here.
							convertDialog.Convert(name_, ref dpxFilename, Overwrite, ref dpxControl,
								srcOffset, srcOffset + srcFrameCount - 1);
						}
						break;
					case ExportFileTypes.MXF:
					{
						// For MXF nothing runs unless the destination path is OK; the two error
						// states only show a warning.
						switch (exportSelection_.ValidateMXFDestPath())
						{
							case ExportSelectionCtrl.MXFDestStatus.OK:
							{
								ConvertDialog convertDialog = new ConvertDialog(dialogParent_);
								((IMessageDialog)convertDialog).SetCaption(Resources.GetString("label046"));
								((IMessageDialog)convertDialog).SetMessage(String.Format(Resources.GetString("str012"), name_));
								convertDialog.Convert(name_, MXFDestPath, Overwrite, 
									MXFControl, srcOffset, srcOffset + srcFrameCount - 1);
								break;
							}
							case ExportSelectionCtrl.MXFDestStatus.INVALID_PATH:
								MessageBox.Show(this.ParentWindow, Resources.GetString("mess256"), Resources.GetString(StringTable.GetString788()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							case ExportSelectionCtrl.MXFDestStatus.MISSING_FILENAME:
								MessageBox.Show(this.ParentWindow, Resources.GetString("mess255"), Resources.GetString(StringTable.GetString788()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
						}
						break;
					}
				}
				OnProcessFinished();
			}
			/// <summary>
			/// Delegate types for the Completed event and the reset and finish callbacks.
			/// </summary>
			public delegate void NotifyHandler(object sender, EventArgs e);
			public delegate void FinishHandler();
			public delegate void ResetHandler();
		}
}
