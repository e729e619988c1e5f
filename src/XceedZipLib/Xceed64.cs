/*
 * Declares managed interop definitions for a compression COM component, so .NET code can call it
 * through runtime-callable wrappers. IXceedCompression carries the compress, uncompress, CRC,
 * license, error-text and about-box calls. Three hidden interfaces with their own GUIDs derive
 * from it, repeat those calls with new, and add level, password and method properties. A member
 * keeps the same DispId in each of these four, so a late-bound IDispatch call reaches the same
 * member through any of them. ICategorizeProperties is a separate IUnknown-only interface that
 * maps dispatch ids to property categories.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XceedZipLib
{
	/// <summary>
	/// The GUID is the IID the runtime queries for, and FDual with FDispatchable lets calls go
	/// either through the vtable or through IDispatch by the DispIds below.
	/// </summary>
	[ComImport, Guid("77243A10-00F3-11D5-802D-0060082AE372"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IXceedCompression
	{
		/// <summary>
		/// The source and the result are typed object and marshalled as UnmanagedType.Struct, which
		/// crosses COM as a VARIANT, so callers pass and receive boxed values; the component's
		/// status comes back as an xcdCompressionError value.
		/// </summary>
		[DispId(3000)]
		xcdCompressionError Compress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaCompressed, [In] bool bEndOfData);
		[DispId(3001)]
		xcdCompressionError Uncompress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaUncompressed, [In] bool bEndOfData);
		[DispId(3002)]
		int CalculateCrc([In, MarshalAs(UnmanagedType.Struct)] ref object vaData, [In] int lPreviousCrc);
		[DispId(5999)]
		bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);
		[DispId(5000)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetErrorDescription([In] int lValue);
		/// <summary>
		/// DispId -552 is the standard DISPID_ABOUTBOX, and FHidden keeps this method out of
		/// type-library browsers while leaving it callable.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-552)]
		void AboutBox();
	}
	/// <summary>
	/// For a ComImport interface, declaration order fixes the vtable slots and inherited members
	/// are not laid into the derived vtable, so the base calls are repeated here with new after the
	/// two properties; reordering or removing a member shifts later slots and sends early-bound
	/// calls to the wrong function.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4C836511-BB70-11D2-A5A7-00105A9C91C6")]
	public interface IXceedCompression__0400 : IXceedCompression
	{
		[DispId(100)]
		xcdCompressionLevel CompressionLevel
		{
			[DispId(100)]
			get;
			[DispId(100)]
			set;
		}
		[DispId(101)]
		string EncryptionPassword
		{
			[DispId(101)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(101)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(3000)]
		new xcdCompressionError Compress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaCompressed, [In] bool bEndOfData);
		[DispId(3001)]
		new xcdCompressionError Uncompress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaUncompressed, [In] bool bEndOfData);
		[DispId(3002)]
		new int CalculateCrc([In, MarshalAs(UnmanagedType.Struct)] ref object vaData, [In] int lPreviousCrc);
		[DispId(5999)]
		new bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);
		[DispId(5000)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string GetErrorDescription([In] int lValue);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-552)]
		new void AboutBox();
		[DispId(102)]
		xcdCompressionMethod CompressionMethod
		{
			// FNonBrowsable only hides this property from property browsers; it can still be read
			// and written through both binding paths.
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(102)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(102)]
			set;
		}
	}
	/// <summary>
	/// Same members, order and DispIds as IXceedCompression__0400 under a different GUID, so the
	/// slot-order rule noted there applies here too.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("05D56700-EB90-11D2-A5CD-00105A9C91C6")]
	public interface IXceedCompression__0401 : IXceedCompression
	{
		[DispId(100)]
		xcdCompressionLevel CompressionLevel
		{
			[DispId(100)]
			get;
			[DispId(100)]
			set;
		}
		[DispId(101)]
		string EncryptionPassword
		{
			[DispId(101)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(101)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(3000)]
		new xcdCompressionError Compress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaCompressed, [In] bool bEndOfData);
		[DispId(3001)]
		new xcdCompressionError Uncompress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaUncompressed, [In] bool bEndOfData);
		[DispId(3002)]
		new int CalculateCrc([In, MarshalAs(UnmanagedType.Struct)] ref object vaData, [In] int lPreviousCrc);
		[DispId(5999)]
		new bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);
		[DispId(5000)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string GetErrorDescription([In] int lValue);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-552)]
		new void AboutBox();
		[DispId(102)]
		xcdCompressionMethod CompressionMethod
		{
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(102)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(102)]
			set;
		}
	}
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("99C11080-CD22-11D4-BFFA-0060082AE372")]
	public interface IXceedCompression__0402 : IXceedCompression
	{
		[DispId(100)]
		xcdCompressionLevel CompressionLevel
		{
			[DispId(100)]
			get;
			[DispId(100)]
			set;
		}
		[DispId(101)]
		string EncryptionPassword
		{
			[DispId(101)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(101)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(3000)]
		new xcdCompressionError Compress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaCompressed, [In] bool bEndOfData);
		[DispId(3001)]
		new xcdCompressionError Uncompress([In, MarshalAs(UnmanagedType.Struct)] ref object vaSource, [MarshalAs(UnmanagedType.Struct)] out object vaUncompressed, [In] bool bEndOfData);
		[DispId(3002)]
		new int CalculateCrc([In, MarshalAs(UnmanagedType.Struct)] ref object vaData, [In] int lPreviousCrc);
		[DispId(5999)]
		new bool License([In, MarshalAs(UnmanagedType.BStr)] string sLicense);
		[DispId(5000)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string GetErrorDescription([In] int lValue);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-552)]
		new void AboutBox();
		[DispId(102)]
		xcdCompressionMethod CompressionMethod
		{
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(102)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(102)]
			set;
		}
	}
	/// <summary>
	/// InterfaceIsIUnknown gives this interface a vtable with no IDispatch, so its methods carry no
	/// DispIds and are only reachable early-bound in declared order.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("4D07FC10-F931-11CE-B001-00AA006884E5")]
	public interface ICategorizeProperties
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void MapPropertyToCategory([In] int dispid, [ComAliasName("XceedZipLib.PROPCAT")] out int ppropcat);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCategoryName([In, ComAliasName("XceedZipLib.PROPCAT")] int PROPCAT, [In] uint lcid, [MarshalAs(UnmanagedType.BStr)] out string pbstrName);
	}
}
