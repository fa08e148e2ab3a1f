// Stand-in for the SSIS pipeline classes the components derive from and call
// (Microsoft.SqlServer.Dts.Pipeline, .Pipeline.Design, .Runtime): only the members the program uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace Microsoft.SqlServer.Dts.Pipeline
{
    public enum ComponentType { Transform = 0, Destination = 1, SourceAdapter = 2 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DtsPipelineComponentAttribute : Attribute
    {
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string IconResource { get; set; }
        public string UITypeName { get; set; }
        public bool NoEditor { get; set; }
        public int CurrentVersion { get; set; }
        public ComponentType ComponentType { get; set; }
    }

    public class PipelineComponentHResultException : COMException
    {
        public PipelineComponentHResultException(int hResult) : base(null, hResult) { }
        public PipelineComponentHResultException(string message, int hResult) : base(message, hResult) { }
    }

    /// <summary>
    /// Base of a data-flow component. The host sets ComponentMetaData and BufferManager, then calls
    /// the design-time and run-time methods; the defaults do nothing.
    /// </summary>
    public class PipelineComponent
    {
        public IDTSComponentMetaData100 ComponentMetaData { get; set; }
        public IDTSBufferManager100 BufferManager { get; set; }

        public virtual void ProvideComponentProperties() { }

        public void RemoveAllInputsOutputsAndCustomProperties()
        {
            ((Host.ComponentMetaData100)ComponentMetaData).RemoveAll();
        }

        public virtual void ReinitializeMetaData() { }
        public virtual DTSValidationStatus Validate() { return DTSValidationStatus.VS_ISVALID; }
        public virtual IDTSInput100 InsertInput(DTSInsertPlacement insertPlacement, int inputID) { return null; }
        public virtual IDTSOutput100 InsertOutput(DTSInsertPlacement insertPlacement, int outputID) { return null; }
        public virtual void DeleteInput(int inputID) { }
        public virtual void DeleteOutput(int outputID) { }
        public virtual void DeleteExternalMetadataColumn(int iID, int iExternalMetadataColumnID) { }
        public virtual IDTSOutputColumn100 InsertOutputColumnAt(int outputID, int outputColumnIndex, string name, string description) { return null; }
        public virtual IDTSExternalMetadataColumn100 InsertExternalMetadataColumnAt(int iID, int iExternalMetadataColumnIndex, string strName, string strDescription) { return null; }
        public virtual void PreExecute() { }
        public virtual void PrimeOutput(int outputs, int[] outputIDs, PipelineBuffer[] buffers) { }
        public virtual void PostExecute() { }
    }

    /// <summary>
    /// The rows a source writes for one output. Columns follow the output's column order unless
    /// the buffer is laid out in reverse; a value
    /// of the wrong type for its column, or a text longer than the column, is refused.
    /// </summary>
    public class PipelineBuffer
    {
        private readonly DataType[] _types;
        private readonly int[] _lengths;
        private readonly int[] _lineageIDs;
        private object[] _row;

        public List<object[]> Rows { get; } = new List<object[]>();
        public bool EndOfRowset { get; private set; }

        public PipelineBuffer(IDTSOutput100 output) : this(output, false) { }

        /// <summary>A buffer whose columns may stand in the reverse of the output's order, as the engine may lay them out.</summary>
        public PipelineBuffer(IDTSOutput100 output, bool reversed)
        {
            int count = output.OutputColumnCollection.Count;
            _types = new DataType[count];
            _lengths = new int[count];
            _lineageIDs = new int[count];
            for (int i = 0; i < count; i++)
            {
                IDTSOutputColumn100 column = output.OutputColumnCollection[reversed ? count - 1 - i : i];
                _types[i] = column.DataType;
                _lengths[i] = column.Length;
                _lineageIDs[i] = column.LineageID;
            }
        }

        /// <summary>The position of the column with this lineage ID, -1 if the buffer has none.</summary>
        public int IndexOf(int lineageID) { return Array.IndexOf(_lineageIDs, lineageID); }

        public void AddRow()
        {
            _row = new object[_types.Length];
            Rows.Add(_row);
        }

        public void SetInt32(int columnIndex, int value) { Set(columnIndex, value, DataType.DT_I4); }
        public void SetDouble(int columnIndex, double value) { Set(columnIndex, value, DataType.DT_R8); }
        public void SetBoolean(int columnIndex, bool value) { Set(columnIndex, value, DataType.DT_BOOL); }
        public void SetString(int columnIndex, string value) { Set(columnIndex, value, DataType.DT_WSTR, DataType.DT_STR); }
        public void AddBlobData(int columnIndex, byte[] data) { Set(columnIndex, data, DataType.DT_IMAGE); }

        /// <summary>Takes any value that converts to the column's type.</summary>
        public object this[int columnIndex]
        {
            get { return _row[columnIndex]; }
            set
            {
                DataType type = _types[columnIndex];
                Set(columnIndex, value == null ? null : Convert.ChangeType(value, ClrType(type), CultureInfo.InvariantCulture), type);
            }
        }

        public void SetEndOfRowset() { EndOfRowset = true; }

        private void Set(int columnIndex, object value, params DataType[] accepted)
        {
            if (_row == null)
                throw new InvalidOperationException("No row has been added to the buffer.");
            DataType type = _types[columnIndex];
            if (Array.IndexOf(accepted, type) < 0)
                throw new InvalidCastException("Column " + columnIndex + " is " + type + ".");
            string text = value as string;
            if (text != null && _lengths[columnIndex] > 0 && text.Length > _lengths[columnIndex])
                throw new ArgumentException("The value is too large to fit in column " + columnIndex + ".");
            _row[columnIndex] = value;
        }

        private static Type ClrType(DataType type)
        {
            switch (type)
            {
                case DataType.DT_I4: return typeof(int);
                case DataType.DT_R8: return typeof(double);
                case DataType.DT_BOOL: return typeof(bool);
                case DataType.DT_IMAGE: return typeof(byte[]);
                default: return typeof(string);
            }
        }
    }
}

namespace Microsoft.SqlServer.Dts.Pipeline.Design
{
    /// <summary>The editor a component's UITypeName names; the designer calls Initialize, then Edit.</summary>
    public interface IDtsComponentUI
    {
        void Initialize(IDTSComponentMetaData100 dtsComponentMetadata, IServiceProvider serviceProvider);
        bool Edit(IWin32Window parentWindow, Variables variables, Connections connections);
        void New(IWin32Window parentWindow);
        void Delete(IWin32Window parentWindow);
        void Help(IWin32Window parentWindow);
    }
}

namespace Microsoft.SqlServer.Dts.Runtime
{
    /// <summary>The package's variables and connections, handed to an editor; the program only passes them on.</summary>
    public class Variables { }
    public class Connections { }
    public class Variable { }
}
