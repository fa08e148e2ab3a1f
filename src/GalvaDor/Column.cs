/*
 * A plain settable holder for one column's attributes, such as its SSIS data type, sizes, lineage
 * ID and remove flag; no setter checks its value, and only Description derives its result from
 * another field.
 */
using System;

namespace GalvaDor
{
    /// <summary>
    /// Holds a column to add to a component. All properties are exposed as public.
    /// </summary>
    public class Column
    {
        private string strName;
        /// <summary>
        /// Holds the SSIS wrapper data type enum, so setting it needs no conversion before use with
        /// that API.
        /// </summary>
        private Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType dtDataType;
        private Int32 intLength;
        private Int32 intPrecision;
        private Int32 intScale;
        private Int32 intCodepage;        
        private string strDescription;
        /// <summary>
        /// Stays 0 until a caller assigns it.
        /// </summary>
        private Int32 intLineageID;
        private bool bRemove;

        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }

        public Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType DataType
        {
            get { return dtDataType; }
            set { dtDataType = value; }
        }

        public Int32 Length
        {
            get { return intLength; }
            set { intLength = value; }
        }

        public Int32 Precision
        {
            get { return intPrecision; }
            set { intPrecision = value; }
        }

        public Int32 Scale
        {
            get { return intScale; }
            set { intScale = value; }
        }

        public Int32 Codepage
        {
            get { return intCodepage; }
            set { intCodepage = value; }
        }


        public Int32 LineageID
        {
            get { return intLineageID; }
            set { intLineageID = value; }
        }

        public bool Remove
        {
            get { return bRemove; }
            set { bRemove = value; }
        }

        public string Description
        {
            // Falls back to Name when no description is stored: with Name "Amount" and Description
            // unset or set to "", this returns "Amount"; if both are null, it returns null.
            get { if (string.IsNullOrEmpty(strDescription)) { return this.strName; } else { return strDescription; } }
            // Stored as given, so the getter can return Name instead of what was set.
            set { strDescription = value; }
        }

    }
}
