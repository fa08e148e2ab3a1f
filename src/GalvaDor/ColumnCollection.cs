/*
 * Keeps an ordered list of Column objects with lookup and removal by name. Names are not checked
 * for uniqueness, so each lookup by name acts on the first match in list order. Columns flagged
 * with Remove stay in the list until Clean is called.
 */
using System;
using System.Collections;

namespace GalvaDor
{
    public class ColumnCollection : CollectionBase
    {
        public Column Item(int index)
        {
            return (Column)(List[index]);
        }

        public void Remove(int index)
        {
            // Valid indexes run from 0 to Count - 1; anything else throws a plain Exception.
            if (index > Count - 1 || index < 0)
            {
                throw (new Exception("Index not valid!"));
            }
            else
            {
                List.RemoveAt(index);
            }
        }

        public void Remove(Column Column)
        {
            // i counts positions up to the first column with the same name. When no name matches,
            // the loop ends with i equal to Count and RemoveAt throws.
            int i=0;
            foreach (Column column in List)
            {
                if (column.Name == Column.Name)
                {
                    break;
                }
                i++;
            }
            List.RemoveAt(i);
        }

        public void Clean()
        {
            // Flagged columns are gathered first and removed afterwards, because changing the list
            // inside its own foreach would break the enumeration.
            ArrayList removeList = new ArrayList();
            foreach (Column column in List)
            {
                if (column.Remove)
                {
                    removeList.Add(column);
                }
            }
            for (int i = 0; i < removeList.Count; i++)
            {
                List.Remove(removeList[i]);
            }
        }

        public void Add(Column Col)
        {
            List.Add(Col);
        }

        /// <summary>
        /// The three Add overloads differ only in which fields they set; the fields not passed are
        /// left unset here.
        /// </summary>
        public void Add(string Name, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType DataType, int Length, int Precision, int Scale, int Codepage)
        {
            Column Column = new Column();
            Column.Name = Name;
            Column.DataType = DataType;
            Column.Length = Length;
            Column.Codepage = Codepage;
            Column.Precision = Precision;
            Column.Scale = Scale;
            List.Add(Column);
        }

        public void Add(string Name, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType DataType, int Length, int Precision, int Scale, int Codepage, string Description)
        {
            Column Column = new Column();
            Column.Name = Name;
            Column.DataType = DataType;
            Column.Length = Length;
            Column.Codepage = Codepage;
            Column.Precision = Precision;
            Column.Scale = Scale;
            Column.Description = Description;
            List.Add(Column);
        }

        public void Add(string Name, Microsoft.SqlServer.Dts.Runtime.Wrapper.DataType DataType, int Length, int Precision, int Scale, int Codepage, string Description, int LineageID)
        {
            Column Column = new Column();
            Column.Name = Name;
            Column.DataType = DataType;
            Column.Length = Length;
            Column.Codepage = Codepage;
            Column.Precision = Precision;
            Column.Scale = Scale;
            Column.Description = Description;
            Column.LineageID = LineageID;
            List.Add(Column);
        }

        public int IndexOf(string Name)
        {
            // Returns -1 when no column has the name, otherwise the position of the first match.
            // The comparison is ordinal and case-sensitive.
            int Index = -1, i = 0;
            foreach (Column Column in List)
            {
                if (Column.Name == Name)
                {
                    Index = i;
                    break;
                }
                i++;
            }
            return Index;
        }

        public Column GetColumnByName(string Name)
        {
            // Null means that no column has this name.
            Column col = null;
            foreach (Column Column in List)
            {
                if (Column.Name == Name)
                {
                    col = Column;
                    break;
                }
            }
            return col;
        }
    }
}
