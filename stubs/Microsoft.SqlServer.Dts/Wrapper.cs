// Stand-in for the SSIS wrapper interfaces and enumerations (Microsoft.SqlServer.Dts.Pipeline.Wrapper,
// Microsoft.SqlServer.Dts.Runtime.Wrapper) that the program's own copies in Pipeline/ and Runtime/
// do not hold: only the members the program calls. SSIS is a host program and is not rebuilt; Host.cs plays its part.
using System;
using System.Collections;

namespace Microsoft.SqlServer.Dts.Runtime.Wrapper
{
    /// <summary>Pipeline data types, with the OLE DB type codes SSIS gives them.</summary>
    public enum DataType
    {
        DT_EMPTY = 0, DT_NULL = 1, DT_I2 = 2, DT_I4 = 3, DT_R4 = 4, DT_R8 = 5, DT_CY = 6, DT_DATE = 7,
        DT_BOOL = 11, DT_DECIMAL = 14, DT_I1 = 16, DT_UI1 = 17, DT_UI2 = 18, DT_UI4 = 19, DT_I8 = 20,
        DT_UI8 = 21, DT_FILETIME = 64, DT_GUID = 72, DT_BYTES = 128, DT_STR = 129, DT_WSTR = 130,
        DT_NUMERIC = 131, DT_DBDATE = 133, DT_DBTIME = 134, DT_DBTIMESTAMP = 135, DT_DBTIME2 = 145,
        DT_DBTIMESTAMPOFFSET = 146, DT_NTEXT = 301, DT_TEXT = 302, DT_IMAGE = 303, DT_DBTIMESTAMP2 = 304
    }
}

namespace Microsoft.SqlServer.Dts.Pipeline.Wrapper
{
    using Microsoft.SqlServer.Dts.Runtime.Wrapper;

    public enum DTSUsageType { UT_READONLY = 0, UT_READWRITE = 1, UT_IGNORED = 2 }

    public enum DTSValidationStatus { VS_ISVALID = 0, VS_ISBROKEN = 1, VS_NEEDSNEWMETADATA = 2, VS_ISCORRUPT = 3 }

    public enum DTSInsertPlacement { IP_BEFORE = 0, IP_AFTER = 1 }

    public enum DTSCustomPropertyExpressionType { CPET_NONE = 0, CPET_NOTIFY = 1 }

    public interface IDTSObject100
    {
        int ID { get; set; }
    }

    public interface IDTSComponentMetaData100 : IDTSObject100
    {
        string Name { get; set; }
        int Version { get; set; }
        bool ValidateExternalMetadata { get; set; }
        IDTSCustomPropertyCollection100 CustomPropertyCollection { get; }
        IDTSInputCollection100 InputCollection { get; }
        IDTSOutputCollection100 OutputCollection { get; }
        void FireInformation(int informationCode, string subComponent, string description, string helpFile, int helpContext, ref bool fireAgain);
        void FireWarning(int warningCode, string subComponent, string description, string helpFile, int helpContext);
        void FireError(int errorCode, string subComponent, string description, string helpFile, int helpContext, out bool cancel);
    }

    public interface IDTSCustomProperty100 : IDTSObject100
    {
        string Name { get; set; }
        string Description { get; set; }
        object Value { get; set; }
        string UITypeEditor { get; set; }
        bool EncryptionRequired { get; set; }
        DTSCustomPropertyExpressionType ExpressionType { get; set; }
    }

    /// <summary>Indexed by position or by name; a name that is not there throws.</summary>
    public interface IDTSCustomPropertyCollection100 : IEnumerable
    {
        IDTSCustomProperty100 this[object index] { get; }
        int Count { get; }
        IDTSCustomProperty100 New();
    }

    public interface IDTSOutputCollection100 : IEnumerable
    {
        IDTSOutput100 this[object index] { get; }
        int Count { get; }
        IDTSOutput100 New();
    }

    public interface IDTSOutputColumnCollection100 : IEnumerable
    {
        IDTSOutputColumn100 this[object index] { get; }
        int Count { get; }
        IDTSOutputColumn100 New();
        void RemoveAll();
    }

    public interface IDTSExternalMetadataColumn100 : IDTSObject100
    {
        string Name { get; set; }
        DataType DataType { get; set; }
        int Length { get; set; }
        int Precision { get; set; }
        int Scale { get; set; }
        int CodePage { get; set; }
    }

    public interface IDTSExternalMetadataColumnCollection100 : IEnumerable
    {
        IDTSExternalMetadataColumn100 this[object index] { get; }
        int Count { get; }
        bool IsUsed { get; set; }
        IDTSExternalMetadataColumn100 New();
        void RemoveAll();
    }

    public interface IDTSBufferManager100
    {
        int FindColumnByLineageID(int hBufferType, int lLineageID);
    }
}

namespace Microsoft.SqlServer.Dts.Pipeline.Wrapper
{
    /// <summary>
    /// The program's interface copies in Pipeline/ and Runtime/ are marked as local copies of types
    /// that live in the SSIS interop assemblies; this stand-in is the assembly that defines them, so
    /// the mark means nothing here.
    /// </summary>
    internal sealed class TypeIdentifierAttribute : Attribute { }
}

namespace Microsoft.SqlServer.Dts.Runtime.Wrapper
{
    internal sealed class TypeIdentifierAttribute : Attribute { }
}
