/*
 * Tests two shapefile source components, the global ShapeFileSource.ShapeFileSource and
 * GalvaDor.ShapeFileSource, against files that ShapeFileWriter builds from the Shape records
 * declared at the top. The Theory tests run both types through the same checks via Components, and
 * the Fact tests cover behaviour of one type. Each component gets a path plus the ShapeFileData
 * that ShapeFileSourceUI produces for that file. ReinitializeMetaData builds its columns, and
 * ComponentHost runs it into a buffer whose geometry bytes Wkt turns into WKT. The reader test
 * parses a file with no component involved.
 */
using System;
using System.Linq;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Host;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using mirelin;
using Xunit;
using Shape = GalvaDor.Tests.ShapeFileWriter.Shape;

namespace GalvaDor.Tests
{
    public class ShapeFileSourceTests
    {
        /// <summary>
        /// Each Shape has a type, its parts as flat x,y pairs, and one attribute per name in
        /// Fields.
        /// </summary>
        private static readonly Shape Point = new Shape { Type = 1, Parts = new[] { new[] { 1.0, 2.0 } }, Attributes = new[] { "well", "1" } };
        private static readonly Shape Line = new Shape { Type = 3, Parts = new[] { new[] { 0.0, 0.0, 1.0, 1.0, 2.0, 0.0 } }, Attributes = new[] { "road", "2" } };
        /// <summary>
        /// Two closed rings of five points each give part starts 0 and 5 and ten points in all.
        /// </summary>
        private static readonly Shape TwoParts = new Shape { Type = 5, Parts = new[] { new[] { 0.0, 0.0, 0.0, 1.0, 1.0, 1.0, 1.0, 0.0, 0.0, 0.0 }, new[] { 5.0, 5.0, 5.0, 6.0, 6.0, 6.0, 6.0, 5.0, 5.0, 5.0 } }, Attributes = new[] { "parks", "3" } };
        private static readonly Shape Multi = new Shape { Type = 8, Parts = new[] { new[] { 3.0, 3.0, 4.0, 4.0 } }, Attributes = new[] { "trees", "4" } };
        private static readonly Shape TwoLines = new Shape { Type = 3, Parts = new[] { new[] { 0.0, 0.0, 1.0, 1.0 }, new[] { 2.0, 2.0, 3.0, 3.0 } }, Attributes = new[] { "rails", "5" } };
        /// <summary>
        /// The second ring lies inside the first, so the result is one polygon with a hole.
        /// </summary>
        private static readonly Shape Holed = new Shape { Type = 5, Parts = new[] { new[] { 0.0, 0.0, 0.0, 4.0, 4.0, 4.0, 4.0, 0.0, 0.0, 0.0 }, new[] { 1.0, 1.0, 2.0, 1.0, 2.0, 2.0, 1.0, 2.0, 1.0, 1.0 } }, Attributes = new[] { "lake", "6" } };
        /// <summary>
        /// Type 0 with no coordinates is written as an empty geometry collection.
        /// </summary>
        private static readonly Shape Null = new Shape { Type = 0, Parts = new[] { new double[0] }, Attributes = new[] { "none", "7" } };
        /// <summary>
        /// A line of one point, whose geometry conversion fails. Its row is written with an empty
        /// collection.
        /// </summary>
        private static readonly Shape OnePointLine = new Shape { Type = 3, Parts = new[] { new[] { 3.0, 3.0 } }, Attributes = new[] { "stub", "8" } };
        private static readonly string[] Fields = { "NAME", "ID" };

        /// <summary>
        /// Each entry is one component type, passed to every Theory that uses
        /// MemberData(nameof(Components)).
        /// </summary>
        public static readonly object[][] Components =
        {
            new object[] { typeof(global::ShapeFileSource.ShapeFileSource) },
            new object[] { typeof(GalvaDor.ShapeFileSource) },
        };

        private static PipelineComponent Component(Type type, out ComponentMetaData100 metaData, string path, params string[] settings)
        {
            PipelineComponent component = (PipelineComponent)Activator.CreateInstance(type);
            // ShapeFileData is stored next to the path, so a test can swap it for another file's
            // description.
            metaData = ComponentHost.Create(component, settings.Concat(new[] { "ShapeFilePath=" + path, "ShapeFileData=" + ShapeFileSourceUI.ShapeFileData(path) }).ToArray());
            return component;
        }

