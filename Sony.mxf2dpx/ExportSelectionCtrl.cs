/*
 * A WinForms control where the user picks an export type (DPX or MXF), a destination (a folder for
 * DPX, a file path for MXF), an overwrite flag and an in/out frame range within a clip. The host
 * must assign GetTimecodeString before Initialise and before any mark change, and GetCurrentFrame
 * before the Mark buttons are used, because the private call helpers throw MissingMethodException
 * when these are null. Initialise stores the clip's start and last points and resets both marks.
 * After that, the InPoint and OutPoint setters keep in from passing out, refresh the timecode
 * boxes and duration, and raise InOut_Change. Changing the file type swaps which destination
 * widgets are shown and raises FileType_Click, and edits to either destination box raise the
 * matching changed event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;

namespace Sony.mxf2dpx
{
  /// <summary>
  /// A user control to allow selection for export
  /// </summary>
  public class ExportSelectionCtrl : UserControl
  {

    /// <summary>
    /// Result of ValidateMXFDestPath; only OK means MXFDestPath may be used as an output file.
    /// </summary>
    public enum MXFDestStatus
    {
      OK,
      INVALID_PATH,
      MISSING_FILENAME
    }

    public delegate void FileTypeClickDelegate(ExportFileTypes newExportFileType);
    public delegate void InOutChangeDelegate(ClipPoint inPoint, ClipPoint outPoint);
    public delegate string GetTimecodeStringCallback(long frame);
    public delegate ClipPoint GetCurrentFrameCallback();

    public System.Resources.ResourceManager resources;

    /// <summary>
    /// These are plain delegate fields, not events, so assigning one replaces any earlier handler.
    /// </summary>
    public FileTypeClickDelegate FileType_Click;
    public InOutChangeDelegate InOut_Change;
    public GetTimecodeStringCallback GetTimecodeString;
    public GetCurrentFrameCallback GetCurrentFrame;

    public bool Overwrite
    {
      get
      {
        return chkOverwrite.Checked;
      }
      set
      {
        chkOverwrite.Checked = value;
      }
    }

    public ExportFileTypes ExportFileType
    {
      get
      {
        // Combo item order matches the enum because the constructor adds DPX first and MXF second.
        return DPXEnumUtils.getEnumValue<ExportFileTypes>(cboFileType.SelectedIndex);
      }
      set
      {
        try
        {
          // An enum value with no matching item makes SelectedIndex throw, and the catch falls
          // back to the first item (DPX).
          cboFileType.SelectedIndex = (int)value;
        }
        catch
        {
          cboFileType.SelectedIndex = 0;
        }
      }
    }

    public string DPXDestFolder
    {
      get
      {
        return txtDPXDestFolder.Text;
      }
      set
      {
        txtDPXDestFolder.Text = value;
      }
    }

    /// <summary>
    /// Set the destination path as path to an MXF file. 
    /// If a path without extension is passed in a directory separator will be appended.
    /// </summary>
    public string MXFDestPath
    {
      get
      {
        return txtMXFDestPath.Text;
      }
      set
      {
        // A path such as C:\out gets a trailing separator and becomes C:\out\, while
        // C:\out\clip.mxf is kept as given. A folder name containing a dot counts as having an
        // extension and is left unchanged.
        if (!string.IsNullOrEmpty(value) && !Path.HasExtension(value))
        {
          value = addDirectorySeparatorChar(value);
        }
        txtMXFDestPath.Text = value;
      }
    }

    /// <summary>
    /// The folder of MXFDestPath, ending with a directory separator; a path with an extension names a
    /// file, and gives that file's folder. Read-only. Subscribe to MXFDestFolderChanged to determine
    /// when this has been modified.
    /// </summary>
    public string MXFDestFolder
    {
      get
      {
        // C:\out\clip.mxf gives C:\out\, and C:\out\ stays C:\out\. An empty path stays empty
        // because addDirectorySeparatorChar returns empty input unchanged.
        return addDirectorySeparatorChar(Path.HasExtension(MXFDestPath) ? Path.GetDirectoryName(MXFDestPath) : MXFDestPath);
      }
    }

    public event EventHandler DPXDestFolderChanged;
    /// <summary>
    /// Raised on every edit of the MXF path text box, not only when the folder part changes.
    /// </summary>
    public event EventHandler MXFDestFolderChanged;

    public ClipPoint Last
    {
      get { return last; }
      // Setting Last only stores it and updates no text box, but later Clear and out-point
      // corrections use it.
      set { last = value; }
    }

    public ClipPoint InPoint
    {
      get
      {
        return inPoint;
      }
      set
      {
        // The inequality guard means re-marking the same point raises no InOut_Change.
        if (inPoint != value)
        {
          SetFrame(value, ref inPoint, txtMarkIn);
          // If the new in is after the current out, out jumps to last, not to the new in. With
          // last 99 and out 40, setting in to 60 moves out to 99.
          if (outPoint < inPoint)
          {
            SetFrame(last, ref outPoint, txtMarkOut);
          }
          // Duration is a frame count, passed to the same formatter that renders points.
          txtDuration.Text = callGetTimecodeString(Duration);
          raiseInOutChange();
        }
      }
    }

    public ClipPoint OutPoint
    {
      get
      {
        return outPoint;
      }
      set
      {
        if (outPoint != value)
        {
          SetFrame(value, ref outPoint, txtMarkOut);
          if (inPoint > outPoint)
          {
            // Mirror of the InPoint rule: an out before the current in pulls in back to start.
            SetFrame(start, ref inPoint, txtMarkIn);
          }
          txtDuration.Text = callGetTimecodeString(Duration);
          raiseInOutChange();
        }
      }
    }

    public long Duration
    {
      get
      {
        // Counts both ends, so in 10 and out 19 give 10 frames, and equal marks give 1.
        return outPoint.frame - inPoint.frame + 1;
      }
    }

    public bool IsSR
    {
      get
      {
        return isSR;
      }
      private set
      {
        isSR = value;
        // Without SR, the type cannot be changed and is forced to MXF. If this changes the index,
        // SelectedIndexChanged swaps the widgets and raises FileType_Click.
        cboFileType.Enabled = isSR;
        if (!isSR)
        {
          ExportFileType = ExportFileTypes.MXF;
        }
      }
    }
    private bool isSR = true;
    /// <summary>
    /// start and last bound the selectable range and stay at zero until Initialise runs.
    /// </summary>
    private ClipPoint start = new ClipPoint(0, 0);
    private ClipPoint inPoint = new ClipPoint(0, 0);
    private ClipPoint outPoint = new ClipPoint(0, 0);
    private ClipPoint last = new ClipPoint(0, 0);

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblMarkIn;
    private System.Windows.Forms.Label lblFileType;
    private System.Windows.Forms.TextBox txtMarkIn;
    private System.Windows.Forms.ComboBox cboFileType;
    private System.Windows.Forms.GroupBox grpFile;
    private System.Windows.Forms.CheckBox chkOverwrite;
    private System.Windows.Forms.Button btnClearMarkIn;
    private System.Windows.Forms.Button btnMarkIn;
    private System.Windows.Forms.TextBox txtDuration;
    private System.Windows.Forms.Label lblDuration;
    private System.Windows.Forms.Button btnClearMarkOut;
    private System.Windows.Forms.Button btnMarkOut;
    private System.Windows.Forms.TextBox txtMarkOut;
    private System.Windows.Forms.Label lblMarkOut;
    private System.Windows.Forms.GroupBox grpSelection;
    private System.Windows.Forms.Button btnMXFDestBrowse;
    private System.Windows.Forms.TextBox txtMXFDestPath;
    private System.Windows.Forms.Label lblMXFDestPath;
    private System.Windows.Forms.SaveFileDialog saveFileDlg;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
    private System.Windows.Forms.Button btnDPXDestBrowse;
    private System.Windows.Forms.TextBox txtDPXDestFolder;
    private System.Windows.Forms.Label lblDPXDestFolder;

    public ExportSelectionCtrl()
    {
      InitializeComponent();

      resources = ExportSelection.ResourceManager;

      // The MXF path widgets take the DPX folder widgets' positions so the two sets occupy one
      // slot, with only one set visible at a time.
      this.lblMXFDestPath.Location = lblDPXDestFolder.Location;
      this.txtMXFDestPath.Location = txtDPXDestFolder.Location;
      this.btnMXFDestBrowse.Location = btnDPXDestBrowse.Location;

      int dpxIndex = this.cboFileType.Items.Add(resources.GetString("FILE_TYPE_DPX"));
      cboFileType.Items.Add(resources.GetString("FILE_TYPE_MXF"));
      // Moving the selection from none to DPX fires cboFileType_SelectedIndexChanged, which hides
      // the MXF widgets. FileType_Click is still unassigned at this point.
      cboFileType.SelectedIndex = dpxIndex;

      saveFileDlg.Title = resources.GetString("MXF_FILE_SELECT_TITLE");
    }

    public void Initialise(bool isSR, ClipPoint start, long frameCount)
    {
      // IsSR goes first so a non-SR clip is switched to MXF before the marks are drawn.
      IsSR = isSR;
      this.start = start;
      // last is start + (frameCount - 1), matching Duration's inclusive count when the whole clip
      // is selected.
      last = start + (frameCount - 1);
      // SetFrame bypasses the property setters, so no clamping happens and no InOut_Change is
      // raised here.
      SetFrame(start, ref inPoint, txtMarkIn);
      SetFrame(last, ref outPoint, txtMarkOut);
      txtDuration.Text = callGetTimecodeString(Duration);
    }

    /// <summary>
    /// This function sets destPath default from 'destPath' and 'mxfURL' parameters
    /// </summary>
    /// <param name="destPath">Path of destination.</param>
    /// <param name="mxfURL">URL of the source clip.</param>
    public void SetMXFDestFolder(string destPath, string mxfURL)
    {
      string destFilename = System.IO.Path.GetFileName(destPath);
      // A destPath ending in a separator has no file name, so the source clip's file name is used.
      // For example, D:\export\ with source C0001.MXF gives D:\export\C0001.MXF.
      if (String.IsNullOrEmpty(destFilename))
      {
        this.MXFDestPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(destPath), System.IO.Path.GetFileName(mxfURL));
      }
      else
      {
        // Otherwise the given name keeps its folder and gets the .MXF extension: D:\export\take
        // becomes D:\export\take.MXF.
        this.MXFDestPath = System.IO.Path.ChangeExtension(destPath, ".MXF");
      }
    }

    /// <summary>
    /// This function checks for validity of the destination file.
    /// If the path has no extension, or that extension isn't .MXF, it appends .MXF.
    /// </summary>
    /// <returns>A value indicating the status of the filename in the MXFDestPath property</returns>
    public MXFDestStatus ValidateMXFDestPath()
    {
      try
      {
        // The FileInfo object is discarded; it is built only so that malformed paths throw one of
        // the exceptions caught below.
        new FileInfo(MXFDestPath);
      }
      catch (ArgumentException)
      {
        return MXFDestStatus.INVALID_PATH;
      }
      catch (PathTooLongException)
      {
        return MXFDestStatus.INVALID_PATH;
      }
      catch (NotSupportedException)
      {
        return MXFDestStatus.INVALID_PATH;
      }
      // file has a valid filename portion? - if not return
      string filename = System.IO.Path.GetFileName(MXFDestPath);
      if (string.IsNullOrEmpty(filename))
      {
        // A path such as C:\out\ names no file and is rejected here.
        return MXFDestStatus.MISSING_FILENAME;
      }
      // if the path contains at least one dot notation it will be treated as having file extension
      if (!Path.HasExtension(MXFDestPath) || Path.GetExtension(MXFDestPath).ToUpper() != ".MXF")
      {
        // The check ignores case, so clip.mxf passes. The suffix is appended, not substituted:
        // clip becomes clip.MXF, and clip.mov becomes clip.mov.MXF. The write goes through the
        // setter and raises MXFDestFolderChanged.
        MXFDestPath += ".MXF";
      }
      return MXFDestStatus.OK;
    }

    private bool endsWithDirectorySeparatorChar(string value)
    {
      // Reads the last character, so value must be non-empty; the only caller checks that first.
      char ch = value[value.Length - 1];
      return (ch == Path.DirectorySeparatorChar || ch == Path.AltDirectorySeparatorChar);
    }

    private string addDirectorySeparatorChar(string value)
    {
      if (string.IsNullOrEmpty(value))
      {
        return value;
      }
      if (!endsWithDirectorySeparatorChar(value))
      {
        return value + Path.DirectorySeparatorChar;
      }
      return value;
    }

    /// <summary>
    /// Sets a clip point and its related text box
    /// </summary>
    /// <param name="newPoint">Point to set</param>
    /// <param name="point">Point to be updated</param>
    /// <param name="textBox">Text box displaying the point</param>
    private void SetFrame(ClipPoint newPoint, ref ClipPoint point, TextBox textBox)
    {
      // Only assigns and displays the point; the callers handle ordering and notification. The box
      // shows point.timecode, not point.frame.
      point = newPoint;
      textBox.Text = callGetTimecodeString(point.timecode);
    }

    private void raiseFileType_Click(ExportFileTypes exportFileType)
    {
      if (FileType_Click != null)
      {
        FileType_Click(exportFileType);
      }
    }

    private void raiseInOutChange()
    {
      if (InOut_Change != null)
      {
        // pass the current in/out points to receivers
        InOut_Change(inPoint, outPoint);
      }
    }

    private string callGetTimecodeString(long frame)
    {
      if (GetTimecodeString == null)
      {
        // Thrown so a missing host callback shows up at the first timecode display, since
        // Initialise and every mark change need it.
        throw new System.MissingMethodException("ExportSelectionCtrl requires a GetTimecodeStringCallback");
      }
      return GetTimecodeString(frame);
    }

    private ClipPoint callGetCurrentFrame()
    {
      if (GetCurrentFrame == null)
      {
        throw new System.MissingMethodException("ExportSelectionCtrl requires a GetCurrentFrameCallback");
      }
      return GetCurrentFrame();
    }

    private void btnMarkIn_Click(object sender, EventArgs e)
    {
      // The captured frame goes through the InPoint setter, so ordering and events apply.
      InPoint = callGetCurrentFrame();
    }

    private void btnClearMarkIn_Click(object sender, EventArgs e)
    {
      InPoint = start;
    }

    private void btnMarkOut_Click(object sender, EventArgs e)
    {
      OutPoint = callGetCurrentFrame();
    }

    private void btnClearMarkOut_Click(object sender, EventArgs e)
    {
      OutPoint = last;
    }

    /// <summary>
    /// Puts both marks back, as the two Clear buttons do.
    /// </summary>
    public void ClearMarks()
    {
      // In is reset before out, and each reset raises InOut_Change only if its value actually
      // changed.
      btnClearMarkIn_Click(this, EventArgs.Empty);
      btnClearMarkOut_Click(this, EventArgs.Empty);
    }

    private void cboFileType_SelectedIndexChanged(object sender, EventArgs e)
    {
      ExportFileTypes exportFileType = ExportFileType;
      // Only DPX shows the folder widgets; any other type shows the MXF file path widgets.
      bool visible = (exportFileType == ExportFileTypes.DPX);
      this.lblDPXDestFolder.Visible = visible;
      this.txtDPXDestFolder.Visible = visible;
      this.btnDPXDestBrowse.Visible = visible;
      this.lblMXFDestPath.Visible = !visible;
      this.txtMXFDestPath.Visible = !visible;
      this.btnMXFDestBrowse.Visible = !visible;
      raiseFileType_Click(exportFileType);
    }

    private void btnMXFDestBrowse_Click(object sender, EventArgs e)
    {
      // The dialog opens in the folder of the current path and with the current path as its file
      // name.
      this.saveFileDlg.InitialDirectory = MXFDestFolder;
      this.saveFileDlg.FileName = MXFDestPath;
      if (this.saveFileDlg.ShowDialog() == DialogResult.OK)
      {
        // Writes the text box directly, so the setter's separator rule is skipped, but TextChanged
        // still raises MXFDestFolderChanged.
        this.txtMXFDestPath.Text = this.saveFileDlg.FileName;
      }
    }

    private void btnDPXDestBrowse_Click(object sender, EventArgs e)
    {
      if (this.folderBrowserDlg.ShowDialog() == DialogResult.OK)
      {
        // Cancelling leaves the folder text unchanged and raises no event.
        this.txtDPXDestFolder.Text = this.folderBrowserDlg.SelectedPath;
      }
    }

    private void txtDPXDestFolder_TextChanged(object sender, EventArgs e)
    {
      if (DPXDestFolderChanged != null)
      {
        // Forwards the text box as sender, not this control.
        DPXDestFolderChanged(sender, e);
      }
    }

    private void txtMXFDestPath_TextChanged(object sender, EventArgs e)
    {
      if (MXFDestFolderChanged != null)
      {
        MXFDestFolderChanged(sender, e);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // components is never assigned in the code shown, so this branch runs only if something else
      // creates it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds both groups. grpFile holds the type combo, both destination widget sets and
    /// Overwrite, and grpSelection holds the mark, clear and duration controls. The save dialog
    /// filters to .mxf files and is set not to prompt before overwriting.
    /// </summary>
    private void InitializeComponent()
    {
      this.cboFileType = new System.Windows.Forms.ComboBox();
      this.lblFileType = new System.Windows.Forms.Label();
      this.txtMarkIn = new System.Windows.Forms.TextBox();
      this.lblMarkIn = new System.Windows.Forms.Label();
      this.grpFile = new System.Windows.Forms.GroupBox();
      this.btnDPXDestBrowse = new System.Windows.Forms.Button();
      this.txtDPXDestFolder = new System.Windows.Forms.TextBox();
      this.lblDPXDestFolder = new System.Windows.Forms.Label();
      this.btnMXFDestBrowse = new System.Windows.Forms.Button();
      this.txtMXFDestPath = new System.Windows.Forms.TextBox();
      this.lblMXFDestPath = new System.Windows.Forms.Label();
      this.chkOverwrite = new System.Windows.Forms.CheckBox();
      this.txtDuration = new System.Windows.Forms.TextBox();
      this.lblDuration = new System.Windows.Forms.Label();
      this.btnClearMarkOut = new System.Windows.Forms.Button();
      this.btnMarkOut = new System.Windows.Forms.Button();
      this.btnClearMarkIn = new System.Windows.Forms.Button();
      this.txtMarkOut = new System.Windows.Forms.TextBox();
      this.lblMarkOut = new System.Windows.Forms.Label();
      this.btnMarkIn = new System.Windows.Forms.Button();
      this.grpSelection = new System.Windows.Forms.GroupBox();
      this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
      this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
      this.grpFile.SuspendLayout();
      this.grpSelection.SuspendLayout();
      this.SuspendLayout();
      // 
      // cboFileType
      // 
      this.cboFileType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.cboFileType.BackColor = System.Drawing.Color.FromArgb(196, 196, 196);
      this.cboFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboFileType.FormattingEnabled = true;
      this.cboFileType.Location = new System.Drawing.Point(121, 21);
      this.cboFileType.Name = "cboFileType";
      this.cboFileType.Size = new System.Drawing.Size(279, 21);
      this.cboFileType.TabIndex = 1;
      this.cboFileType.SelectedIndexChanged += new System.EventHandler(this.cboFileType_SelectedIndexChanged);
      // 
      // lblFileType
      // 
      this.lblFileType.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.lblFileType.ForeColor = System.Drawing.Color.White;
      this.lblFileType.Location = new System.Drawing.Point(14, 20);
      this.lblFileType.Name = "lblFileType";
      this.lblFileType.Size = new System.Drawing.Size(100, 23);
      this.lblFileType.TabIndex = 0;
      this.lblFileType.Text = "File Type";
      // 
      // txtMarkIn
      // 
      this.txtMarkIn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtMarkIn.BackColor = System.Drawing.Color.Black;
      this.txtMarkIn.ForeColor = System.Drawing.Color.FromArgb(211, 146, 61);
      this.txtMarkIn.Location = new System.Drawing.Point(121, 21);
      this.txtMarkIn.Name = "txtMarkIn";
      this.txtMarkIn.ReadOnly = true;
      this.txtMarkIn.Size = new System.Drawing.Size(177, 20);
      this.txtMarkIn.TabIndex = 1;
      this.txtMarkIn.Text = "00:00:00:00";
      this.txtMarkIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblMarkIn
      // 
      this.lblMarkIn.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.lblMarkIn.ForeColor = System.Drawing.Color.White;
      this.lblMarkIn.Location = new System.Drawing.Point(14, 20);
      this.lblMarkIn.Name = "lblMarkIn";
      this.lblMarkIn.Size = new System.Drawing.Size(100, 23);
      this.lblMarkIn.TabIndex = 0;
      this.lblMarkIn.Text = "In";
      // 
      // grpFile
      // 
      this.grpFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.grpFile.Controls.Add(this.btnDPXDestBrowse);
      this.grpFile.Controls.Add(this.txtDPXDestFolder);
      this.grpFile.Controls.Add(this.lblDPXDestFolder);
      this.grpFile.Controls.Add(this.btnMXFDestBrowse);
      this.grpFile.Controls.Add(this.txtMXFDestPath);
      this.grpFile.Controls.Add(this.lblMXFDestPath);
      this.grpFile.Controls.Add(this.cboFileType);
      this.grpFile.Controls.Add(this.lblFileType);
      this.grpFile.Controls.Add(this.chkOverwrite);
      this.grpFile.ForeColor = System.Drawing.Color.White;
      this.grpFile.Location = new System.Drawing.Point(14, 4);
      this.grpFile.Name = "grpFile";
      this.grpFile.Size = new System.Drawing.Size(414, 100);
      this.grpFile.TabIndex = 0;
      this.grpFile.TabStop = false;
      // 
      // btnDPXDestBrowse
      // 
      this.btnDPXDestBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnDPXDestBrowse.BackColor = System.Drawing.Color.Gray;
      this.btnDPXDestBrowse.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnDPXDestBrowse.Location = new System.Drawing.Point(325, 46);
      this.btnDPXDestBrowse.Name = "btnDPXDestBrowse";
      this.btnDPXDestBrowse.Size = new System.Drawing.Size(75, 23);
      this.btnDPXDestBrowse.TabIndex = 4;
      this.btnDPXDestBrowse.Text = "Browse...";
      this.btnDPXDestBrowse.UseVisualStyleBackColor = false;
      this.btnDPXDestBrowse.Click += new System.EventHandler(this.btnDPXDestBrowse_Click);
      // 
      // txtDPXDestFolder
      // 
      this.txtDPXDestFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtDPXDestFolder.BackColor = System.Drawing.Color.FromArgb(196, 196, 196);
      this.txtDPXDestFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtDPXDestFolder.Location = new System.Drawing.Point(121, 47);
      this.txtDPXDestFolder.Name = "txtDPXDestFolder";
      this.txtDPXDestFolder.Size = new System.Drawing.Size(199, 20);
      this.txtDPXDestFolder.TabIndex = 3;
      this.txtDPXDestFolder.TextChanged += new System.EventHandler(this.txtDPXDestFolder_TextChanged);
      // 
      // lblDPXDestFolder
      // 
      this.lblDPXDestFolder.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.lblDPXDestFolder.ForeColor = System.Drawing.Color.White;
      this.lblDPXDestFolder.Location = new System.Drawing.Point(14, 46);
      this.lblDPXDestFolder.Name = "lblDPXDestFolder";
      this.lblDPXDestFolder.Size = new System.Drawing.Size(100, 23);
      this.lblDPXDestFolder.TabIndex = 2;
      this.lblDPXDestFolder.Text = "Destination Folder";
      // 
      // btnMXFDestBrowse
      // 
      this.btnMXFDestBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnMXFDestBrowse.BackColor = System.Drawing.Color.Gray;
      this.btnMXFDestBrowse.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnMXFDestBrowse.Location = new System.Drawing.Point(325, 84);
      this.btnMXFDestBrowse.Name = "btnMXFDestBrowse";
      this.btnMXFDestBrowse.Size = new System.Drawing.Size(75, 23);
      this.btnMXFDestBrowse.TabIndex = 7;
      this.btnMXFDestBrowse.Text = "Browse...";
      this.btnMXFDestBrowse.UseVisualStyleBackColor = false;
      this.btnMXFDestBrowse.Click += new System.EventHandler(this.btnMXFDestBrowse_Click);
      // 
      // txtMXFDestPath
      // 
      this.txtMXFDestPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtMXFDestPath.BackColor = System.Drawing.Color.FromArgb(196, 196, 196);
      this.txtMXFDestPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtMXFDestPath.Location = new System.Drawing.Point(121, 86);
      this.txtMXFDestPath.Name = "txtMXFDestPath";
      this.txtMXFDestPath.Size = new System.Drawing.Size(199, 20);
      this.txtMXFDestPath.TabIndex = 6;
      this.txtMXFDestPath.TextChanged += new System.EventHandler(this.txtMXFDestPath_TextChanged);
      // 
      // lblMXFDestPath
      // 
      this.lblMXFDestPath.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.lblMXFDestPath.ForeColor = System.Drawing.Color.White;
      this.lblMXFDestPath.Location = new System.Drawing.Point(14, 86);
      this.lblMXFDestPath.Name = "lblMXFDestPath";
      this.lblMXFDestPath.Size = new System.Drawing.Size(100, 23);
      this.lblMXFDestPath.TabIndex = 5;
      this.lblMXFDestPath.Text = "Destination File";
      // 
      // chkOverwrite
      // 
      this.chkOverwrite.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.chkOverwrite.AutoSize = true;
      this.chkOverwrite.ForeColor = System.Drawing.Color.White;
      this.chkOverwrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.chkOverwrite.Location = new System.Drawing.Point(325, 73);
      this.chkOverwrite.Name = "chkOverwrite";
      this.chkOverwrite.Size = new System.Drawing.Size(71, 17);
      this.chkOverwrite.TabIndex = 8;
      this.chkOverwrite.Text = "Overwrite";
      this.chkOverwrite.UseVisualStyleBackColor = true;
      // 
      // txtDuration
      // 
      this.txtDuration.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtDuration.BackColor = System.Drawing.Color.Black;
      this.txtDuration.ForeColor = System.Drawing.Color.FromArgb(211, 146, 61);
      this.txtDuration.Location = new System.Drawing.Point(121, 73);
      this.txtDuration.Name = "txtDuration";
      this.txtDuration.ReadOnly = true;
      this.txtDuration.Size = new System.Drawing.Size(177, 20);
      this.txtDuration.TabIndex = 9;
      this.txtDuration.Text = "00:00:00:00";
      this.txtDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblDuration
      // 
      this.lblDuration.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.lblDuration.ForeColor = System.Drawing.Color.White;
      this.lblDuration.Location = new System.Drawing.Point(14, 72);
      this.lblDuration.Name = "lblDuration";
      this.lblDuration.Size = new System.Drawing.Size(100, 23);
      this.lblDuration.TabIndex = 8;
      this.lblDuration.Text = "Duration";
      // 
      // btnClearMarkOut
      // 
      this.btnClearMarkOut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnClearMarkOut.BackColor = System.Drawing.Color.Gray;
      this.btnClearMarkOut.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnClearMarkOut.Location = new System.Drawing.Point(353, 46);
      this.btnClearMarkOut.Name = "btnClearMarkOut";
      this.btnClearMarkOut.Size = new System.Drawing.Size(47, 23);
      this.btnClearMarkOut.TabIndex = 7;
      this.btnClearMarkOut.Text = "Clear";
      this.btnClearMarkOut.UseVisualStyleBackColor = false;
      this.btnClearMarkOut.Click += new System.EventHandler(this.btnClearMarkOut_Click);
      // 
      // btnMarkOut
      // 
      this.btnMarkOut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnMarkOut.BackColor = System.Drawing.Color.Gray;
      this.btnMarkOut.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnMarkOut.Location = new System.Drawing.Point(303, 46);
      this.btnMarkOut.Name = "btnMarkOut";
      this.btnMarkOut.Size = new System.Drawing.Size(47, 23);
      this.btnMarkOut.TabIndex = 6;
      this.btnMarkOut.Text = "Mark";
      this.btnMarkOut.UseVisualStyleBackColor = false;
      this.btnMarkOut.Click += new System.EventHandler(this.btnMarkOut_Click);
      // 
      // btnClearMarkIn
      // 
      this.btnClearMarkIn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnClearMarkIn.BackColor = System.Drawing.Color.Gray;
      this.btnClearMarkIn.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnClearMarkIn.Location = new System.Drawing.Point(353, 20);
      this.btnClearMarkIn.Name = "btnClearMarkIn";
      this.btnClearMarkIn.Size = new System.Drawing.Size(47, 23);
      this.btnClearMarkIn.TabIndex = 3;
      this.btnClearMarkIn.Text = "Clear";
      this.btnClearMarkIn.UseVisualStyleBackColor = false;
      this.btnClearMarkIn.Click += new System.EventHandler(this.btnClearMarkIn_Click);
      // 
      // txtMarkOut
      // 
      this.txtMarkOut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtMarkOut.BackColor = System.Drawing.Color.Black;
      this.txtMarkOut.ForeColor = System.Drawing.Color.FromArgb(211, 146, 61);
      this.txtMarkOut.Location = new System.Drawing.Point(121, 47);
      this.txtMarkOut.Name = "txtMarkOut";
      this.txtMarkOut.ReadOnly = true;
      this.txtMarkOut.Size = new System.Drawing.Size(177, 20);
      this.txtMarkOut.TabIndex = 5;
      this.txtMarkOut.Text = "00:00:00:00";
      this.txtMarkOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblMarkOut
      // 
      this.lblMarkOut.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.lblMarkOut.ForeColor = System.Drawing.Color.White;
      this.lblMarkOut.Location = new System.Drawing.Point(14, 46);
      this.lblMarkOut.Name = "lblMarkOut";
      this.lblMarkOut.Size = new System.Drawing.Size(100, 23);
      this.lblMarkOut.TabIndex = 4;
      this.lblMarkOut.Text = "Out";
      // 
      // btnMarkIn
      // 
      this.btnMarkIn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnMarkIn.BackColor = System.Drawing.Color.Gray;
      this.btnMarkIn.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.btnMarkIn.Location = new System.Drawing.Point(303, 20);
      this.btnMarkIn.Name = "btnMarkIn";
      this.btnMarkIn.Size = new System.Drawing.Size(47, 23);
      this.btnMarkIn.TabIndex = 2;
      this.btnMarkIn.Text = "Mark";
      this.btnMarkIn.UseVisualStyleBackColor = false;
      this.btnMarkIn.Click += new System.EventHandler(this.btnMarkIn_Click);
      // 
      // grpSelection
      // 
      this.grpSelection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.grpSelection.Controls.Add(this.lblMarkIn);
      this.grpSelection.Controls.Add(this.btnMarkIn);
      this.grpSelection.Controls.Add(this.txtDuration);
      this.grpSelection.Controls.Add(this.txtMarkIn);
      this.grpSelection.Controls.Add(this.lblMarkOut);
      this.grpSelection.Controls.Add(this.lblDuration);
      this.grpSelection.Controls.Add(this.txtMarkOut);
      this.grpSelection.Controls.Add(this.btnClearMarkOut);
      this.grpSelection.Controls.Add(this.btnClearMarkIn);
      this.grpSelection.Controls.Add(this.btnMarkOut);
      this.grpSelection.Location = new System.Drawing.Point(14, 110);
      this.grpSelection.Name = "grpSelection";
      this.grpSelection.Size = new System.Drawing.Size(414, 109);
      this.grpSelection.TabIndex = 1;
      this.grpSelection.TabStop = false;
      // 
      // saveFileDlg
      // 
      this.saveFileDlg.DefaultExt = "*.mxf";
      this.saveFileDlg.Filter = "MXF Files|*.mxf";
      this.saveFileDlg.OverwritePrompt = false;
      // 
      // ExportSelectionCtrl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.Controls.Add(this.grpSelection);
      this.Controls.Add(this.grpFile);
      this.Name = "ExportSelectionCtrl";
      this.Size = new System.Drawing.Size(442, 266);
      this.grpFile.ResumeLayout(false);
      this.grpFile.PerformLayout();
      this.grpSelection.ResumeLayout(false);
      this.grpSelection.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
