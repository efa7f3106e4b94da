/*
 * Builds and renders a web page for one kind of record (fields LOGON_ID, UID_CODE, four ALLOW_*
 * flags and six ACCESS_RT_CODE* codes), made of an entry form, a paged grid, a quick-search lookup
 * and toolbars. OnInit reads request status and session values, creates one StreamContext (Trans)
 * and gives that same instance to every collaborator, builds and lays out the form controls, adds
 * custom-field controls, and registers the form, lookup and grid with the window. setValue copies
 * control text into the entity, and getValue copies the entity back into the controls. Render
 * builds the toolbar, syncs view status and stage, filters and processes the grid, then writes the
 * window. Render depends on Trans, the form and the window set up in OnInit, so OnInit must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;

//---------------------------------------------------------------------------000
namespace Ixlelin.UserPanel {
    /// <summary>
    /// Every control is created as a field when the object is constructed; OnInit only configures
    /// these instances and registers them, so setValue and getValue always work on the same objects
    /// the window renders.
    /// </summary>
    public class UID02154BV {
        /// <summary>
        /// Used as the tag passed to every ZZTrace call in this class.
        /// </summary>
        private const string ZFILE_NAME = "UID02154BV";
        /// <summary>
        /// Handed to the grid panel as ZZMUKI_EDITION in OnInit.
        /// </summary>
        private const string IXLELIN_EDITION = "MIN";
        private XForm oXForm;
        /// <summary>
        /// This initial instance is replaced in OnInit by the panels built by dbTab, and can also
        /// be swapped through ZZPanels. getValue and Render write keys into it, and Render reads
        /// the UID02154A/XAUTHORIZED_AGENT value from it to filter the grid.
        /// </summary>
        private WebPanels objWebPanels = new WebPanels();
        private XEventArgs objXEventArgs = new XEventArgs();
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        /// <summary>
        /// Keyed string store loaded from the HttpContext in OnInit. setValue reads its
        /// "IsPostBack" entry, and Render writes the view status and stage codes back into it
        /// before handing it to the window.
        /// </summary>
        private XStatus _STATUS_DATA = new XStatus();
        /// <summary>
        /// Its Text is the quick-search value, set through ZZLookup. Render applies a search only
        /// when this Text and _WebOption.Text are both non-empty.
        /// </summary>
        private WebLookup _WebLookup = new WebLookup();
        /// <summary>
        /// Holds the quick-search column choices built in OnInit; its Text, set through
        /// ZZWebOption, names the chosen column or columns.
        /// </summary>
        private WebOption _WebOption = new WebOption();
        private Window oWindow = new Window();
        private WebBTNS objWebBTNS = new WebBTNS();
        /// <summary>
        /// Grid panel listing records, 15 rows per page. It is configured and initialised in
        /// OnInit, then filtered and processed in Render.
        /// </summary>
        private WebCellsPanel _WebCellsPanel = new WebCellsPanel();
        /// <summary>
        /// Null until OnInit creates it from DbName. Render passes it to the toolbars and grid, so
        /// calling Render before OnInit leaves them without a context.
        /// </summary>
        private StreamContext Trans;
        /// <summary>
        /// The security, audit and stage captions are added to the form only when the access check
        /// in OnInit succeeds. getValue still assigns their Text either way.
        /// </summary>
        private WebCaption objZNRIGHTM_USECURITY_CODE1 = new WebCaption();
        private WebCaption objZNRIGHTM_USECURITY_CODE2 = new WebCaption();
        private WebCaption objZNRIGHTM_USECURITY_CODE3 = new WebCaption();
        private WebCaption objZNRIGHTM_USECURITY_CODE4 = new WebCaption();
        private WebCaption objZNRIGHTM_USECURITY_CODE5 = new WebCaption();
        private WebCaption objZNRIGHTM_USECURITY_CODE6 = new WebCaption();
        private WebCaption objZNRIGHTM_UZADD_DATE = new WebCaption();
        private WebCaption objZNRIGHTM_UZADD_USER = new WebCaption();
        private WebCaption objZNRIGHTM_UZCHG_DATE = new WebCaption();
        private WebCaption objZNRIGHTM_UZCHG_USER = new WebCaption();
        private WebCaption objZNRIGHTM_USECURITY_RIGHT = new WebCaption();
        private WebCaption objZNRIGHTM_USTAGE_CODE = new WebCaption();
        /// <summary>
        /// Added to the form in OnInit with STATUS_CODE "HIDDEN". Nothing in this class assigns it
        /// a value.
        /// </summary>
        private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
        private WebCaption objZNRIGHTM_XUID_CODE = new WebCaption();
        /// <summary>
        /// Handed to the window in Render just before it renders.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();
        /// <summary>
        /// Collects every custom-field control built from ZZCDF rows in OnInit, in the same order
        /// they are added to the form.
        /// </summary>
        private List<AComponent> _ZZCDFElect = new List<AComponent>();
        private string _ATVT_CODE = "";
        /// <summary>
        /// Starts as "NONE". The toolbars in Render use the entity's own DATA_STATUS_CODE rather
        /// than this field.
        /// </summary>
        private string _DATA_STATUS_CODE = "NONE";
        /// <summary>
        /// Key for captions, permissions, the form, dbTab, the toolbars and the grid. OnInit
        /// assigns the same value again before any of them is used.
        /// </summary>
        private string UID_CODE = "UID02154B";
        private string _DbName = "";
        private string _LOGON_LANG = "";
        private string _ZZLiveBlock = "";
        private string _ZZEventOpts = "";
        private string _ZZVIEW_STATUS_CODE = "";
        private string _ZZVIEW_STAGEU_CODE = "";
        private string _ZZEventStatus = "";
        private string _ZZEventStage = "";
        private string _ZZEventArgs = "";
        private string _ZZLOGON_ID = "";
        private XConvert _Convert = new XConvert();
        private ZZCaptions _Captions = new ZZCaptions();
        /// <summary>
        /// The record behind the form. setValue fills it from the controls, getValue shows it, and
        /// Render reads its DATA_STATUS_CODE and PK_DATA. The Entity property can replace it.
        /// </summary>
        private UID02154BE _UID02154BEntity = new UID02154BE();
        private WebTextBox objZNRIGHTM_LOGON_ID = new WebTextBox();
        private WebTextBox objVARIABLE_VARIABLE_COLUMN = new WebTextBox();
        private WebTextBox objZNRIGHTM_UID_CODE = new WebTextBox();
        private WebBrowser objZNRIGHTM_UID_CODEBrw = new WebBrowser();
        private WebTextBox objVARIABLE_UID_NAME01 = new WebTextBox();
        private WebCheckBox objZNRIGHTM_ALLOW_ACCESS = new WebCheckBox();
        private WebCheckBox objZNRIGHTM_ALLOW_ADDNEW = new WebCheckBox();
        private WebCheckBox objZNRIGHTM_ALLOW_UPDATE = new WebCheckBox();
        private WebCheckBox objZNRIGHTM_ALLOW_DELETE = new WebCheckBox();
        private WebTextBox objZNRIGHTM_ACCESS_RT_CODE01 = new WebTextBox();
        private WebBrowser objZNRIGHTM_ACCESS_RT_CODE01Brw = new WebBrowser();
        private WebTextBox objZNRIGHTM_ACCESS_RT_CODE02 = new WebTextBox();
        private WebBrowser objZNRIGHTM_ACCESS_RT_CODE02Brw = new WebBrowser();
        private WebTextBox objZNRIGHTM_ACCESS_RT_CODE03 = new WebTextBox();
        private WebBrowser objZNRIGHTM_ACCESS_RT_CODE03Brw = new WebBrowser();
        private WebTextBox objZNRIGHTM_ACCESS_RT_CODE04 = new WebTextBox();
        private WebBrowser objZNRIGHTM_ACCESS_RT_CODE04Brw = new WebBrowser();
        private WebTextBox objZNRIGHTM_ACCESS_RT_CODE05 = new WebTextBox();
        private WebBrowser objZNRIGHTM_ACCESS_RT_CODE05Brw = new WebBrowser();
        private WebTextBox objZNRIGHTM_ACCESS_RT_CODE06 = new WebTextBox();
        private WebBrowser objZNRIGHTM_ACCESS_RT_CODE06Brw = new WebBrowser();

        /// <summary>
        /// Copies every editable control into the entity, converting text with _Convert (strings
        /// for codes, booleans for the four ALLOW_* boxes). Read-only captions are not copied back.
        /// </summary>
        public void setValue() {
            _UID02154BEntity.LOGON_ID = _Convert.ToString(objZNRIGHTM_LOGON_ID.Text);
            // On a first request (IsPostBack empty), a non-empty "lnk_ZNRIGHTM_LOGON_ID" request
            // value replaces whatever the box held. On postback the typed text stands. Example: a
            // first load with lnk_ZNRIGHTM_LOGON_ID=U01 and an empty box gives LOGON_ID "U01".
            if (_STATUS_DATA["IsPostBack"] == "") {
                if (ZZGeneral.XRequest("lnk_ZNRIGHTM_LOGON_ID") != "") {
                    _UID02154BEntity.LOGON_ID = ZZGeneral.XRequest("lnk_ZNRIGHTM_LOGON_ID");
                }
            }
            _UID02154BEntity.VARIABLE_COLUMN = _Convert.ToString(objVARIABLE_VARIABLE_COLUMN.Text);
            _UID02154BEntity.UID_CODE = _Convert.ToString(objZNRIGHTM_UID_CODE.Text);
            // Same first-request override as LOGON_ID, using "lnk_ZNRIGHTM_UID_CODE". The
            // assignment from the text box must come first so the link value can replace it.
            if (_STATUS_DATA["IsPostBack"] == "") {
                if (ZZGeneral.XRequest("lnk_ZNRIGHTM_UID_CODE") != "") {
                    _UID02154BEntity.UID_CODE = ZZGeneral.XRequest("lnk_ZNRIGHTM_UID_CODE");
                }
            }
            _UID02154BEntity.UID_NAME01 = _Convert.ToString(objVARIABLE_UID_NAME01.Text);
            // The check boxes carry their state as Text. getValue writes it as the ToString of a
            // bool, so the round trip relies on _Convert.ToBoolean reading that form back.
            _UID02154BEntity.ALLOW_ACCESS = _Convert.ToBoolean(objZNRIGHTM_ALLOW_ACCESS.Text);
            _UID02154BEntity.ALLOW_ADDNEW = _Convert.ToBoolean(objZNRIGHTM_ALLOW_ADDNEW.Text);
            _UID02154BEntity.ALLOW_UPDATE = _Convert.ToBoolean(objZNRIGHTM_ALLOW_UPDATE.Text);
            _UID02154BEntity.ALLOW_DELETE = _Convert.ToBoolean(objZNRIGHTM_ALLOW_DELETE.Text);
            // The six access codes are copied as plain strings, with no check here against their
            // lookup browsers.
            _UID02154BEntity.ACCESS_RT_CODE01 = _Convert.ToString(objZNRIGHTM_ACCESS_RT_CODE01.Text);
            _UID02154BEntity.ACCESS_RT_CODE02 = _Convert.ToString(objZNRIGHTM_ACCESS_RT_CODE02.Text);
            _UID02154BEntity.ACCESS_RT_CODE03 = _Convert.ToString(objZNRIGHTM_ACCESS_RT_CODE03.Text);
            _UID02154BEntity.ACCESS_RT_CODE04 = _Convert.ToString(objZNRIGHTM_ACCESS_RT_CODE04.Text);
            _UID02154BEntity.ACCESS_RT_CODE05 = _Convert.ToString(objZNRIGHTM_ACCESS_RT_CODE05.Text);
            _UID02154BEntity.ACCESS_RT_CODE06 = _Convert.ToString(objZNRIGHTM_ACCESS_RT_CODE06.Text);
        }

        /// <summary>
        /// Shows the entity in the form by converting each value to text. It also stores UID_CODE
        /// in the shared panels under "UID02154B"/"XUID_CODE" before filling the controls.
        /// </summary>
        public void getValue() {
            objWebPanels["UID02154B", "XUID_CODE"] = _Convert.ToString(_UID02154BEntity.UID_CODE);
            objZNRIGHTM_LOGON_ID.Text = _Convert.ToString(_UID02154BEntity.LOGON_ID);
            objVARIABLE_VARIABLE_COLUMN.Text = _Convert.ToString(_UID02154BEntity.VARIABLE_COLUMN);
            objZNRIGHTM_UID_CODE.Text = _Convert.ToString(_UID02154BEntity.UID_CODE);
            objVARIABLE_UID_NAME01.Text = _Convert.ToString(_UID02154BEntity.UID_NAME01);
            objZNRIGHTM_ALLOW_ACCESS.Text = _Convert.ToString(_UID02154BEntity.ALLOW_ACCESS);
            objZNRIGHTM_ALLOW_ADDNEW.Text = _Convert.ToString(_UID02154BEntity.ALLOW_ADDNEW);
            objZNRIGHTM_ALLOW_UPDATE.Text = _Convert.ToString(_UID02154BEntity.ALLOW_UPDATE);
            objZNRIGHTM_ALLOW_DELETE.Text = _Convert.ToString(_UID02154BEntity.ALLOW_DELETE);
            objZNRIGHTM_ACCESS_RT_CODE01.Text = _Convert.ToString(_UID02154BEntity.ACCESS_RT_CODE01);
            objZNRIGHTM_ACCESS_RT_CODE02.Text = _Convert.ToString(_UID02154BEntity.ACCESS_RT_CODE02);
            objZNRIGHTM_ACCESS_RT_CODE03.Text = _Convert.ToString(_UID02154BEntity.ACCESS_RT_CODE03);
            objZNRIGHTM_ACCESS_RT_CODE04.Text = _Convert.ToString(_UID02154BEntity.ACCESS_RT_CODE04);
            objZNRIGHTM_ACCESS_RT_CODE05.Text = _Convert.ToString(_UID02154BEntity.ACCESS_RT_CODE05);
            objZNRIGHTM_ACCESS_RT_CODE06.Text = _Convert.ToString(_UID02154BEntity.ACCESS_RT_CODE06);
            // The security and audit captions take the entity strings directly, without _Convert.
            // USECURITY_RIGHT is turned to text with ToString.
            objZNRIGHTM_USECURITY_CODE1.Text = _UID02154BEntity.USECURITY_CODE1;
            objZNRIGHTM_USECURITY_CODE2.Text = _UID02154BEntity.USECURITY_CODE2;
            objZNRIGHTM_USECURITY_CODE3.Text = _UID02154BEntity.USECURITY_CODE3;
            objZNRIGHTM_USECURITY_CODE4.Text = _UID02154BEntity.USECURITY_CODE4;
            objZNRIGHTM_USECURITY_CODE5.Text = _UID02154BEntity.USECURITY_CODE5;
            objZNRIGHTM_USECURITY_CODE6.Text = _UID02154BEntity.USECURITY_CODE6;
            objZNRIGHTM_USECURITY_RIGHT.Text = _UID02154BEntity.USECURITY_RIGHT.ToString();
            objZNRIGHTM_UZADD_DATE.Text = _UID02154BEntity.UZADD_DATE;
            objZNRIGHTM_UZADD_USER.Text = _UID02154BEntity.UZADD_USER;
            objZNRIGHTM_UZCHG_DATE.Text = _UID02154BEntity.UZCHG_DATE;
            objZNRIGHTM_UZCHG_USER.Text = _UID02154BEntity.UZCHG_USER;
        }

//---------------------------------------------------------------------------001
        public void OnInit(HttpContext objHttpContext) {
            UID_CODE = "UID02154B";
            DbName = ZZGeneral.DbName();
            _STATUS_DATA.OnInit(objHttpContext);
            // Tags the status store with this form's code and the query code "QID02154B", the same
            // code later given to the grid.
            _STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
            _STATUS_DATA["ZZUSQL_CODE"] = "QID02154B";
            // Copies the event, view and language values from the status store into the properties
            // that Render reads later.
            ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
            ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
            LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
            ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
            ZZEventStage = _STATUS_DATA["ZZEventStage"];
            ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
            ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
            ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];
            // One context for the whole request; every collaborator below receives this same
            // instance.
            Trans = new StreamContext(DbName);
            ZZTrace.Debug(ZFILE_NAME, "...123456...---" + ZZLiveBlock);
            XLiveManagement objLiveManagement = XLiveManagement.getInstance();
            objLiveManagement.DbName = DbName;
            // The logon id comes from the live-session block named by ZZLiveBlock, not from the
            // request. It drives the SECURITY_CODE access check further down.
            ZZLOGON_ID = objLiveManagement[ZZLiveBlock].getValue("LOGON_ID");
            // Falls back to the session language only when the status store gave none.
            if (LOGON_LANG == "") LOGON_LANG = objLiveManagement[ZZLiveBlock].getValue("LOGON_LANG");
            _Convert.ZZLiveBlock = ZZLiveBlock;
            _Convert.Trans = Trans;
            _Captions = new ZZCaptions();
            _Captions.DbName = DbName;
            _DocsPermission.Trans = Trans;
            // dbTab builds the panel set for UID_CODE, which replaces the field's initial
            // WebPanels and is registered on the window.
            dbTab _dbTab = new dbTab();
            _dbTab.UID_CODE = UID_CODE;
            _dbTab.Trans = Trans;
            _dbTab.Create();
            objWebPanels = _dbTab.Panels;
            oWindow.AddPanels(objWebPanels);
            oWindow.Trans = Trans;
            oWindow.ZZLiveBlock = ZZLiveBlock;
            oWindow.LOGON_LANG = LOGON_LANG;
            ZZSetting objZZSetting = new ZZSetting();
            objZZSetting.Trans = Trans;
            // Loads the caption text. DbName is set just above, and every _Captions.Caption call
            // below depends on this load.
            _Captions.LoadCaption();
            _WebOption.Name = "Txt_Quick_Field";
            _WebOption.STATUS_CODE = "VIEW";
            _WebOption.VIEW_STATUS_CODE = "VIEW";
            // The setting is read with "YES" as its second argument. When the result is true, the
            // any-column entry is placed ahead of the column entries and the option control is
            // marked HIDDEN.
            bool _LOOKUP_ANY_COLUMN = objZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
            if (_LOOKUP_ANY_COLUMN) {
                _WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
                _WebOption.STATUS_CODE = "HIDDEN";
                _WebOption.VIEW_STAGEU_CODE = "HIDDEN";
            }
            // Eight column entries. Render's ZZLOOKUP_ANY_COLUMN list names the same eight columns
            // in the same order.
            _WebOption.Add("ZNRIGHTM.LOGON_ID", _Captions.Caption(UID_CODE, "lbl_LOGON_ID"));
            _WebOption.Add("ZNRIGHTM.UID_CODE", _Captions.Caption(UID_CODE, "lbl_UID_CODE"));
            _WebOption.Add("ZNRIGHTM.ACCESS_RT_CODE01", _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE01"));
            _WebOption.Add("ZNRIGHTM.ACCESS_RT_CODE02", _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE02"));
            _WebOption.Add("ZNRIGHTM.ACCESS_RT_CODE03", _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE03"));
            _WebOption.Add("ZNRIGHTM.ACCESS_RT_CODE04", _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE04"));
            _WebOption.Add("ZNRIGHTM.ACCESS_RT_CODE05", _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE05"));
            _WebOption.Add("ZNRIGHTM.ACCESS_RT_CODE06", _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE06"));
            // Lookup bound to query code "QDD02154B" and to _WebOption, so the chosen column and
            // the search text travel together to the window.
            _WebLookup.UGET_CODE = "QDD02154B";
            _WebLookup.Trans = Trans;
            _WebLookup.DbName = DbName;
            _WebLookup.XWebOption = _WebOption;
            oWindow.AddLookUp(_WebLookup);
            XOption objXOption = new XOption();
            objXOption.UID_CODE = UID_CODE;
            objXOption.Trans = Trans;
            XDepend objXDepend = new XDepend();
            objXDepend.UID_CODE = UID_CODE;
            objXDepend.Trans = Trans;
            ZZCDF objZZCDF = new ZZCDF();
            objZZCDF.UID_CODE = UID_CODE;
            objZZCDF.Trans = Trans;
            oXForm = new XForm();
            oXForm.UID_CODE = UID_CODE;
            oXForm.DbName = DbName;
            // Fixed controls follow one pattern: name, blur script, length, status, compulsory
            // flag, caption, span, Index, and line/cell flags, then AddObject. Index rises by 1000
            // from 102000 to 115000 in this order. The NEW_LINE flags group them into five runs:
            // LOGON_ID with VARIABLE_COLUMN; UID_CODE with UID_NAME01 (COLSPAN 7); the four
            // ALLOW_* boxes; ACCESS_RT_CODE01 to 03; and 04 to 06.
            objZNRIGHTM_LOGON_ID.Name = "Txt_ZNRIGHTM_LOGON_ID";
            objZNRIGHTM_LOGON_ID.OnBlurEvents = "";
            objZNRIGHTM_LOGON_ID.Length = 10;
            objZNRIGHTM_LOGON_ID.Height = 0;
            objZNRIGHTM_LOGON_ID.Decimal_Point = 0;
            objZNRIGHTM_LOGON_ID.STATUS_CODE = "";
            objZNRIGHTM_LOGON_ID.Compulsory = false;
            objZNRIGHTM_LOGON_ID.Caption = _Captions.Caption(UID_CODE, "lbl_LOGON_ID");
            objZNRIGHTM_LOGON_ID.COLSPAN = 2;
            objZNRIGHTM_LOGON_ID.ROWSPAN = 1;
            objZNRIGHTM_LOGON_ID.Index = 102000;
            objZNRIGHTM_LOGON_ID.NEW_LINE = true;
            objZNRIGHTM_LOGON_ID.NEW_CELL = true;
            objZNRIGHTM_LOGON_ID.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_LOGON_ID);
            objVARIABLE_VARIABLE_COLUMN.Name = "Txt_VARIABLE_VARIABLE_COLUMN";
            objVARIABLE_VARIABLE_COLUMN.OnBlurEvents = "";
            objVARIABLE_VARIABLE_COLUMN.Length = 20;
            objVARIABLE_VARIABLE_COLUMN.Height = 0;
            objVARIABLE_VARIABLE_COLUMN.Decimal_Point = 0;
            objVARIABLE_VARIABLE_COLUMN.STATUS_CODE = "";
            objVARIABLE_VARIABLE_COLUMN.Compulsory = false;
            objVARIABLE_VARIABLE_COLUMN.Caption = _Captions.Caption(UID_CODE, "lbl_VARIABLE_COLUMN");
            objVARIABLE_VARIABLE_COLUMN.COLSPAN = 1;
            objVARIABLE_VARIABLE_COLUMN.ROWSPAN = 1;
            objVARIABLE_VARIABLE_COLUMN.Index = 103000;
            objVARIABLE_VARIABLE_COLUMN.NEW_LINE = false;
            objVARIABLE_VARIABLE_COLUMN.NEW_CELL = true;
            objVARIABLE_VARIABLE_COLUMN.LINE_REVEAL = false;
            oXForm.AddObject(objVARIABLE_VARIABLE_COLUMN);
            objZNRIGHTM_UID_CODE.Name = "Txt_ZNRIGHTM_UID_CODE";
            objZNRIGHTM_UID_CODE.OnBlurEvents = "";
            objZNRIGHTM_UID_CODE.Length = 10;
            objZNRIGHTM_UID_CODE.Height = 0;
            objZNRIGHTM_UID_CODE.Decimal_Point = 0;
            // The only fixed control marked compulsory, and the only one whose STATUS_CODE is
            // "ADDNEW" alone; the flags and access codes use "ADDNEW,UPDATE".
            objZNRIGHTM_UID_CODE.STATUS_CODE = "ADDNEW";
            objZNRIGHTM_UID_CODE.Compulsory = true;
            objZNRIGHTM_UID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UID_CODE");
            objZNRIGHTM_UID_CODE.COLSPAN = 2;
            objZNRIGHTM_UID_CODE.ROWSPAN = 1;
            objZNRIGHTM_UID_CODE.Index = 104000;
            objZNRIGHTM_UID_CODE.NEW_LINE = true;
            objZNRIGHTM_UID_CODE.NEW_CELL = true;
            objZNRIGHTM_UID_CODE.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_UID_CODE);
            // The browser is attached after AddObject. The same UGET_CODE is set on both the
            // browser and the text box.
            objZNRIGHTM_UID_CODE.Browser = objZNRIGHTM_UID_CODEBrw;
            objZNRIGHTM_UID_CODEBrw.UGET_CODE = "UGET0191A";
            objZNRIGHTM_UID_CODEBrw.Data_Viewer = "";
            objZNRIGHTM_UID_CODEBrw.ACTIVE_FIELD = "ZUPRGHDM.UID_CODE";
            objZNRIGHTM_UID_CODE.OnBlurEvents = "RefreshData('UGET0191A','XREF','Txt_ZNRIGHTM_UID_CODE');";
            objZNRIGHTM_UID_CODE.OnBlurEvents = "RefreshData('UGET0193A','VIEW','Txt_ZNRIGHTM_UID_CODE');";
            objZNRIGHTM_UID_CODE.UGET_CODE = "UGET0191A";
            objVARIABLE_UID_NAME01.Name = "Txt_VARIABLE_UID_NAME01";
            objVARIABLE_UID_NAME01.OnBlurEvents = "";
            objVARIABLE_UID_NAME01.Length = 20;
            objVARIABLE_UID_NAME01.Height = 0;
            objVARIABLE_UID_NAME01.Decimal_Point = 0;
            objVARIABLE_UID_NAME01.STATUS_CODE = "";
            objVARIABLE_UID_NAME01.Compulsory = false;
            objVARIABLE_UID_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_UID_NAME01");
            objVARIABLE_UID_NAME01.COLSPAN = 7;
            objVARIABLE_UID_NAME01.ROWSPAN = 1;
            objVARIABLE_UID_NAME01.Index = 105000;
            objVARIABLE_UID_NAME01.NEW_LINE = false;
            objVARIABLE_UID_NAME01.NEW_CELL = true;
            objVARIABLE_UID_NAME01.LINE_REVEAL = false;
            oXForm.AddObject(objVARIABLE_UID_NAME01);
            objZNRIGHTM_ALLOW_ACCESS.Name = "Txt_ZNRIGHTM_ALLOW_ACCESS";
            objZNRIGHTM_ALLOW_ACCESS.OnBlurEvents = "";
            objZNRIGHTM_ALLOW_ACCESS.Length = 2;
            objZNRIGHTM_ALLOW_ACCESS.Height = 0;
            objZNRIGHTM_ALLOW_ACCESS.Decimal_Point = 0;
            objZNRIGHTM_ALLOW_ACCESS.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ALLOW_ACCESS.Compulsory = false;
            objZNRIGHTM_ALLOW_ACCESS.Caption = _Captions.Caption(UID_CODE, "lbl_ALLOW_ACCESS");
            objZNRIGHTM_ALLOW_ACCESS.COLSPAN = 1;
            objZNRIGHTM_ALLOW_ACCESS.ROWSPAN = 1;
            objZNRIGHTM_ALLOW_ACCESS.Index = 106000;
            objZNRIGHTM_ALLOW_ACCESS.NEW_LINE = true;
            objZNRIGHTM_ALLOW_ACCESS.NEW_CELL = true;
            objZNRIGHTM_ALLOW_ACCESS.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ALLOW_ACCESS);
            objZNRIGHTM_ALLOW_ADDNEW.Name = "Txt_ZNRIGHTM_ALLOW_ADDNEW";
            objZNRIGHTM_ALLOW_ADDNEW.OnBlurEvents = "";
            objZNRIGHTM_ALLOW_ADDNEW.Length = 2;
            objZNRIGHTM_ALLOW_ADDNEW.Height = 0;
            objZNRIGHTM_ALLOW_ADDNEW.Decimal_Point = 0;
            objZNRIGHTM_ALLOW_ADDNEW.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ALLOW_ADDNEW.Compulsory = false;
            objZNRIGHTM_ALLOW_ADDNEW.Caption = _Captions.Caption(UID_CODE, "lbl_ALLOW_ADDNEW");
            objZNRIGHTM_ALLOW_ADDNEW.COLSPAN = 1;
            objZNRIGHTM_ALLOW_ADDNEW.ROWSPAN = 1;
            objZNRIGHTM_ALLOW_ADDNEW.Index = 107000;
            objZNRIGHTM_ALLOW_ADDNEW.NEW_LINE = false;
            objZNRIGHTM_ALLOW_ADDNEW.NEW_CELL = true;
            objZNRIGHTM_ALLOW_ADDNEW.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ALLOW_ADDNEW);
            objZNRIGHTM_ALLOW_UPDATE.Name = "Txt_ZNRIGHTM_ALLOW_UPDATE";
            objZNRIGHTM_ALLOW_UPDATE.OnBlurEvents = "";
            objZNRIGHTM_ALLOW_UPDATE.Length = 2;
            objZNRIGHTM_ALLOW_UPDATE.Height = 0;
            objZNRIGHTM_ALLOW_UPDATE.Decimal_Point = 0;
            objZNRIGHTM_ALLOW_UPDATE.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ALLOW_UPDATE.Compulsory = false;
            objZNRIGHTM_ALLOW_UPDATE.Caption = _Captions.Caption(UID_CODE, "lbl_ALLOW_UPDATE");
            objZNRIGHTM_ALLOW_UPDATE.COLSPAN = 1;
            objZNRIGHTM_ALLOW_UPDATE.ROWSPAN = 1;
            objZNRIGHTM_ALLOW_UPDATE.Index = 108000;
            objZNRIGHTM_ALLOW_UPDATE.NEW_LINE = false;
            objZNRIGHTM_ALLOW_UPDATE.NEW_CELL = true;
            objZNRIGHTM_ALLOW_UPDATE.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ALLOW_UPDATE);
            objZNRIGHTM_ALLOW_DELETE.Name = "Txt_ZNRIGHTM_ALLOW_DELETE";
            objZNRIGHTM_ALLOW_DELETE.OnBlurEvents = "";
            objZNRIGHTM_ALLOW_DELETE.Length = 2;
            objZNRIGHTM_ALLOW_DELETE.Height = 0;
            objZNRIGHTM_ALLOW_DELETE.Decimal_Point = 0;
            objZNRIGHTM_ALLOW_DELETE.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ALLOW_DELETE.Compulsory = false;
            objZNRIGHTM_ALLOW_DELETE.Caption = _Captions.Caption(UID_CODE, "lbl_ALLOW_DELETE");
            objZNRIGHTM_ALLOW_DELETE.COLSPAN = 1;
            objZNRIGHTM_ALLOW_DELETE.ROWSPAN = 1;
            objZNRIGHTM_ALLOW_DELETE.Index = 109000;
            objZNRIGHTM_ALLOW_DELETE.NEW_LINE = false;
            objZNRIGHTM_ALLOW_DELETE.NEW_CELL = true;
            objZNRIGHTM_ALLOW_DELETE.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ALLOW_DELETE);
            // Each access-code box has length 8 and its own browser, whose UGET_CODE equals the
            // field name ("ACCESS_RT_CODE01" and so on). Its blur script calls RefreshData with
            // that code, 'XREF' and the box name.
            objZNRIGHTM_ACCESS_RT_CODE01.Name = "Txt_ZNRIGHTM_ACCESS_RT_CODE01";
            objZNRIGHTM_ACCESS_RT_CODE01.OnBlurEvents = "";
            objZNRIGHTM_ACCESS_RT_CODE01.Length = 8;
            objZNRIGHTM_ACCESS_RT_CODE01.Height = 0;
            objZNRIGHTM_ACCESS_RT_CODE01.Decimal_Point = 0;
            objZNRIGHTM_ACCESS_RT_CODE01.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ACCESS_RT_CODE01.Compulsory = false;
            objZNRIGHTM_ACCESS_RT_CODE01.Caption = _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE01");
            objZNRIGHTM_ACCESS_RT_CODE01.COLSPAN = 2;
            objZNRIGHTM_ACCESS_RT_CODE01.ROWSPAN = 1;
            objZNRIGHTM_ACCESS_RT_CODE01.Index = 110000;
            objZNRIGHTM_ACCESS_RT_CODE01.NEW_LINE = true;
            objZNRIGHTM_ACCESS_RT_CODE01.NEW_CELL = true;
            objZNRIGHTM_ACCESS_RT_CODE01.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ACCESS_RT_CODE01);
            objZNRIGHTM_ACCESS_RT_CODE01.Browser = objZNRIGHTM_ACCESS_RT_CODE01Brw;
            objZNRIGHTM_ACCESS_RT_CODE01Brw.UGET_CODE = "ACCESS_RT_CODE01";
            objZNRIGHTM_ACCESS_RT_CODE01Brw.Data_Viewer = "";
            // Codes 01 and 02 give the browser ACTIVE_FIELD "ZNRTCDTM.ACCESS_RT_CODE"; codes 03 to
            // 06 below give ".".
            objZNRIGHTM_ACCESS_RT_CODE01Brw.ACTIVE_FIELD = "ZNRTCDTM.ACCESS_RT_CODE";
            objZNRIGHTM_ACCESS_RT_CODE01.OnBlurEvents = "RefreshData('ACCESS_RT_CODE01','XREF','Txt_ZNRIGHTM_ACCESS_RT_CODE01');";
            objZNRIGHTM_ACCESS_RT_CODE01.UGET_CODE = "ACCESS_RT_CODE01";
            objZNRIGHTM_ACCESS_RT_CODE02.Name = "Txt_ZNRIGHTM_ACCESS_RT_CODE02";
            objZNRIGHTM_ACCESS_RT_CODE02.OnBlurEvents = "";
            objZNRIGHTM_ACCESS_RT_CODE02.Length = 8;
            objZNRIGHTM_ACCESS_RT_CODE02.Height = 0;
            objZNRIGHTM_ACCESS_RT_CODE02.Decimal_Point = 0;
            objZNRIGHTM_ACCESS_RT_CODE02.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ACCESS_RT_CODE02.Compulsory = false;
            objZNRIGHTM_ACCESS_RT_CODE02.Caption = _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE02");
            objZNRIGHTM_ACCESS_RT_CODE02.COLSPAN = 2;
            objZNRIGHTM_ACCESS_RT_CODE02.ROWSPAN = 1;
            objZNRIGHTM_ACCESS_RT_CODE02.Index = 111000;
            objZNRIGHTM_ACCESS_RT_CODE02.NEW_LINE = false;
            objZNRIGHTM_ACCESS_RT_CODE02.NEW_CELL = true;
            objZNRIGHTM_ACCESS_RT_CODE02.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ACCESS_RT_CODE02);
            objZNRIGHTM_ACCESS_RT_CODE02.Browser = objZNRIGHTM_ACCESS_RT_CODE02Brw;
            objZNRIGHTM_ACCESS_RT_CODE02Brw.UGET_CODE = "ACCESS_RT_CODE02";
            objZNRIGHTM_ACCESS_RT_CODE02Brw.Data_Viewer = "";
            objZNRIGHTM_ACCESS_RT_CODE02Brw.ACTIVE_FIELD = "ZNRTCDTM.ACCESS_RT_CODE";
            objZNRIGHTM_ACCESS_RT_CODE02.OnBlurEvents = "RefreshData('ACCESS_RT_CODE02','XREF','Txt_ZNRIGHTM_ACCESS_RT_CODE02');";
            objZNRIGHTM_ACCESS_RT_CODE02.UGET_CODE = "ACCESS_RT_CODE02";
            objZNRIGHTM_ACCESS_RT_CODE03.Name = "Txt_ZNRIGHTM_ACCESS_RT_CODE03";
            objZNRIGHTM_ACCESS_RT_CODE03.OnBlurEvents = "";
            objZNRIGHTM_ACCESS_RT_CODE03.Length = 8;
            objZNRIGHTM_ACCESS_RT_CODE03.Height = 0;
            objZNRIGHTM_ACCESS_RT_CODE03.Decimal_Point = 0;
            objZNRIGHTM_ACCESS_RT_CODE03.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ACCESS_RT_CODE03.Compulsory = false;
            objZNRIGHTM_ACCESS_RT_CODE03.Caption = _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE03");
            objZNRIGHTM_ACCESS_RT_CODE03.COLSPAN = 2;
            objZNRIGHTM_ACCESS_RT_CODE03.ROWSPAN = 1;
            objZNRIGHTM_ACCESS_RT_CODE03.Index = 112000;
            objZNRIGHTM_ACCESS_RT_CODE03.NEW_LINE = false;
            objZNRIGHTM_ACCESS_RT_CODE03.NEW_CELL = true;
            objZNRIGHTM_ACCESS_RT_CODE03.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ACCESS_RT_CODE03);
            objZNRIGHTM_ACCESS_RT_CODE03.Browser = objZNRIGHTM_ACCESS_RT_CODE03Brw;
            objZNRIGHTM_ACCESS_RT_CODE03Brw.UGET_CODE = "ACCESS_RT_CODE03";
            objZNRIGHTM_ACCESS_RT_CODE03Brw.Data_Viewer = "";
            objZNRIGHTM_ACCESS_RT_CODE03Brw.ACTIVE_FIELD = ".";
            objZNRIGHTM_ACCESS_RT_CODE03.OnBlurEvents = "RefreshData('ACCESS_RT_CODE03','XREF','Txt_ZNRIGHTM_ACCESS_RT_CODE03');";
            objZNRIGHTM_ACCESS_RT_CODE03.UGET_CODE = "ACCESS_RT_CODE03";
            objZNRIGHTM_ACCESS_RT_CODE04.Name = "Txt_ZNRIGHTM_ACCESS_RT_CODE04";
            objZNRIGHTM_ACCESS_RT_CODE04.OnBlurEvents = "";
            objZNRIGHTM_ACCESS_RT_CODE04.Length = 8;
            objZNRIGHTM_ACCESS_RT_CODE04.Height = 0;
            objZNRIGHTM_ACCESS_RT_CODE04.Decimal_Point = 0;
            objZNRIGHTM_ACCESS_RT_CODE04.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ACCESS_RT_CODE04.Compulsory = false;
            objZNRIGHTM_ACCESS_RT_CODE04.Caption = _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE04");
            objZNRIGHTM_ACCESS_RT_CODE04.COLSPAN = 2;
            objZNRIGHTM_ACCESS_RT_CODE04.ROWSPAN = 1;
            objZNRIGHTM_ACCESS_RT_CODE04.Index = 113000;
            objZNRIGHTM_ACCESS_RT_CODE04.NEW_LINE = true;
            objZNRIGHTM_ACCESS_RT_CODE04.NEW_CELL = true;
            objZNRIGHTM_ACCESS_RT_CODE04.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ACCESS_RT_CODE04);
            objZNRIGHTM_ACCESS_RT_CODE04.Browser = objZNRIGHTM_ACCESS_RT_CODE04Brw;
            objZNRIGHTM_ACCESS_RT_CODE04Brw.UGET_CODE = "ACCESS_RT_CODE04";
            objZNRIGHTM_ACCESS_RT_CODE04Brw.Data_Viewer = "";
            objZNRIGHTM_ACCESS_RT_CODE04Brw.ACTIVE_FIELD = ".";
            objZNRIGHTM_ACCESS_RT_CODE04.OnBlurEvents = "RefreshData('ACCESS_RT_CODE04','XREF','Txt_ZNRIGHTM_ACCESS_RT_CODE04');";
            objZNRIGHTM_ACCESS_RT_CODE04.UGET_CODE = "ACCESS_RT_CODE04";
            objZNRIGHTM_ACCESS_RT_CODE05.Name = "Txt_ZNRIGHTM_ACCESS_RT_CODE05";
            objZNRIGHTM_ACCESS_RT_CODE05.OnBlurEvents = "";
            objZNRIGHTM_ACCESS_RT_CODE05.Length = 8;
            objZNRIGHTM_ACCESS_RT_CODE05.Height = 0;
            objZNRIGHTM_ACCESS_RT_CODE05.Decimal_Point = 0;
            objZNRIGHTM_ACCESS_RT_CODE05.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ACCESS_RT_CODE05.Compulsory = false;
            objZNRIGHTM_ACCESS_RT_CODE05.Caption = _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE05");
            objZNRIGHTM_ACCESS_RT_CODE05.COLSPAN = 2;
            objZNRIGHTM_ACCESS_RT_CODE05.ROWSPAN = 1;
            objZNRIGHTM_ACCESS_RT_CODE05.Index = 114000;
            objZNRIGHTM_ACCESS_RT_CODE05.NEW_LINE = false;
            objZNRIGHTM_ACCESS_RT_CODE05.NEW_CELL = true;
            objZNRIGHTM_ACCESS_RT_CODE05.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ACCESS_RT_CODE05);
            objZNRIGHTM_ACCESS_RT_CODE05.Browser = objZNRIGHTM_ACCESS_RT_CODE05Brw;
            objZNRIGHTM_ACCESS_RT_CODE05Brw.UGET_CODE = "ACCESS_RT_CODE05";
            objZNRIGHTM_ACCESS_RT_CODE05Brw.Data_Viewer = "";
            objZNRIGHTM_ACCESS_RT_CODE05Brw.ACTIVE_FIELD = ".";
            objZNRIGHTM_ACCESS_RT_CODE05.OnBlurEvents = "RefreshData('ACCESS_RT_CODE05','XREF','Txt_ZNRIGHTM_ACCESS_RT_CODE05');";
            objZNRIGHTM_ACCESS_RT_CODE05.UGET_CODE = "ACCESS_RT_CODE05";
            objZNRIGHTM_ACCESS_RT_CODE06.Name = "Txt_ZNRIGHTM_ACCESS_RT_CODE06";
            objZNRIGHTM_ACCESS_RT_CODE06.OnBlurEvents = "";
            objZNRIGHTM_ACCESS_RT_CODE06.Length = 8;
            objZNRIGHTM_ACCESS_RT_CODE06.Height = 0;
            objZNRIGHTM_ACCESS_RT_CODE06.Decimal_Point = 0;
            objZNRIGHTM_ACCESS_RT_CODE06.STATUS_CODE = "ADDNEW,UPDATE";
            objZNRIGHTM_ACCESS_RT_CODE06.Compulsory = false;
            objZNRIGHTM_ACCESS_RT_CODE06.Caption = _Captions.Caption(UID_CODE, "lbl_ACCESS_RT_CODE06");
            objZNRIGHTM_ACCESS_RT_CODE06.COLSPAN = 2;
            objZNRIGHTM_ACCESS_RT_CODE06.ROWSPAN = 1;
            objZNRIGHTM_ACCESS_RT_CODE06.Index = 115000;
            objZNRIGHTM_ACCESS_RT_CODE06.NEW_LINE = false;
            objZNRIGHTM_ACCESS_RT_CODE06.NEW_CELL = true;
            objZNRIGHTM_ACCESS_RT_CODE06.LINE_REVEAL = false;
            oXForm.AddObject(objZNRIGHTM_ACCESS_RT_CODE06);
            objZNRIGHTM_ACCESS_RT_CODE06.Browser = objZNRIGHTM_ACCESS_RT_CODE06Brw;
            objZNRIGHTM_ACCESS_RT_CODE06Brw.UGET_CODE = "ACCESS_RT_CODE06";
            objZNRIGHTM_ACCESS_RT_CODE06Brw.Data_Viewer = "";
            objZNRIGHTM_ACCESS_RT_CODE06Brw.ACTIVE_FIELD = ".";
            objZNRIGHTM_ACCESS_RT_CODE06.OnBlurEvents = "RefreshData('ACCESS_RT_CODE06','XREF','Txt_ZNRIGHTM_ACCESS_RT_CODE06');";
            objZNRIGHTM_ACCESS_RT_CODE06.UGET_CODE = "ACCESS_RT_CODE06";
            // Custom fields: Process loads the ZZCDFS rows, then each row becomes a control whose
            // type follows CDF_TP_CODE: "D" date box, "L" check box, "N" float box, anything else
            // a text box. Example: a row with CDF_TP_CODE "N", CDF_CODE "X1" and COLUMN_NULLABLE
            // false yields a WebFloatBox named "Txt_CDF_X1" with Compulsory true.
            objZZCDF.Process();
            foreach (VContexts objZZCDF_VContexts in objZZCDF.ZZCDFS) {
                AComponent _AComponent;
                if (objZZCDF_VContexts.getValue("CDF_TP_CODE") == "D") {
                    _AComponent = new WebDateBox();
                }
                else if (objZZCDF_VContexts.getValue("CDF_TP_CODE") == "L") {
                    _AComponent = new WebCheckBox();
                }
                else if (objZZCDF_VContexts.getValue("CDF_TP_CODE") == "N") {
                    _AComponent = new WebFloatBox();
                }
                else {
                    _AComponent = new WebTextBox();
                }
                _AComponent.Name = "Txt_CDF_" + objZZCDF_VContexts.getValue("CDF_CODE");
                _AComponent.Length = objZZCDF_VContexts.getInteger("CDF_LENGTH");
                _AComponent.Height = 1;
                _AComponent.Decimal_Point = objZZCDF_VContexts.getInteger("DECIMAL_POINT");
                _AComponent.STATUS_CODE = objZZCDF_VContexts.getValue("STATUS_CODE");
                // Compulsory is the inverse of the row's COLUMN_NULLABLE flag.
                _AComponent.Compulsory = !objZZCDF_VContexts.getBoolean("COLUMN_NULLABLE");
                // A non-empty LABEL_ID is resolved through the caption table; otherwise CDF_NAME01
                // is shown as given.
                if (objZZCDF_VContexts.getValue("LABEL_ID") != "")
                    _AComponent.Caption = _Captions.Caption(UID_CODE, objZZCDF_VContexts.getValue("LABEL_ID"));
                else
                    _AComponent.Caption = objZZCDF_VContexts.getValue("CDF_NAME01");
                _AComponent.COLSPAN = 1;
                _AComponent.ROWSPAN = 1;
                // Position comes from the row's ORDINAL, so where custom fields fall among the
                // fixed controls (102000 to 115000) depends on those ordinal values.
                _AComponent.Index = objZZCDF_VContexts.getInteger("ORDINAL");
                _AComponent.NEW_LINE = true;
                _AComponent.NEW_CELL = true;
                _AComponent.LINE_REVEAL = false;
                _ZZCDFElect.Add(_AComponent);
                oXForm.AddObject(_AComponent);
            }
            // The security, audit and stage captions are registered only when the logon passes the
            // "SECURITY_CODE" right for this form. They are laid out in pairs: CODE1/2, CODE3/4,
            // CODE5/6, RIGHT with USTAGE_CODE, ADD date/user, and CHG date/user.
            if (_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE")) {
                objZNRIGHTM_USECURITY_CODE1.NEW_LINE = true;
                objZNRIGHTM_USECURITY_CODE1.Name = "Txt_ZNRIGHTM_USECURITY_CODE1";
                objZNRIGHTM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");
                oXForm.AuthObject(objZNRIGHTM_USECURITY_CODE1);
                objZNRIGHTM_USECURITY_CODE2.Name = "Txt_ZNRIGHTM_USECURITY_CODE2";
                objZNRIGHTM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");
                oXForm.AuthObject(objZNRIGHTM_USECURITY_CODE2);
                objZNRIGHTM_USECURITY_CODE3.NEW_LINE = true;
                objZNRIGHTM_USECURITY_CODE3.Name = "Txt_ZNRIGHTM_USECURITY_CODE3";
                objZNRIGHTM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");
                oXForm.AuthObject(objZNRIGHTM_USECURITY_CODE3);
                objZNRIGHTM_USECURITY_CODE4.Name = "Txt_ZNRIGHTM_USECURITY_CODE4";
                objZNRIGHTM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");
                oXForm.AuthObject(objZNRIGHTM_USECURITY_CODE4);
                objZNRIGHTM_USECURITY_CODE5.NEW_LINE = true;
                objZNRIGHTM_USECURITY_CODE5.Name = "Txt_ZNRIGHTM_USECURITY_CODE5";
                objZNRIGHTM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");
                oXForm.AuthObject(objZNRIGHTM_USECURITY_CODE5);
                objZNRIGHTM_USECURITY_CODE6.Name = "Txt_ZNRIGHTM_USECURITY_CODE6";
                objZNRIGHTM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");
                oXForm.AuthObject(objZNRIGHTM_USECURITY_CODE6);
                objZNRIGHTM_USECURITY_RIGHT.NEW_LINE = true;
                objZNRIGHTM_USECURITY_RIGHT.Name = "Txt_ZNRIGHTM_USECURITY_RIGHT";
                objZNRIGHTM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
                oXForm.AuthObject(objZNRIGHTM_USECURITY_RIGHT);
                // USTAGE_CODE is the one caption here that getValue does not fill; Render sets its
                // Text from ZZVIEW_STAGEU_CODE.
                objZNRIGHTM_USTAGE_CODE.NEW_LINE = false;
                objZNRIGHTM_USTAGE_CODE.Name = "Txt_ZNRIGHTM_USTAGE_CODE";
                objZNRIGHTM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");
                oXForm.AuthObject(objZNRIGHTM_USTAGE_CODE);
                objZNRIGHTM_UZADD_DATE.NEW_LINE = true;
                objZNRIGHTM_UZADD_DATE.Name = "Txt_ZNRIGHTM_UZADD_DATE";
                objZNRIGHTM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");
                oXForm.AuthObject(objZNRIGHTM_UZADD_DATE);
                objZNRIGHTM_UZADD_USER.Name = "Txt_ZNRIGHTM_UZADD_USER";
                objZNRIGHTM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");
                oXForm.AuthObject(objZNRIGHTM_UZADD_USER);
                objZNRIGHTM_UZCHG_DATE.NEW_LINE = true;
                objZNRIGHTM_UZCHG_DATE.Name = "Txt_ZNRIGHTM_UZCHG_DATE";
                objZNRIGHTM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");
                oXForm.AuthObject(objZNRIGHTM_UZCHG_DATE);
                objZNRIGHTM_UZCHG_USER.Name = "Txt_ZNRIGHTM_UZCHG_USER";
                objZNRIGHTM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");
                oXForm.AuthObject(objZNRIGHTM_UZCHG_USER);
            }
            // Registered outside the permission check, so it is added on every request, with Index
            // 102002 and status HIDDEN.
            objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
            objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
            objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
            objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
            objDATA_VFS_UXDIR_CODE.Index = 102002;
            objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
            oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
            // Also registered on every request, with its Text fixed to this form's code.
            objZNRIGHTM_XUID_CODE.NEW_LINE = true;
            objZNRIGHTM_XUID_CODE.Name = "Txt_ZNRIGHTM_XUID_CODE";
            objZNRIGHTM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
            objZNRIGHTM_XUID_CODE.Text = "UID02154B";
            oXForm.AuthObject(objZNRIGHTM_XUID_CODE);
            _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
            // Dependencies are processed and attached before the form goes to the window, after
            // all controls have been registered on oXForm.
            objXDepend.Process();
            oXForm.AddXDepend(objXDepend.Depends);
            oWindow.AddWebForm(oXForm);
            // The grid is configured before its own OnInit and is tied to the same query code as
            // the status store. WxfLook_Up is set after that OnInit.
            _WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
            _WebCellsPanel.Name = "Wxf";
            _WebCellsPanel.UID_CODE = UID_CODE;
            _WebCellsPanel.USQL_CODE = "QID02154B";
            _WebCellsPanel.STATUS_CODE = "VIEW";
            _WebCellsPanel.IsRender = true;
            _WebCellsPanel.DbName = DbName;
            _WebCellsPanel.PageSize = 15;
            _WebCellsPanel.OnInit(objHttpContext);
            _WebCellsPanel.WxfLook_Up = true;
            // USQL_CODE was set to a non-empty code just above. The grid is added to the window
            // only if it is still non-empty after the grid's OnInit.
            if (_WebCellsPanel.USQL_CODE != "") {
                oWindow.AddWxfPanel(_WebCellsPanel);
            }
            // The window is initialised last, after the panels, lookup, form and grid have all
            // been added to it.
            oWindow.DbName = DbName;
            oWindow.OnInit(objHttpContext);
        }

        /// <summary>
        /// Writes the page. It publishes view status and stage into the panels, builds the toolbar
        /// from the entity's DATA_STATUS_CODE, syncs the view codes into the status store, window
        /// and grid, filters the grid to the agent held in the panels, applies any quick search,
        /// processes the grid and renders the window. It depends on state created in OnInit.
        /// </summary>
        public void Render(HtmlTextWriter objTextWriter) {
            // The view status comes from the grid panel as it stands after OnInit.
            objWebPanels.setValue("UID02154B", "view_status", _WebCellsPanel.VIEW_STATUS);
            objWebPanels["UID02154B", "stage"] = ZZVIEW_STAGEU_CODE;
            dbToolbar objToolbar = new dbToolbar();
            objToolbar.BTNS_CODE = "BASIC;";
            objToolbar.UID_CODE = UID_CODE;
            objToolbar.Trans = Trans;
            // Toolbar buttons depend on the entity's data status, not on this object's
            // DATA_STATUS_CODE property.
            objToolbar.DATA_STATUS_CODE = _UID02154BEntity.DATA_STATUS_CODE;
            objToolbar.Process();
            // The processed toolbar replaces the initial WebBTNS, and this set is what AddToolBar
            // below gives the window.
            objWebBTNS = objToolbar.XWebBTNS;
            //---------------------------------------------------------------------------000
            ZZBTNS XBTNS_FUNS = new ZZBTNS();
            // The FUNS set combines two semicolon-separated button codes and uses the same data
            // status as the basic toolbar.
            XBTNS_FUNS.BTNS_CODE = "UID02154B_FUNS;Basic_VFS";
            XBTNS_FUNS.UID_CODE = UID_CODE;
            XBTNS_FUNS.BTN_CLASS_CODE = "FUNS";
            XBTNS_FUNS.Trans = Trans;
            XBTNS_FUNS.DATA_STATUS_CODE = _UID02154BEntity.DATA_STATUS_CODE;
            XBTNS_FUNS.Process();
            if (XBTNS_FUNS.BTNS != null) {
            }
            //---------------------------------------------------------------------------000
		    ZZBTNS PRINT_BTNS = new ZZBTNS();
		    PRINT_BTNS.BTNS_CODE    = "ADVANCE;UID02154B";
		    PRINT_BTNS.UID_CODE = UID_CODE;
		    PRINT_BTNS.BTN_CLASS_CODE     = "PRINT";
		    // Unlike the other button sets, the PRINT set also receives the current view stage.
		    PRINT_BTNS.VIEW_STAGEU_CODE   = ZZVIEW_STAGEU_CODE;
		    PRINT_BTNS.Trans       = Trans;
            PRINT_BTNS.DATA_STATUS_CODE = _UID02154BEntity.DATA_STATUS_CODE;
            PRINT_BTNS.Process();
            if (PRINT_BTNS.BTNS != null) {
		    }
            oWindow.AddToolBar(objWebBTNS);
            // The stage caption shows the view stage from the status store rather than an entity
            // value.
            objZNRIGHTM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;
            // The view codes are written back into the status store, which becomes the window's
            // WindowsStatus at the end of Render.
            _STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
            _STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;
            oWindow.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
            oWindow.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
            _WebCellsPanel.Trans = Trans;
            _WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
            _WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
            _WebCellsPanel.ZZEventArgs = ZZEventArgs;
            // Gives the grid the entity's PK_DATA as its pointer value.
            _WebCellsPanel.Pointer_Value = _UID02154BEntity.PK_DATA;
            if (_WebCellsPanel.USQL_CODE != "") {
                // Limits grid rows to ZNRIGHTM.LOGON_ID equal to the value stored in the panels
                // under "UID02154A"/"XAUTHORIZED_AGENT".
                _WebCellsPanel.AddSimpleWhereClause("ZNRIGHTM", "LOGON_ID", objWebPanels["UID02154A", "XAUTHORIZED_AGENT"]);
                //------------------------000
                if (_WebOption.Text != "" && _WebLookup.Text != "") {
                    string lookup_UID02154B = "";
                    // Each column is preceded by ";", so the list starts with a separator:
                    // ";ZNRIGHTM.LOGON_ID;ZNRIGHTM.UID_CODE;...;ZNRIGHTM.ACCESS_RT_CODE06", eight
                    // columns in all.
                    lookup_UID02154B += ";" + "ZNRIGHTM.LOGON_ID";
                    lookup_UID02154B += ";" + "ZNRIGHTM.UID_CODE";
                    lookup_UID02154B += ";" + "ZNRIGHTM.ACCESS_RT_CODE01";
                    lookup_UID02154B += ";" + "ZNRIGHTM.ACCESS_RT_CODE02";
                    lookup_UID02154B += ";" + "ZNRIGHTM.ACCESS_RT_CODE03";
                    lookup_UID02154B += ";" + "ZNRIGHTM.ACCESS_RT_CODE04";
                    lookup_UID02154B += ";" + "ZNRIGHTM.ACCESS_RT_CODE05";
                    lookup_UID02154B += ";" + "ZNRIGHTM.ACCESS_RT_CODE06";
                    ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + _WebOption.Text);
                    if (_WebOption.Text.IndexOf(";") >= 0) {
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", _WebOption.Text, _WebLookup.Text);
                    }
                    else if (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN") {
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", lookup_UID02154B, _WebLookup.Text);
                    }
                    else {
                        _WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);
                    }
                }
            }
            // Processed only after the agent filter and any search clause have been added.
            _WebCellsPanel.Process();
            // The window gets the status store, a fixed form code, an empty template, Trans and
            // the exception list before it writes the HTML.
            oWindow.WindowsStatus = _STATUS_DATA;
            oWindow.UID_CODE = "UID02154B";
            oWindow.Template = "";
            oWindow.Trans = Trans;
            oWindow.Exceptions = Exceptions;
            oWindow.Render(objTextWriter);
        }
 		/// <summary>
 		/// Replacing the entity changes what setValue fills, what getValue shows, and the data
 		/// status and pointer Render uses.
 		/// </summary>
 		public UID02154BE Entity {
            set { _UID02154BEntity = value; }
            get { return _UID02154BEntity; }
        }
        /// <summary>
        /// Pass-through to the lookup's Text, the search value Render applies to the grid.
        /// </summary>
        public string ZZLookup {
            set { _WebLookup.Text = value; }
            get { return _WebLookup.Text; }
        }
        /// <summary>
        /// Pass-through to the option's Text, the column choice Render uses to pick one of the
        /// three search forms.
        /// </summary>
        public string ZZWebOption {
            set { _WebOption.Text = value; }
            get { return _WebOption.Text; }
        }
        /// <summary>
        /// OnInit overwrites this with dbTab's panels, so a value set before OnInit does not
        /// survive it; a value set afterwards is what Render uses.
        /// </summary>
        public WebPanels ZZPanels {
            set { objWebPanels = value; }
            get { return objWebPanels; }
        }
        /// <summary>
        /// OnInit sets this from ZZGeneral.DbName() before creating Trans, replacing any earlier
        /// value.
        /// </summary>
        public string DbName {
            set { _DbName = value; }
            get { return _DbName; }
        }
        /// <summary>
        /// Names the live-session block that OnInit reads LOGON_ID and LOGON_LANG from. It is also
        /// handed to _Convert and the window.
        /// </summary>
        public string ZZLiveBlock {
            set { _ZZLiveBlock = value; }
            get { return _ZZLiveBlock; }
        }
        /// <summary>
        /// Filled from the live session in OnInit and used for the SECURITY_CODE access check.
        /// </summary>
        public string ZZLOGON_ID {
            set { _ZZLOGON_ID = value; }
            get { return _ZZLOGON_ID; }
        }
        public string ZZEventOpts {
            set { _ZZEventOpts = value; }
            get { return _ZZEventOpts; }
        }
        /// <summary>
        /// Read from the status store in OnInit, then written back and given to the window and grid
        /// in Render.
        /// </summary>
        public string ZZVIEW_STATUS_CODE {
            set { _ZZVIEW_STATUS_CODE = value; }
            get { return _ZZVIEW_STATUS_CODE; }
        }
        /// <summary>
        /// Same round trip as the view status. It also sets the stage caption, the panel "stage"
        /// key and the PRINT buttons.
        /// </summary>
        public string ZZVIEW_STAGEU_CODE {
            set { _ZZVIEW_STAGEU_CODE = value; }
            get { return _ZZVIEW_STAGEU_CODE; }
        }
        public string ZZEventStatus {
            set { _ZZEventStatus = value; }
            get { return _ZZEventStatus; }
        }
        public string ZZEventStage {
            set { _ZZEventStage = value; }
            get { return _ZZEventStage; }
        }
        /// <summary>
        /// Read from the status store in OnInit and passed to the grid in Render.
        /// </summary>
        public string ZZEventArgs {
            set { _ZZEventArgs = value; }
            get { return _ZZEventArgs; }
        }
        /// <summary>
        /// The status store value, or the session language when that is empty. It is given to the
        /// window in OnInit.
        /// </summary>
        public string LOGON_LANG {
            set { _LOGON_LANG = value; }
            get { return _LOGON_LANG; }
        }
        public string ATVT_CODE {
            set { _ATVT_CODE = value; }
            get { return _ATVT_CODE; }
        }
        /// <summary>
        /// Starts as "NONE"; Render's toolbars read the entity's data status instead of this value.
        /// </summary>
        public string DATA_STATUS_CODE {
            set { _DATA_STATUS_CODE = value; }
            get { return _DATA_STATUS_CODE; }
        }
		//---------------------------------------------------------------------------999
    }
}
//------------------------------------------------------------------------------------
