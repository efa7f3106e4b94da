/*
 * Drives the UID02154B maintenance screen end to end through Screen. It posts ADDNEW, UPDATE,
 * DELETE, DEFAULT and user-defined events as the sample session, then checks both the rendered
 * page and the ZNRIGHTM rows read straight from the database. SQL run before a post can clear one
 * of ADMIN's rights, add a failing trigger or store defaults. Each refusal case therefore proves
 * both its message and that nothing was written. The last test skips the page and calls the
 * model's list Verify and Default directly against the same database file.
 */
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.UserPanel;
using Xunit;

namespace UID02154B.Tests
{
    public class MaintainTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test case, so every case gets its own
        /// freshly seeded database file.
        /// </summary>
        private readonly Screen _Screen = new Screen();
        /// <summary>
        /// Joins the four ALLOW_ flags as digits, then ACCESS_RT_CODE01, ZADD_USER, ZCHG_USER and
        /// the security columns of U01's grant for the UID_CODE appended by each caller. An empty
        /// result means no such row. In "0010 PRINT ADMIN  HQIT50" the double space is an empty
        /// ZCHG_USER.
        /// </summary>
        private const string Grant = "SELECT ALLOW_ACCESS || ALLOW_ADDNEW || ALLOW_UPDATE || ALLOW_DELETE || ' ' || ACCESS_RT_CODE01 || ' ' || ZADD_USER || ' ' || ZCHG_USER"
            + " || ' ' || ZSECURITY_CODE1 || ZSECURITY_CODE2 || ZSECURITY_RIGHT FROM ZNRIGHTM WHERE LOGON_ID = 'U01' AND UID_CODE = ";

        [Fact]
        public void AddNewWritesTheGrantWithTheSessionsStamps()
        {
            // Only ALLOW_UPDATE is posted as on, so the stored flags read 0010, and ZADD_USER is
            // stamped with the session's ADMIN while ZCHG_USER stays empty.
            string page = _Screen.Post("ZZEventArgs=ADDNEW&Txt_ZNRIGHTM_LOGON_ID=U01&Txt_ZNRIGHTM_UID_CODE=UID02154B&Txt_ZNRIGHTM_ALLOW_UPDATE=on&Txt_ZNRIGHTM_ACCESS_RT_CODE01=PRINT");

            Assert.Equal("", Screen.Messages(page));
            Assert.Equal("0010 PRINT ADMIN  HQIT50", _Screen.Exec(Grant + "'UID02154B'"));
            // The page is shown again with lookups filled in, such as the program's name and the
            // audit and security fields.
            Assert.Equal("User program rights", Screen.Field(page, "UID_NAME01"));
            Assert.Equal("ADMIN", Screen.Field(page, "UZADD_USER"));
            Assert.Equal("HQ", Screen.Field(page, "USECURITY_CODE1"));
        }

        [Theory]
        [InlineData("UPDATE ZNRIGHTM SET ALLOW_ADDNEW = 0 WHERE LOGON_ID = 'ADMIN'", "UID02154B", "", "UID02154B NotAddnewRight")]
        [InlineData("", "", "", "UID_CODE DataMiss")]
        [InlineData("", "UID09999Z", "", "UID_CODE DataNotFd UID09999Z")]
        [InlineData("", "UID02154B", "NOSUCH", "ACCESS_RT_CODE01 DataNotFd NOSUCH")]
        [InlineData("", "UID01001A", "", "UID_CODE DataExist UID01001A")]
        public void AddNewRefusesAndWritesNothing(string setup, string program, string code, string message)
        {
            // Setup such as clearing ADMIN's ALLOW_ADDNEW runs against the database before the
            // post, so the refusal comes from the stored rights.
            if (setup != "") _Screen.Exec(setup);
            string page = _Screen.Post("ZZEventArgs=ADDNEW&Txt_ZNRIGHTM_LOGON_ID=U01&Txt_ZNRIGHTM_UID_CODE=" + program + "&Txt_ZNRIGHTM_ACCESS_RT_CODE01=" + code);

            // Some messages end with a space before </li> and some do not, so the trailing space
            // is dropped before comparing.
            Assert.Equal("<li>" + message + "</li>", Screen.Messages(page).Replace(" </li>", "</li>"));
            // The sample holds six ZNRIGHTM rows, so an unchanged count shows nothing was
            // inserted, and the next check shows the existing grant untouched.
            Assert.Equal("6", _Screen.Exec("SELECT COUNT(*) FROM ZNRIGHTM"));
            Assert.Equal("1110 PRINT ADMIN  HQ0", _Screen.Exec(Grant + "'UID01001A'"));
        }

