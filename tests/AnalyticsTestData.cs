/*
 * Writes one XML file that stands in for a Google Analytics account and points the
 * GOOGLE_ANALYTICS_DATA environment variable at it. The file is built and saved on the first call
 * to Use. Later calls reuse the same path, so every test in the process reads the same data.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GalvaDor.Tests
{
    /// <summary>
    /// One Google Analytics data file for every test, named by GOOGLE_ANALYTICS_DATA: profile
    /// ga:1 with a few rows, ga:2 with a value longer than 4000 characters, ga:3 with 2001 rows.
    /// </summary>
    internal static class AnalyticsTestData
    {
        /// <summary>
        /// Lazy runs the builder once, on first access to Value, so the XML is generated and saved
        /// a single time however many tests call Use.
        /// </summary>
        private static readonly Lazy<string> File = new Lazy<string>(() =>
        {
            // Every attribute value is kept as text, so the mixed isMobile values ("Yes", "No",
            // "1", "0", "maybe") reach the component exactly as written.
            Func<string, string, string, string, string, string, XElement> row = (date, source, country, mobile, visits, time) =>
                new XElement("row", new XAttribute("date", date), new XAttribute("source", source), new XAttribute("country", country),
                    new XAttribute("isMobile", mobile), new XAttribute("visits", visits), new XAttribute("timeOnSite", time));
            // The last profile-1 row falls in the month after the others, so a one-month date
            // range leaves it out.
            XElement data = new XElement("analytics",
                new XElement("user", new XAttribute("name", "analyst@example.com"), new XAttribute("password", "secret")),
                new XElement("refreshToken", "1/refresh"),
                new XElement("authorizationCode", "4/code"),
                new XElement("segment", new XAttribute("id", "gaid::-1"), new XAttribute("name", "All Visits"), new XAttribute("definition", "")),
                new XElement("segment", new XAttribute("id", "gaid::-11"), new XAttribute("name", "Mobile Traffic"), new XAttribute("definition", "ga:isMobile==Yes")),
                new XElement("account", new XAttribute("id", "7"), new XAttribute("name", "Shop"),
                    new XElement("webProperty", new XAttribute("id", "UA-7-1"), new XAttribute("name", "www.shop.example"),
                        new XElement("profile", new XAttribute("id", "1"), new XAttribute("name", "Shop"),
                            row("2026-01-01", "google", "France", "Yes", "3", "1.5"),
                            row("2026-01-02", "google", "France", "No", "4", "2"),
                            row("2026-01-02", "bing", "Spain", "1", "5", "3"),
                            row("2026-01-03", "yahoo", "France", "0", "6", "4"),
                            row("2026-01-03", "ask", "France", "maybe", "7", "5"),
                            row("2026-02-01", "google", "France", "Yes", "100", "9")),
                        new XElement("profile", new XAttribute("id", "2"), new XAttribute("name", "Long"),
                            row("2026-01-01", new string('p', 4200), "France", "No", "1", "1")),
                        new XElement("profile", new XAttribute("id", "3"), new XAttribute("name", "Many"),
                            Enumerable.Range(1, 2001).Select(i => row("2026-01-01", "s" + i.ToString("D4"), "France", "No", "1", "1"))))));
            // A GUID in "N" form (32 hex digits, no hyphens) gives each process its own file name,
            // so two test runs never share or overwrite a file.
            string path = Path.Combine(Path.GetTempPath(), "analytics-" + Guid.NewGuid().ToString("N") + ".xml");
            data.Save(path);
            return path;
        });

        /// <summary>
        /// The variable is set on every call, not only the first, so the shared file is back in
        /// place even if something changed the variable since.
        /// </summary>
        public static string Use()
        {
            Environment.SetEnvironmentVariable("GOOGLE_ANALYTICS_DATA", File.Value);
            return File.Value;
        }
    }
}