        [Fact]
        public void ReaderGivesEveryRecordWithItsPartsPointsAndAttributes()
        {
            string path = ShapeFileWriter.Write("reader", Fields, new[] { Point, Line, TwoParts, Multi });
            ShapeFileReadInfo info = new ShapeFileReadInfo { FileName = path };
            info.ShapeFile = new ShapeFile();
            info.ShapeFile.Read(info.FileName);

            Assert.Equal(new[] { "NAME", "ID" }, info.AttributeColumns().Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(9994, info.ShapeFile.FileHeader.FileCode);
            // XMax is 6, the largest x over all the shapes, which comes from TwoParts.
            Assert.Equal(6.0, info.ShapeFile.FileHeader.XMax);
            ShapeFileRecord[] records = info.ShapeFile.Records.ToArray();
            Assert.Equal(new[] { 1, 3, 5, 8 }, records.Select(r => r.ShapeType));
            Assert.Equal(new[] { 1, 2, 3, 4 }, records.Select(r => r.RecordNumber));
            // The point counts are per record: 1 for Point, 3 for Line, 5 + 5 = 10 for TwoParts
            // and 2 for Multi.
            Assert.Equal(new[] { 1, 3, 10, 2 }, records.Select(r => r.NumberOfPoints));
            // Parts holds the index of each part's first point, so the second ring starts at point
            // 5.
            Assert.Equal(new[] { 0, 5 }, records[2].Parts);
            Assert.Equal(new[] { 0 }, records[3].Parts);
            // Point 7 is the third point of the second ring, which is (6,6).
            Assert.Equal(new System.Windows.Point(6, 6), records[2].Points[7]);
            Assert.Equal(1.0, records[0].XMax);
            Assert.Equal("parks", records[2].Attributes["NAME"]);
            Assert.Equal("4", records[3].Attributes["ID"]);
        }

        [Theory, MemberData(nameof(Components))]
        public void ReinitializeMetaDataBuildsTheColumnsOfShapeFileData(Type type)
        {
            ComponentMetaData100 metaData;
            PipelineComponent component = Component(type, out metaData, ShapeFileWriter.Write("columns", Fields, new[] { Line }));
            component.ReinitializeMetaData();

            IDTSOutput100 output = metaData.OutputCollection[0];
            // The twelve columns are nine record columns, then Points, then one column each for
            // NAME and ID.
            Assert.Equal(12, output.OutputColumnCollection.Count);
            Assert.Equal(12, output.ExternalMetadataColumnCollection.Count);
            Assert.Equal(DataType.DT_IMAGE, output.OutputColumnCollection["Points"].DataType);
            Assert.Equal("GEOMETRY", output.OutputColumnCollection["Points"].Description);
            Assert.Equal(DataType.DT_WSTR, output.OutputColumnCollection["NAME"].DataType);
            Assert.Equal(DTSValidationStatus.VS_ISVALID, component.Validate());
        }

        [Theory, MemberData(nameof(Components))]
        public void ValidateReportsWhatIsMissingOrWrong(Type type)
        {
            string path = ShapeFileWriter.Write("validate", Fields, new[] { Line });
            ComponentMetaData100 metaData;
            PipelineComponent component = Component(type, out metaData, path);
            ((InputCollection100)metaData.InputCollection).Count = 1;
            Assert.Equal(DTSValidationStatus.VS_ISCORRUPT, component.Validate());
            ((InputCollection100)metaData.InputCollection).Count = 0;

            // A null path and a nonexistent file both ask for new metadata, and each logs its own
            // error.
            metaData.CustomPropertyCollection["ShapeFilePath"].Value = null;
            Assert.Equal(DTSValidationStatus.VS_NEEDSNEWMETADATA, component.Validate());
            metaData.CustomPropertyCollection["ShapeFilePath"].Value = path + ".missing";
            Assert.Equal(DTSValidationStatus.VS_NEEDSNEWMETADATA, component.Validate());
            Assert.Equal(new[] { "Has an input when no input should exist.", "No ShapeFile specified.", "ShapeFile not exist." }, ComponentHost.Events(metaData, "Error"));

            // Stale output columns are rebuilt when external metadata is validated ...
            metaData.CustomPropertyCollection["ShapeFilePath"].Value = path;
            component.ReinitializeMetaData();
            // ShapeFileData now describes another file with an OTHER field, so the built columns
            // no longer match it.
            metaData.CustomPropertyCollection["ShapeFileData"].Value = ShapeFileSourceUI.ShapeFileData(ShapeFileWriter.Write("other", new[] { "OTHER" }, new[] { new Shape { Type = 3, Parts = Line.Parts, Attributes = new[] { "x" } } }));
            // With external metadata validation on, Validate rebuilds the columns and reports the
            // component valid.
            Assert.Equal(DTSValidationStatus.VS_ISVALID, component.Validate());
            Assert.True(metaData.OutputCollection[0].OutputColumnCollection["OTHER"] != null);
            // ... and otherwise an output column that differs from its external column breaks it.
            metaData.ValidateExternalMetadata = false;
            ((ExternalMetadataColumn100)metaData.OutputCollection[0].ExternalMetadataColumnCollection["OTHER"]).Length = 1;
            Assert.Equal(DTSValidationStatus.VS_ISBROKEN, component.Validate());
            Assert.Contains("Output columns do not match external metadata.", ComponentHost.Events(metaData, "Warning"));
        }

        [Theory, MemberData(nameof(Components))]
        public void InputsOutputsAndColumnsCannotBeChangedByHand(Type type)
        {
            PipelineComponent component = (PipelineComponent)Activator.CreateInstance(type);
            Assert.Throws<PipelineComponentHResultException>(() => component.InsertInput(DTSInsertPlacement.IP_AFTER, 0));
            Assert.Throws<PipelineComponentHResultException>(() => component.InsertOutput(DTSInsertPlacement.IP_AFTER, 0));
            Assert.Throws<PipelineComponentHResultException>(() => component.DeleteInput(0));
            Assert.Throws<PipelineComponentHResultException>(() => component.DeleteOutput(0));
            Assert.Throws<PipelineComponentHResultException>(() => component.DeleteExternalMetadataColumn(0, 0));
            Assert.Throws<PipelineComponentHResultException>(() => component.InsertOutputColumnAt(0, 0, "x", "x"));
            Assert.Throws<PipelineComponentHResultException>(() => component.InsertExternalMetadataColumnAt(0, 0, "x", "x"));
        }

        [Fact]
        public void ShapeFileSourceWritesOneRowPerRecordAndWarnsOnAFailedGeometry()
        {
            ComponentMetaData100 metaData;
            // Only the global type runs here. It reports the failed geometry as a warning, while
            // the GalvaDor test below sees a counted conversion error.
            PipelineComponent component = Component(typeof(global::ShapeFileSource.ShapeFileSource), out metaData, ShapeFileWriter.Write("rows", Fields, new[] { Line, OnePointLine, TwoParts }));
            component.ReinitializeMetaData();
            PipelineBuffer buffer = ComponentHost.Execute(component);

            Assert.Equal(3, buffer.Rows.Count);
            Assert.True(buffer.EndOfRowset);
            // The row starts with record number 1 and ends its first nine columns with Line's
            // bounds: x from 0 to 2 and y from 0 to 1.
            Assert.Equal(new object[] { 1, 48, 3, 1, 3, 0.0, 2.0, 0.0, 1.0 }, buffer.Rows[0].Take(9));
            Assert.Equal("LINESTRING (0 0, 1 1, 2 0)", Wkt(buffer.Rows[0][9]));
            Assert.Equal("GEOMETRYCOLLECTION EMPTY", Wkt(buffer.Rows[1][9]));
            Assert.Equal("MULTIPOLYGON (((0 0, 0 1, 1 1, 1 0, 0 0)), ((5 5, 5 6, 6 6, 6 5, 5 5)))", Wkt(buffer.Rows[2][9]));
            // Attribute values follow the geometry, from column 10 onward.
            Assert.Equal(new object[] { "parks", "3" }, buffer.Rows[2].Skip(10));
            Assert.Single(ComponentHost.Events(metaData, "Warning"));
            Assert.Empty(ComponentHost.Events(metaData, "Error"));
        }

        [Fact]
        public void GalvaDorShapeFileSourceWritesGeographyWithItsSridAndCountsConversionErrors()
        {
            ComponentMetaData100 metaData;
            // The GalvaDor settings ask for geography with SRID 4326.
            PipelineComponent component = Component(typeof(GalvaDor.ShapeFileSource), out metaData, ShapeFileWriter.Write("geography", Fields, new[] { Line, OnePointLine, TwoParts }), "SRID=4326", "SpatialDataType=GEOGRAPHY");
            component.ReinitializeMetaData();
            PipelineBuffer buffer = ComponentHost.Execute(component);

            Assert.Equal(3, buffer.Rows.Count);
            Assert.Equal("LINESTRING (0 0, 1 1, 2 0)", Wkt(buffer.Rows[0][9]));
            Assert.Equal("GEOMETRYCOLLECTION EMPTY", Wkt(buffer.Rows[1][9]));
            Assert.Equal("MULTIPOLYGON (((0 0, 0 1, 1 1, 1 0, 0 0)), ((5 5, 5 6, 6 6, 6 5, 5 5)))", Wkt(buffer.Rows[2][9]));
            // The SRID is logged, and the failed conversions are summed into one warning.
            Assert.Contains("SRID: 4326", ComponentHost.Events(metaData, "Information"));
            Assert.Contains("1 Conversion error occurred during the import.", ComponentHost.Events(metaData, "Warning"));
        }

        [Theory, MemberData(nameof(Components))]
        public void EveryShapeTypeAndANumericFieldAreWrittenWhereTheBufferHoldsTheirColumns(Type type)
        {
            ComponentMetaData100 metaData;
            string path = ShapeFileWriter.Write("shapes", Fields, new[] { Point, Multi, TwoLines, Holed, Null });
            // Only GalvaDor.ShapeFileSource takes SRID and SpatialDataType.
            PipelineComponent component = Component(type, out metaData, path, type == typeof(GalvaDor.ShapeFileSource) ? new[] { "SRID=0", "SpatialDataType=GEOMETRY" } : new string[0]);
            // Rewrites the ID field in ShapeFileData from a DT_WSTR of length 254 to a DT_I4 of
            // length 0, so IDs come out as Int32.
            metaData.CustomPropertyCollection["ShapeFileData"].Value = System.Text.RegularExpressions.Regex.Replace(ShapeFileSourceUI.ShapeFileData(path), @"(<Name>ID</Name>\s*<DataType>)DT_WSTR(</DataType>\s*<Length>)254", "${1}DT_I4${2}0");
            component.ReinitializeMetaData();
            PipelineBuffer buffer = ComponentHost.Execute(component, reversed: true);

            // Finds a column's position in the reversed buffer through its lineage ID, because
            // output order no longer matches buffer order.
            Func<object[], string, object> value = (row, name) => row[buffer.IndexOf(metaData.OutputCollection[0].OutputColumnCollection[name].LineageID)];
            // Multi-type shapes stay multi even with a single part: Multi gives MULTIPOINT,
            // TwoLines gives MULTILINESTRING, and Holed gives one polygon with an inner ring.
            Assert.Equal(new[] { "POINT (1 2)", "MULTIPOINT ((3 3), (4 4))", "MULTILINESTRING ((0 0, 1 1), (2 2, 3 3))", "MULTIPOLYGON (((0 0, 0 4, 4 4, 4 0, 0 0), (1 1, 2 1, 2 2, 1 2, 1 1)))", "GEOMETRYCOLLECTION EMPTY" }, buffer.Rows.Select(row => Wkt(value(row, "Points"))));
            // The counts are 1, 2, 2 + 2 = 4, 5 + 5 = 10, and 0 for the null shape.
            Assert.Equal(new object[] { 1, 2, 4, 10, 0 }, buffer.Rows.Select(row => value(row, "NumberOfPoints")));
            Assert.Equal(new object[] { 1, 4, 5, 6, 7 }, buffer.Rows.Select(row => value(row, "ID")));
            Assert.Empty(ComponentHost.Events(metaData, "Warning"));
            Assert.Empty(ComponentHost.Events(metaData, "Error"));
        }

        [Theory]
        [InlineData("True", "Warning")]
        [InlineData("False", "Error")]
        public void IgnoreConversionErrorDecidesHowAFailedRunIsReported(string ignore, string kind)
        {
            ComponentMetaData100 metaData;
            PipelineComponent component = Component(typeof(GalvaDor.ShapeFileSource), out metaData, ShapeFileWriter.Write("failed", Fields, new[] { Line }), "IgnoreConversionError=" + ignore, "SpatialDataType=GEOMETRY");
            component.ReinitializeMetaData();
            PipelineBuffer buffer = ComponentHost.Execute(component);

            // SRID is not set, so logging the header fails before any row is written.
            Assert.Empty(buffer.Rows);
            Assert.True(buffer.EndOfRowset);
            // IgnoreConversionError changes only the event kind: True reports the failure as one
            // warning, False as one error.
            Assert.Single(ComponentHost.Events(metaData, kind));
        }

        [Fact]
        public void GalvaDorShapeFileSourceReportsProgressEveryThousandRows()
        {
            ComponentMetaData100 metaData;
            PipelineComponent component = Component(typeof(GalvaDor.ShapeFileSource), out metaData, ShapeFileWriter.Write("many", Fields, Enumerable.Repeat(Line, 2001)), "SRID=0", "SpatialDataType=GEOMETRY");
            component.ReinitializeMetaData();
            Assert.Equal(2001, ComponentHost.Execute(component).Rows.Count);
            string[] information = ComponentHost.Events(metaData, "Information");
            // 2001 rows give progress events at 1000 and 2000, followed by the final total.
            Assert.Equal(new[] { "1000 rows processed", "2000 rows processed" }, information.Where(e => e.EndsWith("rows processed")));
            Assert.Contains("Component wrote 2001 rows.", information);
        }

        private static string Wkt(object wkb)
        {
            // Reads the column's bytes as WKB and writes them as WKT, so geometry and geography
            // output compare as text.
            return new NetTopologySuite.IO.WKBReader().Read((byte[])wkb).AsText();
        }
    }
}
