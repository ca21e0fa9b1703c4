/*
 * Opens a file as a shell item and reads its thumbnail, title, properties and column text. Open
 * parses the path into an item ID list held in ppv, binds to the parent folder with
 * SHBindToParent, and wraps that folder as IFolderProperties in iPropertyStore, keeping ppidlLast
 * as the child's relative ID. Each reader method first checks IsValid and returns null until Open
 * has succeeded, then passes ppidlLast back to the folder. Release, called by Open and by Dispose,
 * frees ppv and the folder, so one instance can be reopened on another file.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Drawing;

namespace MXFMediaPlayer {
/// <summary>
/// Holds at most one opened item at a time; ppidlLast always points into the block owned by ppv, so
/// the two are set and cleared together.
/// </summary>
public class FilePropertyReader : IDisposable {
	/// <summary>
	/// Passed to SHBindToParent; it has the same value as IFolderContainer's GUID, and Open wraps
	/// the returned pointer as IFolderProperties.
	/// </summary>
	private readonly Guid IID_IStorage = new Guid("000214E6-0000-0000-C000-000000000046");
	/// <summary>
	/// Not readonly because GetTitle passes it by ref to GetUIObjectOf; its value equals
	/// IStringProvider's GUID, which is the type GetTitle casts the result to.
	/// </summary>
	private Guid IID_IPropertyStorage = new Guid("00021500-0000-0000-C000-000000000046");
	private string filename;
	private IFolderProperties iPropertyStore;
	/// <summary>
	/// Passed unchanged as the dwFlags argument of IStringProvider.GetString in GetTitle.
	/// </summary>
	private int cPropSpec = 8;
	/// <summary>
	/// Full item ID list from SHParseDisplayName, allocated by the COM task allocator and therefore
	/// freed with FreeCoTaskMem in Release.
	/// </summary>
	private IntPtr ppv = IntPtr.Zero;
	/// <summary>
	/// Relative ID that SHBindToParent returns as a pointer into ppv's block, not as a separate
	/// allocation.
	/// </summary>
	private IntPtr ppidlLast = IntPtr.Zero;
	private bool disposed = false;

	public FilePropertyReader() {
	}

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing) {
		// The flag makes second and later Dispose calls do nothing.
		if (!this.disposed) {
			this.Release();
			this.disposed = true;
		}
	}

	/// <summary>
	/// Each handle is reset after release, so calling this again does nothing. ppidlLast is only
	/// cleared, because its memory belongs to ppv and is freed with it.
	/// </summary>
	private void Release() {
		if (ppv != IntPtr.Zero) {
			Marshal.FreeCoTaskMem(ppv);
			ppv = IntPtr.Zero;
		}
		if (ppidlLast != IntPtr.Zero) {
			ppidlLast = IntPtr.Zero;
		}
		if (iPropertyStore != null) {
			Marshal.ReleaseComObject(iPropertyStore);
			iPropertyStore = null;
		}
	}

	private bool IsValid() {
		// All three are non-zero only when Open got through parsing, binding and wrapping.
		return (iPropertyStore != null && ppidlLast != IntPtr.Zero && ppv != IntPtr.Zero);
	}

	#region Win32 API declarations
	[DllImport("shell32.dll", CharSet = CharSet.None)]
	private static extern int SHGetDesktopFolder(ref IFolderContainer ppshf);

	[DllImport("shell32.dll", CharSet = CharSet.None)]
	private static extern int SHGetMalloc(out IntPtr hObject);

	/// <summary>
	/// sfgaoIn is 0, so no attributes are queried and psfgaoOut carries nothing useful.
	/// </summary>
	[DllImport("shell32.dll", CharSet = CharSet.None)]
	private static extern int SHParseDisplayName([MarshalAs(UnmanagedType.LPWStr)] string pszName, IntPtr pbc, out IntPtr ppidl, UInt32 sfgaoIn, out UInt32 psfgaoOut);

	[DllImport("shell32.dll", CharSet = CharSet.None)]
	private static extern bool SHGetPathFromIDList(IntPtr pidl, [Out()] [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszPath);

	/// <summary>
	/// LPStruct marshals the Guid as a pointer to it, matching the native REFIID parameter.
	/// </summary>
	[DllImport("shell32.dll", CharSet = CharSet.None)]
	private static extern int SHBindToParent(IntPtr pidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv, out IntPtr ppidlLast);

	/// <summary>
	/// Converts a STRRET from GetColumnDetails into a string; pidl is needed when the STRRET stores
	/// an offset into that ID list.
	/// </summary>
	[DllImport("shlwapi.dll")]
	private static extern int StrRetToBSTR(ref StrRetValue pstr, IntPtr pidl, [MarshalAs(UnmanagedType.BStr)] out string str);

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	[ComVisible(false)]
	public class NativeFileInfo {
		public uint Flags;
		public uint Reserved;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string FileName;
		public NativeFileInfo() {
		}
	}

	private class NativeMethods {
		[DllImport("shell32", CharSet = CharSet.Auto)]
		internal static extern int SHGetMalloc(ref IMemoryAllocator pMalloc);

		[DllImport("shell32", CharSet = CharSet.Auto)]
		internal static extern int SHGetDesktopFolder(ref IFolderContainer pDesktopFolder);

		[DllImport("shell32", CharSet = CharSet.Auto)]
		internal static extern int SHGetPathFromIDList(IntPtr pIDL, StringBuilder szPath);

		/// <summary>
		/// Image.FromHbitmap copies the bitmap, so GetThumbnail deletes the GDI handle right after.
		/// </summary>
		[DllImport("gdi32", CharSet = CharSet.Auto)]
		internal static extern int DeleteObject(IntPtr hObject);
	}

	/// <summary>
	/// Kind says which of the union's fields holds the string data, and StrRetToBSTR reads it
	/// accordingly. The union follows Kind at a pointer's alignment, offset 4 in a 32-bit process
	/// and 8 in a 64-bit one. It may also hold a 260-byte string inline, so the size is that of the
	/// 64-bit form, which leaves a 32-bit process 8 bytes to spare.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 272)]
	private struct StrRetValue {
		public uint Kind;

		public StrRetUnion Value;
	};

	/// <summary>
	/// Every field sits at offset 0, so they are views of the same bytes. The union itself is one
	/// pointer wide; room for an inline string comes from StrRetValue's fixed size.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	private struct StrRetUnion {
		[FieldOffset(0)]
		public IntPtr WidePointer;

		[FieldOffset(0)]
		public IntPtr Pointer;

		[FieldOffset(0)]
		public uint Offset;

		[FieldOffset(0)]
		public IntPtr Handle;

	};

	[ComImportAttribute()]
	[GuidAttribute("0000010C-0000-0000-C000-000000000046")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IPersist {
		[PreserveSig]
		void GetClassId(out Guid pClassID);
	}

	[ComImportAttribute()]
	[GuidAttribute("0000010B-0000-0000-C000-000000000046")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IPersistFile : IPersist {
		/// <summary>
		/// COM interop does not carry base interface methods into a derived vtable, so GetClassId
		/// is declared again to keep its slot first.
		/// </summary>
		new void GetClassId(out Guid pClassID);
		[PreserveSig]
		int IsDirty();

		[PreserveSig]
		void Load([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszFileName, uint dwMode);
		[PreserveSig]
		void Save([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszFileName, [In()] [MarshalAs(UnmanagedType.Bool)] bool fRemember);
		[PreserveSig]
		void SaveCopyAs([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszFileName);
		[PreserveSig]
		void Rename([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszFileName);
	}

	/// <summary>
	/// GetTitle obtains this through GetUIObjectOf; the ref string is sent in and replaced by
	/// whatever GetString writes back.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("00021500-0000-0000-C000-000000000046")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IStringProvider {
		[PreserveSig]
		void GetString(int dwFlags, [In()] [Out()] [MarshalAs(UnmanagedType.LPWStr)] ref string ppwszTip);
		[PreserveSig]
		void FreeString(IntPtr pv);
	}


	/// <summary>
	/// Methods follow the native vtable order after IUnknown; PreserveSig returns raw results
	/// instead of throwing.
	/// </summary>
	[ComImport()]
	[Guid("00000002-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMemoryAllocator {
		[PreserveSig]
		IntPtr Allocate(UInt32 cb);
		[PreserveSig]
		IntPtr Reallocate(IntPtr pv, UInt32 cb);
		[PreserveSig]
		void Free(IntPtr pv);
		[PreserveSig]
		UInt32 GetSize(IntPtr pv);
		[PreserveSig]
		Int16 DidAllocate(IntPtr pv);
		[PreserveSig]
		void Minimize();
	}

	/// <summary>
	/// Mask 0x177 is None|Read|Write|ShareExclusive|Priority|Create|DeleteOnRelease
	/// (1+2+4+0x10+0x20+0x40+0x100) and leaves out ShareDenyWrite. Unsafe 0xFC000 is NoCache
	/// through Temporary. Shared and Private share one value, as do Export, Import and Process, so
	/// those names compare equal.
	/// </summary>
	[Flags]
	private enum OpenFlags : uint {
		None = 1,
		Read = 2,
		Write = 4,
		ShareDenyWrite = 8,
		ShareExclusive = 0x00000010,
		Priority = 0x00000020,
		Create = 0x00000040,

		DeleteOnRelease = 0x00000100,
		Mask = 0x00000177,

		NoScan = 0x00002000,
		NoCache = 0x00004000,
		Transacted = 0x00008000,

		Directory = 0x00010000,
		Convert = 0x00020000,
		Hidden = 0x00040000,
		Temporary = 0x00080000,
		Unsafe = 0x000FC000,
		Direct = 0x10000000,
		Sequential = 0x20000000,
		RandomAccess = 0x40000000,
		Shared = 0x80000000,
		Private = 0x80000000,
		Reserved = 0x01000000,
		Append = 0x02000000,
		Trunc = 0x04000000,

		Inherit = 0x08000000,
		Enumerate = 0x00100000,
		Lock = 0x00200000,
		Export = 0x00400000,
		Import = 0x00400000,
		Process = 0x00400000,
		Preserve = 0x00800000,
		Combined = 0x70C50008
	}


	[ComImport]
	[Guid("000214F2-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IIdListEnumerator {
		[PreserveSig]
		uint Next(uint celt, out IntPtr rgelt, out IntPtr pceltFetched);
		[PreserveSig]
		uint Skip(uint celt);
		[PreserveSig]
		uint Reset();
		[PreserveSig]
		uint Clone(out IIdListEnumerator ppenum);
	}

	/// <summary>
	/// Same method shape as IIdListEnumerator under a different IID;
	/// IFolderProperties.GetItemEnumerator returns it.
	/// </summary>
	[ComImport]
	[Guid("0E700BE1-9DB6-11d1-A1CE-00C04FD75D13")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IItemEnumerator {
		[PreserveSig]
		uint Next(uint celt, out IntPtr rgelt, out IntPtr pceltFetched);
		[PreserveSig]
		uint Skip(uint celt);
		[PreserveSig]
		uint Reset();
		[PreserveSig]
		uint Clone(out IItemEnumerator ppenum);
	}

	/// <summary>
	/// With PreserveSig, HRESULTs come back as return values and nothing throws. IFolderProperties
	/// repeats these ten methods in this order, because the vtable slots must line up.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("000214E6-0000-0000-C000-000000000046")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IFolderContainer {
		[PreserveSig()]
		uint ParseDisplayName(IntPtr hwnd, IntPtr pbc, [In()] [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
		[PreserveSig()]
		uint EnumObjects(IntPtr hwnd, PropertyFlags grfFlags, out IIdListEnumerator ppenumIDList);

		[PreserveSig()]
		uint BindToObject(IntPtr pidl, IntPtr pbcReserved, [In()] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
		[PreserveSig()]
		uint BindToStorage(IntPtr pidl, IntPtr pbcReserved, [In()] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppvObj);

		[PreserveSig()]
		int CompareIds(int lParam, IntPtr pidl1, IntPtr pidl2);

		[PreserveSig()]
		uint CreateViewObject(IntPtr hWndOwner, [In()] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppvOut);

		[PreserveSig()]
		uint GetAttributesOf(int cidl, [In()] [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] IntPtr[] apidl, [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] OpenFlags[] rgfInOut);
		[PreserveSig()]
		uint GetUIObjectOf(IntPtr hWndOwner, int cidl, [In()] [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] IntPtr[] apidl, [In()] ref Guid riid, IntPtr rgfReserved, [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
		[PreserveSig()]
		uint GetDisplayNameOf(IntPtr pidl, ParseFlags uFlags, out StrRetValue pName);
		[PreserveSig()]
		uint SetNameOf(IntPtr hWnd, IntPtr pidl, [In()] [MarshalAs(UnmanagedType.LPWStr)] string pszName, ParseFlags uFlags, out IntPtr ppidlOut);
	}


	/// <summary>
	/// Without PreserveSig, a failing HRESULT from either method becomes an exception, which
	/// GetThumbnail catches.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("BB2E617C-0920-11d1-9A0B-00C04FC2D6C1")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IItemDetails {
		void GetDetailsText(
			[Out(), MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszPathBuffer,
				 int cch,
			ref int pdwPriority,
			ref PixelSize prgSize,
				 int dwRecClrDepth,
			ref int pdwFlags);

		void GetBitmap(out IntPtr phBmpThumbnail);
	}

	/// <summary>
	/// Single-bit values from 32 to 2048, used as the grfFlags type of EnumObjects.
	/// </summary>
	[Flags]
	private enum PropertyFlags : uint {
		Title = 32,
		Comment = 64,
		Author = 128,
		Keywords = 256,
		Subject = 512,
		Category = 1024,
		Rating = 2048
	}

	[Flags]
	private enum ParseFlags : uint {
		Default = 0,
		Forced = 1,
		Deferred = 4096,
		Lazy = 16384,
		Hidden = 32768
	}
	#endregion



	#region public members

	/// <summary>
	/// Sequential pair of ints passed by ref to GetDetailsText as the requested thumbnail size.
	/// </summary>
	public struct PixelSize {
		public int Width;
		public int Height;

		public PixelSize(int Width, int Height) {
			this.Width = Width;
			this.Height = Height;
		}
	}

	// Methods
	public bool Open(string _sFile) {
		// Dropping earlier handles first means a failed reopen leaves nothing from the previous
		// file, and IsValid returns false.
		this.Release();

		// An empty path skips all work and returns false; a null path throws on Length before the
		// try.
		if (_sFile.Length > 0) {
			filename = _sFile;
			try {

				uint pdwAttributes = 32;
				// The HRESULT is ignored; success is judged only by ppv becoming non-zero.
				SHParseDisplayName(filename, IntPtr.Zero, out ppv, 0, out pdwAttributes);
				if (ppv != IntPtr.Zero) {
					IntPtr iStorage = IntPtr.Zero;
					SHBindToParent(ppv, IID_IStorage, out iStorage, out ppidlLast);
					if (iStorage != IntPtr.Zero) {
						// The runtime callable wrapper adds its own reference, so Marshal.Release
						// drops the one SHBindToParent handed out.
						object o = Marshal.GetTypedObjectForIUnknown(iStorage, typeof(IFolderProperties));
						if (o != null) {
							iPropertyStore = (IFolderProperties)o;
						}
						Marshal.Release(iStorage);
					}
				}
			}
			catch (Exception ex) {
				// Any failure is shown to the user, and Open still returns IsValid's verdict on
				// whatever state was reached.
				MessageBox.Show(ex.Message);
			}

		}
		return IsValid();
	}

	public Bitmap GetThumbnail(Size size) {
		// Asks the folder for a details object for the one child, fetches a bitmap of the
		// requested size, and centers it on a gray canvas with a border.
		if (!IsValid()) {
			return null;
		}
		Bitmap bitmap = null;
		Guid IID_IItemDetails = new Guid(StringTable.GetString741());
		object o;
		// cidl is 1 to match the single-element array; the HRESULT is ignored and a null object
		// means failure.
		iPropertyStore.GetUIObjectOf(IntPtr.Zero, 1, new IntPtr[] { ppidlLast }, ref IID_IItemDetails, IntPtr.Zero, out o);
		if (o != null) {
			Bitmap newImage = null;
			IItemDetails iDetails = (IItemDetails)o;
			if (iDetails != null) {
				// Starts with the file name and has capacity 260, matching the cch passed to
				// GetDetailsText.
				StringBuilder pathBuffer = new StringBuilder(filename, 260);
				int priority = 0;
				int flags = 0;
				PixelSize s = new PixelSize(size.Width, size.Height);
				try {
					// GetBitmap is called only after GetDetailsText has passed the size s and a
					// color depth of 32.
					iDetails.GetDetailsText(pathBuffer, 260, ref priority, ref s, 32, ref flags);
					IntPtr bitmapHandle = IntPtr.Zero;
					iDetails.GetBitmap(out bitmapHandle);
					if (bitmapHandle != IntPtr.Zero) {
						newImage = Image.FromHbitmap(bitmapHandle);
						NativeMethods.DeleteObject(bitmapHandle);
					}
				}
				catch (Exception) {
				}
				Marshal.ReleaseComObject(iDetails);
				iDetails = null;
			}
			if (newImage != null) {
				bitmap = new Bitmap(size.Width, size.Height);
				Graphics graphics = Graphics.FromImage(bitmap);
				graphics.Clear(System.Drawing.Color.Gray);
				// Integer centering: a 120x90 canvas and a 100x60 image give an offset of (10,15);
				// a larger image gets negative offsets and is cropped evenly.
				graphics.DrawImage(newImage, (size.Width - newImage.Width) / 2, (size.Height - newImage.Height) / 2);
				// GDI+ draws a rectangle outline one pixel wider and taller than its size, so
				// width-1 and height-1 keep the border inside the canvas.
				graphics.DrawRectangle(System.Drawing.Pens.DarkGray, 0, 0, size.Width - 1, size.Height - 1);
				graphics.Dispose();
				newImage.Dispose();
			}
		}
		// The caller receives a new Bitmap that this class keeps no reference to.
		return bitmap;
	}

	public string GetTitle() {
		// The default from StringTable.GetString1 is returned unchanged when the object is missing
		// or GetString fails.
		if (!IsValid()) {
			return null;
		}
		string s = StringTable.GetString1();
		object o;
		iPropertyStore.GetUIObjectOf(IntPtr.Zero, 1, new IntPtr[] { ppidlLast }, ref IID_IPropertyStorage, IntPtr.Zero, out o);
		if (o != null) {
			IStringProvider ips = (IStringProvider)o;
			if (ips != null) {
				try {
					ips.GetString(cPropSpec, ref s);
				}
				catch (Exception ex) {
					MessageBox.Show(ex.Message);
				}
				Marshal.ReleaseComObject(ips);
				ips = null;
			}
		}
		return s;
	}
	public string GetProperty(Guid fmtid, uint pid) {
		// Builds a format ID and property ID key and asks the folder for the child's value.
		if (!IsValid()) {
			return null;
		}
		string s = StringTable.GetString1();
		try {
			PropertyKey key = new PropertyKey();
			key.FormatId = fmtid;
			key.PropertyId = pid;
			object obj = null;
			// The default stays unless the call returns 0, the value is non-null, and its runtime
			// type equals the type named by StringTable.GetString742.
			if (iPropertyStore.GetPropertyValue(ppidlLast, key, out obj) == 0u
				 && obj != null
				 && obj.GetType() == System.Type.GetType(StringTable.GetString742())) {
				s = (string)obj;
			}
		}
		catch (Exception exception) {
			MessageBox.Show(exception.Message);
		}
		return s;
	}

	public string GetColumnValue(int column) {
		// Fetches the column's details for the child and converts their STRRET into a string
		// through StrRetToBSTR.
		if (!IsValid()) {
			return null;
		}
		string s = StringTable.GetString1();
		try {
			ColumnValue di;
			// The HRESULT is ignored; conversion runs on whatever di holds.
			iPropertyStore.GetColumnDetails(ppidlLast, column, out di);
			StrRetToBSTR(ref di.Value, ppidlLast, out s);
		}
		catch (Exception exception) {
			MessageBox.Show(exception.Message);
		}
		return s;
	}
	#endregion public members

	/// <summary>
	/// Two 32-bit ints followed by the 272-byte StrRetValue, laid out sequentially as C# structs
	/// are by default.
	/// </summary>
	[ComVisible(false)]
	private struct ColumnValue {
		public int VarType;
		public int Reserved;
		public StrRetValue Value;
	}

	[StructLayout(LayoutKind.Sequential)]
	[ComVisible(false)]
	private class PropertyKey {
		public Guid FormatId;
		public uint PropertyId;

		public PropertyKey() {
		}
	}

	[StructLayout(LayoutKind.Sequential)]
	[ComVisible(false)]
	private struct PropertyIdentifier {
		public Guid FormatId;
		public uint PropertyId;
	}

	/// <summary>
	/// The first ten methods repeat IFolderContainer's in the same slot order, and seven more
	/// follow; reordering any of them would call the wrong native method.
	/// </summary>
	[ComImport]
	[Guid("93F2F68C-1D1B-11d3-A30E-00C04F79ABD1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	private interface IFolderProperties {
		[PreserveSig()]
		uint ParseDisplayName(IntPtr hwnd, IntPtr pbc, [In()] [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
		[PreserveSig()]
		uint EnumObjects(IntPtr hwnd, PropertyFlags grfFlags, out IIdListEnumerator ppenumIDList);

		[PreserveSig()]
		uint BindToObject(IntPtr pidl, IntPtr pbcReserved, [In()] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
		[PreserveSig()]
		uint BindToStorage(IntPtr pidl, IntPtr pbcReserved, [In()] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppvObj);

		[PreserveSig()]
		int CompareIds(int lParam, IntPtr pidl1, IntPtr pidl2);

		[PreserveSig()]
		uint CreateViewObject(IntPtr hWndOwner, [In()] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppvOut);

		[PreserveSig()]
		uint GetAttributesOf(int cidl, [In()] [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] IntPtr[] apidl, [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] OpenFlags[] rgfInOut);
		[PreserveSig()]
		uint GetUIObjectOf(IntPtr hWndOwner, int cidl, [In()] [MarshalAs(UnmanagedType.LPArray, SizeConst = 0)] IntPtr[] apidl, [In()] ref Guid riid, IntPtr rgfReserved, [MarshalAs(UnmanagedType.Interface)] out object ppvOut);
		[PreserveSig()]
		uint GetDisplayNameOf(IntPtr pidl, ParseFlags uFlags, out StrRetValue pName);
		[PreserveSig()]
		uint SetNameOf(IntPtr hWnd, IntPtr pidl, [In()] [MarshalAs(UnmanagedType.LPWStr)] string pszName, ParseFlags uFlags, out IntPtr ppidlOut);
		[PreserveSig]
		uint GetClassId([MarshalAs(UnmanagedType.LPStruct)] out Guid pclsid);
		[PreserveSig]
		uint GetItemEnumerator(out IItemEnumerator ppEnum);
		[PreserveSig]
		uint GetPropertyCount(uint dwIndex, out int lpcElements, out int lpnMaxCount);
		[PreserveSig]
		uint GetFlags(uint dwStyle, out uint lpdwValue);
		[PreserveSig]
		uint GetPropertyValue(IntPtr pidl, PropertyKey pKey, out object pValue);
		[PreserveSig]
		uint GetColumnDetails(IntPtr pidl, int column, out ColumnValue pDetails);
		[PreserveSig]
		uint GetPropertyDescription(uint column, out PropertyIdentifier pKey);
	}
}
}
