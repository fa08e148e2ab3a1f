// Stand-in for the SSIS engine's side of a component: plain in-memory component metadata with its
// custom properties, output, columns, external columns and the events the component fires, and a
// buffer manager. A host program (the example, a test) creates these and hands them to a component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

namespace Microsoft.SqlServer.Dts.Pipeline.Host
{
    /// <summary>One event a component fired: Information, Warning or Error.</summary>
    public class FiredEvent
    {
        public string Kind;
        public int Code;
        public string SubComponent;
        public string Description;
        public override string ToString() { return Kind + ": " + Description; }
    }

    /// <summary>Objects by position, or by name for named ones; a missing one throws, as in SSIS.</summary>
    public class ObjectCollection<T> : IEnumerable
    {
        protected readonly List<T> Items = new List<T>();
        private readonly Func<T, string> _name;
        protected readonly ComponentMetaData100 Owner;

        public ObjectCollection(ComponentMetaData100 owner, Func<T, string> name) { Owner = owner; _name = name; }

        public int Count { get { return Items.Count; } }

        public T this[object index]
        {
            get
            {
                if (index is int && (int)index >= 0 && (int)index < Items.Count)
                    return Items[(int)index];
                foreach (T item in Items)
                    if (index is string && _name(item) == (string)index)
                        return item;
                throw new COMException("The object \"" + index + "\" was not found in the collection.", unchecked((int)0xC0010009));
            }
        }

        protected T Add(T item) { Items.Add(item); return item; }
        public void RemoveAll() { Items.Clear(); }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class ComponentMetaData100 : IDTSComponentMetaData100
    {
        private int _lastID;
        public int ID { get; set; }
        public string Name { get; set; }
        public int Version { get; set; }
        public bool ValidateExternalMetadata { get; set; }
        public List<FiredEvent> Events { get; } = new List<FiredEvent>();
        /// <summary>Called on each event as it is fired.</summary>
        public Action<FiredEvent> EventFired;

        public IDTSCustomPropertyCollection100 CustomPropertyCollection { get; private set; }
        public IDTSInputCollection100 InputCollection { get; private set; }
        public IDTSOutputCollection100 OutputCollection { get; private set; }

        public ComponentMetaData100()
        {
            ID = NextID();
            CustomPropertyCollection = new CustomPropertyCollection100(this);
            InputCollection = new InputCollection100();
            OutputCollection = new OutputCollection100(this);
        }

        internal int NextID() { return ++_lastID; }

        internal void RemoveAll()
        {
            ((CustomPropertyCollection100)CustomPropertyCollection).RemoveAll();
            ((OutputCollection100)OutputCollection).RemoveAll();
        }

        /// <summary>
        /// In this stub fireAgain is left as passed, whereas in SSIS the runtime may set it to
        /// false to tell the component to stop firing information events.
        /// </summary>
        public void FireInformation(int informationCode, string subComponent, string description, string helpFile, int helpContext, ref bool fireAgain)
        {
            Fire("Information", informationCode, subComponent, description);
        }

        public void FireWarning(int warningCode, string subComponent, string description, string helpFile, int helpContext)
        {
            Fire("Warning", warningCode, subComponent, description);
        }

        public void FireError(int errorCode, string subComponent, string description, string helpFile, int helpContext, out bool cancel)
        {
            Fire("Error", errorCode, subComponent, description);
            // In this stub cancel is always false, whereas in SSIS the runtime can set it to true
            // to ask the component to stop.
            cancel = false;
        }

        private void Fire(string kind, int code, string subComponent, string description)
        {
            FiredEvent e = new FiredEvent { Kind = kind, Code = code, SubComponent = subComponent, Description = description };
            Events.Add(e);
            if (EventFired != null)
                EventFired(e);
        }
    }

    public class CustomProperty100 : IDTSCustomProperty100
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public string UITypeEditor { get; set; }
        public bool EncryptionRequired { get; set; }
        public DTSCustomPropertyExpressionType ExpressionType { get; set; }
    }

    public class CustomPropertyCollection100 : ObjectCollection<IDTSCustomProperty100>, IDTSCustomPropertyCollection100
    {
        public CustomPropertyCollection100(ComponentMetaData100 owner) : base(owner, p => p.Name) { }
        public IDTSCustomProperty100 New() { return Add(new CustomProperty100 { ID = Owner.NextID() }); }
    }

