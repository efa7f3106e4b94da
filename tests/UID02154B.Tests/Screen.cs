/*
 * Gives each test a private SQLite file in the temp folder, built from schema.sql and sample.sql
 * found beside the test binaries. It sends requests to UID02154BHandler through an in-memory
 * HttpContext whose response is captured as a string, and static helpers then scrape fields,
 * messages and grid rows from that HTML with regexes. The database name travels in the IXLELIN_DB
 * environment variable and the request in HttpContext.Current. Both are process-wide, which is why
 * test parallelization is switched off.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Ixlelin.UserPanel;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UID02154B.Tests
{
    /// <summary>A fresh sample database, and requests to the screen through its start, as the host makes them.</summary>
    public class Screen
    {
        /// <summary>The sample session on the chosen logon U01, posted back from a rendered page.</summary>
        public const string Session = "ZZLiveBlock=SAMPLE&IsPostBack=1&ZZP.UID02154A.XAUTHORIZED_AGENT=U01&";
        /// <summary>
        /// A new GUID per instance keeps each test's database file apart from the others.
        /// </summary>
        public readonly string DbName = Path.Combine(Path.GetTempPath(), "uid02154b-" + Guid.NewGuid().ToString("N") + ".db");

        public Screen()
        {
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db");
            Exec(File.ReadAllText(Path.Combine(db, "schema.sql")) + File.ReadAllText(Path.Combine(db, "sample.sql")));
            // Set after seeding and overwritten by every new Screen, so only the latest instance's
            // file is named.
            Environment.SetEnvironmentVariable("IXLELIN_DB", DbName);
        }

        /// <summary>
        /// Opens a new connection per call and returns the first column of the first row as text; a
        /// statement with no rows, or one that is not a query, gives the empty string.
        /// </summary>
        public string Exec(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + DbName))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                    return Convert.ToString(command.ExecuteScalar());
            }
        }

        public string Get(string query)
        {
            StringWriter page = new StringWriter();
            // The query string carries every field, and HttpContext.Current is set so code that
            // reads the static sees this request.
            HttpContext context = new HttpContext(new HttpRequest("", "http://127.0.0.1/", query), new HttpResponse(page));
            HttpContext.Current = context;
            new UID02154BHandler().ProcessRequest(context);
            return page.ToString();
        }

        public string Post(string fields) { return Get(Session + fields); }

        /// <summary>Posts the hidden values of a rendered page back with the given fields.</summary>
        public string PostBack(string page, string fields)
        {
            // Each hidden input's value is HTML-decoded and then URL-encoded with its name,
            // followed by &, so the given fields append cleanly.
            return Get(string.Concat(Regex.Matches(page, "type=\"hidden\" name=\"([^\"]*)\" value=\"([^\"]*)\"").Cast<Match>()
                .Select(m => HttpUtility.UrlEncode(m.Groups[1].Value) + "=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(m.Groups[2].Value)) + "&")) + fields);
        }

        public static string Field(string page, string name)
        {
            // The first alternative matches an input and returns its value, "on" if it has no
            // value but is checked, or "" otherwise. The second matches a display element by id
            // and returns its text. No match at all also gives "".
            Match field = Regex.Match(page, "name=\"Txt_[A-Z]+_" + name + "\"( value=\"([^\"]*)\")?([^>]*)>|id=\"Txt_ZNRIGHTM_" + name + "\">([^<]*)<");
            return field.Groups[4].Success ? field.Groups[4].Value : field.Groups[2].Success ? field.Groups[2].Value : field.Groups[3].Value.Contains("checked") ? "on" : "";
        }

        /// <summary>
        /// Without the Singleline option the list must sit on one line, and a page with no list
        /// gives "".
        /// </summary>
        public static string Messages(string page) { return Regex.Match(page, "<ul class=\"exceptions\">(.*?)</ul>").Groups[1].Value; }

        /// <summary>LOGON_ID/UID_CODE of each grid row, the current row marked with '*'.</summary>
        public static string[] Grid(string page)
        {
            return Regex.Matches(page, "<tr( class=\"current\")?><td><button[^<]*</button></td><td>([^<]*)</td><td>([^<]*)</td>").Cast<Match>()
                .Select(m => (m.Groups[1].Success ? "*" : "") + m.Groups[2].Value + "/" + m.Groups[3].Value).ToArray();
        }
    }
}
