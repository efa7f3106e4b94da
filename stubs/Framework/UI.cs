// Stand-in for the Ixlelin page framework, which no registry serves: a plain renderer that writes
// the screen as one HTML page whose form posts back to the same address. WebBrowser, ZZBTNS and
// the field dependencies are plain.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class AComponent
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Text { get; set; } = "";
        public int Length { get; set; }
        public int Height { get; set; }
        public int Decimal_Point { get; set; }
        public string STATUS_CODE { get; set; } = "";
        public bool Compulsory { get; set; }
        public int COLSPAN { get; set; }
        public int ROWSPAN { get; set; }
        public int Index { get; set; }
        public bool NEW_LINE { get; set; }
        public bool NEW_CELL { get; set; }
        public bool LINE_REVEAL { get; set; }

        internal virtual string Input()
        {
            return "<input type=\"text\" name=\"" + Window.Encode(Name) + "\" value=\"" + Window.Encode(Text) + "\" size=\"" + Math.Max(Length, 1) + "\">";
        }
    }

    public class WebTextBox : AComponent
    {
        public string OnBlurEvents { get; set; }
        public WebBrowser Browser { get; set; }
        public string UGET_CODE { get; set; }
    }

    public class WebCheckBox : AComponent
    {
        public string OnBlurEvents { get; set; }
        internal override string Input()
        {
            return "<input type=\"checkbox\" name=\"" + Window.Encode(Name) + "\"" + (new XConvert().ToBoolean(Text) ? " checked" : "") + ">";
        }
    }

    public class WebDateBox : AComponent
    {
        internal override string Input() { return base.Input().Replace("type=\"text\"", "type=\"date\""); }
    }

    public class WebFloatBox : AComponent
    {
        internal override string Input() { return base.Input().Replace("type=\"text\"", "type=\"number\" step=\"any\""); }
    }

    /// <summary>Display only: it is not posted back.</summary>
    public class WebCaption : AComponent
    {
        internal override string Input() { return "<span id=\"" + Window.Encode(Name) + "\">" + Window.Encode(Text) + "</span>"; }
    }

    public class WebHideBox : AComponent
    {
    }

    /// <summary>Plain: the pick list of a field.</summary>
    public class WebBrowser
    {
        public string UGET_CODE { get; set; }
        public string Data_Viewer { get; set; }
        public string ACTIVE_FIELD { get; set; }
    }

    public class XForm
    {
        private readonly List<AComponent> _Objects = new List<AComponent>();
        private readonly List<AComponent> _AuthObjects = new List<AComponent>();
        public string UID_CODE { get; set; }
        public string DbName { get; set; }
        public void AddObject(AComponent component) { _Objects.Add(component); }
        /// <summary>A field shown after the others, for a user with the right to see it.</summary>
        public void AuthObject(AComponent component) { _AuthObjects.Add(component); }
        public void AddXDepend(List<string> depends) { }
        internal IEnumerable<AComponent> All { get { return _Objects.OrderBy(c => c.Index).Concat(_AuthObjects); } }
    }

    public class WebOption
    {
        internal readonly List<KeyValuePair<string, string>> Options = new List<KeyValuePair<string, string>>();
        public string Name { get; set; } = "";
        public string STATUS_CODE { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public string Text { get; set; } = "";
        public void Add(string value, string caption) { Options.Add(new KeyValuePair<string, string>(value, caption)); }
    }

    /// <summary>The quick search: its text, and the column chosen in XWebOption.</summary>
    public class WebLookup
    {
        public string UGET_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public string DbName { get; set; }
        public WebOption XWebOption { get; set; }
        public string Text { get; set; } = "";
    }

    /// <summary>Values kept by panel and key; the text values travel with the page.</summary>
    public class WebPanels
    {
        internal readonly SortedDictionary<string, string> Values = new SortedDictionary<string, string>();
        private readonly Dictionary<string, VContexts> _Contexts = new Dictionary<string, VContexts>();

        public string this[string panel, string key]
        {
            get { string value; return Values.TryGetValue(panel + "." + key, out value) ? value : ""; }
            set { Values[panel + "." + key] = value ?? ""; }
        }
        public void setValue(string panel, string key, VContexts value) { _Contexts[panel + "." + key] = value; }
        public VContexts getVContexts(string panel, string key)
        {
            VContexts value;
            return _Contexts.TryGetValue(panel + "." + key, out value) ? value : new VContexts();
        }
    }

    public class dbTab
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public WebPanels Panels { get; private set; } = new WebPanels();
        public void Create() { Panels = new WebPanels(); }
    }

    /// <summary>Buttons, each posting its event in ZZEventArgs.</summary>
    public class WebBTNS
    {
        internal readonly List<KeyValuePair<string, string>> Buttons = new List<KeyValuePair<string, string>>();
    }

    public class dbToolbar
    {
        public string BTNS_CODE { get; set; }
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public string DATA_STATUS_CODE { get; set; }
        public WebBTNS XWebBTNS { get; private set; } = new WebBTNS();

        /// <summary>Makes the record buttons.</summary>
        public void Process()
        {
            XWebBTNS = new WebBTNS();
            string[] buttons = { "RETRIEVE,FIRST", "First", "RETRIEVE,PREV", "Previous", "RETRIEVE,NEXT", "Next", "RETRIEVE,LAST", "Last",
                "RETRIEVE,CANCEL", "Cancel", "RETRIEVE,LOOKUP", "Search", "ADDNEW", "Add", "UPDATE", "Update", "DELETE", "Delete", "DEFAULT", "Default" };
            for (int i = 0; i < buttons.Length; i += 2) XWebBTNS.Buttons.Add(new KeyValuePair<string, string>(buttons[i], buttons[i + 1]));
        }
    }

    /// <summary>Plain: no extra button sets are configured.</summary>
    public class ZZBTNS
    {
        public string BTNS_CODE { get; set; }
        public string UID_CODE { get; set; }
        public string BTN_CLASS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public string DATA_STATUS_CODE { get; set; }
        public WebBTNS BTNS { get; private set; }
        public void Process() { }
    }

    /// <summary>The grid: the rows of query USQL_CODE with the clauses added, at most PageSize of them.</summary>
    public class WebCellsPanel
    {
        private readonly List<Action<ZZQLite>> _Clauses = new List<Action<ZZQLite>>();
        public string ZZMUKI_EDITION { get; set; }
        public string Name { get; set; }
        public string UID_CODE { get; set; }
        public string USQL_CODE { get; set; } = "";
        public string STATUS_CODE { get; set; }
        public bool IsRender { get; set; }
        public string DbName { get; set; }
        public int PageSize { get; set; }
        public bool WxfLook_Up { get; set; }
        public VContexts VIEW_STATUS { get; set; } = new VContexts();
        public StreamContext Trans { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public string ZZEventArgs { get; set; }
        /// <summary>The key of the row to mark as current.</summary>
        public string Pointer_Value { get; set; } = "";
        internal Wxf Wxf { get; private set; } = new Wxf();

        public void OnInit(HttpContext objHttpContext) { }
        public void AddSimpleWhereClause(string table, string column, string value) { _Clauses.Add(q => q.AddEquals(table + "." + column, value)); }
        public void AddXWhereClause(string mode, string columns, string value) { _Clauses.Add(q => q.AddXWhereClause(mode, columns, value)); }

        public void Process()
        {
            ZZSQLStatement statement = new ZZSQLStatement { Trans = Trans, UID_CODE = UID_CODE, Restrict = PageSize };
            statement.Process(USQL_CODE);
            ZZQLite query = statement.oZZQLite;
            foreach (Action<ZZQLite> clause in _Clauses) clause(query);
            query.Make();
            QueryRows rows = new QueryRows(Trans) { CommandText = query.SQLStatement };
            rows.Open();
            Wxf = new Wxf();
            foreach (AttributeMapping mapping in query.AttributeMappings) Wxf.XDeclare(mapping);
            ZZCOLUMN column = new ZZCOLUMN { Trans = Trans };
            while (!rows.EOF)
            {
                // The row key: Base64 of COLUMN=value for each primary-key column, joined with '|'.
                List<string> key = new List<string>();
                Wxf.AddNew();
                for (int i = 0; i < query.AttributeMappings.Count; i++)
                {
                    AttributeMapping mapping = query.AttributeMappings[i];
                    Wxf[mapping.Name] = rows[i];
                    column.getDefault(mapping.TableName, mapping.ColumnName);
                    if (column.PK_COLUMN_BIT) key.Add(ZZGeneral.Base64Encoder(mapping.ColumnName + "=" + rows[i]));
                }
                Wxf.PK_DATA = string.Join("|", key);
                Wxf.Update();
                rows.MoveNext();
            }
            rows.Close();
        }
    }

    /// <summary>The page: status and panel values, toolbar, messages, quick search, form and grid.</summary>
    public class Window
    {
        private WebPanels _Panels = new WebPanels();
        private WebLookup _LookUp;
        private readonly List<XForm> _Forms = new List<XForm>();
        private readonly List<WebCellsPanel> _Grids = new List<WebCellsPanel>();
        private readonly List<WebBTNS> _ToolBars = new List<WebBTNS>();
        private string _Path = "/";
        public StreamContext Trans { get; set; }
        public string ZZLiveBlock { get; set; }
        public string LOGON_LANG { get; set; }
        public string DbName { get; set; }
        public string UID_CODE { get; set; }
        public string Template { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public XStatus WindowsStatus { get; set; } = new XStatus();
        public List<LogisticException> Exceptions { get; set; } = new List<LogisticException>();

        public void AddPanels(WebPanels panels) { _Panels = panels; }
        public void AddLookUp(WebLookup lookup) { _LookUp = lookup; }
        public void AddWebForm(XForm form) { _Forms.Add(form); }
        public void AddWxfPanel(WebCellsPanel grid) { _Grids.Add(grid); }
        public void AddToolBar(WebBTNS buttons) { _ToolBars.Add(buttons); }

        internal static string Encode(object value) { return HttpUtility.HtmlEncode(Convert.ToString(value)); }

        /// <summary>Fills the controls, the quick search and the panels from the request.</summary>
        public void OnInit(HttpContext objHttpContext)
        {
            _Path = objHttpContext.Request.Path;
            foreach (AComponent component in _Forms.SelectMany(f => f.All).Where(c => !(c is WebCaption)))
                component.Text = ZZGeneral.Request(objHttpContext, component.Name);
            if (_LookUp != null)
            {
                _LookUp.Text = ZZGeneral.Request(objHttpContext, "Txt_Quick_Search");
                _LookUp.XWebOption.Text = ZZGeneral.Request(objHttpContext, _LookUp.XWebOption.Name);
            }
            foreach (string name in objHttpContext.Request.QueryString.AllKeys.Concat(objHttpContext.Request.Form.AllKeys))
            {
                string[] parts = (name ?? "").Split(new[] { '.' }, 3);
                if (parts.Length == 3 && parts[0] == "ZZP") _Panels[parts[1], parts[2]] = ZZGeneral.Request(objHttpContext, name);
            }
        }

        private static string Hidden(string name, string value)
        {
            return "<input type=\"hidden\" name=\"" + Encode(name) + "\" value=\"" + Encode(value) + "\">";
        }

        public void Render(HtmlTextWriter objTextWriter)
        {
            HtmlTextWriter w = objTextWriter;
            w.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + Encode(UID_CODE) + "</title></head><body>\n");
            w.Write("<form method=\"post\" action=\"" + Encode(_Path) + "\">\n");
            foreach (KeyValuePair<string, string> status in WindowsStatus.Values)
                if (!status.Key.StartsWith("ZZEvent") && status.Key != "IsPostBack") w.Write(Hidden(status.Key, status.Value));
            w.Write(Hidden("IsPostBack", "1"));
            foreach (KeyValuePair<string, string> panel in _Panels.Values) w.Write(Hidden("ZZP." + panel.Key, panel.Value));
            w.Write("\n<div class=\"toolbar\">");
            foreach (KeyValuePair<string, string> button in _ToolBars.SelectMany(t => t.Buttons))
                w.Write("<button type=\"submit\" name=\"ZZEventArgs\" value=\"" + Encode(button.Key) + "\">" + Encode(button.Value) + "</button>");
            w.Write("</div>\n<ul class=\"exceptions\">");
            foreach (LogisticException exception in Exceptions)
                w.Write("<li>" + Encode(exception.Name) + " " + Encode(exception.Logistic) + " " + Encode(exception.Refx) + "</li>");
            w.Write("</ul>\n");
            if (_LookUp != null)
            {
                WebOption option = _LookUp.XWebOption;
                w.Write("<div class=\"lookup\">");
                if (option.STATUS_CODE == "HIDDEN")
                    w.Write(Hidden(option.Name, option.Text != "" ? option.Text : option.Options.Select(o => o.Key).FirstOrDefault()));
                else
                    w.Write("<select name=\"" + Encode(option.Name) + "\">" + string.Concat(option.Options.Select(o => "<option value=\"" + Encode(o.Key) + "\""
                        + (o.Key == option.Text ? " selected" : "") + ">" + Encode(o.Value) + "</option>")) + "</select>");
                w.Write("<input type=\"text\" name=\"Txt_Quick_Search\" value=\"" + Encode(_LookUp.Text) + "\"></div>\n");
            }
            foreach (XForm form in _Forms)
            {
                w.Write("<table class=\"form\">");
                bool line = false;
                foreach (AComponent component in form.All)
                {
                    if (component is WebHideBox || component.STATUS_CODE == "HIDDEN") { w.Write(Hidden(component.Name, component.Text)); continue; }
                    if (component.NEW_LINE || !line) w.Write((line ? "</tr>\n" : "") + "<tr>");
                    line = true;
                    w.Write("<th><label for=\"" + Encode(component.Name) + "\">" + Encode(component.Caption) + "</label></th><td>" + component.Input() + "</td>");
                }
                w.Write((line ? "</tr>" : "") + "</table>\n");
            }
            foreach (WebCellsPanel grid in _Grids)
            {
                w.Write("<table class=\"grid\"><tr><th></th>" + string.Concat(grid.Wxf.Columns.Select(c => "<th>" + Encode(c.Name) + "</th>")) + "</tr>\n");
                foreach (WxfRow row in grid.Wxf.Rows)
                {
                    bool current = row.PK_DATA == grid.Pointer_Value;
                    w.Write("<tr" + (current ? " class=\"current\"" : "") + "><td><button type=\"submit\" name=\"ZZEventArgs\" value=\"RETRIEVE,PICKUP\" formaction=\""
                        + Encode(_Path + "?ZZEventOpts=" + HttpUtility.UrlEncode(row.PK_DATA)) + "\">" + (current ? "&#9654;" : "&#9655;") + "</button></td>");
                    w.Write(string.Concat(grid.Wxf.Columns.Select(c => "<td>" + Encode(row[c.Name]) + "</td>")) + "</tr>\n");
                }
                w.Write("</table>\n");
            }
            w.Write("</form></body></html>\n");
        }
    }
}