    /// <summary>The inputs a designer attached: only their number is kept.</summary>
    public class InputCollection100 : IDTSInputCollection100
    {
        public int Count { get; set; }
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
    }

    public class OutputCollection100 : ObjectCollection<IDTSOutput100>, IDTSOutputCollection100
    {
        public OutputCollection100(ComponentMetaData100 owner) : base(owner, o => o.Name) { }
        public IDTSOutput100 New() { return Add(new Output100(Owner)); }
    }

    public class Output100 : IDTSOutput100
    {
        private readonly ComponentMetaData100 _owner;
        public Output100(ComponentMetaData100 owner)
        {
            _owner = owner;
            ID = owner.NextID();
            OutputColumnCollection = new OutputColumnCollection100(owner);
            ExternalMetadataColumnCollection = new ExternalMetadataColumnCollection100(owner);
        }
        public int ID { get; set; }
        public string Name { get; set; }
        public int ExclusionGroup { get; set; }
        public int SynchronousInputID { get; set; }
        /// <summary>The buffer type of this output: its ID.</summary>
        public int Buffer { get { return ID; } }
        public IDTSOutputColumnCollection100 OutputColumnCollection { get; private set; }
        public IDTSExternalMetadataColumnCollection100 ExternalMetadataColumnCollection { get; private set; }
        public IDTSComponentMetaData100 Component { get { return _owner; } }
    }

    public class OutputColumn100 : IDTSOutputColumn100
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IdentificationString { get { return "output column \"" + Name + "\" (" + ID + ")"; } }
        public DataType DataType { get; private set; }
        public int Length { get; private set; }
        public int Precision { get; private set; }
        public int Scale { get; private set; }
        public int CodePage { get; private set; }
        public int LineageID { get; set; }
        public int ExternalMetadataColumnID { get; set; }

        /// <summary>
        /// This stub stores any combination as given, whereas SSIS checks the combination (for
        /// example a string type's length and code page) and throws on one that does not fit the
        /// data type.
        /// </summary>
        public void SetDataTypeProperties(DataType eDataType, int lLength, int lPrecision, int lScale, int lCodePage)
        {
            DataType = eDataType;
            Length = lLength;
            Precision = lPrecision;
            Scale = lScale;
            CodePage = lCodePage;
        }
    }

    public class OutputColumnCollection100 : ObjectCollection<IDTSOutputColumn100>, IDTSOutputColumnCollection100
    {
        public OutputColumnCollection100(ComponentMetaData100 owner) : base(owner, c => c.Name) { }

        public IDTSOutputColumn100 New()
        {
            int id = Owner.NextID();
            return Add(new OutputColumn100 { ID = id, LineageID = id });
        }
    }

    public class ExternalMetadataColumn100 : IDTSExternalMetadataColumn100
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public DataType DataType { get; set; }
        public int Length { get; set; }
        public int Precision { get; set; }
        public int Scale { get; set; }
        public int CodePage { get; set; }
    }

    public class ExternalMetadataColumnCollection100 : ObjectCollection<IDTSExternalMetadataColumn100>, IDTSExternalMetadataColumnCollection100
    {
        public ExternalMetadataColumnCollection100(ComponentMetaData100 owner) : base(owner, c => c.Name) { }
        public bool IsUsed { get; set; }
        public IDTSExternalMetadataColumn100 New() { return Add(new ExternalMetadataColumn100 { ID = Owner.NextID() }); }
    }

    /// <summary>Finds a column's position in an output's buffer by its lineage ID.</summary>
    public class BufferManager100 : IDTSBufferManager100
    {
        private readonly PipelineBuffer _buffer;
        public BufferManager100(PipelineBuffer buffer) { _buffer = buffer; }

        /// <summary>
        /// In this stub hBufferType is ignored and the one buffer given to the constructor is
        /// searched, whereas SSIS looks the column up in the layout of the named buffer type.
        /// </summary>
        public int FindColumnByLineageID(int hBufferType, int lLineageID)
        {
            int index = _buffer.IndexOf(lLineageID);
            if (index < 0)
                throw new COMException("No column has the lineage ID " + lLineageID + ".", unchecked((int)0xC0010009));
            return index;
        }
    }
}
