/*
 * Describes the conversion settings block and the enum values a native library reads, and declares
 * two blocking entry points into it: MXF to DPX and MXF to MXF. A caller usually takes GetDefault,
 * changes single fields, then passes the struct by reference with the paths, the frame range and
 * two callbacks. Because the layout is sequential, the field order here is the order the native
 * side sees.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Sony.mxf2dpx
{
	/// <summary>
	/// Only instance fields are laid out, so the constants below don't affect the struct's size.
	/// Reordering or inserting fields changes what the native code reads at each offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct MXF2DPXControlExt
{

	/// <summary>
	/// Sets every field directly from its argument. The values are not range-checked, so any short
	/// goes into bpp.
	/// </summary>
	public MXF2DPXControlExt(MetadataType metadataType, ImageEndianess imageEndianess, SignalLevelRange range, short bpp,
	TransferCharacteristic transferCharacteristic, Colorimetric colorimetric, ImageOrientation orientation,
	ReelSelection reelSelection, ReelLocation reelLocation, string manualReel)
		{
			this.metadataType = metadataType;
			this.imageEndianess = imageEndianess;
			this.range = range;
			this.bpp = bpp;
			this.transferCharacteristic = transferCharacteristic;
			this.colorimetric = colorimetric;
			this.orientation = orientation;
			this.reelSelection = reelSelection;
			this.reelLocation = reelLocation;
			this.manualReel = manualReel;
		}

	/// <summary>
	/// Copies each field in turn, which gives the same result as plain struct assignment. The
	/// manualReel reference is shared, and strings can't be changed in place.
	/// </summary>
	public MXF2DPXControlExt(MXF2DPXControlExt other)
		{
			metadataType = other.metadataType;
			imageEndianess = other.imageEndianess;
			range = other.range;
			bpp = other.bpp;
			transferCharacteristic = other.transferCharacteristic;
			colorimetric = other.colorimetric;
			orientation = other.orientation;
			reelSelection = other.reelSelection;
			reelLocation = other.reelLocation;
			manualReel = other.manualReel;
		}

	public static MXF2DPXControlExt GetDefault()
		{
			// DEFAULT_BPP is an int constant of 10, and it converts implicitly to the short
			// parameter only because it is a constant that fits. The empty manualReel is
			// marshalled as a pointer to an empty string rather than a null pointer.
			return new MXF2DPXControlExt(MXF2DPXControlExt.DEFAULT_METADATATYPE, MXF2DPXControlExt.DEFAULT_IMAGEENDIANESS,
			                             MXF2DPXControlExt.DEFAULT_SIGNALLEVELRANGE, MXF2DPXControlExt.DEFAULT_BPP,
			                             MXF2DPXControlExt.DEFAULT_TRANSFERCHARACTERISTIC,
			                             MXF2DPXControlExt.DEFAULT_COLORIMETRIC, MXF2DPXControlExt.DEFAULT_IMAGEORIENTATION,
			                             MXF2DPXControlExt.DEFAULT_REELSELECTION, MXF2DPXControlExt.DEFAULT_REELLOCATION,
			                             "");

		}

	public const MetadataType DEFAULT_METADATATYPE = MetadataType.METADATA_OFF;
	public const ImageEndianess DEFAULT_IMAGEENDIANESS = ImageEndianess.IMAGE_ENDIAN_BIG;
	public const SignalLevelRange DEFAULT_SIGNALLEVELRANGE = SignalLevelRange.RANGE_FULL_TO_FULL;
	/// <summary>
	/// Values outside BitDepth are not rejected here.
	/// </summary>
	public const int DEFAULT_BPP = (int)BitDepth.BIT_DEPTH_10;
	public const TransferCharacteristic DEFAULT_TRANSFERCHARACTERISTIC = TransferCharacteristic.TRANSFER_LINEAR;
	public const Colorimetric DEFAULT_COLORIMETRIC = Colorimetric.COLOR_SMPTE_274M;
	public const ImageOrientation DEFAULT_IMAGEORIENTATION = ImageOrientation.LINE_LEFT2RIGHT_FRAME_TOP2BOTTOM;
	public const ReelSelection DEFAULT_REELSELECTION = ReelSelection.REEL_MXF_REEL;
	public const ReelLocation DEFAULT_REELLOCATION = ReelLocation.REEL_INPUT_DEVICE_NAME;


	public MetadataType metadataType;
	public ImageEndianess imageEndianess;
	public SignalLevelRange range;
	/// <summary>
	/// Kept as a 16-bit field; every BitDepth value (8, 10, 16) fits.
	/// </summary>
	public short bpp;
	public TransferCharacteristic transferCharacteristic;
	public Colorimetric colorimetric;
	public ImageOrientation orientation;
	public ReelSelection reelSelection;
	public ReelLocation reelLocation;
	/// <summary>
	/// Marshalled as a pointer to a null-terminated UTF-16 string, so this field is pointer-sized
	/// and the struct's size differs between 32- and 64-bit processes.
	/// </summary>
	[MarshalAs(UnmanagedType.LPWStr)]
	public string manualReel;
}

public enum ImageType
{
	IMAGE_TYPE_UNKNOWN = 0,
	IMAGE_TYPE_DPX422 = 1,
	IMAGE_TYPE_DPX444 = 2
}

/// <summary>
/// Each value equals its bit count, so a cast yields bpp directly, as DEFAULT_BPP does.
/// </summary>
public enum BitDepth
{
	BIT_DEPTH_8 = 8,
	BIT_DEPTH_10 = 10,
	BIT_DEPTH_16 = 16
}

public enum ImageEndianess
{
	IMAGE_ENDIAN_BIG = 0,
	IMAGE_ENDIAN_LITTLE = 1
}

/// <summary>
/// The values skip 2 and 3, so they don't match declaration positions; COLOR_SMPTE_274M crosses as
/// 5.
/// </summary>
public enum Colorimetric
{
	COLOR_USER_DEFINED = 0,
	COLOR_PRINTING_DENSITY = 1,
	COLOR_UNSPECIFIED_VIDEO = 4,
	COLOR_SMPTE_274M = 5,
	COLOR_ITU_R_709_4 = 6
}

public enum ExportFileTypes
{
	DPX = 0,
	MXF = 1
}

public enum ImageOrientation
{
	LINE_LEFT2RIGHT_FRAME_TOP2BOTTOM = 0,
	LINE_RIGHT2LEFT_FRAME_TOP2BOTTOM = 1,
	LINE_LEFT2RIGHT_FRAME_BOTTOM2TOP = 2,
	LINE_RIGHT2LEFT_FRAME_BOTTOM2TOP = 3
}

public enum SignalLevelRange
{
	RANGE_HEAD_TO_FULL = 0,
	RANGE_HEAD_TO_HEAD = 1,
	RANGE_FULL_TO_FULL = 2
}

public enum MetadataType
{
	METADATA_OFF = 0,
	METADATA_ALL_DATA = 1,
	METADATA_KEYKODE_ONLY = 2
}

public enum TransferCharacteristic
{
	TRANSFER_USER_DEFINED = 0,
	TRANSFER_PRINTING_DENSITY = 1,
	TRANSFER_LINEAR = 2,
	TRANSFER_LOGARITHMIC = 3,
	TRANSFER_UNSPECIFIED_VIDEO = 4,
	TRANSFER_SMPTE_274M = 5,
	TRANSFER_ITU_R_709_4 = 6
}

public enum ReelSelection
{
	REEL_MXF_REEL = 0,
	REEL_MANUAL = 1,
	REEL_MXF_CASSETTE_ID = 2
}

public enum ReelLocation
{
	REEL_CREATOR = 0,
	REEL_INPUT_DEVICE_NAME = 1,
	REEL_TV_RESERVED = 2
}

/// <summary>
/// The managed API over the native conversion library. Both calls block until the conversion has
/// ended; progress, cancelling and errors go through the two delegates.
/// </summary>
public class MXF2DPXApi
{
	/// <summary>
	/// Called as frames are done; returning false stops the conversion there.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	[return: MarshalAs(UnmanagedType.Bool)]
	public delegate bool ProgessDelegate(long framesDone, long framesTotal);

	/// <summary>
	/// The message arrives as a Unicode string, converted by the marshaller on each call.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	public delegate void ErrorDelegate(int errorCode, string message);

	/// <summary>
	/// The delegate arguments are kept alive by the marshaller for the length of this blocking
	/// call. The overwrite bool crosses as a 4-byte Win32 BOOL, and the control struct is passed by
	/// pointer.
	/// </summary>
	[DllImport(Native.DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
	public static extern void MXF2DPXConvertMXF(string mxfPath, ref DPXFilenameExt dpxFilename, bool overwrite,
	                                            ref MXF2DPXControlExt mxf2dpxControl, long inFrame, long outFrame,
	                                            ProgessDelegate reportProgress, ErrorDelegate reportError);

	/// <summary>
	/// Same shape as the DPX call, but the output is a plain path string and the same control
	/// struct is reused.
	/// </summary>
	[DllImport(Native.DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
	public static extern void MXF2MXFConvertMXF(string mxfPath, string outPath, bool overwrite,
	                                            ref MXF2DPXControlExt control, long inFrame, long outFrame,
	                                            ProgessDelegate reportProgress, ErrorDelegate reportError);
}

}
