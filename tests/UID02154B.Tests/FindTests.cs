/*
 * Posts events to the screen and checks the returned page's form fields, grid rows and messages.
 * The events are record navigation, cancel, key retrieval, quick search, grid pick and coming back
 * to the tab. The tests use logon U01, whose grants are UID01001A, UID02001A and UID03001A. The
 * last tests call the model's Search directly. They check its columns, its row keys, its row limit
 * and its refusal when the access right is missing.
 */
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

namespace UID02154B.Tests
{
    public class FindTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// Screen.
        /// </summary>
        private readonly Screen _Screen = new Screen();

        /// <summary>
        /// ZZOrderByAsc YES walks U01's grants by UID_CODE upward and NO walks them downward. For
        /// example, under NO, FIRST gives UID03001A and NEXT from UID02001A gives UID01001A.
        /// </summary>
        [Theory]
        [InlineData("YES", "FIRST", "", "UID01001A")]
        [InlineData("YES", "LAST", "", "UID03001A")]
        [InlineData("YES", "NEXT", "UID01001A", "UID02001A")]
        [InlineData("YES", "PREV", "UID03001A", "UID02001A")]
        [InlineData("NO", "FIRST", "", "UID03001A")]
        [InlineData("NO", "LAST", "", "UID01001A")]
        [InlineData("NO", "NEXT", "UID02001A", "UID01001A")]
        [InlineData("NO", "PREV", "UID02001A", "UID03001A")]
        public void RecordNavigationMovesAmongTheLogonsGrantsInTheSetOrder(string ascending, string code, string from, string found)
        {
            _Screen.Exec("INSERT INTO ZZSETTING VALUES ('ZZOrderByAsc', '" + ascending + "')");
            // No logon panel value is posted, yet the asserts expect LOGON_ID U01. The posted
            // UID_CODE is the record that NEXT and PREV move from.
            string page = _Screen.Post("ZZEventArgs=RETRIEVE," + code + "&Txt_ZNRIGHTM_UID_CODE=" + from);

            Assert.Equal("", Screen.Messages(page));
            Assert.Equal("U01", Screen.Field(page, "LOGON_ID"));
            Assert.Equal(found, Screen.Field(page, "UID_CODE"));
        }

        /// <summary>
        /// Moving past U01's last or first grant gives DataEOF or DataBOF. For logon U09, FIRST and
        /// LAST give DataBlank. In every case the form keeps the posted UID_CODE.
        /// </summary>
        [Theory]
        [InlineData("U01", "NEXT", "UID03001A", "UID_CODE DataEOF DataEOF")]
        [InlineData("U01", "PREV", "UID01001A", "UID_CODE DataBOF DataBOF")]
        [InlineData("U09", "FIRST", "", "UID_CODE DataBlank DataBlank")]
        [InlineData("U09", "LAST", "", "UID_CODE DataBlank DataBlank")]
        public void PastEitherEndTheMessageSaysSo(string logon, string code, string from, string message)
        {
            // The ZZP. prefix posts a panel value. Window.OnInit splits the name into panel
            // UID02154A and key XAUTHORIZED_AGENT, and that value chooses the logon.
            string page = _Screen.Post("ZZEventArgs=RETRIEVE," + code + "&Txt_ZNRIGHTM_UID_CODE=" + from + "&ZZP.UID02154A.XAUTHORIZED_AGENT=" + logon);

            Assert.Equal("<li>" + message + "</li>", Screen.Messages(page));
            Assert.Equal(from, Screen.Field(page, "UID_CODE"));
        }

        [Fact]
        public void CancelShowsTheLogonsFirstGrantAndAKeyRetrieveTheGrantOfThePostedKey()
        {
            // The same edited values are posted twice. CANCEL ignores them and shows U01's first
            // grant with its stored PRINT. KEY reloads the posted UID_CODE, UID02001A, so the
            // edited ACCESS_RT_CODE01 gives way to its stored empty value.
            string cancelled = _Screen.Post("ZZEventArgs=RETRIEVE,CANCEL&Txt_ZNRIGHTM_UID_CODE=UID02001A&Txt_ZNRIGHTM_ACCESS_RT_CODE01=EDITED");
            string found = _Screen.Post("ZZEventArgs=RETRIEVE,KEY&Txt_ZNRIGHTM_UID_CODE=UID02001A&Txt_ZNRIGHTM_ACCESS_RT_CODE01=EDITED");

            Assert.Equal("UID01001A", Screen.Field(cancelled, "UID_CODE"));
            Assert.Equal("Customers", Screen.Field(cancelled, "UID_NAME01"));
            Assert.Equal("PRINT", Screen.Field(cancelled, "ACCESS_RT_CODE01"));
            Assert.Equal("UID02001A", Screen.Field(found, "UID_CODE"));
            Assert.Equal("Sales orders", Screen.Field(found, "UID_NAME01"));
            Assert.Equal("", Screen.Field(found, "ACCESS_RT_CODE01"));
        }

