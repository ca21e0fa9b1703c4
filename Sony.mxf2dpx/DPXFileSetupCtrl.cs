/*
 * A Windows Forms control that shows the DPX output settings as combo boxes, flip check boxes and
 * text boxes, and converts them to and from an MXF2DPXControlExt settings object. The constructor
 * builds the layout, then fills each combo box from resource strings and picks a default item. The
 * typed properties pass each combo's SelectedIndex to DPXEnumUtils in both directions, so the
 * position of each added item is what gets read and written. MXF2DPXControl reads every widget
 * into a new object, and its setter pushes an object's fields back into the widgets. ImageType and
 * ImageSize only fill read-only display boxes and are not part of that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace Sony.mxf2dpx
{
  public class DPXFileSetupCtrl : UserControl
  {
    /// <summary>
    /// Assigned in the constructor after InitializeComponent; the ImageType setter and getBitDepth
    /// both read resource strings through it.
    /// </summary>
    public System.Resources.ResourceManager resources;

    /// <summary>
    /// Each read builds a new object from the current widget state, so later edits in the control
    /// do not reach an object already returned.
    /// </summary>
    public MXF2DPXControlExt MXF2DPXControl
    {
      get
      {
        // Endianness does not come from the UI and is always big-endian here; the bit-depth enum
        // is narrowed to short for the constructor.
        return new MXF2DPXControlExt
           (
           MetadataType,
           ImageEndianess.IMAGE_ENDIAN_BIG,
           this.SignalLevelRange,
           (short) this.BitDepth,
           this.TransferCharacteristic,
           this.Colorimetric,
           this.ImageOrientation,
           this.ReelSelection,
           this.ReelLocation,
           ManualReel
           );
      }

      set 
      {
        this.MetadataType = value.metadataType;
        this.SignalLevelRange = value.range;
        this.ImageOrientation = value.orientation;
        // The stored short is cast back to BitDepth before its combo index is looked up.
        this.BitDepth = (BitDepth) value.bpp;
        this.TransferCharacteristic = value.transferCharacteristic;
        this.Colorimetric = value.colorimetric;
        // When the index changes, this raises SelectedIndexChanged, which enables or disables the
        // manual reel box before ManualReel fills its text.
        this.ReelSelection = value.reelSelection;
        this.ReelLocation = value.reelLocation;
        this.ManualReel = value.manualReel;
      } 
    }
  
    public DPXFileSetupCtrl()
    {
      InitializeComponent();

      // Must come before the ImageType assignment below, because that setter calls
      // resources.GetString and would fail on a null manager.
      resources = DPXFileSetup.ResourceManager;

      //
      //init the defaults
      //
      this.ImageType = ImageType.IMAGE_TYPE_UNKNOWN;

      // Items.Add returns the new item's index, so tmp records which entry becomes the default;
      // here the defaults are 10-bit, full-to-full, linear, SMPTE 274M, metadata off, MXF reel and
      // input device name.
      cboDepth.Items.Add(resources.GetString("BIT_DEPTH_8"));
      int tmp = cboDepth.Items.Add(resources.GetString("BIT_DEPTH_10"));
      cboDepth.Items.Add(resources.GetString("BIT_DEPTH_16"));
      cboDepth.SelectedIndex = tmp;

      cboRange.Items.Add(resources.GetString("RANGE_HEAD_TO_FULL"));
      cboRange.Items.Add(resources.GetString("RANGE_HEAD_TO_HEAD"));
      tmp = cboRange.Items.Add(resources.GetString("RANGE_FULL_TO_FULL"));
      cboRange.SelectedIndex = tmp;

      cboTransfer.Items.Add(resources.GetString("TRANSFER_USER_DEFINED"));
      cboTransfer.Items.Add(resources.GetString("TRANSFER_PRINTING_DENSITY"));
      tmp = cboTransfer.Items.Add(resources.GetString("TRANSFER_LINEAR"));
      cboTransfer.Items.Add(resources.GetString("TRANSFER_LOGARITHMIC"));
      cboTransfer.Items.Add(resources.GetString("TRANSFER_UNSPECIFIED_VIDEO"));
      cboTransfer.Items.Add(resources.GetString("TRANSFER_SMPTE_274M"));
      cboTransfer.Items.Add(resources.GetString("TRANSFER_ITU_R_709_4"));
      cboTransfer.SelectedIndex = tmp;

      cboColor.Items.Add(resources.GetString("COLOR_USER_DEFINED"));
      cboColor.Items.Add(resources.GetString("COLOR_PRINTING_DENSITY"));
      cboColor.Items.Add(resources.GetString("COLOR_UNSPECIFIED_VIDEO"));
      tmp = cboColor.Items.Add(resources.GetString("COLOR_SMPTE_274M"));
      cboColor.Items.Add(resources.GetString("COLOR_ITU_R_709_4"));
      cboColor.SelectedIndex = tmp;

      tmp = cboMetadata.Items.Add(resources.GetString("METADATA_OFF"));
      cboMetadata.Items.Add(resources.GetString("METADATA_ALL_DATA"));
      cboMetadata.Items.Add(resources.GetString("METADATA_KEYKODE"));
      cboMetadata.SelectedIndex = tmp;

      tmp = cboReelSelection.Items.Add(resources.GetString("REEL_MXF_REEL"));
      cboReelSelection.Items.Add(resources.GetString("REEL_MANUAL"));
      cboReelSelection.Items.Add(resources.GetString("REEL_MXF_CASSETTE_ID"));
      // Selecting index 0 here fires the reel handler, which leaves the manual reel box disabled
      // because MXF reel is not the manual choice.
      cboReelSelection.SelectedIndex = tmp;

      cboReelLocation.Items.Add(resources.GetString("REEL_CREATOR"));
      tmp = cboReelLocation.Items.Add(resources.GetString("REEL_INPUT_DEVICE_NAME"));
      cboReelLocation.Items.Add(resources.GetString("REEL_TV_RESERVED"));
      cboReelLocation.SelectedIndex = tmp;
    }

    /// <summary>
    /// Passes straight through to the read-only size box, whose initial text is set by the layout
    /// code.
    /// </summary>
    public string ImageSize
    {
      get
      {
        return this.txtImageSize.Text;
      }
      
      set
      {
        this.txtImageSize.Text = value;
      }
    }

    ImageType imageType;      
    /// <summary>
    /// Stores the value and shows its localized name in the read-only type box; any value outside
    /// the three handled cases is stored but leaves the box text unchanged.
    /// </summary>
    public ImageType ImageType
    {
      get
      {
        return imageType;
      }

      set
      {
        imageType = value;
        switch (imageType)
        {
        case ImageType.IMAGE_TYPE_UNKNOWN:
          txtFileType.Text = resources.GetString("IMAGE_TYPE_UNKNOWN");
          break;
        case ImageType.IMAGE_TYPE_DPX422:
          txtFileType.Text = resources.GetString("IMAGE_TYPE_DPX422");
          break;

        case ImageType.IMAGE_TYPE_DPX444:
          txtFileType.Text = resources.GetString("IMAGE_TYPE_DPX444");
          break;

        default:
          break;
        }
      }
    }

    public BitDepth BitDepth
    {
      get
      {
        return DPXEnumUtils.getEnumValue<BitDepth>(cboDepth.SelectedIndex);
      }

      set
      {
        cboDepth.SelectedIndex = DPXEnumUtils.getEnumIndex<BitDepth>(value);
      }
    }

    public SignalLevelRange SignalLevelRange
    {
      get
      {
        return DPXEnumUtils.getEnumValue<SignalLevelRange>(cboRange.SelectedIndex);
      }

      set
      {
        cboRange.SelectedIndex = DPXEnumUtils.getEnumIndex<SignalLevelRange>(value);
      }
    }

    /// <summary>
    /// Orientation is not stored separately: it is composed from the two flip check boxes on read
    /// and split back into them on write.
    /// </summary>
    public ImageOrientation ImageOrientation
    {
      get
      {
        return DPXEnumUtils.GetImageOrientation(this.chkHFlip.Checked, this.chkVFlip.Checked);
      }

      set
      {
        this.chkHFlip.Checked = DPXEnumUtils.GetHFlip(value);
        this.chkVFlip.Checked = DPXEnumUtils.GetVFlip(value);
      }
    }
    
    public TransferCharacteristic TransferCharacteristic
    {
      get 
      {
        return DPXEnumUtils.getEnumValue<TransferCharacteristic>(cboTransfer.SelectedIndex);
      }

      set 
      {
        cboTransfer.SelectedIndex = DPXEnumUtils.getEnumIndex<TransferCharacteristic>(value);
      }
    }
    
    public Colorimetric Colorimetric
    {
      get
      {
        return DPXEnumUtils.getEnumValue<Colorimetric>(cboColor.SelectedIndex);
      }

      set
      {
        cboColor.SelectedIndex = DPXEnumUtils.getEnumIndex<Colorimetric>(value);
      }
    }

    public MetadataType MetadataType
    {
      get
      {
        return DPXEnumUtils.getEnumValue<MetadataType>(cboMetadata.SelectedIndex);
      }

      set
      {
        cboMetadata.SelectedIndex = DPXEnumUtils.getEnumIndex<MetadataType>(value);
      }
    }
    
    public ReelSelection ReelSelection
    {
      get
      {
        return DPXEnumUtils.getEnumValue<ReelSelection>(cboReelSelection.SelectedIndex);
      }

      set
      {
        cboReelSelection.SelectedIndex = DPXEnumUtils.getEnumIndex<ReelSelection>(value);
      }
    }
    
    /// <summary>
    /// Returns the box text whether or not the box is currently enabled.
    /// </summary>
    public string ManualReel
    {
      get
      {
        return txtReelManual.Text;
      }

      set
      {
        txtReelManual.Text = value;
      }
    }

    public ReelLocation ReelLocation
    {
      get
      {
        return DPXEnumUtils.getEnumValue<ReelLocation>(cboReelLocation.SelectedIndex);
      }

      set
      {
        cboReelLocation.SelectedIndex = DPXEnumUtils.getEnumIndex<ReelLocation>(value);
      }
    }

    /// <summary>
    /// Maps a displayed bit-depth string back to the enum by comparing it with each resource
    /// string; for example the BIT_DEPTH_16 text gives 16-bit, while any text that matches none of
    /// them gives 10-bit.
    /// </summary>
    private BitDepth getBitDepth(string cboString)
    {
      if (cboString == resources.GetString("BIT_DEPTH_8"))
      {
        return BitDepth.BIT_DEPTH_8;
      }
      else if (cboString == resources.GetString("BIT_DEPTH_10"))
      {
        return BitDepth.BIT_DEPTH_10;
      }
      if(cboString == resources.GetString("BIT_DEPTH_16"))
      {
        return BitDepth.BIT_DEPTH_16;
      }

      return BitDepth.BIT_DEPTH_10;
    }

    /// <summary>
    /// Wired up in InitializeComponent; the manual reel box is editable only while the manual reel
    /// choice is selected.
    /// </summary>
    private void cboReelSelection_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.ReelSelection == ReelSelection.REEL_MANUAL)
        txtReelManual.Enabled = true;
      else
        txtReelManual.Enabled = false;
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Releases the designer component container only on an explicit dispose, then lets the base
    /// class dispose the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and positions the child controls inside one group box, with layout suspended until
    /// all properties are set. The only event wired here is the reel selection change, and the
    /// label captions are fixed English strings rather than resource lookups.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupFileSetup = new System.Windows.Forms.GroupBox();
      this.chkVFlip = new System.Windows.Forms.CheckBox();
      this.chkHFlip = new System.Windows.Forms.CheckBox();
      this.lblFlip = new System.Windows.Forms.Label();
      this.txtReelManual = new System.Windows.Forms.TextBox();
      this.cboReelLocation = new System.Windows.Forms.ComboBox();
      this.cboReelSelection = new System.Windows.Forms.ComboBox();
      this.cboMetadata = new System.Windows.Forms.ComboBox();
      this.cboColor = new System.Windows.Forms.ComboBox();
      this.cboTransfer = new System.Windows.Forms.ComboBox();
      this.cboRange = new System.Windows.Forms.ComboBox();
      this.cboDepth = new System.Windows.Forms.ComboBox();
      this.txtImageSize = new System.Windows.Forms.TextBox();
      this.lblReel = new System.Windows.Forms.Label();
      this.lblMetadata = new System.Windows.Forms.Label();
      this.lblColor = new System.Windows.Forms.Label();
      this.lblTransfer = new System.Windows.Forms.Label();
      this.lblRange = new System.Windows.Forms.Label();
      this.lblImageSize = new System.Windows.Forms.Label();
      this.lblDepth = new System.Windows.Forms.Label();
      this.txtFileType = new System.Windows.Forms.TextBox();
      this.lblSampling = new System.Windows.Forms.Label();
      this.groupFileSetup.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupFileSetup
      // 
      this.groupFileSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupFileSetup.Controls.Add(this.chkVFlip);
      this.groupFileSetup.Controls.Add(this.chkHFlip);
      this.groupFileSetup.Controls.Add(this.lblFlip);
      this.groupFileSetup.Controls.Add(this.txtReelManual);
      this.groupFileSetup.Controls.Add(this.cboReelLocation);
      this.groupFileSetup.Controls.Add(this.cboReelSelection);
      this.groupFileSetup.Controls.Add(this.cboMetadata);
      this.groupFileSetup.Controls.Add(this.cboColor);
      this.groupFileSetup.Controls.Add(this.cboTransfer);
      this.groupFileSetup.Controls.Add(this.cboRange);
      this.groupFileSetup.Controls.Add(this.cboDepth);
      this.groupFileSetup.Controls.Add(this.txtImageSize);
      this.groupFileSetup.Controls.Add(this.lblReel);
      this.groupFileSetup.Controls.Add(this.lblMetadata);
      this.groupFileSetup.Controls.Add(this.lblColor);
      this.groupFileSetup.Controls.Add(this.lblTransfer);
      this.groupFileSetup.Controls.Add(this.lblRange);
      this.groupFileSetup.Controls.Add(this.lblImageSize);
      this.groupFileSetup.Controls.Add(this.lblDepth);
      this.groupFileSetup.Controls.Add(this.txtFileType);
      this.groupFileSetup.Controls.Add(this.lblSampling);
      this.groupFileSetup.Location = new System.Drawing.Point(14, 4);
      this.groupFileSetup.Name = "groupFileSetup";
      this.groupFileSetup.Size = new System.Drawing.Size(414, 321);
      this.groupFileSetup.TabIndex = 0;
      this.groupFileSetup.TabStop = false;
      // 
      // chkVFlip
      // 
      this.chkVFlip.AutoSize = true;
      this.chkVFlip.ForeColor = System.Drawing.Color.White;
      this.chkVFlip.Location = new System.Drawing.Point(186, 127);
      this.chkVFlip.Name = "chkVFlip";
      this.chkVFlip.Size = new System.Drawing.Size(52, 17);
      this.chkVFlip.TabIndex = 10;
      this.chkVFlip.Text = "V Flip";
      this.chkVFlip.UseVisualStyleBackColor = true;
      // 
      // chkHFlip
      // 
      this.chkHFlip.AutoSize = true;
      this.chkHFlip.ForeColor = System.Drawing.Color.White;
      this.chkHFlip.Location = new System.Drawing.Point(121, 127);
      this.chkHFlip.Name = "chkHFlip";
      this.chkHFlip.Size = new System.Drawing.Size(53, 17);
      this.chkHFlip.TabIndex = 9;
      this.chkHFlip.Text = "H Flip";
      this.chkHFlip.UseVisualStyleBackColor = true;
      // 
      // lblFlip
      // 
      this.lblFlip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblFlip.ForeColor = System.Drawing.Color.White;
      this.lblFlip.Location = new System.Drawing.Point(14, 124);
      this.lblFlip.Name = "lblFlip";
      this.lblFlip.Size = new System.Drawing.Size(100, 23);
      this.lblFlip.TabIndex = 8;
      this.lblFlip.Text = "Flip";
      // 
      // txtReelManual
      // 
      this.txtReelManual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtReelManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.txtReelManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtReelManual.Location = new System.Drawing.Point(121, 259);
      this.txtReelManual.Name = "txtReelManual";
      this.txtReelManual.Size = new System.Drawing.Size(278, 20);
      this.txtReelManual.TabIndex = 19;
      // 
      // cboReelLocation
      // 
      this.cboReelLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboReelLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.cboReelLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboReelLocation.FormattingEnabled = true;
      this.cboReelLocation.Location = new System.Drawing.Point(121, 283);
      this.cboReelLocation.Name = "cboReelLocation";
      this.cboReelLocation.Size = new System.Drawing.Size(279, 21);
      this.cboReelLocation.TabIndex = 20;
      // 
      // cboReelSelection
      // 
      this.cboReelSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboReelSelection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.cboReelSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboReelSelection.FormattingEnabled = true;
      this.cboReelSelection.Location = new System.Drawing.Point(121, 234);
      this.cboReelSelection.Name = "cboReelSelection";
      this.cboReelSelection.Size = new System.Drawing.Size(279, 21);
      this.cboReelSelection.TabIndex = 18;
      this.cboReelSelection.SelectedIndexChanged += new System.EventHandler(this.cboReelSelection_SelectedIndexChanged);
      // 
      // cboMetadata
      // 
      this.cboMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboMetadata.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.cboMetadata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboMetadata.FormattingEnabled = true;
      this.cboMetadata.Location = new System.Drawing.Point(121, 209);
      this.cboMetadata.Name = "cboMetadata";
      this.cboMetadata.Size = new System.Drawing.Size(279, 21);
      this.cboMetadata.TabIndex = 16;
      // 
      // cboColor
      // 
      this.cboColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboColor.FormattingEnabled = true;
      this.cboColor.Location = new System.Drawing.Point(121, 183);
      this.cboColor.Name = "cboColor";
      this.cboColor.Size = new System.Drawing.Size(279, 21);
      this.cboColor.TabIndex = 14;
      // 
      // cboTransfer
      // 
      this.cboTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboTransfer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.cboTransfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboTransfer.FormattingEnabled = true;
      this.cboTransfer.Location = new System.Drawing.Point(121, 157);
      this.cboTransfer.Name = "cboTransfer";
      this.cboTransfer.Size = new System.Drawing.Size(279, 21);
      this.cboTransfer.TabIndex = 12;
      // 
      // cboRange
      // 
      this.cboRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboRange.FormattingEnabled = true;
      this.cboRange.Location = new System.Drawing.Point(121, 99);
      this.cboRange.Name = "cboRange";
      this.cboRange.Size = new System.Drawing.Size(279, 21);
      this.cboRange.TabIndex = 7;
      // 
      // cboDepth
      // 
      this.cboDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboDepth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.cboDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboDepth.FormattingEnabled = true;
      this.cboDepth.Location = new System.Drawing.Point(121, 47);
      this.cboDepth.Name = "cboDepth";
      this.cboDepth.Size = new System.Drawing.Size(279, 21);
      this.cboDepth.TabIndex = 3;
      // 
      // txtImageSize
      // 
      this.txtImageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtImageSize.BackColor = System.Drawing.Color.Black;
      this.txtImageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(146)))), ((int)(((byte)(61)))));
      this.txtImageSize.Location = new System.Drawing.Point(121, 73);
      this.txtImageSize.Name = "txtImageSize";
      this.txtImageSize.ReadOnly = true;
      this.txtImageSize.Size = new System.Drawing.Size(279, 20);
      this.txtImageSize.TabIndex = 5;
      this.txtImageSize.Text = "Derived From the MXF";
      // 
      // lblReel
      // 
      this.lblReel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblReel.ForeColor = System.Drawing.Color.White;
      this.lblReel.Location = new System.Drawing.Point(14, 234);
      this.lblReel.Name = "lblReel";
      this.lblReel.Size = new System.Drawing.Size(100, 70);
      this.lblReel.TabIndex = 17;
      this.lblReel.Text = "Reel";
      // 
      // lblMetadata
      // 
      this.lblMetadata.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblMetadata.ForeColor = System.Drawing.Color.White;
      this.lblMetadata.Location = new System.Drawing.Point(14, 208);
      this.lblMetadata.Name = "lblMetadata";
      this.lblMetadata.Size = new System.Drawing.Size(100, 23);
      this.lblMetadata.TabIndex = 15;
      this.lblMetadata.Text = "Metadata";
      // 
      // lblColor
      // 
      this.lblColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblColor.ForeColor = System.Drawing.Color.White;
      this.lblColor.Location = new System.Drawing.Point(14, 182);
      this.lblColor.Name = "lblColor";
      this.lblColor.Size = new System.Drawing.Size(100, 23);
      this.lblColor.TabIndex = 13;
      this.lblColor.Text = "Color";
      // 
      // lblTransfer
      // 
      this.lblTransfer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblTransfer.ForeColor = System.Drawing.Color.White;
      this.lblTransfer.Location = new System.Drawing.Point(14, 156);
      this.lblTransfer.Name = "lblTransfer";
      this.lblTransfer.Size = new System.Drawing.Size(100, 23);
      this.lblTransfer.TabIndex = 11;
      this.lblTransfer.Text = "Transfer";
      // 
      // lblRange
      // 
      this.lblRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblRange.ForeColor = System.Drawing.Color.White;
      this.lblRange.Location = new System.Drawing.Point(14, 98);
      this.lblRange.Name = "lblRange";
      this.lblRange.Size = new System.Drawing.Size(100, 23);
      this.lblRange.TabIndex = 6;
      this.lblRange.Text = "Range";
      // 
      // lblImageSize
      // 
      this.lblImageSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblImageSize.ForeColor = System.Drawing.Color.White;
      this.lblImageSize.Location = new System.Drawing.Point(14, 72);
      this.lblImageSize.Name = "lblImageSize";
      this.lblImageSize.Size = new System.Drawing.Size(100, 23);
      this.lblImageSize.TabIndex = 4;
      this.lblImageSize.Text = "Image Size";
      // 
      // lblDepth
      // 
      this.lblDepth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblDepth.ForeColor = System.Drawing.Color.White;
      this.lblDepth.Location = new System.Drawing.Point(14, 46);
      this.lblDepth.Name = "lblDepth";
      this.lblDepth.Size = new System.Drawing.Size(100, 23);
      this.lblDepth.TabIndex = 2;
      this.lblDepth.Text = "Depth";
      // 
      // txtFileType
      // 
      this.txtFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFileType.BackColor = System.Drawing.Color.Black;
      this.txtFileType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(146)))), ((int)(((byte)(61)))));
      this.txtFileType.Location = new System.Drawing.Point(121, 21);
      this.txtFileType.Name = "txtFileType";
      this.txtFileType.ReadOnly = true;
      this.txtFileType.Size = new System.Drawing.Size(279, 20);
      this.txtFileType.TabIndex = 1;
      this.txtFileType.Text = "Derived From the MXF";
      // 
      // lblSampling
      // 
      this.lblSampling.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.lblSampling.ForeColor = System.Drawing.Color.White;
      this.lblSampling.Location = new System.Drawing.Point(14, 20);
      this.lblSampling.Name = "lblSampling";
      this.lblSampling.Size = new System.Drawing.Size(100, 23);
      this.lblSampling.TabIndex = 0;
      this.lblSampling.Text = "Sampling";
      // 
      // DPXFileSetupCtrl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.Controls.Add(this.groupFileSetup);
      this.Name = "DPXFileSetupCtrl";
      this.Size = new System.Drawing.Size(442, 339);
      this.groupFileSetup.ResumeLayout(false);
      this.groupFileSetup.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Child controls created by InitializeComponent; the cbo and chk fields hold the values behind
    /// the typed properties.
    /// </summary>
    private System.Windows.Forms.GroupBox groupFileSetup;
    private System.Windows.Forms.Label lblSampling;
    private System.Windows.Forms.Label lblDepth;
    private System.Windows.Forms.Label lblImageSize;
    private System.Windows.Forms.Label lblRange;
    private System.Windows.Forms.Label lblTransfer;
    private System.Windows.Forms.Label lblColor;
    private System.Windows.Forms.Label lblMetadata;
    private System.Windows.Forms.Label lblReel;
    private System.Windows.Forms.TextBox txtFileType;
    private System.Windows.Forms.ComboBox cboDepth;
    private System.Windows.Forms.TextBox txtImageSize;
    private System.Windows.Forms.ComboBox cboRange;
    private System.Windows.Forms.ComboBox cboTransfer;
    private System.Windows.Forms.ComboBox cboColor;
    private System.Windows.Forms.ComboBox cboMetadata;
    private System.Windows.Forms.ComboBox cboReelSelection;
    private System.Windows.Forms.TextBox txtReelManual;
    private System.Windows.Forms.ComboBox cboReelLocation;
    private System.Windows.Forms.Label lblFlip;
    private System.Windows.Forms.CheckBox chkVFlip;
    private System.Windows.Forms.CheckBox chkHFlip;
  }
}
