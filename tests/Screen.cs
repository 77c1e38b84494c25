/*
 * Hosts the web project in-process so tests can drive the UID02201B page the way a browser would.
 * Each Screen rebuilds the SQLite file from the schema script and sends query strings through one
 * Host that lives in the site's ASP.NET application domain. Its own cookie keeps successive posts
 * in one server session. Static helpers pull form values, error items, grid rows and the pointer
 * row out of the returned HTML with regular expressions. Test parallelization is off for the
 * assembly because every Screen shares the one database file and host.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Mono.Data.Sqlite;
using Ixlelin.Framework.Business;
using Ixlelin.UserPanel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UserPanel.Tests
{
    /// <summary>
    /// The site as ASP.NET hosts it: the repository's web.config maps UID02201B.aspx to UID02201BUI,
    /// over a fresh App_Data/ixlelin.db made from db/UID02201B.sql, with one browser session (cookie).
    /// </summary>
    public class Screen
    {
        /// <summary>
        /// The site root is the test output folder with exactly one trailing slash, so paths can be
        /// appended directly.
        /// </summary>
        private static readonly string Site = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        /// <summary>
        /// Created on first use and then shared by all tests. ASP.NET loads assemblies from the
        /// site's bin folder, so both DLLs are copied there before the application domain is
        /// created.
        /// </summary>
        private static readonly Lazy<Host> SiteHost = new Lazy<Host>(() =>
        {
            Directory.CreateDirectory(Site + "bin");
            foreach (string cFile in new[] { "UserPanel.dll", "UserPanel.Tests.dll" })
            {
                File.Copy(Site + cFile, Site + "bin/" + cFile, true);
            }
            // The returned object is a proxy into the new application domain, so calls on it run
            // inside the site.
            return (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", Site);
        });
        /// <summary>
        /// Holds only the name=value part of the last Set-Cookie and is sent back with each request
        /// of this Screen. It is empty until a response sets it.
        /// </summary>
        private string _Cookie = "";

        public Screen()
        {
            Directory.CreateDirectory(Site + "App_Data");
            // File.Delete does nothing when the file is absent, so the first run needs no check.
            File.Delete(Site + "App_Data/ixlelin.db");
            Sql(File.ReadAllText(Site + "UID02201B.sql"));
        }

        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row as
        /// invariant text. A statement with no result gives an empty string, which is why
        /// multi-statement inserts work here.
        /// </summary>
        public string Sql(string cSQL)
        {
            using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + Site + "App_Data/ixlelin.db"))
            {
                objConnection.Open();
                using (SqliteCommand objCommand = objConnection.CreateCommand())
                {
                    objCommand.CommandText = cSQL;
                    return Convert.ToString(objCommand.ExecuteScalar(), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>One request of the page with "name=value" pairs, as a browser sends it.</summary>
        public string Request(params string[] cPairs)
        {
            // Only the value after the first '=' is URL-encoded and names are sent unchanged, so
            // each pair must contain '='.
            string cQuery = string.Join("&", cPairs.Select(p => { int i = p.IndexOf('='); return p.Substring(0, i) + "=" + HttpUtility.UrlEncode(p.Substring(i + 1)); }));
            // The cookie is passed by ref so the host can replace it with the one the response
            // sets.
            return SiteHost.Value.Request(cQuery, ref _Cookie);
        }

        /// <summary>A post from ADMIN's page (live block DEMO).</summary>
        public string Post(params string[] cPairs)
        {
            return Request(new[] { "ZZLiveBlock=DEMO", "IsPostBack=Y" }.Concat(cPairs).ToArray());
        }

        public string Add(string cItem, string cUOD, decimal nSize)
        {
            // Every added row gets weight unit KG, inner sides of nSize and carton sides of twice
            // that. For example, nSize 10 posts 10/10/10 and 20/20/20.
            return Post("ZZEventArgs=ADDNEW", "ZZEventStatus=VIEW", "ZZVIEW_STATUS_CODE=ADDNEW", "Txt_DIMTBLM_ITEM_NO=" + cItem,
                "Txt_DIMTBLM_UOW_CODE=KG", "Txt_DIMTBLM_UOD_CODE=" + cUOD, "Txt_DIMTBLM_INN_L=" + nSize, "Txt_DIMTBLM_INN_W=" + nSize,
                "Txt_DIMTBLM_INN_H=" + nSize, "Txt_DIMTBLM_CTN_L=" + 2 * nSize, "Txt_DIMTBLM_CTN_W=" + 2 * nSize, "Txt_DIMTBLM_CTN_H=" + 2 * nSize);
        }

        /// <summary>UID02201BM.Search with filters T1/V1, T2/V2, ...: its exceptions, then "ITEM_NO PK_DATA" a row.</summary>
        public string[] Search(params string[] cFilters)
        {
            return SiteHost.Value.Search(10, cFilters);
        }

        /// <summary>UID02201BM.Search for at most nTop rows (and one more), with no filter.</summary>
        public string[] Search(int nTop)
        {
            return SiteHost.Value.Search(nTop, new string[0]);
        }

        public static string Field(string cHtml, string cName)
        {
            // Expects name before value in the tag. It returns null when the field is absent, so
            // tests can tell a missing field from an empty one.
            Match m = Regex.Match(cHtml, "name=\"" + cName + "\" value=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        public static string Errors(string cHtml)
        {
            // Each list item is one message, and a page with none gives an empty string.
            return string.Join(",", Regex.Matches(cHtml, "<li>([^<]*)</li>").Cast<Match>().Select(m => HttpUtility.HtmlDecode(m.Groups[1].Value).Trim()));
        }

        public static string[] GridItems(string cHtml)
        {
            // Takes the text of each PICKUP button in page order, which is the item numbers of the
            // current grid page.
            return Regex.Matches(cHtml, "'RETRIEVE;PICKUP','VIEW','','[^']*'\\)\">([^<]*)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        public static string Pointer(string cHtml)
        {
            // Only the first pointer row counts.
            Match m = Regex.Match(cHtml, "<tr class=\"pointer\"><td><button[^>]*>([^<]*)<");
            return m.Success ? m.Groups[1].Value : null;
        }
    }

    /// <summary>Runs in the ASP.NET application domain of the site.</summary>
    public class Host : MarshalByRefObject
    {
        /// <summary>
        /// Returning null keeps the remoting lease from expiring, so the proxy held in SiteHost
        /// stays usable for the whole run.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        public string Request(string cQuery, ref string cCookie)
        {
            StringWriter objWriter = new StringWriter();
            Worker objWorker = new Worker(cQuery, objWriter, cCookie);
            // Completion is signalled through Done, which EndOfRequest sets. The wait is capped at
            // 60 seconds, after which whatever has been written is returned.
            HttpRuntime.ProcessRequest(objWorker);
            objWorker.Done.Wait(TimeSpan.FromSeconds(60));
            // Read only after the request ends, because the response headers update it.
            cCookie = objWorker.Cookie;
            return objWriter.ToString();
        }

        /// <summary>UID02201BM.Search as a caller runs it: context, live block, logon id, Initialize.</summary>
        public string[] Search(int nTop, string[] cFilters)
        {
            // Builds the logic object as a caller would: database context, live block DEMO and
            // logon ADMIN, then Initialize before Search.
            UID02201BM objLogic = new UID02201BM();
            objLogic.Trans = new Dot.StreamObject.StreamContext(Ixlelin.Framework.Util.ZZGeneral.DbName());
            objLogic.ZZLiveBlock = "DEMO";
            objLogic.ZZLOGON_ID = "ADMIN";
            objLogic.Initialize();
            XEventArgs objArgs = new XEventArgs();
            objArgs.Top = nTop;
            // Filters arrive as column/value pairs and become T1/V1, T2/V2 and so on, so the array
            // must have an even length.
            for (int i = 0; i < cFilters.Length; i += 2)
            {
                objArgs.Data["T" + (i / 2 + 1)] = cFilters[i];
                objArgs.Data["V" + (i / 2 + 1)] = cFilters[i + 1];
            }
            UID02201BE objEntity = objLogic.Search(objArgs, new UID02201BE());
            // Exception messages come first, then one line for each row, with row i paired with
            // PK_DATAS[i].
            return objEntity.Exceptions.Select(e => e.Logistic)
                .Concat(objEntity.Wxf.Rows.Select((r, i) => r["ITEM_NO"] + " " + objEntity.Wxf.PK_DATAS[i])).ToArray();
        }

        private class Worker : SimpleWorkerRequest
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public string Cookie;

            /// <summary>
            /// Each worker serves UID02201B.aspx with the given query and writes the page to
            /// objWriter.
            /// </summary>
            public Worker(string cQuery, TextWriter objWriter, string cCookie) : base("UID02201B.aspx", cQuery, objWriter) { Cookie = cCookie; }

            public override string GetKnownRequestHeader(int nIndex)
            {
                // Supplies the stored cookie as the Cookie request header.
                return nIndex == HeaderCookie ? Cookie : base.GetKnownRequestHeader(nIndex);
            }

            public override void SendKnownResponseHeader(int nIndex, string cValue)
            {
                // Among known headers, only Set-Cookie is kept and all others are dropped.
                if (nIndex == HeaderSetCookie) SendUnknownResponseHeader("Set-Cookie", cValue);
            }

            public override void SendUnknownResponseHeader(string cName, string cValue)
            {
                // Keeps the part before the first ';' and drops attributes such as path. A later
                // cookie replaces an earlier one.
                if (cName == "Set-Cookie") Cookie = cValue.Split(';')[0];
            }

            public override void EndOfRequest()
            {
                base.EndOfRequest();
                // Releases the wait in Host.Request once the response is complete.
                Done.Set();
            }
        }
    }
}
