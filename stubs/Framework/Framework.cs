// Stand-in for the Ixlelin framework services, which no registry serves. Each service reads its
// own table of the database (see db/schema.sql). XLiveManagement stands in for the sign-in
// service, ZZDataPermission for row-level security; XDepend, XOption and ZZHDKeyLib are plain.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Util
{
    public static class Util
    {
        public static bool IsNullOrEmpty(string text) { return string.IsNullOrEmpty(text); }
    }

    public static class ZZGeneral
    {
        public static string Base64Encoder(string text) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)); }
        /// <summary>The current request's value of name, "" when absent.</summary>
        public static string XRequest(string name) { return Request(HttpContext.Current, name); }
        internal static string Request(HttpContext context, string name) { return context == null ? "" : context.Request[name] ?? ""; }
        /// <summary>The database file the host is set to use: the setting IXLELIN_DB.</summary>
        public static string DbName() { return Environment.GetEnvironmentVariable("IXLELIN_DB") ?? ""; }
    }

    /// <summary>Splits text on Separator into parts, each NAME Separatorb VALUE, Base64-encoded when DecodeBase64.</summary>
    public class Spliter
    {
        private readonly string _Text;
        private readonly Dictionary<string, string> _Values = new Dictionary<string, string>();

        public Spliter(string text) { _Text = text ?? ""; }
        public char Separator { get; set; }
        public char Separatorb { get; set; }
        public bool DecodeBase64 { get; set; }

        public void Split()
        {
            foreach (string part in _Text.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                string pair = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(part)) : part;
                int at = pair.IndexOf(Separatorb);
                if (at > 0) _Values[pair.Substring(0, at)] = pair.Substring(at + 1);
            }
        }

        public string this[string name] { get { string value; return _Values.TryGetValue(name, out value) ? value : ""; } }
    }
}

namespace Ixlelin.Framework
{
    /// <summary>Named values: "", 0 or false for a name that is absent.</summary>
    public class VContexts : Dictionary<string, object>
    {
        public VContexts() : base(StringComparer.OrdinalIgnoreCase) { }
        public string getValue(string name)
        {
            object value;
            return TryGetValue(name, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : "";
        }
        public int getInteger(string name) { int value; int.TryParse(getValue(name), out value); return value; }
        public bool getBoolean(string name) { return new XConvert().ToBoolean(getValue(name)); }
    }

    public class XConvert
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public string ToString(string value) { return value ?? ""; }
        public string ToString(bool value) { return value ? "YES" : "NO"; }
        /// <summary>Reads ToString(bool) back; a ticked check box posts "on".</summary>
        public bool ToBoolean(string value) { return string.Equals(value, "YES", StringComparison.OrdinalIgnoreCase) || value == "on"; }
        /// <summary>"" for a date that was never set.</summary>
        public string ToDateTimeString(DateTime value) { return value == DateTime.MinValue ? "" : value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
    }

    public class XData
    {
        private readonly Dictionary<string, string> _Values = new Dictionary<string, string>();
        public string this[string name]
        {
            get { string value; return _Values.TryGetValue(name, out value) ? value : ""; }
            set { _Values[name] = value; }
        }
        public int Count { get { return _Values.Count; } }
    }

    public class XEventArgs
    {
        public string UDEF_CODE { get; set; }
        public string Events { get; set; }
        public string STATUS_CODE { get; set; }
        public string Sender { get; set; }
        public int Top { get; set; }
        public XData Data { get; } = new XData();
    }

    /// <summary>The status values of the page, read from the request and written back with it.</summary>
    public class XStatus
    {
        private static readonly string[] Names = { "ZZLiveBlock", "LOGON_LANG", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE",
            "IsPostBack", "ZZEventArgs", "ZZEventOpts", "ZZEventStatus", "ZZEventStage" };
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public void OnInit(HttpContext objHttpContext)
        {
            foreach (string name in Names) Values[name] = ZZGeneral.Request(objHttpContext, name);
        }

        public string this[string name]
        {
            get { string value; return Values.TryGetValue(name, out value) ? value : ""; }
            set { Values[name] = value ?? ""; }
        }
    }

    /// <summary>Stand-in for the sign-in service: the signed-on sessions are rows of ZZLIVEBLOCK.</summary>
    public class XLiveManagement
    {
        private static readonly XLiveManagement _Instance = new XLiveManagement();
        public static XLiveManagement getInstance() { return _Instance; }
        public string DbName { get; set; }

        public VContexts this[string liveBlock]
        {
            get
            {
                StreamContext trans = new StreamContext(DbName);
                try { return Read(trans, liveBlock); }
                finally { trans.Close(); }
            }
        }

        internal static VContexts Read(StreamContext trans, string liveBlock)
        {
            return trans.Rows("SELECT * FROM ZZLIVEBLOCK WHERE LIVE_BLOCK = " + trans.Arg(liveBlock)).FirstOrDefault() ?? new VContexts();
        }
    }

