using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows;


namespace mirelin
{
    /// <summary>
    /// Names an ESRI shapefile (.shp) and the dBase file (.dbf) beside it that holds its
    /// attributes, and carries the ShapeFile and Stream the caller reads it through.
    /// </summary>
    public class ShapeFileReadInfo
    {
        /// <summary>
        /// Path to the .shp file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Path to the .dbf file: FileName with its extension changed.
        /// </summary>
        public string dbaseFile
        {
            get { return Path.ChangeExtension(FileName, ".dbf"); }
        }

        public ShapeFile ShapeFile { get; set; }

        public Stream Stream { get; set; }

        /// <summary>
        /// Reads the dBase III file into a table: one text column per field, named as the field,
        /// and one row per dBase record in file order, values trimmed. Every field type (C, N, F,
        /// L, D and others) is kept as the text the file holds.
        /// </summary>
        public DataTable AttributeColumns()
        {
            DataTable table = new DataTable();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(dbaseFile)))
            {
                reader.ReadBytes(4);
                int recordCount = reader.ReadInt32();
                int headerLength = reader.ReadUInt16();
                int recordLength = reader.ReadUInt16();
                reader.ReadBytes(20);

                // Field descriptors of 32 bytes each follow until the 0x0D terminator.
                List<int> lengths = new List<int>();
                byte[] descriptor = reader.ReadBytes(32);
                while (descriptor[0] != 0x0D)
                {
                    // The name ends at its first zero byte.
                    int nameLength = Array.IndexOf(descriptor, (byte)0, 0, 11);
                    string name = Encoding.ASCII.GetString(descriptor, 0, nameLength < 0 ? 11 : nameLength).Trim();
                    table.Columns.Add(name, typeof(string));
                    lengths.Add(descriptor[16]);
                    descriptor = reader.ReadBytes(32);
                }

                reader.BaseStream.Seek(headerLength, SeekOrigin.Begin);
                for (int i = 0; i < recordCount; i++)
                {
                    byte[] record = reader.ReadBytes(recordLength);
                    // The first byte is the deletion flag; the fields follow it.
                    int offset = 1;
                    DataRow row = table.NewRow();
                    for (int f = 0; f < lengths.Count; f++)
                    {
                        row[f] = Encoding.Default.GetString(record, offset, lengths[f]).Trim('\0', ' ');
                        offset += lengths[f];
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }
    }

    /// <summary>
    /// The 100-byte main file header.
    /// </summary>
    public class ShapeFileHeader
    {
        public int FileCode { get; set; }

        /// <summary>
        /// Length of the whole file in 16-bit words.
        /// </summary>
        public int FileLength { get; set; }

        public int Version { get; set; }

        public int ShapeType { get; set; }

        public double XMin { get; set; }

        public double YMin { get; set; }

        public double XMax { get; set; }

        public double YMax { get; set; }
    }

    /// <summary>
    /// One shape of the file with its attribute row.
    /// </summary>
    public class ShapeFileRecord
    {
        /// <summary>
        /// Record number as the file gives it, starting at 1.
        /// </summary>
        public int RecordNumber { get; set; }

        /// <summary>
        /// Length of the record's content in 16-bit words.
        /// </summary>
        public int ContentLength { get; set; }

        /// <summary>
        /// 0 null, 1 point, 3 polyline, 5 polygon, 8 multipoint.
        /// </summary>
        public int ShapeType { get; set; }

        /// <summary>
        /// The bounding box; a point's box is the point itself, a null shape's is all zeros.
        /// </summary>
        public double XMin { get; set; }

        public double YMin { get; set; }

        public double XMax { get; set; }

        public double YMax { get; set; }

        /// <summary>
        /// Number of parts as the file gives it; 0 for the types that have no parts in the file.
        /// </summary>
        public int NumberOfParts { get; set; }

        public int NumberOfPoints { get; set; }

        /// <summary>
        /// Index in Points of the first point of each part. Types with no parts in the file
        /// (null, point, multipoint) hold [0]: one part that starts at the first point.
        /// </summary>
        public List<int> Parts { get; set; } = new List<int>();

        public List<Point> Points { get; set; } = new List<Point>();

        /// <summary>
        /// The .dbf row of the same position as this record.
        /// </summary>
        public DataRow Attributes { get; set; }

        /// <summary>
        /// True when the ring of the given part runs clockwise, as the outer ring of a polygon does
        /// in a shapefile; a hole runs counterclockwise.
        /// </summary>
        public bool IsClockwise(int part)
        {
            int end = part + 1 < Parts.Count ? Parts[part + 1] : Points.Count;
            double sum = 0;
            for (int i = Parts[part]; i < end - 1; i++)
            {
                sum += (Points[i + 1].X - Points[i].X) * (Points[i + 1].Y + Points[i].Y);
            }
            return sum > 0;
        }
    }

    /// <summary>
    /// Reads the main file (.shp): a big-endian file code and length in the header, the rest of
    /// the header little-endian, then records, each with a big-endian number and content length
    /// followed by little-endian content.
    /// </summary>
    public class ShapeFile
    {
        public ShapeFileHeader FileHeader { get; private set; }

        public List<ShapeFileRecord> Records { get; private set; } = new List<ShapeFileRecord>();

        /// <summary>
        /// Reads the 100-byte header from the stream's current position. The stream is left open.
        /// </summary>
        public void ReadShapeFileHeader(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.ASCII, true))
            {
                ShapeFileHeader header = new ShapeFileHeader();
                header.FileCode = ReadBigEndianInt32(reader);
                reader.ReadBytes(20);
                header.FileLength = ReadBigEndianInt32(reader);
                header.Version = reader.ReadInt32();
                header.ShapeType = reader.ReadInt32();
                header.XMin = reader.ReadDouble();
                header.YMin = reader.ReadDouble();
                header.XMax = reader.ReadDouble();
                header.YMax = reader.ReadDouble();
                // Z and M ranges are not used.
                reader.ReadBytes(32);
                FileHeader = header;
            }
        }

