// Stands in for the Google Data API client's Analytics classes (Google.GData.Analytics): the
// service, the account and data queries and their feeds, answered in the process from the
// GoogleAnalytics.Data stand-in; nothing goes over the network.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.GData.Client;
using Google.GData.Extensions;
using Ga = GoogleAnalytics.Data;

namespace Google.GData.Analytics
{
    public class AnalyticsService
    {
        private Ga.AnalyticsData data;

        public AnalyticsService(string applicationName)
        {
            RequestFactory = new RequestFactory(applicationName);
        }

        public UserCredentials Credentials { get; private set; }
        public int ProtocolMajor { get { return 2; } }
        public int ProtocolMinor { get { return 0; } }
        public RequestFactory RequestFactory { get; }
        public string ServiceIdentifier { get { return "analytics"; } }

        public void setUserCredentials(string username, string password)
        {
            Credentials = new UserCredentials(username, password);
            data = null;
        }

        /// <summary>
        /// The query argument is ignored, and every profile and segment in the data file is listed
        /// for any accepted user; the real service lists only the profiles and segments the
        /// signed-in account can reach.
        /// </summary>
        public AccountFeed Query(AccountQuery query)
        {
            Ga.AnalyticsData d = SignIn();
            AccountFeed feed = new AccountFeed();
            foreach (Ga.Profile p in d.Profiles)
                feed.Entries.Add(new AccountEntry(p.Name, p.TableId));
            foreach (Ga.Segment s in d.Segments)
                feed.Segments.Add(new Segment(s.Id, s.Name));
            return feed;
        }

        /// <summary>
        /// Only the query's fields are read here, not its BaseAddress, so any address gives the
        /// same answer; the real service sends the request to that address.
        /// </summary>
        public DataFeed Query(DataQuery query)
        {
            Ga.ReportResult report = SignIn().Report(query.Ids, query.GAStartDate, query.GAEndDate,
                Split(query.Dimensions), Split(query.Metrics), query.Filters, query.Segment,
                query.StartIndex, query.NumberToRetrieve);
            DataFeed feed = new DataFeed();
            foreach (Ga.ReportRow row in report.Rows)
                feed.Entries.Add(new DataEntry(row.Dimensions, row.Metrics));
            return feed;
        }

        /// <summary>The first query after setUserCredentials checks the pair against the data file.</summary>
        private Ga.AnalyticsData SignIn()
        {
            if (data == null)
            {
                Ga.AnalyticsData loaded = Ga.AnalyticsData.FromEnvironment();
                if (Credentials == null || !loaded.CheckUser(Credentials.Username, Credentials.Password))
                    throw new AuthenticationException("Invalid credentials");
                data = loaded;
            }
            return data;
        }

        private static string[] Split(string list)
        {
            return string.IsNullOrEmpty(list) ? new string[0] : list.Split(',');
        }
    }

    public class AccountQuery
    {
    }

    public class DataQuery
    {
        public DataQuery(string baseAddress)
        {
            BaseAddress = baseAddress;
        }

        public string BaseAddress { get; }
        public string Ids { get; set; }
        public string Dimensions { get; set; }
        public string Metrics { get; set; }
        public string Filters { get; set; }
        public string Segment { get; set; }
        public string GAStartDate { get; set; }
        public string GAEndDate { get; set; }
        public int StartIndex { get; set; }
        public int NumberToRetrieve { get; set; }
        public string FeedFormat { get { return "Atom"; } }
        public bool PrettyPrint { get { return false; } }

        /// <summary>The query string the settings make, without the leading '?'.</summary>
        public string Query
        {
            get
            {
                var parameters = new[]
                {
                    new[] { "ids", Ids }, new[] { "dimensions", Dimensions }, new[] { "metrics", Metrics },
                    new[] { "filters", Filters }, new[] { "segment", Segment },
                    new[] { "start-date", GAStartDate }, new[] { "end-date", GAEndDate },
                    new[] { "start-index", StartIndex > 0 ? StartIndex.ToString() : null },
                    new[] { "max-results", NumberToRetrieve > 0 ? NumberToRetrieve.ToString() : null }
                };
                return string.Join("&", parameters.Where(p => !string.IsNullOrEmpty(p[1]))
                    .Select(p => p[0] + "=" + Uri.EscapeDataString(p[1])));
            }
        }

        public Uri Uri
        {
            get { return new Uri(Query.Length > 0 ? BaseAddress + "?" + Query : BaseAddress); }
        }
    }

    public class DataFeed
    {
        public List<DataEntry> Entries { get; } = new List<DataEntry>();
    }

    public class DataEntry
    {
        public DataEntry(string[] dimensions, string[] metrics)
        {
            Dimensions = dimensions.Select(v => new ValueElement(v)).ToList();
            Metrics = metrics.Select(v => new ValueElement(v)).ToList();
        }

        public List<ValueElement> Dimensions { get; }
        public List<ValueElement> Metrics { get; }
    }

    public class AccountFeed
    {
        public List<AccountEntry> Entries { get; } = new List<AccountEntry>();
        public List<Segment> Segments { get; } = new List<Segment>();
    }

    /// <summary>One profile the signed-in user can read.</summary>
    public class AccountEntry
    {
        public AccountEntry(string title, string profileId)
        {
            Title = new TextConstruct { Text = title };
            ProfileId = new ValueElement(profileId);
        }

        public TextConstruct Title { get; }
        /// <summary>The id queries name, e.g. "ga:12345".</summary>
        public ValueElement ProfileId { get; }
    }

    public class Segment
    {
        public Segment(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }
        public string Name { get; }
    }
}
