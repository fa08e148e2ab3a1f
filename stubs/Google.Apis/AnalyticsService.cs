// Stands in for the Google APIs client's Analytics service v3 (Google.Apis.Analytics.v3): the
// service, its Data and Management resources and their requests, answered in the process from
// the GoogleAnalytics.Data stand-in (its report engine does the data queries).
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Apis.Analytics.v3.Data;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;
using Source = GoogleAnalytics.Data;

namespace Google.Apis.Analytics.v3
{
    public class AnalyticsService : BaseClientService
    {
        public AnalyticsService(Initializer initializer) : base(initializer)
        {
            Data = new DataResource(this);
            Management = new ManagementResource(this);
        }

        public enum Scopes
        {
            [StringValue("https://www.googleapis.com/auth/analytics.readonly")]
            AnalyticsReadonly
        }

        public override string Name { get { return "analytics"; } }
        public override string BaseUri { get { return "https://www.googleapis.com/analytics/v3/"; } }
        public override string BasePath { get { return "analytics/v3/"; } }
        public DataResource Data { get; }
        public ManagementResource Management { get; }
    }

    public class DataResource
    {
        internal DataResource(AnalyticsService service)
        {
            Ga = new GaResource(service);
            Mcf = new McfResource();
            Realtime = new RealtimeResource();
        }

        public GaResource Ga { get; }
        public McfResource Mcf { get; }
        public RealtimeResource Realtime { get; }

        public class GaResource
        {
            private readonly AnalyticsService service;

            internal GaResource(AnalyticsService service)
            {
                this.service = service;
            }

            /// <summary>ids is "ga:" and the profile id; dates are yyyy-MM-dd; metrics a comma-separated list.</summary>
            public GetRequest Get(string ids, string startDate, string endDate, string metrics)
            {
                return new GetRequest(service, ids, startDate, endDate, metrics);
            }

            public class GetRequest : ClientServiceRequest<GaData>
            {
                internal GetRequest(AnalyticsService service, string ids, string startDate, string endDate, string metrics)
                    : base(service)
                {
                    Ids = ids;
                    StartDate = startDate;
                    EndDate = endDate;
                    Metrics = metrics;
                }

                public string Ids { get; }
                public string StartDate { get; }
                public string EndDate { get; }
                public string Metrics { get; }
                public string Dimensions { get; set; }
                public string Filters { get; set; }
                public string Segment { get; set; }
                /// <summary>1-based; none means the first row.</summary>
                public int? StartIndex { get; set; }
                /// <summary>None means 1000.</summary>
                public int? MaxResults { get; set; }

                internal override string Path { get { return "data/ga"; } }

                internal override string[][] Parameters
                {
                    get
                    {
                        return new[]
                        {
                            new[] { "ids", Ids }, new[] { "start-date", StartDate }, new[] { "end-date", EndDate },
                            new[] { "metrics", Metrics }, new[] { "dimensions", Dimensions }, new[] { "filters", Filters },
                            new[] { "segment", Segment }, new[] { "start-index", StartIndex.ToString() },
                            new[] { "max-results", MaxResults.ToString() }
                        };
                    }
                }