    public class ZZSetting
    {
        public string ZZLOGON_ID { get; set; }
        public StreamContext Trans { get; set; }
        /// <summary>The stored value of the setting, else defaultValue; "YES" is true.</summary>
        public bool getBoolean(string code, string defaultValue)
        {
            VContexts row = Trans.Rows("SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = " + Trans.Arg(code)).FirstOrDefault();
            return (row == null ? defaultValue : row.getValue("SETTING_VALUE")) == "YES";
        }
    }

    /// <summary>The defaults stored for a screen's fields in ZZDEFAULT.</summary>
    public class ZZDefault
    {
        public string UID_CODE { get; set; }
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public string ZZLOGON_ID { get; set; }

        private VContexts Stored(string field)
        {
            return Trans.Rows("SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = " + Trans.Arg(UID_CODE)
                + " AND FIELD_NAME = " + Trans.Arg(field)).FirstOrDefault();
        }
        public string getDefault(string field, string value)
        {
            VContexts row = Stored(field);
            return row == null ? value : row.getValue("DEFAULT_VALUE");
        }
        public bool getDefault(string field, bool value)
        {
            VContexts row = Stored(field);
            return row == null ? value : new XConvert().ToBoolean(row.getValue("DEFAULT_VALUE"));
        }
    }

    /// <summary>The captions of labels in ZZCAPTION; a label without one shows its id.</summary>
    public class ZZCaptions
    {
        private readonly Dictionary<string, string> _Captions = new Dictionary<string, string>();
        public string DbName { get; set; }

        public void LoadCaption()
        {
            StreamContext trans = new StreamContext(DbName);
            try
            {
                foreach (VContexts row in trans.Rows("SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
                    _Captions[row.getValue("UID_CODE") + "." + row.getValue("LABEL_ID")] = row.getValue("CAPTION");
            }
            finally { trans.Close(); }
        }

        public string Caption(string UID_CODE, string labelId)
        {
            string caption;
            return _Captions.TryGetValue(UID_CODE + "." + labelId, out caption) ? caption : labelId;
        }
    }

    /// <summary>The custom fields configured for a screen in ZZCDF.</summary>
    public class ZZCDF
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<VContexts> ZZCDFS { get; private set; } = new List<VContexts>();
        public void Process()
        {
            ZZCDFS = Trans.Rows("SELECT * FROM ZZCDF WHERE UID_CODE = " + Trans.Arg(UID_CODE) + " ORDER BY ORDINAL");
        }
    }

    /// <summary>Plain: no field dependencies are configured.</summary>
    public class XDepend
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<string> Depends { get; } = new List<string>();
        public void Process() { }
    }

    /// <summary>Plain.</summary>
    public class XOption
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
    }

    /// <summary>Plain.</summary>
    public class ZZHDKeyLib
    {
        public StreamContext Trans { get; set; }
    }

    /// <summary>Loads the query text of a code from ZZUSQL.</summary>
    public class ZZSQLStatement
    {
        public StreamContext Trans { get; set; }
        public string UID_CODE { get; set; }
        public string ZZLiveBlock { get; set; }
        /// <summary>The statement's row limit; 0 for none.</summary>
        public int Restrict { get; set; }
        public ZZQLite oZZQLite { get; private set; }

        public void Process(string USQL_CODE)
        {
            VContexts row = Trans.Rows("SELECT SQL_TEXT FROM ZZUSQL WHERE USQL_CODE = " + Trans.Arg(USQL_CODE)).FirstOrDefault();
            if (row == null) throw new LogisticException(USQL_CODE, "DataNotFd", USQL_CODE);
            oZZQLite = new ZZQLite(Trans, row.getValue("SQL_TEXT"), Restrict);
        }
    }

    /// <summary>
    /// A query of the form SELECT TABLE.COLUMN [AS NAME], ... FROM ... [ORDER BY ...], with where
    /// clauses added on the columns of its tables. The values are parameters of its context.
    /// </summary>
    public class ZZQLite
    {
        private readonly StreamContext _Trans;
        private readonly string _Text;
        private readonly int _Restrict;
        private readonly List<Condition> _Clauses = new List<Condition>();

