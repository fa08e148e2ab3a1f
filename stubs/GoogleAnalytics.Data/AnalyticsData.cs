// Stands in for the Google Analytics service's own data: users, accounts, web properties,
// profiles, segments, OAuth tokens and the profiles' visit rows, read from the local XML file
// that the environment variable GOOGLE_ANALYTICS_DATA names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace GoogleAnalytics.Data
{
    public class User
    {
        public string Name { get; internal set; }
        public string Password { get; internal set; }
    }

    public class Account
    {
        public string Id { get; internal set; }
        public string Name { get; internal set; }
        public List<WebProperty> WebProperties { get; } = new List<WebProperty>();
    }

    public class WebProperty
    {
        public string Id { get; internal set; }
        public string Name { get; internal set; }
        public string AccountId { get; internal set; }
        public List<Profile> Profiles { get; } = new List<Profile>();
    }

    public class Profile
    {
        /// <summary>Numeric id, e.g. "12345".</summary>
        public string Id { get; internal set; }
        /// <summary>The id queries name, e.g. "ga:12345".</summary>
        public string TableId { get; internal set; }
        public string Name { get; internal set; }
        public string AccountId { get; internal set; }
        public string AccountName { get; internal set; }
        public string WebPropertyId { get; internal set; }
        internal List<Dictionary<string, string>> Rows { get; } = new List<Dictionary<string, string>>();
    }

    public class Segment
    {
        public string Id { get; internal set; }
        public string Name { get; internal set; }
        /// <summary>A filter expression in the report filter syntax; empty means all visits.</summary>
        public string Definition { get; internal set; }
    }

    public partial class AnalyticsData
    {
        public const string Setting = "GOOGLE_ANALYTICS_DATA";

        public List<User> Users { get; } = new List<User>();
        public List<Account> Accounts { get; } = new List<Account>();
        public List<Segment> Segments { get; } = new List<Segment>();
        public string RefreshToken { get; private set; }
        public string AuthorizationCode { get; private set; }

        public IEnumerable<WebProperty> WebProperties
        {
            get { return Accounts.SelectMany(a => a.WebProperties); }
        }

        public IEnumerable<Profile> Profiles
        {
            get { return WebProperties.SelectMany(w => w.Profiles); }
        }

        /// <summary>Loads the file that GOOGLE_ANALYTICS_DATA names.</summary>
        public static AnalyticsData FromEnvironment()
        {
            string path = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("Set " + Setting + " to the Google Analytics data file.");
            return Load(path);
        }

        public static AnalyticsData Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            AnalyticsData data = new AnalyticsData();
            data.RefreshToken = (string)root.Element("refreshToken");
            data.AuthorizationCode = (string)root.Element("authorizationCode");
            foreach (XElement u in root.Elements("user"))
                data.Users.Add(new User { Name = (string)u.Attribute("name"), Password = (string)u.Attribute("password") });
            foreach (XElement s in root.Elements("segment"))
                data.Segments.Add(new Segment { Id = (string)s.Attribute("id"), Name = (string)s.Attribute("name"), Definition = (string)s.Attribute("definition") ?? "" });
            foreach (XElement a in root.Elements("account"))
            {
                Account account = new Account { Id = (string)a.Attribute("id"), Name = (string)a.Attribute("name") };
                data.Accounts.Add(account);
                foreach (XElement w in a.Elements("webProperty"))
                {
                    WebProperty property = new WebProperty { Id = (string)w.Attribute("id"), Name = (string)w.Attribute("name"), AccountId = account.Id };
                    account.WebProperties.Add(property);
                    foreach (XElement p in w.Elements("profile"))
                    {
                        Profile profile = new Profile
                        {
                            Id = (string)p.Attribute("id"),
                            TableId = (string)p.Attribute("tableId") ?? "ga:" + (string)p.Attribute("id"),
                            Name = (string)p.Attribute("name"),
                            AccountId = account.Id,
                            AccountName = account.Name,
                            WebPropertyId = property.Id
                        };
                        property.Profiles.Add(profile);
                        foreach (XElement r in p.Elements("row"))
                        {
                            // Each attribute is one field, named without its "ga:" prefix; the
                            // date attribute (yyyy-MM-dd) also gives ga:date as yyyyMMdd.
                            Dictionary<string, string> row = r.Attributes().ToDictionary(x => x.Name.LocalName, x => x.Value);
                            row["date"] = ParseDate((string)r.Attribute("date")).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                            profile.Rows.Add(row);
                        }
                    }
                }
            }
            return data;
        }

        public bool CheckUser(string name, string password)
        {
            return name != null && Users.Any(u => u.Name == name && u.Password == password);
        }

        /// <summary>Finds a profile by its id ("12345") or its table id ("ga:12345").</summary>
        public Profile FindProfile(string id)
        {
            return Profiles.FirstOrDefault(p => p.Id == id || p.TableId == id);
        }

        internal static DateTime ParseDate(string text)
        {
            DateTime date;
            if (!DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                throw new ArgumentException("Invalid date, expected yyyy-MM-dd: " + text);
            return date;
        }
    }
}