                /// <summary>
                /// The public request sends an HTTP call and parses the service's JSON. Here the
                /// profile is looked up in the data file and the report engine builds the rows. The
                /// ArgumentExceptions thrown below reach the caller from Execute as a 400
                /// GoogleApiException.
                /// </summary>
                internal override GaData Answer(Source.AnalyticsData data)
                {
                    Source.Profile profile = data.Profiles.FirstOrDefault(p => p.TableId == Ids);
                    if (profile == null)
                        throw new ArgumentException("Invalid value '" + Ids + "' for ids parameter: expected ga: and the id of a profile of the user.");
                    string[] dimensions = Split(Dimensions);
                    string[] metrics = Split(Metrics);
                    if (metrics.Length == 0)
                        throw new ArgumentException("Required parameter: metrics.");
                    Source.ReportResult report = data.Report(profile.TableId, StartDate, EndDate, dimensions, metrics,
                        Filters, Segment, StartIndex ?? 0, MaxResults ?? 0);

                    List<GaData.ColumnHeadersData> headers = dimensions
                        .Select(d => new GaData.ColumnHeadersData { Name = d, ColumnType = "DIMENSION", DataType = "STRING" })
                        .ToList();
                    for (int i = 0; i < metrics.Length; i++)
                        headers.Add(new GaData.ColumnHeadersData
                        {
                            Name = metrics[i],
                            ColumnType = "METRIC",
                            DataType = MetricType(metrics[i], report.Rows.Select(r => r.Metrics[i]))
                        });
                    return new GaData
                    {
                        ColumnHeaders = headers,
                        // As the service, whose answer leaves out the rows of a report with none.
                        Rows = report.Rows.Count == 0 ? null : report.Rows.Select(r => (IList<string>)r.Dimensions.Concat(r.Metrics).ToList()).ToList(),
                        TotalResults = report.TotalResults,
                        ItemsPerPage = MaxResults ?? Source.AnalyticsData.DefaultMaxResults
                    };
                }

                private static string[] Split(string list)
                {
                    return (list ?? "").Split(',').Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
                }

                /// <summary>Rates and percentages are PERCENT, times and durations TIME (in seconds),
                /// whole numbers INTEGER, other numbers FLOAT.</summary>
                private static string MetricType(string name, IEnumerable<string> values)
                {
                    // The service takes each metric's type from the metric's definition, but this
                    // stub guesses it from the name and the returned cells. For example,
                    // "ga:bounceRate" is PERCENT and "ga:avgTimeOnSite" is TIME. Any other metric
                    // whose cells are "12" and "3.5" is FLOAT, while one with no rows is INTEGER,
                    // because All is true on an empty sequence.
                    string lower = name.ToLowerInvariant();
                    if (lower.Contains("rate") || lower.Contains("percent"))
                        return "PERCENT";
                    if (lower.Contains("time") || lower.Contains("duration"))
                        return "TIME";
                    return values.All(v => v.IndexOf('.') < 0) ? "INTEGER" : "FLOAT";
                }
            }
        }

        /// <summary>Multi-channel funnels data: the stand-in answers no query of it.</summary>
        public class McfResource
        {
            internal McfResource()
            {
            }
        }

        /// <summary>Real time data: the stand-in answers no query of it.</summary>
        public class RealtimeResource
        {
            internal RealtimeResource()
            {
            }
        }
    }

    public class ManagementResource
    {
        internal ManagementResource(AnalyticsService service)
        {
            Accounts = new AccountsResource(service);
            Webproperties = new WebpropertiesResource(service);
            Profiles = new ProfilesResource(service);
            Segments = new SegmentsResource(service);
        }

        public AccountsResource Accounts { get; }
        public WebpropertiesResource Webproperties { get; }
        public ProfilesResource Profiles { get; }
        public SegmentsResource Segments { get; }

        /// <summary>An account id, or "~all" for every account.</summary>
        private static IEnumerable<Source.Account> AccountsOf(Source.AnalyticsData data, string accountId)
        {
            if (accountId == "~all")
                return data.Accounts;
            Source.Account account = data.Accounts.FirstOrDefault(a => a.Id == accountId);
            if (account == null)
                throw new ArgumentException("Unknown account: " + accountId);
            return new[] { account };
        }

        public class AccountsResource
        {
            private readonly AnalyticsService service;

            internal AccountsResource(AnalyticsService service)
            {
                this.service = service;
            }

            public ListRequest List()
            {
                return new ListRequest(service);
            }

            public class ListRequest : ClientServiceRequest<Accounts>
            {
                internal ListRequest(AnalyticsService service) : base(service)
                {
                }

