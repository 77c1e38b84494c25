/*
 * Stand-in for the UI part (Ixlelin.Framework.UI) of the framework that the screen was written on:
 * the request handler, the window with its controls, quick lookup, toolbar and grid, rendered as
 * one plain HTML form that posts back to the screen. The framework's client script (field
 * dependencies, browse windows, blur events, templates) is not rebuilt: those values are held only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    /// <summary>The screen's request handler: OnInit, Process (event dispatch), Render.</summary>
    public abstract class BaseAction : IHttpHandler, IRequiresSessionState
    {
        public StreamContext Trans { get; set; }
        public string DbName { get; set; }
        public string ZZEventArgs { get; set; }
        public string ZZVIEW_STATUS_CODE { get; set; }

        public bool IsReusable { get { return false; } }

        public void ProcessRequest(HttpContext objHttpContext)
        {
            objHttpContext.Response.ContentType = "text/html";
            OnInit(objHttpContext);
            Process();
            HtmlTextWriter objTextWriter = new HtmlTextWriter(objHttpContext.Response.Output);
            Render(objTextWriter);
            objTextWriter.Flush();
        }

        public virtual void OnInit(HttpContext objHttpContext) { }
        public virtual void Render(HtmlTextWriter objTextWriter) { }

        /// <summary>ZZEventArgs is "EVENT" or "EVENT;CODE".</summary>
        public virtual void Process()
        {
            string[] cArgs = (ZZEventArgs ?? "").Split(new[] { ';' }, 2);
            string cCode = cArgs.Length > 1 ? cArgs[1] : "";
            switch (cArgs[0])
            {
                case "": break;
                case "RETRIEVE": OnRetrieve(cCode); break;
                case "DEFAULT": OnDefault(); break;
                case "ADDNEW": OnAddNew(); break;
                case "UPDATE": OnUpdate(); break;
                case "DELETE": OnDelete(); break;
                default: OnUserDef(cArgs[0], cCode); break;
            }
        }

        public virtual void OnRetrieve(string cDefined_Code) { }
        public virtual void OnDefault() { }
        public virtual void OnAddNew() { }
        public virtual void OnUpdate() { }
        public virtual void OnDelete() { }
        public virtual void OnUserDef(string cAction_Code, string cDefined_Code) { }
    }

    /// <summary>The request's status values: a value set here wins over the request's.</summary>
    public class XStatus
    {
        private HttpContext _HttpContext;
        internal Dictionary<string, string> Values = new Dictionary<string, string>();

        public void OnInit(HttpContext objHttpContext) { _HttpContext = objHttpContext; }

        public string this[string cKey]
        {
            get { string cValue; return Values.TryGetValue(cKey, out cValue) ? cValue : ZZGeneral.XRequest(_HttpContext, cKey); }
            set { Values[cKey] = value ?? ""; }
        }
    }

    public class AComponent
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public string STATUS_CODE { get; set; }
        public string OnBlurEvents { get; set; }
        public int Length { get; set; }
        public int Height { get; set; }
        public int Decimal_Point { get; set; }
        public int COLSPAN { get; set; }
        public int ROWSPAN { get; set; }
        public int Index { get; set; }
        public bool Compulsory { get; set; }
        public bool NEW_LINE { get; set; }
        public bool NEW_CELL { get; set; }
        public bool LINE_REVEAL { get; set; }

        public AComponent()
        {
            Name = Text = Caption = STATUS_CODE = "";
        }

        internal static string E(string cText) { return HttpUtility.HtmlEncode(cText ?? ""); }

        internal static string Hidden(string cName, string cValue)
        {
            return "<input type=\"hidden\" name=\"" + E(cName) + "\" value=\"" + E(cValue) + "\" />";
        }

        internal virtual string HiddenValue { get { return Text; } }
        protected virtual string InputType { get { return "text"; } }

        /// <summary>The control: editable when its STATUS_CODE list holds the view status, else read-only but posted.</summary>
        internal virtual string Input(bool bEditable)
        {
            return "<input type=\"" + InputType + "\" name=\"" + E(Name) + "\" value=\"" + E(Text) + "\""
                + (Length > 0 && InputType == "text" ? " maxlength=\"" + Length + "\"" : "")
                + (bEditable ? "" : " readonly=\"readonly\"") + " />";
        }

        internal string Html(string cVIEW_STATUS_CODE)
        {
            return Input(STATUS_CODE.Split(',').Contains(cVIEW_STATUS_CODE));
        }
    }

    public class WebTextBox : AComponent
    {
        public WebBrowser Browser { get; set; }
        public string UGET_CODE { get; set; }
    }

    public class WebFloatBox : AComponent
    {
        protected override string InputType { get { return "number\" step=\"any"; } }
    }

    public class WebDateBox : AComponent
    {
        protected override string InputType { get { return "date"; } }
    }

    public class WebCheckBox : AComponent
    {
        internal override string Input(bool bEditable)
        {
            return "<input type=\"checkbox\" name=\"" + E(Name) + "\" value=\"Y\"" + (Text == "Y" ? " checked=\"checked\"" : "")
                + (bEditable ? "" : " onclick=\"return false;\"") + " />";
        }
    }

    public class WebCaption : AComponent
    {
        internal override string Input(bool bEditable) { return "<span id=\"" + E(Name) + "\">" + E(Text) + "</span>"; }
    }

    public class WebHideBox : AComponent
    {
        internal override string Input(bool bEditable) { return Hidden(Name, Text); }
    }

    public class WebOption : AComponent
    {
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public List<KeyValuePair<string, string>> Option { get; set; }

        public WebOption()
        {
            Option = new List<KeyValuePair<string, string>>();
        }

        public void Add(string cValue, string cText) { Option.Add(new KeyValuePair<string, string>(cValue, cText)); }

        internal override string HiddenValue { get { return Text != "" || Option.Count == 0 ? Text : Option[0].Key; } }

        internal override string Input(bool bEditable)
        {
            if (!bEditable)
            {
                return base.Input(false);
            }
            return "<select name=\"" + E(Name) + "\">" + string.Concat(Option.Select(o => "<option value=\"" + E(o.Key) + "\""
                + (o.Key == Text ? " selected=\"selected\"" : "") + ">" + E(o.Value) + "</option>")) + "</select>";
        }
    }

    /// <summary>The browse window of a field: held only (client script of the framework).</summary>
    public class WebBrowser
    {
        public string UGET_CODE { get; set; }
        public string Data_Viewer { get; set; }
        public string ACTIVE_FIELD { get; set; }
    }

    /// <summary>The quick lookup: its text (Txt_Quick_Lookup) and its column option.</summary>
    public class WebLookup
    {
        public string UGET_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public string DbName { get; set; }
        public WebOption XWebOption { get; set; }
        public string Text { get; set; }

        public WebLookup()
        {
            Text = "";
        }
    }

    public class XForm
    {
        public string UID_CODE { get; set; }
        public string DbName { get; set; }
        internal List<AComponent> Objects = new List<AComponent>();
        internal List<AComponent> AuthObjects = new List<AComponent>();

        public void AddObject(AComponent objComponent) { Objects.Add(objComponent); }
        /// <summary>A caption shown after the form's fields (security and audit values).</summary>
        public void AuthObject(AComponent objComponent) { AuthObjects.Add(objComponent); }
        public void AddXDepend(List<string> objDepends) { }
    }

    /// <summary>Plain stand-in: field dependencies are client script of the framework, so there are none.</summary>
    public class XDepend
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<string> Depends { get; private set; }

        public void Process() { Depends = new List<string>(); }
    }

    /// <summary>Values kept per tab and key; a missing one reads as "".</summary>
    public class WebPanels
    {
        private Dictionary<string, object> _Values = new Dictionary<string, object>();

        public string this[string cTab, string cKey]
        {
            get { object o; return _Values.TryGetValue(cTab + "|" + cKey, out o) ? o as string ?? "" : ""; }
            set { _Values[cTab + "|" + cKey] = value ?? ""; }
        }

        public VContexts getVContexts(string cTab, string cKey)
        {
            object o;
            return _Values.TryGetValue(cTab + "|" + cKey, out o) ? o as VContexts ?? new VContexts() : new VContexts();
        }

        public void setValue(string cTab, string cKey, VContexts objValue) { _Values[cTab + "|" + cKey] = objValue; }
    }

    /// <summary>The screen's tab: its panels live in the ASP.NET session, one set per screen.</summary>
    public class dbTab
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public WebPanels Panels { get; private set; }

        public void Create()
        {
            HttpSessionState objSession = HttpContext.Current == null ? null : HttpContext.Current.Session;
            Panels = (objSession == null ? null : objSession["ZZPanels_" + UID_CODE] as WebPanels) ?? new WebPanels();
            if (objSession != null)
            {
                objSession["ZZPanels_" + UID_CODE] = Panels;
            }
        }
    }

    public class WebBTNS
    {
        internal List<VContexts> Buttons = new List<VContexts>();
    }

    /// <summary>The ZZBTNS rows of the ';'-separated button sets, by ORDINAL.</summary>
    public class ZZBTNS
    {
        public string BTNS_CODE { get; set; }
        public string UID_CODE { get; set; }
        public string BTN_CLASS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public string DATA_STATUS_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public WebBTNS BTNS { get; private set; }

        public void Process()
        {
            List<object> objValues = new List<object> { BTN_CLASS_CODE ?? "", DATA_STATUS_CODE ?? "" };
            string cSets = string.Join(", ", (BTNS_CODE ?? "").Split(';').Where(c => c != "").Select(c => StreamContext.Parameter(objValues, c)));
            List<VContexts> objRows = cSets == "" ? new List<VContexts>() : Trans.Select("SELECT * FROM ZZBTNS WHERE BTNS_CODE IN (" + cSets
                + ") AND (@p0 = '' OR BTN_CLASS_CODE = @p0) AND (IFNULL(DATA_STATUS_CODE, '') = '' OR DATA_STATUS_CODE = @p1) ORDER BY ORDINAL",
                objValues.ToArray());
            BTNS = objRows.Count == 0 ? null : new WebBTNS { Buttons = objRows };
        }
    }

    public class dbToolbar : ZZBTNS
    {
        public WebBTNS XWebBTNS { get { return BTNS ?? new WebBTNS(); } }
    }

    public class ZZCaptions
    {
        private Dictionary<string, string> _Captions = new Dictionary<string, string>();

        public string DbName { get; set; }

        public void LoadCaption()
        {
            foreach (VContexts objRow in new StreamContext(DbName).Select("SELECT * FROM ZZCAPTION"))
            {
                _Captions[objRow.getValue("UID_CODE") + "|" + objRow.getValue("LABEL_ID")] = objRow.getValue("CAPTION");
            }
        }

        /// <summary>The label's caption, or the label itself when there is none.</summary>
        public string Caption(string cUID_CODE, string cLABEL_ID)
        {
            string cCaption;
            return _Captions.TryGetValue(cUID_CODE + "|" + cLABEL_ID, out cCaption) ? cCaption : cLABEL_ID;
        }
    }

    /// <summary>The values of an option list (ZZOPTION); each Process makes a new list.</summary>
    public class XOption
    {
        public string UID_CODE { get; set; }
        public string OPT_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<KeyValuePair<string, string>> Option { get; private set; }

        public void Process()
        {
            Option = Trans.Select("SELECT OPT_VALUE, OPT_TEXT FROM ZZOPTION WHERE OPT_CODE = @p0 ORDER BY ORDINAL", OPT_CODE)
                .Select(r => new KeyValuePair<string, string>(r.getValue("OPT_VALUE"), r.getValue("OPT_TEXT"))).ToList();
        }
    }

    /// <summary>The screen's custom fields (ZZCDF), by ORDINAL.</summary>
    public class ZZCDF
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<VContexts> ZZCDFS { get; private set; }

        public void Process()
        {
            ZZCDFS = Trans.Select("SELECT * FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
        }
    }

    /// <summary>The grid: one page of the screen's query (ZZUSQL), each row picking its record by PK_DATA.</summary>
    public class WebCellsPanel
    {
        private List<string[]> _Wheres = new List<string[]>();
        private int _RowCount;

        public string ZZMUKI_EDITION { get; set; }
        public string Name { get; set; }
        public string UID_CODE { get; set; }
        public string USQL_CODE { get; set; }
        public string STATUS_CODE { get; set; }
        public bool IsRender { get; set; }
        public string DbName { get; set; }
        public int PageSize { get; set; }
        public bool WxfLook_Up { get; set; }
        public StreamContext Trans { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public string ZZEventArgs { get; set; }
        public string Pointer_Value { get; set; }
        /// <summary>The grid's own state: its PAGE.</summary>
        public VContexts VIEW_STATUS { get; set; }
        public Wxf Wxf { get; private set; }

        public WebCellsPanel()
        {
            VIEW_STATUS = new VContexts();
            Wxf = new Wxf();
        }

        public void OnInit(HttpContext objHttpContext)
        {
            VIEW_STATUS["PAGE"] = ZZGeneral.XRequest(objHttpContext, Name + "_PAGE");
        }

        public void AddXWhereClause(string cPrefix, string cColumns, string cText)
        {
            _Wheres.Add(new[] { cPrefix, cColumns, cText });
        }

        public void Process()
        {
            ZZSQLStatement objSQLStatement = new ZZSQLStatement();
            objSQLStatement.Trans = Trans;
            objSQLStatement.UID_CODE = UID_CODE;
            objSQLStatement.Process(USQL_CODE);
            ZZQLite oZZQLite = objSQLStatement.oZZQLite;
            foreach (string[] cWhere in _Wheres)
            {
                oZZQLite.AddXWhereClause(cWhere[0], cWhere[1], cWhere[2]);
            }
            oZZQLite.Make();

            QueryRows objRows = new QueryRows(Trans);
            objRows.CommandText = oZZQLite.SQLStatement;
            objRows.Open();
            ZZCOLUMN objColumn = new ZZCOLUMN();
            objColumn.Trans = Trans;
            List<bool> objKeys = oZZQLite.AttributeMappings.Select(m => { objColumn.getDefault(m.TableName, m.ColumnName); return objColumn.PK_COLUMN_BIT; }).ToList();

            Wxf = new Wxf();
            Wxf.XDeclareStart();
            oZZQLite.AttributeMappings.ForEach(Wxf.XDeclare);
            Wxf.XDeclareFinal();
            int nPage = Math.Max(1, VIEW_STATUS.getInteger("PAGE"));
            for (_RowCount = 0; !objRows.EOF; _RowCount++, objRows.MoveNext())
            {
                if (_RowCount < (nPage - 1) * PageSize || _RowCount >= nPage * PageSize)
                {
                    continue;
                }
                string x_PK_DATA = "";
                Wxf.AddNew();
                for (int j = 0; j < objKeys.Count; j++)
                {
                    Wxf[oZZQLite.AttributeMappings[j].Name] = objRows[j];
                    if (objKeys[j])
                    {
                        x_PK_DATA += (x_PK_DATA != "" ? "|" : "") + ZZGeneral.Base64Encoder(oZZQLite.AttributeMappings[j].ColumnName + "=" + objRows[j]);
                    }
                }
                Wxf.PK_DATA = x_PK_DATA;
                Wxf.Update();
            }
            objRows.Close();
            VIEW_STATUS["PAGE"] = nPage.ToString();
        }

        internal void Render(StringBuilder objHtml, string cVIEW_STATUS_CODE)
        {
            bool bPick = (STATUS_CODE ?? "").Split(',').Contains(cVIEW_STATUS_CODE);
            objHtml.Append(AComponent.Hidden(Name + "_PAGE", VIEW_STATUS.getValue("PAGE")));
            objHtml.Append("<table class=\"grid\"><tr>" + string.Concat(Wxf.Columns.Select(c => "<th>" + AComponent.E(c) + "</th>")) + "</tr>\n");
            for (int i = 0; i < Wxf.Rows.Count; i++)
            {
                string cPK_DATA = Wxf.PK_DATAS[i];
                objHtml.Append(cPK_DATA == Pointer_Value ? "<tr class=\"pointer\">" : "<tr>");
                for (int j = 0; j < Wxf.Columns.Count; j++)
                {
                    string cText = AComponent.E(XConvert.Text(Wxf.Rows[i][Wxf.Columns[j]]));
                    objHtml.Append("<td>" + (j == 0 && bPick ? "<button type=\"button\" onclick=\"ZZPost('RETRIEVE;PICKUP','VIEW','','"
                        + AComponent.E(cPK_DATA) + "')\">" + cText + "</button>" : cText) + "</td>");
                }
                objHtml.Append("</tr>\n");
            }
            objHtml.Append("</table><div class=\"pages\">");
            for (int nPage = 1; nPage <= (_RowCount + PageSize - 1) / PageSize; nPage++)
            {
                objHtml.Append("<button type=\"button\" onclick=\"document.forms[0]." + Name + "_PAGE.value='" + nPage + "';ZZPost('','','','')\">"
                    + nPage + "</button>");
            }
            objHtml.Append("</div>\n");
        }
    }

    /// <summary>The page: hidden status fields, tab, toolbar, lookup, exceptions, form and grid.</summary>
    public class Window
    {
        private List<XForm> _Forms = new List<XForm>();
        private List<WebLookup> _Lookups = new List<WebLookup>();
        private List<WebCellsPanel> _Grids = new List<WebCellsPanel>();
        private List<WebBTNS> _ToolBars = new List<WebBTNS>();

        public StreamContext Trans { get; set; }
        public string ZZLiveBlock { get; set; }
        public string LOGON_LANG { get; set; }
        public string DbName { get; set; }
        public string UID_CODE { get; set; }
        public string Template { get; set; }
        public string VIEW_STATUS_CODE { get; set; }
        public string VIEW_STAGEU_CODE { get; set; }
        public XStatus WindowsStatus { get; set; }
        public List<LogisticException> Exceptions { get; set; }

        public void AddPanels(WebPanels objWebPanels) { }
        public void AddLookUp(WebLookup objWebLookup) { _Lookups.Add(objWebLookup); }
        public void AddWebForm(XForm objXForm) { _Forms.Add(objXForm); }
        public void AddWxfPanel(WebCellsPanel objWebCellsPanel) { _Grids.Add(objWebCellsPanel); }
        public void AddToolBar(WebBTNS objWebBTNS) { _ToolBars.Add(objWebBTNS); }

        /// <summary>Loads the request's values into every control the window holds, by Name.</summary>
        public void OnInit(HttpContext objHttpContext)
        {
            foreach (AComponent objComponent in _Forms.SelectMany(f => f.Objects))
            {
                string cValue = ZZGeneral.XRequest(objHttpContext, objComponent.Name);
                if (cValue != "")
                {
                    objComponent.Text = cValue;
                }
            }
            foreach (WebLookup objLookup in _Lookups)
            {
                objLookup.Text = ZZGeneral.XRequest(objHttpContext, "Txt_Quick_Lookup");
                if (objLookup.XWebOption != null)
                {
                    objLookup.XWebOption.Text = ZZGeneral.XRequest(objHttpContext, objLookup.XWebOption.Name);
                }
            }
        }

        private static string Control(AComponent objComponent, string cStatus)
        {
            return objComponent.STATUS_CODE == "HIDDEN" ? AComponent.Hidden(objComponent.Name, objComponent.HiddenValue) : objComponent.Html(cStatus);
        }

        private static void Cells(StringBuilder objHtml, IEnumerable<AComponent> objComponents, string cStatus)
        {
            bool bOpen = false;
            foreach (AComponent objComponent in objComponents)
            {
                if (objComponent.NEW_LINE || !bOpen)
                {
                    objHtml.Append(bOpen ? "</tr>\n<tr>" : "<tr>");
                    bOpen = true;
                }
                objHtml.Append("<th>" + AComponent.E(objComponent.Caption) + (objComponent.Compulsory ? " *" : "") + "</th><td"
                    + (objComponent.COLSPAN > 1 ? " colspan=\"" + objComponent.COLSPAN + "\"" : "") + ">" + objComponent.Html(cStatus) + "</td>");
            }
            objHtml.Append(bOpen ? "</tr>\n" : "");
        }

        public void Render(HtmlTextWriter objTextWriter)
        {
            string cStatus = Util.Util.IsNullOrEmpty(VIEW_STATUS_CODE) ? "VIEW" : VIEW_STATUS_CODE;
            StringBuilder objHtml = new StringBuilder();
            objHtml.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\" /><title>" + AComponent.E(UID_CODE) + "</title>\n"
                + "<style>body{font-family:sans-serif} .grid td,.grid th{border:1px solid #ccc;padding:2px 6px} .pointer{background:#ffd}"
                + " .exceptions{color:#b00} input[readonly]{background:#eee}</style>\n"
                + "<script>function ZZPost(a,s,g,o){var f=document.forms[0];f.ZZEventArgs.value=a;f.ZZEventStatus.value=s;"
                + "f.ZZEventStage.value=g;f.ZZEventOpts.value=o;f.submit();}</script>\n</head><body>\n"
                + "<form method=\"post\" action=\"" + AComponent.E(UID_CODE) + ".aspx\">\n");
            foreach (KeyValuePair<string, string> objValue in WindowsStatus.Values)
            {
                objHtml.Append(AComponent.Hidden(objValue.Key, objValue.Value));
            }
            objHtml.Append(AComponent.Hidden("ZZLiveBlock", ZZLiveBlock) + AComponent.Hidden("IsPostBack", "Y"));
            foreach (string cName in new[] { "ZZEventArgs", "ZZEventStatus", "ZZEventStage", "ZZEventOpts" })
            {
                objHtml.Append(AComponent.Hidden(cName, ""));
            }
            objHtml.Append("\n<div class=\"tabs\"><button type=\"button\" onclick=\"ZZPost('RETRIEVE;ACTIVETAB','VIEW','','')\">"
                + AComponent.E(UID_CODE) + "</button></div>\n<div class=\"toolbar\">");
            foreach (VContexts objButton in _ToolBars.SelectMany(t => t.Buttons).Where(b => b.getValue("VIEW_STATUS_CODE").Split(',').Contains(cStatus)))
            {
                objHtml.Append("<button type=\"button\" onclick=\"ZZPost('" + AComponent.E(objButton.getValue("EVENT_ARGS")) + "','"
                    + AComponent.E(objButton.getValue("EVENT_STATUS")) + "','','')\">" + AComponent.E(objButton.getValue("CAPTION")) + "</button>");
            }
            objHtml.Append("</div>\n<div class=\"lookup\">");
            foreach (WebLookup objLookup in _Lookups)
            {
                objHtml.Append(objLookup.XWebOption == null ? "" : Control(objLookup.XWebOption, cStatus));
                objHtml.Append("<input type=\"text\" name=\"Txt_Quick_Lookup\" value=\"" + AComponent.E(objLookup.Text) + "\" />");
            }
            objHtml.Append("</div>\n<ul class=\"exceptions\">");
            foreach (LogisticException objException in Exceptions ?? new List<LogisticException>())
            {
                objHtml.Append("<li>" + AComponent.E(objException.Name) + ": " + AComponent.E(objException.Logistic) + " " + AComponent.E(objException.Refx) + "</li>");
            }
            objHtml.Append("</ul>\n<table class=\"form\">\n");
            List<AComponent> objControls = _Forms.SelectMany(f => f.Objects).OrderBy(o => o.Index).ToList();
            Cells(objHtml, objControls.Where(o => o.STATUS_CODE != "HIDDEN"), cStatus);
            Cells(objHtml, _Forms.SelectMany(f => f.AuthObjects), cStatus);
            objHtml.Append("</table>\n");
            foreach (AComponent objComponent in objControls.Where(o => o.STATUS_CODE == "HIDDEN"))
            {
                objHtml.Append(Control(objComponent, cStatus));
            }
            foreach (WebCellsPanel objGrid in _Grids)
            {
                objGrid.Render(objHtml, cStatus);
            }
            objHtml.Append("</form>\n</body></html>\n");
            objTextWriter.Write(objHtml.ToString());
        }
    }
}