        internal ZZQLite(StreamContext trans, string text, int restrict)
        {
            _Trans = trans;
            _Text = text.Trim();
            _Restrict = restrict;
            Match select = Regex.Match(_Text, @"^SELECT\s+(.*?)\s+FROM\s", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            foreach (string item in select.Groups[1].Value.Split(','))
            {
                string[] words = item.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string[] column = words[0].Split('.');
                AttributeMappings.Add(new AttributeMapping { TableName = column[0], ColumnName = column[1], Name = words.Length > 1 ? words[words.Length - 1] : column[1] });
            }
        }

        /// <summary>The result columns in select-list order.</summary>
        public List<AttributeMapping> AttributeMappings { get; } = new List<AttributeMapping>();
        public string SQLStatement { get; private set; }

        private string Column(string name)
        {
            return AttributeMappings.Select(m => m.TableName).Distinct().Select(table => _Trans.Column(table, name)).FirstOrDefault(c => c != null);
        }

        internal void AddEquals(string column, object value)
        {
            Condition clause = new Condition();
            clause.Equals(column, value);
            _Clauses.Add(clause);
        }

        /// <summary>
        /// Mode "": the column contains value. Mode ZZLOOKUP_ANY_COLUMN: columns is a ';' list and
        /// any one of them contains it. An empty column or value adds nothing.
        /// </summary>
        public void AddXWhereClause(string mode, string columns, string value)
        {
            if (string.IsNullOrEmpty(columns) || string.IsNullOrEmpty(value)) return;
            Condition clause = new Condition();
            if (mode == "ZZLOOKUP_ANY_COLUMN")
                foreach (string column in columns.Split(';')) clause.NewCondition().Expression(column, value);
            else
                clause.Expression(columns, value);
            _Clauses.Add(clause);
        }

        public void Make()
        {
            string where = string.Join(" AND ", _Clauses.Select(c => c.Sql(Column, _Trans)).Where(sql => sql != ""));
            int order = _Text.ToUpperInvariant().LastIndexOf(" ORDER BY ");
            string head = order < 0 ? _Text : _Text.Substring(0, order);
            if (where != "") head += (Regex.IsMatch(head, @"\sWHERE\s", RegexOptions.IgnoreCase) ? " AND " : " WHERE ") + where;
            SQLStatement = head + (order < 0 ? "" : _Text.Substring(order)) + (_Restrict > 0 ? " LIMIT " + _Restrict : "");
        }
    }

    public class ZZCOLUMN
    {
        public StreamContext Trans { get; set; }
        /// <summary>True when the column loaded last is part of its table's primary key.</summary>
        public bool PK_COLUMN_BIT { get; private set; }
        public void getDefault(string table, string column)
        {
            PK_COLUMN_BIT = Trans.Columns(table).Any(c => c.getValue("name") == column && c.getInteger("pk") > 0);
        }
    }
}

namespace Ixlelin.Framework.Business
{
    public class BLogic
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public string ZZLOGON_ID { get; set; }
    }

    /// <summary>A screen's request: OnInit, then Process dispatches the event ACTION or ACTION,CODE, then Render.</summary>
    public class BaseAction
    {
        public string DbName { get; set; }
        public string ZZEventArgs { get; set; }
        public string ZZVIEW_STATUS_CODE { get; set; }
        public StreamContext Trans { get; set; }

        public virtual void OnInit(HttpContext objHttpContext) { }
        public virtual void OnRetrieve(string cDefined_Code) { }
        public virtual void OnDefault() { }
        public virtual void OnUpdate() { }
        public virtual void OnAddNew() { }
        public virtual void OnDelete() { }
        public virtual void OnUserDef(string cAction_Code, string cDefined_Code) { }
        public virtual void Render(HtmlTextWriter objTextWriter) { }

        public virtual void Process()
        {
            string[] events = (ZZEventArgs ?? "").Split(new[] { ',' }, 2);
            string code = events.Length > 1 ? events[1] : "";
            switch (events[0])
            {
                case "": break;
                case "RETRIEVE": OnRetrieve(code); break;
                case "ADDNEW": OnAddNew(); break;
                case "UPDATE": OnUpdate(); break;
                case "DELETE": OnDelete(); break;
                case "DEFAULT": OnDefault(); break;
                default: OnUserDef(events[0], code); break;
            }
        }
    }

    /// <summary>A user's rights on a program: the ZNRIGHTM row of that logon and program.</summary>
    public class ZZDocsPermission
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }

        public bool AccessRight(string UID_CODE, string LOGON_ID, string right)
        {
            VContexts row = Trans.Rows("SELECT * FROM ZNRIGHTM WHERE LOGON_ID = " + Trans.Arg(LOGON_ID)
                + " AND UID_CODE = " + Trans.Arg(UID_CODE)).FirstOrDefault();
            if (row == null) return false;
            switch (right)
            {
                case "ACCESS": case "ADDNEW": case "UPDATE": case "DELETE": return row.getInteger("ALLOW_" + right) != 0;
                default: return Enumerable.Range(1, 6).Any(i => row.getValue("ACCESS_RT_CODE0" + i) == right);
            }
        }
    }

    /// <summary>Plain stand-in for row-level security: it restricts nothing.</summary>
    public class ZZDataPermission
    {
        public string ZZLiveBlock { get; set; }
        public StreamContext Trans { get; set; }
        public string TABLE_NAME { get; set; }
        public string ZZLOGON_ID { get; set; }
        /// <summary>SECURITY_CODE1..6 and SECURITY_RIGHT of the signed-on session.</summary>
        public VContexts ACCESS_AUTH { get; private set; } = new VContexts();

        public void DataAccessRight() { ACCESS_AUTH = XLiveManagement.Read(Trans, ZZLiveBlock); }
        public void AccessCondition(Condition condition) { }
        public void UpdateCondition(Condition condition) { }
        public void DeleteCondition(Condition condition) { }
    }
}