                internal override string Path { get { return "management/accounts"; } }

                internal override Accounts Answer(Source.AnalyticsData data)
                {
                    List<Account> items = data.Accounts.Select(a => new Account { Id = a.Id, Name = a.Name }).ToList();
                    return new Accounts { Items = items, TotalResults = items.Count };
                }
            }
        }

        public class WebpropertiesResource
        {
            private readonly AnalyticsService service;

            internal WebpropertiesResource(AnalyticsService service)
            {
                this.service = service;
            }

            /// <summary>The web properties of an account ("~all": of every account).</summary>
            public ListRequest List(string accountId)
            {
                return new ListRequest(service, accountId);
            }

            public class ListRequest : ClientServiceRequest<Webproperties>
            {
                internal ListRequest(AnalyticsService service, string accountId) : base(service)
                {
                    AccountId = accountId;
                }

                public string AccountId { get; }

                internal override string Path { get { return "management/accounts/" + AccountId + "/webproperties"; } }

                internal override Webproperties Answer(Source.AnalyticsData data)
                {
                    List<Webproperty> items = AccountsOf(data, AccountId).SelectMany(a => a.WebProperties)
                        .Select(w => new Webproperty { Id = w.Id, Name = w.Name, AccountId = w.AccountId }).ToList();
                    return new Webproperties { Items = items, TotalResults = items.Count };
                }
            }
        }

        public class ProfilesResource
        {
            private readonly AnalyticsService service;

            internal ProfilesResource(AnalyticsService service)
            {
                this.service = service;
            }

            /// <summary>The profiles of a web property; either id may be "~all".</summary>
            public ListRequest List(string accountId, string webPropertyId)
            {
                return new ListRequest(service, accountId, webPropertyId);
            }

            public class ListRequest : ClientServiceRequest<Profiles>
            {
                internal ListRequest(AnalyticsService service, string accountId, string webPropertyId) : base(service)
                {
                    AccountId = accountId;
                    WebPropertyId = webPropertyId;
                }

                public string AccountId { get; }
                public string WebPropertyId { get; }

                internal override string Path
                {
                    get { return "management/accounts/" + AccountId + "/webproperties/" + WebPropertyId + "/profiles"; }
                }

                internal override Profiles Answer(Source.AnalyticsData data)
                {
                    List<Source.WebProperty> properties = AccountsOf(data, AccountId).SelectMany(a => a.WebProperties)
                        .Where(w => WebPropertyId == "~all" || w.Id == WebPropertyId).ToList();
                    if (properties.Count == 0 && WebPropertyId != "~all")
                        throw new ArgumentException("Unknown web property: " + WebPropertyId);
                    List<Profile> items = properties.SelectMany(w => w.Profiles).Select(p => new Profile
                    {
                        Id = p.Id, Name = p.Name, AccountId = p.AccountId, WebPropertyId = p.WebPropertyId
                    }).ToList();
                    return new Profiles { Items = items, TotalResults = items.Count };
                }
            }
        }

        public class SegmentsResource
        {
            private readonly AnalyticsService service;

            internal SegmentsResource(AnalyticsService service)
            {
                this.service = service;
            }

            public ListRequest List()
            {
                return new ListRequest(service);
            }

            public class ListRequest : ClientServiceRequest<Segments>
            {
                internal ListRequest(AnalyticsService service) : base(service)
                {
                }

                internal override string Path { get { return "management/segments"; } }

                internal override Segments Answer(Source.AnalyticsData data)
                {
                    List<Segment> items = data.Segments.Select(s => new Segment
                    {
                        Id = s.Id.StartsWith("gaid::") ? s.Id.Substring(6) : s.Id,
                        SegmentId = s.Id,
                        Name = s.Name,
                        Definition = s.Definition
                    }).ToList();
                    return new Segments { Items = items, TotalResults = items.Count };
                }
            }
        }
    }
}