        [Fact]
        public void LookupFindsTheTextInAnyColumnAndNarrowsTheGrid()
        {
            // EXP is expected to match only UID03001A, whose ACCESS_RT_CODE01 is EXPORT in the
            // tests below. The grid narrows to that grant, and that grant is the current one.
            string page = _Screen.PostBack(_Screen.Post(""), "ZZEventArgs=RETRIEVE,LOOKUP&Txt_Quick_Search=EXP");

            Assert.Equal("UID03001A", Screen.Field(page, "UID_CODE"));
            Assert.Equal(new[] { "*U01/UID03001A" }, Screen.Grid(page));
            // While the any-column setting is left alone, the column choice is a hidden input set
            // to ZZLOOKUP_ANY_COLUMN instead of a select.
            Assert.Contains("type=\"hidden\" name=\"Txt_Quick_Field\" value=\"ZZLOOKUP_ANY_COLUMN\"", page);
        }

        [Fact]
        public void LookupInAChosenColumnWhenTheAnyColumnSettingIsOff()
        {
            // With ZZLOOKUP_ANY_COLUMN set to NO, the page offers a column select that starts with
            // Logon. PRINT in ACCESS_RT_CODE01 finds UID01001A. UID02 searched in that same column
            // finds nothing, so the grid is empty and the form is blank.
            _Screen.Exec("INSERT INTO ZZSETTING VALUES ('ZZLOOKUP_ANY_COLUMN', 'NO')");
            string opened = _Screen.Post("");
            string page = _Screen.Post("ZZEventArgs=RETRIEVE,LOOKUP&Txt_Quick_Field=ZNRIGHTM.ACCESS_RT_CODE01&Txt_Quick_Search=PRINT");
            string elsewhere = _Screen.Post("ZZEventArgs=RETRIEVE,LOOKUP&Txt_Quick_Field=ZNRIGHTM.ACCESS_RT_CODE01&Txt_Quick_Search=UID02");

            Assert.Contains("<select name=\"Txt_Quick_Field\"><option value=\"ZNRIGHTM.LOGON_ID\">Logon</option>", opened);
            Assert.Equal("UID01001A", Screen.Field(page, "UID_CODE"));
            Assert.Equal(new[] { "*U01/UID01001A" }, Screen.Grid(page));
            Assert.Empty(Screen.Grid(elsewhere));
            Assert.Equal("", Screen.Field(elsewhere, "UID_CODE"));
        }

        [Fact]
        public void PickingAGridRowLoadsThatGrantOfTheChosenLogon()
        {
            string opened = _Screen.Post("");
            // Render writes no formaction on the form itself, so match [1] is the second grid
            // row's button. Its query is ZZEventOpts with that row's key, and HtmlDecode undoes
            // the attribute encoding. Posting it picks UID02001A.
            string key = System.Web.HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Matches(opened, "formaction=\"/\\?([^\"]*)\"")[1].Groups[1].Value);
            string page = _Screen.PostBack(opened, key + "&ZZEventArgs=RETRIEVE,PICKUP");
            // The posted key names logon U02 and UID03001A. Even so, the page is expected to show
            // logon U01 and EXPORT, the ACCESS_RT_CODE01 of U01's UID03001A.
            string otherLogon = _Screen.Post("ZZEventArgs=RETRIEVE,PICKUP&ZZEventOpts=" + System.Web.HttpUtility.UrlEncode(new UID02154BE { LOGON_ID = "U02", UID_CODE = "UID03001A" }.PK_DATA));

