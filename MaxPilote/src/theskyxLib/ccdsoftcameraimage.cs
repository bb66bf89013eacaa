/*
 * COM interop declarations for an image object, used through late-bound IDispatch calls. The enum
 * gives the frame kinds as integers, and the interface exposes the image's file path, pixel data,
 * size, FITS header keywords, save and close operations, and attaching to the active imager or
 * autoguider.
 */
namespace theskyxLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	
	/// <summary>
	/// The scope GUID and name let the runtime match this enum to the type library's type of the
	/// same identity, so its values must match the library's.
	/// </summary>
	[TypeIdentifier("aecfc6c9-1bed-4028-b248-0d9156598289", "theskyxLib.ccdsoftImageFrame")]
	public enum ccdsoftImageFrame
	{
		/// <summary>
		/// Values start at 1, so default(ccdsoftImageFrame), which is 0, matches no named member.
		/// </summary>
		cdLight = 1, 
		cdBias = 2, 
		cdDark = 3, 
		cdFlat = 4
	}

	/// <summary>
	/// Calls go through IDispatch by DispId, so each DispId must match the server's; the C# member
	/// names are only local.
	/// </summary>
	[ComImport()]
	[Guid("968D4D34-612B-4713-8330-759610CAD4F8")]
	[TypeIdentifier()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IccdsoftImage
	{
		
		[DispId(2)]
		string Path
		{
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(2)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		
		[DispId(6)]
		object DataArray
		{
			// UnmanagedType.Struct marshals the value as a VARIANT, so the getter's runtime type
			// depends on what the server returns.
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(6)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
		
		[DispId(7)]
		int WidthInPixels
		{
			[DispId(7)]
			get;
		}
		
		[DispId(8)]
		int HeightInPixels
		{
			[DispId(8)]
			get;
		}
		
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(19)]
		int Save();
		
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(20)]
		int Close();
		
		/// <summary>
		/// The result comes back as a VARIANT, so callers must cast it to the type the keyword
		/// holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object FITSKeyword([In()] [MarshalAs(UnmanagedType.BStr)] string p_qsKeyword);
		
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(23)]
		void setFITSKeyword([In()] [MarshalAs(UnmanagedType.BStr)] string p_qsKeyword, [In()] [MarshalAs(UnmanagedType.Struct)] object p_Value);
		
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(28)]
		int AttachToActiveImager();
		
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(29)]
		int AttachToActiveAutoguider();
		
		/// <summary>
		/// p_Param is Optional, so callers may leave it out.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(39)]
		int SaveAs([In()] int p_Type, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_Param);
		
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[DispId(44)]
		double averagePixelValue();
	}
}
