/*
 * Connection manager stub exposing only ConnectionString.
 */
namespace Microsoft.SqlServer.Dts.Runtime.Wrapper
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("AFDFC1C5-A448-45B2-96A1-1269CCA0F652")]
	[TypeIdentifier]
	public interface IDTSConnectionManager100
	{
		[DispId(1)]
		string ConnectionString { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] [DispId(1)] set; }
	}
}