            Assert.Equal("UID02001A", Screen.Field(page, "UID_CODE"));
            Assert.Equal(new[] { "U01/UID01001A", "*U01/UID02001A", "U01/UID03001A" }, Screen.Grid(page));
            Assert.Equal("U01", Screen.Field(otherLogon, "LOGON_ID"));
            Assert.Equal("EXPORT", Screen.Field(otherLogon, "ACCESS_RT_CODE01"));
        }

        [Fact]
        public void ComingBackToTheTabRestoresTheLookup()
        {
            // ACTIVETAB is expected to bring back the lookup text and the narrowed grid from the
            // page posted back.
            string looked = _Screen.Post("ZZEventArgs=RETRIEVE,LOOKUP&Txt_Quick_Field=ZZLOOKUP_ANY_COLUMN&Txt_Quick_Search=EXP");
            string page = _Screen.PostBack(looked, "ZZEventArgs=RETRIEVE,ACTIVETAB&Txt_ZNRIGHTM_UID_CODE=UID03001A");

            Assert.Contains("name=\"Txt_Quick_Search\" value=\"EXP\"", page);
            Assert.Equal(new[] { "*U01/UID03001A" }, Screen.Grid(page));
            Assert.Equal("EXPORT", Screen.Field(page, "ACCESS_RT_CODE01"));

            // Here the lookup is posted with no column chosen. After the tab returns, a new LOOKUP
            // for UID02 still searches any column and finds UID02001A.
            string noColumn = _Screen.PostBack(_Screen.Post("ZZEventArgs=RETRIEVE,LOOKUP&Txt_Quick_Search=UID03"), "ZZEventArgs=RETRIEVE,ACTIVETAB&Txt_ZNRIGHTM_UID_CODE=UID03001A");
            string again = _Screen.PostBack(noColumn, "ZZEventArgs=RETRIEVE,LOOKUP&Txt_Quick_Search=UID02");
            Assert.Equal("UID02001A", Screen.Field(again, "UID_CODE"));
            Assert.Equal(new[] { "*U01/UID02001A" }, Screen.Grid(again));
        }

        [Fact]
        public void TheGridShowsAtMostFifteenGrantsOfTheLogon()
        {
            // The recursive query counts i from 10 to 29 and adds twenty grants, UID09910 to
            // UID09929. This gives U01 23 grants, of which the grid shows 15.
            _Screen.Exec("INSERT INTO ZNRIGHTM (LOGON_ID, UID_CODE) WITH RECURSIVE n(i) AS (SELECT 10 UNION ALL SELECT i + 1 FROM n WHERE i < 29) SELECT 'U01', 'UID099' || i FROM n");

            Assert.Equal(15, Screen.Grid(_Screen.Post("")).Length);
        }

        [Fact]
        public void SearchReturnsTheQueryColumnsAndKeyedRowsFilteredByTheEventData()
        {
            // The model is built without the page and runs as logon ADMIN. The access-right tests
            // below depend on ADMIN's ALLOW_ACCESS.
            UID02154BM model = new UID02154BM { Trans = new StreamContext(_Screen.DbName), ZZLiveBlock = "SAMPLE", ZZLOGON_ID = "ADMIN" };
            model.Initialize();
            // Data holds T and V pairs of column and value. A column may be named with or without
            // its ZNRIGHTM table.
            XEventArgs all = new XEventArgs { Top = 10 };
            all.Data["T1"] = "ZNRIGHTM.LOGON_ID";
            all.Data["V1"] = "U0";
            XEventArgs printed = new XEventArgs { Top = 10 };
            printed.Data["T1"] = "LOGON_ID";
            printed.Data["V1"] = "U01";
            printed.Data["T3"] = "ZNRIGHTM.ACCESS_RT_CODE01";
            printed.Data["V3"] = "PRINT";
            XEventArgs top = new XEventArgs { Top = 1 };

            Wxf grants = model.Search(all, new UID02154BE()).Wxf;

            Assert.Equal("LOGON_ID UID_CODE ABBR_NAME ALLOW_ACCESS", string.Join(" ", grants.Columns.Take(4).Select(c => c.Name)));
            // The value U0 is expected to yield five grants. U01 together with PRINT in
            // ACCESS_RT_CODE01 yields one.
            Assert.Equal(5, grants.Rows.Count);
            Assert.Equal(new UID02154BE { LOGON_ID = "U01", UID_CODE = "UID01001A" }.PK_DATA, grants.Rows[0].PK_DATA);
            Assert.Equal("Customers", grants.Rows[0]["ABBR_NAME"]);
            Assert.Equal("UID01001A", Assert.Single(model.Search(printed, new UID02154BE()).Wxf.Rows)["UID_CODE"]);
            // Search returns one row more than Top. Top 1 gives 2 rows, and once ten U03 grants
            // are added (i from 10 to 19), Top 12 gives 13.
            Assert.Equal(2, model.Search(top, new UID02154BE()).Wxf.Rows.Count);
            _Screen.Exec("INSERT INTO ZNRIGHTM (LOGON_ID, UID_CODE) WITH RECURSIVE n(i) AS (SELECT 10 UNION ALL SELECT i + 1 FROM n WHERE i < 19) SELECT 'U03', 'UID099' || i FROM n");
            Assert.Equal(13, model.Search(new XEventArgs { Top = 12 }, new UID02154BE()).Wxf.Rows.Count);

            // Once ADMIN has lost the access right, Search returns a single NotAccessRight
            // exception and no rows.
            _Screen.Exec("UPDATE ZNRIGHTM SET ALLOW_ACCESS = 0 WHERE LOGON_ID = 'ADMIN'");
            UID02154BE refused = model.Search(all, new UID02154BE());
            Assert.Equal("UID02154B NotAccessRight", Assert.Single(refused.Exceptions).Name + " " + refused.Exceptions[0].Logistic);
            Assert.Empty(refused.Wxf.Rows);
        }

        [Fact]
        public void WithoutTheAccessRightNothingIsRetrieved()
        {
            // Without the right, even FIRST shows only the NotAccessRight message, and the form
            // stays blank.
            _Screen.Exec("UPDATE ZNRIGHTM SET ALLOW_ACCESS = 0 WHERE LOGON_ID = 'ADMIN'");
            string page = _Screen.Post("ZZEventArgs=RETRIEVE,FIRST");

            Assert.Equal("<li>UID02154B NotAccessRight </li>", Screen.Messages(page));
            Assert.Equal("", Screen.Field(page, "UID_CODE"));
        }
    }
}