        [Fact]
        public void UpdateChangesFlagsAndCodesAndStampsTheChange()
        {
            // Only ALLOW_DELETE is on, so the flags become 0001 and the code changes from PRINT to
            // EXPORT.
            string page = _Screen.Post("ZZEventArgs=UPDATE&Txt_ZNRIGHTM_LOGON_ID=U01&Txt_ZNRIGHTM_UID_CODE=UID01001A&Txt_ZNRIGHTM_ALLOW_DELETE=on&Txt_ZNRIGHTM_ACCESS_RT_CODE01=EXPORT");

            Assert.Equal("", Screen.Messages(page));
            Assert.Equal("0001 EXPORT ADMIN ADMIN HQ0", _Screen.Exec(Grant + "'UID01001A'"));
            // ZADD_DATE keeps its sample value while the change user and change date are stamped.
            Assert.Equal("2026-02-01 10:00:00", _Screen.Exec("SELECT ZADD_DATE FROM ZNRIGHTM WHERE LOGON_ID = 'U01' AND UID_CODE = 'UID01001A'"));
            Assert.Equal("ADMIN", Screen.Field(page, "UZCHG_USER"));
            Assert.NotEqual("", Screen.Field(page, "UZCHG_DATE"));
        }

        /// <summary>
        /// The second case carries ACCESS_RT_CODE01 inside the program argument, showing that
        /// several messages are collected into one list. The trigger case makes SQLite abort the
        /// update, so the screen reports SystemError.
        /// </summary>
        [Theory]
        [InlineData("UPDATE ZNRIGHTM SET ALLOW_UPDATE = 0 WHERE LOGON_ID = 'ADMIN'", "U01", "UID01001A", "<li>UID02154B NotUpdateRight </li>")]
        [InlineData("", "", "UID01001A&Txt_ZNRIGHTM_ACCESS_RT_CODE01=NOSUCH", "<li>LOGON_ID DataMiss </li><li>ACCESS_RT_CODE01 DataNotFd NOSUCH</li>")]
        [InlineData("", "U01", "UID02154B", "<li>UID_CODE DataNotFd </li>")]
        [InlineData("CREATE TRIGGER FROZEN BEFORE UPDATE ON ZNRIGHTM BEGIN SELECT RAISE(ABORT, 'frozen'); END", "U01", "UID01001A", "<li>UID02154B SystemError </li>")]
        public void UpdateRefusesAndWritesNothing(string setup, string logon, string program, string messages)
        {
            if (setup != "") _Screen.Exec(setup);
            string page = _Screen.Post("ZZEventArgs=UPDATE&Txt_ZNRIGHTM_LOGON_ID=" + logon + "&Txt_ZNRIGHTM_UID_CODE=" + program);

            Assert.Equal(messages, Screen.Messages(page));
            // Neither does the existing grant change nor does a UID02154B grant appear; the empty
            // string stands for no row.
            Assert.Equal("1110 PRINT ADMIN  HQ0", _Screen.Exec(Grant + "'UID01001A'"));
            Assert.Equal("", _Screen.Exec(Grant + "'UID02154B'"));
        }

        [Fact]
        public void DeleteRemovesTheGrantAndShowsTheNextOne()
        {
            string page = _Screen.Post("ZZEventArgs=DELETE&Txt_ZNRIGHTM_LOGON_ID=U01&Txt_ZNRIGHTM_UID_CODE=UID01001A");

            Assert.Equal("", Screen.Messages(page));
            Assert.Equal("", _Screen.Exec(Grant + "'UID01001A'"));
            // After the delete, the next U01 grant, UID02001A, becomes current, and the grid lists
            // the remaining U01 grants with it marked.
            Assert.Equal("UID02001A", Screen.Field(page, "UID_CODE"));
            Assert.Equal(new[] { "*U01/UID02001A", "U01/UID03001A" }, Screen.Grid(page));
        }

        [Theory]
        [InlineData("UPDATE ZNRIGHTM SET ALLOW_DELETE = 0 WHERE LOGON_ID = 'ADMIN'", "U01", "UID01001A", "UID02154B NotDeleteRight")]
        [InlineData("", "", "UID01001A", "LOGON_ID DataMiss")]
        [InlineData("", "U01", "", "UID_CODE DataMiss")]
        [InlineData("", "U01", "UID02154B", "UID_CODE DataNotFd")]
        public void DeleteRefusesAndDeletesNothing(string setup, string logon, string program, string message)
        {
            if (setup != "") _Screen.Exec(setup);
            string page = _Screen.Post("ZZEventArgs=DELETE&Txt_ZNRIGHTM_LOGON_ID=" + logon + "&Txt_ZNRIGHTM_UID_CODE=" + program);

            // Every expected delete message ends with a space before </li>, since none carries a
            // value after the reason.
            Assert.Equal("<li>" + message + " </li>", Screen.Messages(page));
            Assert.Equal("6", _Screen.Exec("SELECT COUNT(*) FROM ZNRIGHTM"));
        }

