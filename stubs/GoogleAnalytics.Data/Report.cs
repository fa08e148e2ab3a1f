// Stands in for the Google Analytics report engine: date range, filters, segment, grouping by
// dimensions, summed metrics, ordering and paging over the data file's rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GoogleAnalytics.Data
{
    public class ReportRow
    {
        public string[] Dimensions { get; internal set; }
        public string[] Metrics { get; internal set; }
    }

    public class ReportResult
    {
        /// <summary>The asked page of grouped rows.</summary>
        public List<ReportRow> Rows { get; } = new List<ReportRow>();
        /// <summary>The number of grouped rows over all pages.</summary>
        public int TotalResults { get; internal set; }
    }

    public partial class AnalyticsData
    {
        public const int DefaultMaxResults = 1000;

        /// <summary>
        /// Only ==, !=, =~, !~, &gt;, &lt;, &gt;= and &lt;= are accepted in this stub. The
        /// Analytics API also takes =@ and !@ (contains, does not contain), which throw here as
        /// invalid filters.
        /// </summary>
        private static readonly Regex ConditionSyntax = new Regex(@"^\s*(ga:\w+)(==|!=|=~|!~|>=|<=|>|<)(.*)$");

        /// <summary>
        /// The profile's rows from start to end (yyyy-MM-dd, inclusive), kept by the segment and
        /// the filters, grouped by the dimensions with the metrics summed, ordered by the
        /// dimension values. startIndex is 1-based (0 also means the first row); maxResults 0
        /// or less means 1000.
        /// </summary>
        public ReportResult Report(string profileId, string startDate, string endDate, string[] dimensions, string[] metrics,
            string filters, string segment, int startIndex, int maxResults)
        {
            Profile profile = FindProfile(profileId);
            if (profile == null)
                throw new ArgumentException("Unknown profile: " + profileId);
            string start = ParseDate(startDate).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string end = ParseDate(endDate).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string[] dims = Names(dimensions);
            string[] mets = Names(metrics);

            // Filter groups naming an asked metric apply to the summed rows, the others to the
            // data rows, as do the segment's.
            List<List<string[]>> filter = ParseFilter(filters);
            List<List<string[]>> after = filter.Where(g => g.Any(c => mets.Contains(c[0]))).ToList();
            List<List<string[]>> before = filter.Except(after).Concat(ParseFilter(SegmentDefinition(segment))).ToList();

            Dictionary<string, ReportRow> groups = new Dictionary<string, ReportRow>();
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            foreach (Dictionary<string, string> row in profile.Rows)
            {
                string date = row["date"];
                if (string.CompareOrdinal(date, start) < 0 || string.CompareOrdinal(date, end) > 0)
                    continue;
                if (!Matches(before, name => Field(row, name)))
                    continue;
                string[] values = dims.Select(d => Field(row, d) ?? "(not set)").ToArray();
                string key = string.Join("\u0001", values);
                if (!groups.ContainsKey(key))
                {
                    groups[key] = new ReportRow { Dimensions = values };
                    sums[key] = new decimal[mets.Length];
                }
                for (int i = 0; i < mets.Length; i++)
                    sums[key][i] += Number(Field(row, mets[i])) ?? 0m;
            }

            List<ReportRow> rows = new List<ReportRow>();
            foreach (KeyValuePair<string, ReportRow> g in groups)
            {
                ReportRow row = g.Value;
                row.Metrics = sums[g.Key].Select(Format).ToArray();
                if (Matches(after, name => Array.IndexOf(dims, name) >= 0 ? row.Dimensions[Array.IndexOf(dims, name)]
                    : Array.IndexOf(mets, name) >= 0 ? row.Metrics[Array.IndexOf(mets, name)] : null))
                    rows.Add(row);
            }
            rows.Sort((a, b) => CompareRows(a.Dimensions, b.Dimensions));

            ReportResult result = new ReportResult { TotalResults = rows.Count };
            result.Rows.AddRange(rows.Skip(Math.Max(startIndex, 1) - 1).Take(maxResults > 0 ? maxResults : DefaultMaxResults));
            return result;
        }

        private string SegmentDefinition(string segment)
        {
            if (string.IsNullOrEmpty(segment) || segment == "gaid::-1")
                return null;
            // Only stored segment ids are looked up here. A dynamic segment such as
            // "dynamic::ga:medium==referral", which the Analytics API accepts, throws here as
            // unknown.
            Segment found = Segments.FirstOrDefault(s => s.Id == segment);
            if (found == null)
                throw new ArgumentException("Unknown segment: " + segment);
            return found.Definition;
        }

        private static string[] Names(string[] names)
        {
            return (names ?? new string[0]).Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
        }

        private static string Field(Dictionary<string, string> row, string name)
        {
            string value;
            return row.TryGetValue(name.StartsWith("ga:") ? name.Substring(3) : name, out value) ? value : null;
        }

        /// <summary>
        /// Parses "a==1,b!=2;c>3": ';' separates groups that must all hold, ',' separates the
        /// conditions of a group of which one must hold; "\," and "\;" stand for the characters.
        /// Each condition is {field, operator, operand}.
        /// </summary>
        private static List<List<string[]>> ParseFilter(string text)
        {
            List<List<string[]>> groups = new List<List<string[]>>();
            if (string.IsNullOrEmpty(text))
                return groups;
            List<string[]> group = new List<string[]>();
            StringBuilder part = new StringBuilder();
            for (int i = 0; i <= text.Length; i++)
            {
                char c = i < text.Length ? text[i] : ';';
                if (c == '\\' && i + 1 < text.Length && (text[i + 1] == ',' || text[i + 1] == ';'))
                {
                    part.Append(text[++i]);
                    continue;
                }
                if (c != ',' && c != ';')
                {
                    part.Append(c);
                    continue;
                }
                // An empty part, as a trailing ';' leaves, is skipped.
                if (part.ToString().Trim().Length > 0)
                {
                    Match m = ConditionSyntax.Match(part.ToString());
                    if (!m.Success)
                        throw new ArgumentException("Invalid filter: " + part);
                    group.Add(new[] { m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value });
                }
                part.Clear();
                if (c == ';' && group.Count > 0)
                {
                    groups.Add(group);
                    group = new List<string[]>();
                }
            }
            return groups;
        }

        private static bool Matches(List<List<string[]>> groups, Func<string, string> field)
        {
            return groups.All(g => g.Any(c => Holds(field(c[0]) ?? "", c[1], c[2])));
        }

        private static bool Holds(string value, string op, string operand)
        {
            switch (op)
            {
                case "=~": return Regex.IsMatch(value, operand);
                case "!~": return !Regex.IsMatch(value, operand);
            }
            // Numbers compare as numbers, anything else as text.
            decimal? a = Number(value), b = Number(operand);
            int order = a.HasValue && b.HasValue ? a.Value.CompareTo(b.Value) : string.CompareOrdinal(value, operand);
            switch (op)
            {
                case "==": return order == 0;
                case "!=": return order != 0;
                case ">": return order > 0;
                case "<": return order < 0;
                case ">=": return order >= 0;
                default: return order <= 0;
            }
        }

        private static decimal? Number(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : (decimal?)null;
        }

        private static string Format(decimal value)
        {
            string text = value.ToString(CultureInfo.InvariantCulture);
            return text.Contains(".") ? text.TrimEnd('0').TrimEnd('.') : text;
        }

        private static int CompareRows(string[] a, string[] b)
        {
            for (int i = 0; i < a.Length; i++)
            {
                int order = string.CompareOrdinal(a[i], b[i]);
                if (order != 0)
                    return order;
            }
            return 0;
        }
    }
}