        /// <summary>
        /// Reads the header and every record of the .shp file, and gives each record the .dbf row
        /// at the same position.
        /// </summary>
        public void Read(string fileName)
        {
            ShapeFileReadInfo info = new ShapeFileReadInfo();
            info.FileName = fileName;
            DataTable attributes = info.AttributeColumns();

            Records = new List<ShapeFileRecord>();
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                ReadShapeFileHeader(stream);
                while (stream.Position + 8 <= stream.Length)
                {
                    ShapeFileRecord record = new ShapeFileRecord();
                    record.RecordNumber = ReadBigEndianInt32(reader);
                    record.ContentLength = ReadBigEndianInt32(reader);
                    long next = stream.Position + record.ContentLength * 2L;
                    ReadContent(reader, record);
                    stream.Seek(next, SeekOrigin.Begin);

                    if (Records.Count < attributes.Rows.Count)
                    {
                        record.Attributes = attributes.Rows[Records.Count];
                    }
                    Records.Add(record);
                }
            }
        }

        private static void ReadContent(BinaryReader reader, ShapeFileRecord record)
        {
            record.ShapeType = reader.ReadInt32();
            switch (record.ShapeType)
            {
                case 1:
                    {
                        Point p = ReadPoint(reader);
                        record.Points.Add(p);
                        record.NumberOfPoints = 1;
                        record.XMin = record.XMax = p.X;
                        record.YMin = record.YMax = p.Y;
                        break;
                    }
                case 3:
                case 5:
                    {
                        ReadBox(reader, record);
                        record.NumberOfParts = reader.ReadInt32();
                        record.NumberOfPoints = reader.ReadInt32();
                        for (int i = 0; i < record.NumberOfParts; i++)
                        {
                            record.Parts.Add(reader.ReadInt32());
                        }
                        ReadPoints(reader, record);
                        break;
                    }
                case 8:
                    {
                        ReadBox(reader, record);
                        record.NumberOfPoints = reader.ReadInt32();
                        ReadPoints(reader, record);
                        break;
                    }
            }

            // Null, point and multipoint records have no parts in the file: they hold one part
            // that starts at the first point.
            if (record.Parts.Count == 0)
            {
                record.Parts.Add(0);
            }
        }

        private static void ReadBox(BinaryReader reader, ShapeFileRecord record)
        {
            record.XMin = reader.ReadDouble();
            record.YMin = reader.ReadDouble();
            record.XMax = reader.ReadDouble();
            record.YMax = reader.ReadDouble();
        }

        private static void ReadPoints(BinaryReader reader, ShapeFileRecord record)
        {
            for (int i = 0; i < record.NumberOfPoints; i++)
            {
                record.Points.Add(ReadPoint(reader));
            }
        }

        private static Point ReadPoint(BinaryReader reader)
        {
            double x = reader.ReadDouble();
            double y = reader.ReadDouble();
            return new Point(x, y);
        }

        private static int ReadBigEndianInt32(BinaryReader reader)
        {
            byte[] bytes = reader.ReadBytes(4);
            return (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
        }
    }
}