        [Fact]
        public void DefaultFillsTheStoredFieldsAndKeepsTheOthers()
        {
            // Defaults are stored per screen: the two UID02154B rows apply, while the UID02001A
            // row must not, even though the posted UID_CODE is UID03001A.
            _Screen.Exec("INSERT INTO ZZDEFAULT VALUES ('UID02154B', 'ACCESS_RT_CODE02', 'PRINT'), ('UID02154B', 'ALLOW_UPDATE', 'YES'), ('UID02001A', 'ACCESS_RT_CODE03', 'EXPORT')");
            string page = _Screen.Post("ZZEventArgs=DEFAULT&Txt_ZNRIGHTM_UID_CODE=UID03001A&Txt_ZNRIGHTM_ACCESS_RT_CODE01=EXPORT");

            // Posted values win over stored defaults, the stored YES shows as a checked box, and a
            // field with neither stays empty.
            Assert.Equal("UID03001A", Screen.Field(page, "UID_CODE"));
            Assert.Equal("EXPORT", Screen.Field(page, "ACCESS_RT_CODE01"));
            Assert.Equal("PRINT", Screen.Field(page, "ACCESS_RT_CODE02"));
            Assert.Equal("", Screen.Field(page, "ACCESS_RT_CODE03"));
            Assert.Equal("on", Screen.Field(page, "ALLOW_UPDATE"));
            Assert.Equal("", Screen.Field(page, "ALLOW_ACCESS"));
        }

        [Fact]
        public void AUserDefinedActionLeavesTheRecordAsItWas()
        {
            // An event name outside the built-ins, with an argument after the comma, raises no
            // message and writes nothing, but the posted values are shown back.
            string page = _Screen.Post("ZZEventArgs=APPROVE,ALL&Txt_ZNRIGHTM_LOGON_ID=U01&Txt_ZNRIGHTM_UID_CODE=UID01001A&Txt_ZNRIGHTM_ACCESS_RT_CODE01=EXPORT");

            Assert.Equal("", Screen.Messages(page));
            Assert.Equal("UID01001A", Screen.Field(page, "UID_CODE"));
            Assert.Equal("EXPORT", Screen.Field(page, "ACCESS_RT_CODE01"));
            Assert.Equal("1110 PRINT ADMIN  HQ0", _Screen.Exec(Grant + "'UID01001A'"));
        }

        [Fact]
        public void OnlyAUserWithTheSecurityCodeRightSeesTheSecurityAndAuditCaptions()
        {
            // Both captions depend on ADMIN's stored ACCESS_RT_CODE01: with the sample value they
            // appear, and after it is set to PRINT they are hidden while ordinary captions such as
            // Screen remain.
            Assert.Contains(">Security code 1</label>", _Screen.Post(""));
            Assert.Contains(">Added on</label>", _Screen.Post(""));

            _Screen.Exec("UPDATE ZNRIGHTM SET ACCESS_RT_CODE01 = 'PRINT' WHERE LOGON_ID = 'ADMIN'");
            string page = _Screen.Post("");

            Assert.DoesNotContain(">Security code 1</label>", page);
            Assert.DoesNotContain(">Added on</label>", page);
            Assert.Contains(">Screen</label>", page);
        }

        [Fact]
        public void VerifyAndDefaultOnAListGiveEachEntityItsOwnResult()
        {
            _Screen.Exec("INSERT INTO ZZDEFAULT VALUES ('UID02154B', 'ACCESS_RT_CODE02', 'PRINT')");
            // The model is built on the same database file with the session values a page would
            // set, and Initialize must run before Verify and Default.
            UID02154BM model = new UID02154BM { Trans = new StreamContext(_Screen.DbName), ZZLiveBlock = "SAMPLE", ZZLOGON_ID = "ADMIN" };
            model.Initialize();
            List<UID02154BE> entitys = new List<UID02154BE>
            {
                new UID02154BE { LOGON_ID = " U01 ", UID_CODE = "UID01001A" },
                new UID02154BE { LOGON_ID = "U01", UID_CODE = "UID01001A", ACCESS_RT_CODE02 = "NOSUCH" },
                new UID02154BE { LOGON_ID = "U01", UID_CODE = "" },
            };

            // Verify trims LOGON_ID and gives each entity only its own exceptions. Default applies
            // the stored ACCESS_RT_CODE02 to every entity and keeps a value already set, such as
            // EXPORT.
            List<UID02154BE> verified = model.Verify(entitys);
            List<UID02154BE> defaulted = model.Default(new List<UID02154BE> { new UID02154BE(), new UID02154BE { ACCESS_RT_CODE01 = "EXPORT" } });

            Assert.Equal("U01", verified[0].LOGON_ID);
            Assert.Empty(verified[0].Exceptions);
            Assert.Equal("ACCESS_RT_CODE02 DataNotFd", Assert.Single(verified[1].Exceptions).Name + " " + verified[1].Exceptions[0].Logistic);
            Assert.Equal("UID_CODE DataMiss", Assert.Single(verified[2].Exceptions).Name + " " + verified[2].Exceptions[0].Logistic);
            Assert.Equal(new[] { "PRINT", "PRINT" }, new[] { defaulted[0].ACCESS_RT_CODE02, defaulted[1].ACCESS_RT_CODE02 });
            Assert.Equal(new[] { "", "EXPORT" }, new[] { defaulted[0].ACCESS_RT_CODE01, defaulted[1].ACCESS_RT_CODE01 });
        }
    }
}
