/*
 * COM interop declarations of SSIS pipeline metadata interfaces (inputs, outputs, columns, virtual
 * inputs, runtime connections), each declaring only a subset of the library's members under their
 * GUIDs and dispatch IDs.
 */
namespace Microsoft.SqlServer.Dts.Pipeline.Wrapper
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Microsoft.SqlServer.Dts.Runtime.Wrapper;

	[ComImport]
	[Guid("A835ED14-7535-42F7-A165-A11E7C409817")]
	[TypeIdentifier]
	public interface IDTSInput100 : IDTSObject100
	{
		[DispId(105)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDTSVirtualInput100 GetVirtualInput();
		[DispId(106)]
		IDTSInputColumnCollection100 InputColumnCollection { [return: MarshalAs(UnmanagedType.Interface)] [DispId(106)] get; }
		[DispId(117)]
		IDTSComponentMetaData100 Component { [return: MarshalAs(UnmanagedType.Interface)] [DispId(117)] get; }
	}

	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Item")]
	[Guid("2D564021-87C1-47BF-BC55-9303ECCB5C20")]
	public interface IDTSInputCollection100 : IEnumerable
	{
		/// <summary>
		/// Only Count is declared, though the type names Item as its default member; the library's
		/// collection also offers that Item indexer.
		/// </summary>
		[DispId(13)]
		int Count { get; }
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("EA1BA2A5-D09A-46ED-BF31-4D8AB1849100")]
	public interface IDTSInputColumn100 : IDTSObject100
	{
		[DispId(15)]
		string IdentificationString { [return: MarshalAs(UnmanagedType.BStr)] [DispId(15)] get; }
		[DispId(101)]
		DataType DataType { get; }
		[DispId(102)]
		int Length { get; }
		[DispId(103)]
		int Precision { get; }
		[DispId(104)]
		int Scale { get; }
		[DispId(105)]
		DTSUsageType UsageType { [DispId(105)] get; [param: In] [DispId(105)] set; }
		[DispId(108)]
		int LineageID { [DispId(108)] get; [param: In] [DispId(108)] set; }
	}

	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Item")]
	[Guid("C2E3A7F7-D5C2-440F-AC3D-00E8ABFB7BCD")]
	public interface IDTSInputColumnCollection100 : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie = "", MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("48009B5F-4ECF-4855-95B2-69F6E4CF32F1")]
	public interface IDTSOutput100 : IDTSObject100
	{
		[DispId(13)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(13)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(13)] set; }
		[DispId(101)]
		int ExclusionGroup { [DispId(101)] get; [param: In] [DispId(101)] set; }
		[DispId(102)]
		int SynchronousInputID { [DispId(102)] get; [param: In] [DispId(102)] set; }
		[DispId(103)]
		int Buffer { get; }
		[DispId(106)]
		IDTSOutputColumnCollection100 OutputColumnCollection { [return: MarshalAs(UnmanagedType.Interface)] [DispId(106)] get; }
		[DispId(118)]
		IDTSExternalMetadataColumnCollection100 ExternalMetadataColumnCollection { [return: MarshalAs(UnmanagedType.Interface)] [DispId(118)] get; }
		[DispId(119)]
		IDTSComponentMetaData100 Component { [return: MarshalAs(UnmanagedType.Interface)] [DispId(119)] get; }
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("2744839C-9994-4832-B10A-ACAF1FAC03BD")]
	public interface IDTSOutputColumn100 : IDTSObject100
	{
		[DispId(12)]
		string Description { [return: MarshalAs(UnmanagedType.BStr)] [DispId(12)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(12)] set; }
		[DispId(13)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(13)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(13)] set; }
		[DispId(15)]
		string IdentificationString { [return: MarshalAs(UnmanagedType.BStr)] [DispId(15)] get; }
		[DispId(101)]
		DataType DataType { get; }
		[DispId(102)]
		int Length { get; }
		[DispId(103)]
		int Precision { get; }
		[DispId(104)]
		int Scale { get; }
		[DispId(107)]
		int LineageID { [DispId(107)] get; [param: In] [DispId(107)] set; }
		[DispId(109)]
		int CodePage { get; }
		[DispId(114)]
		void SetDataTypeProperties([In] DataType eDataType, [In] int lLength, [In] int lPrecision, [In] int lScale, [In] int lCodePage);
		[DispId(118)]
		int ExternalMetadataColumnID { [DispId(118)] get; [param: In] [DispId(118)] set; }
	}

	[ComImport]
	[Guid("5F0422E1-9AF0-4A92-8874-E54A065456A9")]
	[TypeIdentifier]
	public interface IDTSRuntimeConnection100 : IDTSObject100
	{
		[DispId(13)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(13)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(13)] set; }
		[DispId(101)]
		string ConnectionManagerID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(101)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(101)] set; }
		[DispId(102)]
		IDTSConnectionManager100 ConnectionManager { [return: MarshalAs(UnmanagedType.Interface)] [DispId(102)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] [DispId(102)] set; }
	}

	[ComImport]
	[Guid("01459E9F-487B-49C9-A049-6C6799845EE2")]
	[TypeIdentifier]
	public interface IDTSRuntimeConnectionCollection100 : IEnumerable
	{
		[DispId(0)]
		IDTSRuntimeConnection100 this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] get; }
		[DispId(13)]
		int Count { get; }
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDTSRuntimeConnection100 New();
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("DD9E7F1F-A112-4EBD-9178-EE7DB0F2EDEC")]
	public interface IDTSVirtualInput100 : IDTSObject100
	{
		[DispId(101)]
		IDTSVirtualInputColumnCollection100 VirtualInputColumnCollection { [return: MarshalAs(UnmanagedType.Interface)] [DispId(101)] get; }
		[DispId(104)]
		int SetUsageType([In] int lLineageID, [In] DTSUsageType eUsageType);
	}

	[ComImport]
	[TypeIdentifier]
	[Guid("77728C75-4B43-43B8-B87E-4ADCA62FBF5C")]
	public interface IDTSVirtualInputColumn100 : IDTSObject100
	{
		[DispId(101)]
		DataType DataType { get; }
		[DispId(102)]
		int Length { get; }
		[DispId(103)]
		int Precision { get; }
		[DispId(104)]
		int Scale { get; }
		[DispId(108)]
		int LineageID { get; }
	}

	[ComImport]
	[TypeIdentifier]
	[DefaultMember("Item")]
	[Guid("99F6F64E-A32D-4819-9230-CBF837092F69")]
	public interface IDTSVirtualInputColumnCollection100 : IEnumerable
	{
		[DispId(101)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDTSVirtualInputColumn100 GetVirtualInputColumnByLineageID([In] int lLineageID);
	}
}
