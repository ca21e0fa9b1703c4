/*
 * Provides a Windows Forms panel for naming exported DPX frame files: a base name, a delimiter, a
 * digit count, and a start number taken from a clip's in point as either a frame or a timecode.
 * The host calls Initialise or SetIn with a ClipPoint and a frame count. setStartEnd then picks
 * the start from that point and clamps it, and the Start setter pushes it into the numeric box,
 * which refreshes the read-only End field. Changes to the name, digits or delimiter rebuild a
 * preview filename, with '@' marking each digit position.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Drawing;

namespace Sony.mxf2dpx
{
	/// <summary>
	/// Equality compares both frame and timecode, but &lt; and &gt; compare only frame, so two
	/// points can be neither less, greater nor equal.
	/// </summary>
	public struct ClipPoint
	{
		public long frame;
		public long timecode;

		public ClipPoint( long frame, long timecode )
		{
			this.frame = frame;
			this.timecode = timecode;
		}

		public static bool operator== (ClipPoint lhs, ClipPoint rhs )
		{
			return lhs.frame == rhs.frame &&
					lhs.timecode == rhs.timecode;
		}

		public static bool operator!= (ClipPoint lhs, ClipPoint rhs )
		{
			return !(lhs == rhs);
		}

		public static bool operator< (ClipPoint lhs, ClipPoint rhs )
		{
			return lhs.frame < rhs.frame;
		}

		public static bool operator> (ClipPoint lhs, ClipPoint rhs )
		{
			return lhs.frame > rhs.frame;
		}

		/// <summary>
		/// Advances frame and timecode by the same count, e.g. (10, 3600) + 5 gives (15, 3605).
		/// </summary>
		public static ClipPoint operator+ ( ClipPoint lhs, long duration )
		{
			return new ClipPoint( lhs.frame + duration, lhs.timecode + duration );
		}

		public override bool Equals(object obj)
		{
			if(!(obj is ClipPoint))
			{
			    return false;			    
			}
			
			return this == (ClipPoint)obj;			
		}
 
      public override int GetHashCode()
      {
       return base.GetHashCode();
      }
	}


	public class DPXFileNamingCtrl : UserControl
	{
		/// <summary>
		/// Matches nudStart's Maximum of int.MaxValue, so a clamped start always fits the control.
		/// </summary>
		public const long MaxStart = int.MaxValue;
		public ResourceManager resources;
		private Color enabledForeColor;
		private Color enabledBackColor;
		private Color disabledForeColor;
		private Color disabledBackColor;

		private IContainer components = null;
		private GroupBox groupFileNaming;
		private ComboBox cboDelimiter;
		private Label lblDelimiter;
		private Label lblDigit;
		private Label lblStart;
		private Label lblBaseName;
		private Label lblFilename;
		private TextBox txtFilename;
		private TextBox txtBaseName;
		private NumericUpDown nudStart;
		private CheckBox chkTimecode;
		private NumericUpDown nudDigits;
		private FolderBrowserDialog folderBrowserDlg;
		private TextBox txtEnd;
		private Label lblEnd;

		public string BaseName
		{
			get
			{
				return txtBaseName.Text;
			}
			set
			{
				txtBaseName.Text = value;
				showExample();
			}
		}

		public long Start
		{
			get
			{
				return Math.Min((long)nudStart.Value, MaxStart);
			}
			// Assigning a new Value raises ValueChanged, and StartChanged recomputes End from it.
			// When the value is unchanged, no event fires, so the else branch calls setEnd
			// directly to keep End in step with a new frameCount.
			private set
			{
				long start = Math.Min( value, MaxStart );
				if( nudStart.Value != start )
				{
					nudStart.Value = start;
				}
				else
				{
					setEnd();
				}
			}
		}

		public bool Timecode
		{
			get
			{
				return chkTimecode.Checked;
			}
			set
			{
				chkTimecode.Checked = value;
			}
		}

		public int Digits
		{
			get
			{
				return (int)nudDigits.Value;
			}
			set
			{
				nudDigits.Value = value;
			}
		}

		/// <summary>
		/// The index-to-enum mapping relies on the combo items being added in the constructor's
		/// order: underbar, period, minus.
		/// </summary>
		public char DelimiterChar
		{
			get
			{
				DPXFilenameExt.Delimiters delim = DPXEnumUtils.getEnumValue<DPXFilenameExt.Delimiters>( cboDelimiter.SelectedIndex );
				return DPXFilenameExt.GetDelimiter( delim );
			}
			set
			{
				cboDelimiter.SelectedIndex = (int)DPXFilenameExt.GetDelimiter( value );
			}
		}

		private ClipPoint inPoint = new ClipPoint( 0, 0 );
		private long frameCount = 1;

		public DPXFileNamingCtrl()
		{
			int index = 0;

			InitializeComponent();

			resources = DPXFileNaming.ResourceManager;
			// The editable base-name box supplies the normal colours, and the read-only End box
			// supplies the colours used for locked fields.
			enabledForeColor = txtBaseName.ForeColor;
			enabledBackColor = txtBaseName.BackColor;
			disabledForeColor = txtEnd.ForeColor;
			disabledBackColor = txtEnd.BackColor;

			index = cboDelimiter.Items.Add( resources.GetString( "DELIMITER_UNDERBAR" ) );
			cboDelimiter.Items.Add( resources.GetString( "DELIMITER_PERIOD" ) );
			cboDelimiter.Items.Add( resources.GetString( "DELIMITER_MINUS" ) );
			cboDelimiter.SelectedIndex = index;
			showExample();

			// Runs before StartChanged is attached, so the else branch of the setter fills End;
			// with frameCount 1 it shows 0.
			Start = 0;
			txtEnd.Text = Start.ToString();

			txtBaseName.TextChanged += new EventHandler( ExampleChanged );
			nudDigits.ValueChanged += new EventHandler( ExampleChanged );
			cboDelimiter.SelectedIndexChanged += new EventHandler( ExampleChanged );

			chkTimecode.CheckedChanged += new EventHandler( StartStopChanged );
			nudStart.ValueChanged += new EventHandler( StartChanged );
		}

		/// <summary>
		/// Uses the MXF path's file name without its extension as the base name, then derives Start
		/// from the new in point.
		/// </summary>
		public void Initialise( string mxfUrl, ClipPoint startPoint, long frameCount )
		{
			BaseName = Path.GetFileNameWithoutExtension( mxfUrl );
			inPoint = startPoint;
			this.frameCount = frameCount;

			setStartEnd();
		}

		public void SetIn( ClipPoint inPoint, long frameCount )
		{
			this.inPoint = inPoint;
			this.frameCount = frameCount;
			setStartEnd();
		}

		public void SetBaseNameReadOnly( bool readOnly )
		{
			if( readOnly )
			{
				txtBaseName.ReadOnly = true;
				txtBaseName.ForeColor = disabledForeColor;
				txtBaseName.BackColor = disabledBackColor;
			}
			else
			{
				txtBaseName.ReadOnly = false;
				txtBaseName.ForeColor = enabledForeColor;
				txtBaseName.BackColor = enabledBackColor;
			}
		}

		/// <summary>
		/// With TC checked, the start follows the in point's timecode and the box is locked.
		/// Otherwise it uses the frame number and stays editable. A user-typed start is overwritten
		/// whenever this runs.
		/// </summary>
		private void setStartEnd()
		{
			if( Timecode )
			{
				nudStart.ReadOnly = true;
				nudStart.ForeColor = disabledForeColor;
				nudStart.BackColor = disabledBackColor;
				
			}
			else
			{
				nudStart.ReadOnly = false;
				nudStart.ForeColor = enabledForeColor;
				nudStart.BackColor = enabledBackColor;
			}

			Start = GetStart();
		}

		private void setEnd()
		{
			// The last file number in the range, e.g. Start 100 with 25 frames gives 124. A
			// frameCount of 0 gives Start - 1.
			long end = Start + frameCount - 1;

			txtEnd.Text = end.ToString();
		}

		private void showExample()
		{
			string baseName = resources.GetString( "BASE_NAME_DEFAULT" );
			StringBuilder filenameBuf = new StringBuilder();

			// An empty base name drops both the name and the delimiter, so 6 digits gives
			// "@@@@@@.DPX".
			if( !String.IsNullOrEmpty( txtBaseName.Text ) )
			{			
				filenameBuf.Append( txtBaseName.Text );
				filenameBuf.Append( DelimiterChar );
			}

			filenameBuf.Append( '@', Digits );
			filenameBuf.Append( ".DPX" );
			txtFilename.Text = filenameBuf.ToString();
		}

		private void ExampleChanged( object sender, EventArgs e )
		{
			showExample();
		}

		private void StartStopChanged( object sender, EventArgs e )
		{
			setStartEnd();
		}

		private void StartChanged( object sender, EventArgs e )
		{
			setEnd();
		}

		/// <summary>
		/// Clamps into 0..MaxStart: -5 becomes 0, and 3,000,000,000 becomes 2147483647.
		/// </summary>
		private long maxOrdinal( long frame )
		{
			return Math.Min( MaxStart, Math.Max( 0, frame ) );
		}

		private long GetStart()
		{
			long start = 0;

			if( Timecode )
			{
				start = inPoint.timecode;
			}
			else
			{
				start = inPoint.frame;
			}

			return maxOrdinal( start );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and lays out the child controls. Digits is limited to 4..10 (default 6), and
		/// Start's upper bound equals MaxStart.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupFileNaming = new GroupBox();
			this.txtEnd = new TextBox();
			this.lblEnd = new Label();
			this.nudDigits = new NumericUpDown();
			this.chkTimecode = new CheckBox();
			this.nudStart = new NumericUpDown();
			this.txtBaseName = new TextBox();
			this.cboDelimiter = new ComboBox();
			this.lblDelimiter = new Label();
			this.lblDigit = new Label();
			this.lblStart = new Label();
			this.lblBaseName = new Label();
			this.txtFilename = new TextBox();
			this.lblFilename = new Label();
			this.folderBrowserDlg = new FolderBrowserDialog();
			this.groupFileNaming.SuspendLayout();
			((ISupportInitialize)(this.nudDigits)).BeginInit();
			((ISupportInitialize)(this.nudStart)).BeginInit();
			this.SuspendLayout();
			// 
			// groupFileNaming
			// 
			this.groupFileNaming.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupFileNaming.Controls.Add( this.txtEnd );
			this.groupFileNaming.Controls.Add( this.lblEnd );
			this.groupFileNaming.Controls.Add( this.nudDigits );
			this.groupFileNaming.Controls.Add( this.chkTimecode );
			this.groupFileNaming.Controls.Add( this.nudStart );
			this.groupFileNaming.Controls.Add( this.txtBaseName );
			this.groupFileNaming.Controls.Add( this.cboDelimiter );
			this.groupFileNaming.Controls.Add( this.lblDelimiter );
			this.groupFileNaming.Controls.Add( this.lblDigit );
			this.groupFileNaming.Controls.Add( this.lblStart );
			this.groupFileNaming.Controls.Add( this.lblBaseName );
			this.groupFileNaming.Controls.Add( this.txtFilename );
			this.groupFileNaming.Controls.Add( this.lblFilename );
			this.groupFileNaming.Location = new Point( 14, 4 );
			this.groupFileNaming.Name = "groupFileNaming";
			this.groupFileNaming.Size = new Size( 414, 187 );
			this.groupFileNaming.TabIndex = 0;
			this.groupFileNaming.TabStop = false;
			// 
			// txtEnd
			// 
			this.txtEnd.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.txtEnd.BackColor = Color.Black;
			this.txtEnd.ForeColor = Color.FromArgb( 211, 146, 61 );
			this.txtEnd.Location = new Point( 121, 99 );
			this.txtEnd.Name = "txtEnd";
			this.txtEnd.ReadOnly = true;
			this.txtEnd.Size = new Size( 279, 20 );
			this.txtEnd.TabIndex = 8;
			// 
			// lblEnd
			// 
			this.lblEnd.BackColor = Color.FromArgb( 77, 77, 77 );
			this.lblEnd.ForeColor = Color.White;
			this.lblEnd.Location = new Point( 14, 98 );
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new Size( 100, 23 );
			this.lblEnd.TabIndex = 7;
			this.lblEnd.Text = "End";
			// 
			// nudDigits
			// 
			this.nudDigits.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.nudDigits.BackColor = Color.FromArgb( 196, 196, 196 );
			this.nudDigits.Location = new Point( 121, 125 );
			this.nudDigits.Maximum = new decimal( new int[] { 10, 0, 0, 0 } );
			this.nudDigits.Minimum = new decimal( new int[] { 4, 0, 0, 0 } );
			this.nudDigits.Name = "nudDigits";
			this.nudDigits.Size = new Size( 279, 20 );
			this.nudDigits.TabIndex = 10;
			this.nudDigits.Value = new decimal( new int[] { 6, 0, 0, 0 } );
			// 
			// chkTimecode
			// 
			this.chkTimecode.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.chkTimecode.AutoSize = true;
			this.chkTimecode.ForeColor = Color.White;
			this.chkTimecode.Location = new Point( 333, 75 );
			this.chkTimecode.Name = "chkTimecode";
			this.chkTimecode.Size = new Size( 40, 17 );
			this.chkTimecode.TabIndex = 6;
			this.chkTimecode.Text = "TC";
			this.chkTimecode.UseVisualStyleBackColor = true;
			// 
			// nudStart
			// 
			this.nudStart.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.nudStart.BackColor = Color.FromArgb( 196, 196, 196 );
			this.nudStart.Location = new Point( 121, 73 );
			this.nudStart.Maximum = new decimal( new int[] { int.MaxValue, 0, 0, 0 } );
			this.nudStart.Name = "nudStart";
			this.nudStart.Size = new Size( 206, 20 );
			this.nudStart.TabIndex = 5;
			// 
			// txtBaseName
			// 
			this.txtBaseName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.txtBaseName.BackColor = Color.FromArgb( 196, 196, 196 );
			this.txtBaseName.BorderStyle = BorderStyle.FixedSingle;
			this.txtBaseName.Location = new Point( 121, 47 );
			this.txtBaseName.Name = "txtBaseName";
			this.txtBaseName.Size = new Size( 279, 20 );
			this.txtBaseName.TabIndex = 3;
			// 
			// cboDelimiter
			// 
			this.cboDelimiter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.cboDelimiter.BackColor = Color.FromArgb( 196, 196, 196 );
			this.cboDelimiter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboDelimiter.FormattingEnabled = true;
			this.cboDelimiter.Location = new Point( 121, 151 );
			this.cboDelimiter.Name = "cboDelimiter";
			this.cboDelimiter.Size = new Size( 279, 21 );
			this.cboDelimiter.TabIndex = 12;
			// 
			// lblDelimiter
			// 
			this.lblDelimiter.BackColor = Color.FromArgb( 77, 77, 77 );
			this.lblDelimiter.ForeColor = Color.White;
			this.lblDelimiter.Location = new Point( 14, 150 );
			this.lblDelimiter.Name = "lblDelimiter";
			this.lblDelimiter.Size = new Size( 100, 23 );
			this.lblDelimiter.TabIndex = 11;
			this.lblDelimiter.Text = "Delimiter";
			// 
			// lblDigit
			// 
			this.lblDigit.BackColor = Color.FromArgb( 77, 77, 77 );
			this.lblDigit.ForeColor = Color.White;
			this.lblDigit.Location = new Point( 14, 124 );
			this.lblDigit.Name = "lblDigit";
			this.lblDigit.Size = new Size( 100, 23 );
			this.lblDigit.TabIndex = 9;
			this.lblDigit.Text = "Digit";
			// 
			// lblStart
			// 
			this.lblStart.BackColor = Color.FromArgb( 77, 77, 77 );
			this.lblStart.ForeColor = Color.White;
			this.lblStart.Location = new Point( 14, 72 );
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new Size( 100, 23 );
			this.lblStart.TabIndex = 4;
			this.lblStart.Text = "Start";
			// 
			// lblBaseName
			// 
			this.lblBaseName.BackColor = Color.FromArgb( 77, 77, 77 );
			this.lblBaseName.ForeColor = Color.White;
			this.lblBaseName.Location = new Point( 14, 46 );
			this.lblBaseName.Name = "lblBaseName";
			this.lblBaseName.Size = new Size( 100, 23 );
			this.lblBaseName.TabIndex = 2;
			this.lblBaseName.Text = "Base Name";
			// 
			// txtFilename
			// 
			this.txtFilename.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.txtFilename.BackColor = Color.Black;
			this.txtFilename.ForeColor = Color.FromArgb( 211, 146, 61 );
			this.txtFilename.Location = new Point( 121, 21 );
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.ReadOnly = true;
			this.txtFilename.Size = new Size( 279, 20 );
			this.txtFilename.TabIndex = 1;
			this.txtFilename.Text = "Show example";
			// 
			// lblFilename
			// 
			this.lblFilename.BackColor = Color.FromArgb( 77, 77, 77 );
			this.lblFilename.ForeColor = Color.White;
			this.lblFilename.Location = new Point( 14, 20 );
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new Size( 100, 23 );
			this.lblFilename.TabIndex = 0;
			this.lblFilename.Text = "Filename";
			// 
			// DPXFileNamingCtrl
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.FromArgb( 64, 64, 64 );
			this.Controls.Add( this.groupFileNaming );
			this.Name = "DPXFileNamingCtrl";
			this.Size = new Size( 442, 206 );
			this.groupFileNaming.ResumeLayout( false );
			this.groupFileNaming.PerformLayout();
			((ISupportInitialize)(this.nudDigits)).EndInit();
			((ISupportInitialize)(this.nudStart)).EndInit();
			this.ResumeLayout( false );
		}
	}
}
