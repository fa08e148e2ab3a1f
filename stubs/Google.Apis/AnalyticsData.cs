// Stands in for the Google APIs client's Analytics v3 data classes (Google.Apis.Analytics.v3.Data):
// the report a data query gives and the account, web property, profile and segment lists.
using System.Collections.Generic;

namespace Google.Apis.Analytics.v3.Data
{
    public class GaData
    {
        public IList<ColumnHeadersData> ColumnHeaders { get; set; }
        /// <summary>One list of cells per row, in the order of ColumnHeaders; null when there are no rows.</summary>
        public IList<IList<string>> Rows { get; set; }
        /// <summary>The number of rows over all pages.</summary>
        public int? TotalResults { get; set; }
        public int? ItemsPerPage { get; set; }

        public class ColumnHeadersData
        {
            /// <summary>The API name, e.g. "ga:visits".</summary>
            public string Name { get; set; }
            /// <summary>"DIMENSION" or "METRIC".</summary>
            public string ColumnType { get; set; }
            /// <summary>"STRING", "INTEGER", "FLOAT", "PERCENT" or "TIME".</summary>
            public string DataType { get; set; }
        }
    }

    public class Accounts
    {
        public IList<Account> Items { get; set; }
        public int? TotalResults { get; set; }
    }

    public class Account
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class Webproperties
    {
        public IList<Webproperty> Items { get; set; }
        public int? TotalResults { get; set; }
    }

    public class Webproperty
    {
        /// <summary>E.g. "UA-30001-1".</summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string AccountId { get; set; }
    }

    public class Profiles
    {
        public IList<Profile> Items { get; set; }
        public int? TotalResults { get; set; }
    }

    public class Profile
    {
        /// <summary>The numeric id, e.g. "12345"; data queries name it "ga:12345".</summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string AccountId { get; set; }
        public string WebPropertyId { get; set; }
    }

    public class Segments
    {
        public IList<Segment> Items { get; set; }
        public int? TotalResults { get; set; }
    }

    public class Segment
    {
        /// <summary>E.g. "-11".</summary>
        public string Id { get; set; }
        /// <summary>The id data queries name, e.g. "gaid::-11".</summary>
        public string SegmentId { get; set; }
        public string Name { get; set; }
        public string Definition { get; set; }
    }
}
