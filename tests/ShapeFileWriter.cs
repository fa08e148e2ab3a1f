/*
 * Builds a temporary shapefile pair for tests to read back. Write encodes each shape into a record
 * with Content and buffers all records in memory, so the .shp header can state the total file
 * length before the records are written. It then writes the .dbf beside it, with one 20-character
 * text column per field and one row per shape. Box supplies the bounding box for the file header
 * and for each record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GalvaDor.Tests
{
    /// <summary>Writes a small ESRI shapefile (.shp and .dbf) for the tests to read.</summary>
    internal static class ShapeFileWriter
    {
        /// <summary>A shape: its type and its parts, each a list of x, y pairs.</summary>
        internal class Shape
        {
            public int Type;
            public double[][] Parts;
            public string[] Attributes;
        }

        public static string Write(string name, string[] fields, IEnumerable<Shape> shapes)
        {
            // A fresh GUID keeps files from separate tests apart; the .dbf shares this stem and
            // only the .shp path is returned.
            string path = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N") + ".shp");
            List<Shape> list = shapes.ToList();
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            int number = 0;
            foreach (Shape shape in list)
            {
                byte[] content = Content(shape);
                // Record numbers start at 1. The length is the content size in 16-bit words: a
                // point's 20 bytes give 10.
                BigEndian(w, ++number);
                BigEndian(w, content.Length / 2);
                w.Write(content);
            }
            using (BinaryWriter shp = new BinaryWriter(File.Create(path)))
            {
                BigEndian(shp, 9994);
                shp.Write(new byte[20]);
                // The file length is also in words: the 100-byte header is 50 words, plus the
                // buffered records.
                BigEndian(shp, (int)(50 + body.Length / 2));
                shp.Write(1000);
                // The file's shape type is the first nonzero record type, or 0 when there are no
                // shapes or every shape is type 0.
                shp.Write(list.Select(s => s.Type).FirstOrDefault(t => t != 0));
                double[] all = list.SelectMany(s => s.Parts.SelectMany(p => p)).ToArray();
                foreach (double v in Box(all))
                    shp.Write(v);
                shp.Write(new byte[32]);
                shp.Write(body.ToArray());
            }
            using (BinaryWriter dbf = new BinaryWriter(File.Create(Path.ChangeExtension(path, ".dbf"))))
            {
                dbf.Write(new byte[] { 3, 126, 1, 1 });
                dbf.Write(list.Count);
                // The header is 32 bytes, plus 32 bytes per field descriptor, plus the terminator
                // byte. Two fields give 97.
                dbf.Write((short)(33 + 32 * fields.Length));
                // Each record is one flag byte plus 20 bytes per field. Two fields give 41.
                dbf.Write((short)(1 + 20 * fields.Length));
                dbf.Write(new byte[20]);
                foreach (string field in fields)
                {
                    dbf.Write(Encoding.ASCII.GetBytes(field.PadRight(11, '\0')));
                    dbf.Write((byte)'C');
                    dbf.Write(new byte[4]);
                    dbf.Write((byte)20);
                    dbf.Write(new byte[15]);
                }
                dbf.Write((byte)0x0D);
                foreach (Shape shape in list)
                {
                    // A space flags the record as not deleted.
                    dbf.Write((byte)' ');
                    // Each shape needs one attribute per field, in field order, so that rows keep
                    // the declared record length.
                    foreach (string value in shape.Attributes)
                        dbf.Write(Encoding.ASCII.GetBytes(value.PadRight(20)));
                }
                dbf.Write((byte)0x1A);
            }
            return path;
        }

        private static byte[] Content(Shape shape)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            double[] all = shape.Parts.SelectMany(p => p).ToArray();
            w.Write(shape.Type);
            // Type 1 stores only the first x, y pair, and type 0 stores nothing after the type.
            if (shape.Type == 1)
            {
                w.Write(all[0]);
                w.Write(all[1]);
            }
            else if (shape.Type != 0)
            {
                foreach (double v in Box(all))
                    w.Write(v);
                // Type 8 has no part count or part start indexes.
                if (shape.Type != 8)
                    w.Write(shape.Parts.Length);
                w.Write(all.Length / 2);
                int start = 0;
                foreach (double[] part in shape.Parts)
                {
                    if (shape.Type != 8)
                        w.Write(start);
                    // Start indexes count points, not doubles. Parts of 3 and 2 points start at 0
                    // and 3.
                    start += part.Length / 2;
                }
                foreach (double v in all)
                    w.Write(v);
            }
            return stream.ToArray();
        }

        private static double[] Box(double[] xy)
        {
            // Without coordinates, the box is all zeros rather than a failed Min call.
            if (xy.Length == 0)
                return new double[4];
            // Even positions hold x and odd positions hold y. The result is ordered xmin, ymin,
            // xmax, ymax.
            IEnumerable<double> x = xy.Where((v, i) => i % 2 == 0), y = xy.Where((v, i) => i % 2 == 1);
            return new[] { x.Min(), y.Min(), x.Max(), y.Max() };
        }

        private static void BigEndian(BinaryWriter w, int value)
        {
            // This writes the most significant byte first, whereas BinaryWriter's own int writes
            // are little-endian.
            w.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }
    }
}
