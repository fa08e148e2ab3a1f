// Stands in for Microsoft.SqlServer.Types, the SQL Server spatial types SqlGeometry and
// SqlGeography, with only the members the ShapeFileSource components call. The served package
// stops on Linux, so this one hands the work to NetTopologySuite: WKT in, MakeValid, WKB out.
using System;
using System.Data.SqlTypes;
using NetTopologySuite.Geometries;
using NetTopologySuite.Geometries.Utilities;
using NetTopologySuite.IO;

namespace Microsoft.SqlServer.Types
{
    /// <summary>
    /// A planar spatial instance.
    /// </summary>
    public class SqlGeometry
    {
        private readonly Geometry _geometry;

        /// <summary>
        /// An empty geometry.
        /// </summary>
        public SqlGeometry()
            : this(GeometryCollection.Empty)
        {
        }

        private SqlGeometry(Geometry geometry)
        {
            _geometry = geometry;
        }

        /// <summary>
        /// Parses well-known text; bad text throws.
        /// </summary>
        public static SqlGeometry STGeomFromText(SqlChars geometryTaggedText, int srid)
        {
            return new SqlGeometry(Wkt.Read(geometryTaggedText, srid));
        }

        /// <summary>
        /// Parses well-known text that must be a MULTIPOINT; any other text throws.
        /// </summary>
        public static SqlGeometry STMPointFromText(SqlChars multiPointTaggedText, int srid)
        {
            Geometry geometry = Wkt.Read(multiPointTaggedText, srid);
            if (!(geometry is MultiPoint))
            {
                throw new FormatException("The well-known text is not a MULTIPOINT.");
            }
            return new SqlGeometry(geometry);
        }

        /// <summary>
        /// Returns a valid instance of the same shape, for example a self-intersecting ring split
        /// into valid polygons. A valid instance is returned as it is.
        /// </summary>
        public SqlGeometry MakeValid()
        {
            if (_geometry.IsValid)
            {
                return this;
            }
            Geometry valid = GeometryFixer.Fix(_geometry);
            valid.SRID = _geometry.SRID;
            return new SqlGeometry(valid);
        }

        /// <summary>
        /// The well-known binary form.
        /// </summary>
        public SqlBytes STAsBinary()
        {
            return Wkt.ToBinary(_geometry);
        }
    }

    /// <summary>
    /// An ellipsoidal spatial instance, longitude before latitude.
    /// </summary>
    public class SqlGeography
    {
        private readonly Geometry _geometry;

        /// <summary>
        /// An empty geography.
        /// </summary>
        public SqlGeography()
            : this(GeometryCollection.Empty)
        {
        }

        private SqlGeography(Geometry geometry)
        {
            _geometry = geometry;
        }

        /// <summary>
        /// Parses well-known text; bad text throws.
        /// </summary>
        public static SqlGeography STGeomFromText(SqlChars geometryTaggedText, int srid)
        {
            return new SqlGeography(Wkt.Read(geometryTaggedText, srid));
        }

        /// <summary>
        /// The well-known binary form.
        /// </summary>
        public SqlBytes STAsBinary()
        {
            return Wkt.ToBinary(_geometry);
        }
    }

    internal static class Wkt
    {
        internal static Geometry Read(SqlChars text, int srid)
        {
            Geometry geometry = new WKTReader().Read(new string(text.Value));
            geometry.SRID = srid;
            return geometry;
        }

        internal static SqlBytes ToBinary(Geometry geometry)
        {
            return new SqlBytes(new WKBWriter().Write(geometry));
        }
    }
}
