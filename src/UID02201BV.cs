/*
 * Builds and renders a web data-entry screen for one record: an item number with a browse helper,
 * two names, unit and category codes, two option-list codes, and paired inner and carton quantity,
 * weight, dimension and volume fields, with a paged grid of rows beside the form. OnInit must run
 * first. It reads request status values, opens a StreamContext on the database, creates the tab
 * panels and the quick-lookup option list, configures every input control, appends the custom
 * fields defined for the screen, adds the permission-gated audit captions, and hands the form and
 * grid to one Window. setValue copies control text into the shared entity, and getValue copies
 * entity values back into the controls. Render then builds the toolbar, passes view status and
 * stage to the window and grid, turns any lookup text into a grid filter, and writes the window's
 * HTML.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Every control is a field created when the instance is constructed, so OnInit, setValue,
	/// getValue and Render all work on the same objects. OnInit has to come first, because it
	/// creates Trans, the form and the captions, and it initialises the status store that setValue
	/// and Render read.
	/// </summary>
	public class UID02201BV
    {
		/// <summary>
		/// Form : DIMTBLM
		/// </summary>

        #region System

        private const string ZFILE_NAME = "UID02201BV";
        /// <summary>
        /// Passed unchanged to the grid panel's ZZMUKI_EDITION in OnInit.
        /// </summary>
        private const string IXLELIN_EDITION = "MIN";

		/// <summary>
		/// Null until OnInit creates it. Every fixed input control and custom field is added to it,
		/// the dependency rules are attached, and it is then handed to the window.
		/// </summary>
		private XForm oXForm;
		/// <summary>
		/// Created in OnInit from DbName. The same context is then given to the converter,
		/// permission checker, tab builder, option, dependency and custom-field loaders, lookup,
		/// toolbar, grid and window, so they all share one context.
		/// </summary>
		private StreamContext Trans;
        /// <summary>
        /// Replaced in OnInit by the panels that dbTab builds, so an instance set earlier through
        /// ZZPanels is dropped. getValue and Render write keyed values into whichever instance is
        /// current.
        /// </summary>
        private WebPanels objWebPanels = new WebPanels();
        private XEventArgs objXEventArgs = new XEventArgs();
        /// <summary>
        /// Its AccessRight answer in OnInit decides whether the security and audit captions are put
        /// on the form at all.
        /// </summary>
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        /// <summary>
        /// Must receive OnInit(HttpContext) before any key is read. OnInit loads the view and event
        /// values from it, setValue checks its "IsPostBack" entry, and Render writes the view
        /// status and stage back into it.
        /// </summary>
        private XStatus _STATUS_DATA = new XStatus();
        /// <summary>
        /// The lookup text typed by the user; Render only applies it as a grid filter when this
        /// text and the option text are both non-empty.
        /// </summary>
        private WebLookup _WebLookup = new WebLookup();
        /// <summary>
        /// The quick-field option list named "Txt_Quick_Field"; its Text holds the chosen column
        /// key or keys, which Render uses to build the grid filter.
        /// </summary>
        private WebOption _WebOption = new WebOption();
        /// <summary>
        /// Collects the panels, lookup, form, grid and toolbar, and in Render writes them all to
        /// the output.
        /// </summary>
        private Window oWindow = new Window();
        /// <summary>
        /// Replaced in Render by the buttons that dbToolbar produces, and that set is what goes
        /// onto the window.
        /// </summary>
        private WebBTNS objWebBTNS = new WebBTNS();
        /// <summary>
        /// The grid panel named "Wxf", showing 15 rows per page; it is configured in OnInit and
        /// filtered and processed in Render.
        /// </summary>
        private WebCellsPanel _WebCellsPanel = new WebCellsPanel();

        /// <summary>
        /// Display-only captions for the six security codes, the rights value, the stage and the
        /// add/change user and date. getValue always fills them, but OnInit adds them to the form
        /// only when the logon user has the "SECURITY_CODE" access right.
        /// </summary>
        private WebCaption objDIMTBLM_USECURITY_CODE1 = new WebCaption();
        private WebCaption objDIMTBLM_USECURITY_CODE2 = new WebCaption();
        private WebCaption objDIMTBLM_USECURITY_CODE3 = new WebCaption();
        private WebCaption objDIMTBLM_USECURITY_CODE4 = new WebCaption();
        private WebCaption objDIMTBLM_USECURITY_CODE5 = new WebCaption();
        private WebCaption objDIMTBLM_USECURITY_CODE6 = new WebCaption();
        private WebCaption objDIMTBLM_UZADD_DATE = new WebCaption();
        private WebCaption objDIMTBLM_UZADD_USER = new WebCaption();
        private WebCaption objDIMTBLM_UZCHG_DATE = new WebCaption();
        private WebCaption objDIMTBLM_UZCHG_USER = new WebCaption();
        private WebCaption objDIMTBLM_USECURITY_RIGHT = new WebCaption();
        private WebCaption objDIMTBLM_USTAGE_CODE = new WebCaption();
        /// <summary>
        /// A hidden box added to the form with Index 102002, which places it among the values just
        /// after ITEM_NO's 102000.
        /// </summary>
        private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
        /// <summary>
        /// A caption whose text is set to UID_CODE in OnInit; it is added to the form whether or
        /// not the permission check passes.
        /// </summary>
        private WebCaption objDIMTBLM_XUID_CODE = new WebCaption();
        /// <summary>
        /// Receives each custom-field control built in OnInit, in the order CDF.ZZCDFS yields them.
        /// </summary>
        private List<AComponent> _ZZCDFElect = new List<AComponent>();

        /// <summary>
        /// Render assigns this same list object to oWindow.Exceptions, so the window gets whatever
        /// callers have added by the time Render runs.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();

        /// <summary>
        /// Only read and written through the ATVT_CODE property.
        /// </summary>
        private string _ATVT_CODE = "";
        /// <summary>
        /// The screen code used as the key for captions, panels, options, dependencies, custom
        /// fields and buttons. OnInit assigns the same value again before anything uses it.
        /// </summary>
        private string UID_CODE = "UID02201B";
        private string _DbName = "";
        /// <summary>
        /// Starts as "NONE" and is only reached through the DATA_STATUS_CODE property; the toolbars
        /// in Render take the entity's DATA_STATUS_CODE instead.
        /// </summary>
        private string _DATA_STATUS_CODE = "NONE";
        /// <summary>
        /// Backing fields for the string properties. OnInit fills most of them from the status
        /// store and takes the logon id from the live block.
        /// </summary>
        private string _LOGON_LANG = "";
        private string _ZZLiveBlock = "";
        private string _ZZEventOpts = "";
        private string _ZZVIEW_STATUS_CODE = "";
        private string _ZZVIEW_STAGEU_CODE = "";
        private string _ZZEventStatus = "";
        private string _ZZEventStage = "";
        private string _ZZEventArgs = "";
        private string _ZZLOGON_ID = "";

        /// <summary>
        /// Does every string and decimal conversion in setValue and getValue. OnInit gives it the
        /// live block and the shared Trans, so those two methods should run after OnInit.
        /// </summary>
        private XConvert _Convert = new XConvert();
        /// <summary>
        /// OnInit replaces this with a new instance carrying DbName and calls LoadCaption before
        /// the first Caption lookup.
        /// </summary>
        private ZZCaptions _Captions = new ZZCaptions();
        #endregion
       
        /// <summary>
        /// The record that is shared between the controls and the caller. setValue fills it,
        /// getValue reads it, Render takes its DATA_STATUS_CODE and PK_DATA, and the Entity
        /// property can swap it for another instance.
        /// </summary>
        private UID02201BE _UID02201BEntity = new UID02201BE();

        /// <summary>
        /// The item-number box, the only field marked compulsory; its browser is attached in
        /// OnInit.
        /// </summary>
        private WebTextBox objDIMTBLM_ITEM_NO = new WebTextBox();
        private WebBrowser objDIMTBLM_ITEM_NOBrw = new WebBrowser();
        /// <summary>
        /// Name, unit and category boxes. OnInit gives them an empty STATUS_CODE, unlike the
        /// "ADDNEW,UPDATE" fields, yet setValue still copies them into the entity.
        /// </summary>
        private WebTextBox objVARIABLE_ITEM_NAME01 = new WebTextBox();
        private WebTextBox objVARIABLE_ITEM_NAME02 = new WebTextBox();
        private WebTextBox objVARIABLE_UOM_CODE = new WebTextBox();
        private WebTextBox objVARIABLE_CAT_CODE = new WebTextBox();
        /// <summary>
        /// Drop-down lists whose entries come from the option codes OPT_UOW_CODE and OPT_UOD_CODE
        /// in OnInit.
        /// </summary>
        private WebOption objDIMTBLM_UOW_CODE = new WebOption();
        private WebOption objDIMTBLM_UOD_CODE = new WebOption();
        /// <summary>
        /// Numeric boxes in two matching groups, INN_ and CTN_. Quantities have 0 decimal places
        /// and the other fields have 3. The CBM and CFT boxes get an empty STATUS_CODE, where the
        /// rest get "ADDNEW,UPDATE".
        /// </summary>
        private WebFloatBox objDIMTBLM_INN_QTY = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_QTY = new WebFloatBox();
        private WebFloatBox objDIMTBLM_INN_GW = new WebFloatBox();
        private WebFloatBox objDIMTBLM_INN_NW = new WebFloatBox();
        private WebFloatBox objDIMTBLM_INN_L = new WebFloatBox();
        private WebFloatBox objDIMTBLM_INN_W = new WebFloatBox();
        private WebFloatBox objDIMTBLM_INN_H = new WebFloatBox();
        private WebFloatBox objDIMTBLM_INN_CBM = new WebFloatBox();
        private WebFloatBox objDIMTBLM_INN_CFT = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_GW = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_NW = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_L = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_W = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_H = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_CBM = new WebFloatBox();
        private WebFloatBox objDIMTBLM_CTN_CFT = new WebFloatBox();

        #region Entity

        /// <summary>
        /// Reads every control's text into the entity. Strings go through _Convert.ToString and
        /// numbers through _Convert.ToDecimal, so _Convert must already be set up by OnInit.
        /// </summary>
        public void setValue()
        {
            // ITEM_NO is taken from the text box first, so the override below only replaces it,
            // never clears it.
            _UID02201BEntity.ITEM_NO = _Convert.ToString(objDIMTBLM_ITEM_NO.Text);
            // Only when the status store holds no "IsPostBack" value is the request parameter
            // lnk_DIMTBLM_ITEM_NO consulted. For example, with the box empty, IsPostBack "" and
            // the parameter "A100", ITEM_NO becomes "A100". On a postback the box text wins even
            // if the parameter is still present, and an empty parameter changes nothing.
            if (_STATUS_DATA["IsPostBack"] == "")
            {


                if (ZZGeneral.XRequest("lnk_DIMTBLM_ITEM_NO") != "")
                {
                    this._UID02201BEntity.ITEM_NO = ZZGeneral.XRequest("lnk_DIMTBLM_ITEM_NO");
                }
            }
            
            // The remaining fields are copied one to one; the option lists contribute their Text.
            _UID02201BEntity.ITEM_NAME01 = _Convert.ToString(objVARIABLE_ITEM_NAME01.Text);
            _UID02201BEntity.ITEM_NAME02 = _Convert.ToString(objVARIABLE_ITEM_NAME02.Text);
            _UID02201BEntity.UOM_CODE = _Convert.ToString(objVARIABLE_UOM_CODE.Text);
            _UID02201BEntity.CAT_CODE = _Convert.ToString(objVARIABLE_CAT_CODE.Text);
            _UID02201BEntity.UOW_CODE = _Convert.ToString(objDIMTBLM_UOW_CODE.Text);
            _UID02201BEntity.UOD_CODE = _Convert.ToString(objDIMTBLM_UOD_CODE.Text);
            // Each numeric box is converted with _Convert.ToDecimal; what an empty or non-numeric
            // box yields depends on XConvert.
            _UID02201BEntity.INN_QTY = _Convert.ToDecimal(objDIMTBLM_INN_QTY.Text);
            _UID02201BEntity.CTN_QTY = _Convert.ToDecimal(objDIMTBLM_CTN_QTY.Text);
            _UID02201BEntity.INN_GW = _Convert.ToDecimal(objDIMTBLM_INN_GW.Text);
            _UID02201BEntity.INN_NW = _Convert.ToDecimal(objDIMTBLM_INN_NW.Text);
            _UID02201BEntity.INN_L = _Convert.ToDecimal(objDIMTBLM_INN_L.Text);
            _UID02201BEntity.INN_W = _Convert.ToDecimal(objDIMTBLM_INN_W.Text);
            _UID02201BEntity.INN_H = _Convert.ToDecimal(objDIMTBLM_INN_H.Text);
            _UID02201BEntity.INN_CBM = _Convert.ToDecimal(objDIMTBLM_INN_CBM.Text);
            _UID02201BEntity.INN_CFT = _Convert.ToDecimal(objDIMTBLM_INN_CFT.Text);
            _UID02201BEntity.CTN_GW = _Convert.ToDecimal(objDIMTBLM_CTN_GW.Text);
            _UID02201BEntity.CTN_NW = _Convert.ToDecimal(objDIMTBLM_CTN_NW.Text);
            _UID02201BEntity.CTN_L = _Convert.ToDecimal(objDIMTBLM_CTN_L.Text);
            _UID02201BEntity.CTN_W = _Convert.ToDecimal(objDIMTBLM_CTN_W.Text);
            _UID02201BEntity.CTN_H = _Convert.ToDecimal(objDIMTBLM_CTN_H.Text);
            _UID02201BEntity.CTN_CBM = _Convert.ToDecimal(objDIMTBLM_CTN_CBM.Text);
            _UID02201BEntity.CTN_CFT = _Convert.ToDecimal(objDIMTBLM_CTN_CFT.Text);
        }

        /// <summary>
        /// The reverse of setValue. It writes entity values into the controls and stores the item
        /// number in the panels, and it also fills the security and audit captions, which setValue
        /// never reads back.
        /// </summary>
        public void getValue()
        {
            // Stores the item number in the panels under the key (UID_CODE, "XITEM_NO") before the
            // controls are filled.
            objWebPanels[UID_CODE, "XITEM_NO"] = _Convert.ToString(_UID02201BEntity.ITEM_NO);
            objDIMTBLM_ITEM_NO.Text = _Convert.ToString(_UID02201BEntity.ITEM_NO);
            objVARIABLE_ITEM_NAME01.Text = _Convert.ToString(_UID02201BEntity.ITEM_NAME01);
            objVARIABLE_ITEM_NAME02.Text = _Convert.ToString(_UID02201BEntity.ITEM_NAME02);
            objVARIABLE_UOM_CODE.Text = _Convert.ToString(_UID02201BEntity.UOM_CODE);
            objVARIABLE_CAT_CODE.Text = _Convert.ToString(_UID02201BEntity.CAT_CODE);
            objDIMTBLM_UOW_CODE.Text = _Convert.ToString(_UID02201BEntity.UOW_CODE);
            objDIMTBLM_UOD_CODE.Text = _Convert.ToString(_UID02201BEntity.UOD_CODE);
            // Decimals are turned back into text with _Convert.ToString; the boxes' Decimal_Point
            // settings are separate from this conversion.
            objDIMTBLM_INN_QTY.Text = _Convert.ToString(_UID02201BEntity.INN_QTY);
            objDIMTBLM_CTN_QTY.Text = _Convert.ToString(_UID02201BEntity.CTN_QTY);
            objDIMTBLM_INN_GW.Text = _Convert.ToString(_UID02201BEntity.INN_GW);
            objDIMTBLM_INN_NW.Text = _Convert.ToString(_UID02201BEntity.INN_NW);
            objDIMTBLM_INN_L.Text = _Convert.ToString(_UID02201BEntity.INN_L);
            objDIMTBLM_INN_W.Text = _Convert.ToString(_UID02201BEntity.INN_W);
            objDIMTBLM_INN_H.Text = _Convert.ToString(_UID02201BEntity.INN_H);
            objDIMTBLM_INN_CBM.Text = _Convert.ToString(_UID02201BEntity.INN_CBM);
            objDIMTBLM_INN_CFT.Text = _Convert.ToString(_UID02201BEntity.INN_CFT);
            objDIMTBLM_CTN_GW.Text = _Convert.ToString(_UID02201BEntity.CTN_GW);
            objDIMTBLM_CTN_NW.Text = _Convert.ToString(_UID02201BEntity.CTN_NW);
            objDIMTBLM_CTN_L.Text = _Convert.ToString(_UID02201BEntity.CTN_L);
            objDIMTBLM_CTN_W.Text = _Convert.ToString(_UID02201BEntity.CTN_W);
            objDIMTBLM_CTN_H.Text = _Convert.ToString(_UID02201BEntity.CTN_H);
            objDIMTBLM_CTN_CBM.Text = _Convert.ToString(_UID02201BEntity.CTN_CBM);
            objDIMTBLM_CTN_CFT.Text = _Convert.ToString(_UID02201BEntity.CTN_CFT);
            // These captions are assigned directly, without _Convert, and they are filled even
            // when OnInit left them off the form because permission was denied.
            objDIMTBLM_USECURITY_CODE1.Text =_UID02201BEntity.USECURITY_CODE1;
            objDIMTBLM_USECURITY_CODE2.Text =_UID02201BEntity.USECURITY_CODE2;
            objDIMTBLM_USECURITY_CODE3.Text =_UID02201BEntity.USECURITY_CODE3;
            objDIMTBLM_USECURITY_CODE4.Text =_UID02201BEntity.USECURITY_CODE4;
            objDIMTBLM_USECURITY_CODE5.Text =_UID02201BEntity.USECURITY_CODE5;
            objDIMTBLM_USECURITY_CODE6.Text =_UID02201BEntity.USECURITY_CODE6;
            objDIMTBLM_USECURITY_RIGHT.Text = _UID02201BEntity.USECURITY_RIGHT.ToString();
            objDIMTBLM_UZADD_DATE.Text = _UID02201BEntity.UZADD_DATE;
            objDIMTBLM_UZADD_USER.Text = _UID02201BEntity.UZADD_USER;
            objDIMTBLM_UZCHG_DATE.Text = _UID02201BEntity.UZCHG_DATE;
            objDIMTBLM_UZCHG_USER.Text = _UID02201BEntity.UZCHG_USER;
        }

        #endregion

		#region EventHandler

        /// <summary>
        /// Builds the whole screen in a set order. Status values come first, then the database
        /// context and live-block lookups, then captions, panels, lookup, form controls, custom
        /// fields, permission-gated captions, dependencies and grid, and window initialisation
        /// comes last. Later steps rely on Trans, DbName and the loaded captions from the earlier
        /// ones.
        /// </summary>
        public void OnInit(System.Web.HttpContext objHttpContext)
        {
            UID_CODE = "UID02201B";
            // DbName must be set before Trans is created from it and before it is copied into the
            // captions, lookup, form, grid and window.
            DbName = ZZGeneral.DbName();
            // Initialises the status store from the request context; every read and write of
            // _STATUS_DATA below depends on this call.
            _STATUS_DATA.OnInit(objHttpContext);
            // Records the screen code and the query code in the status store; "QID02201B" is the
            // same code the grid uses as its USQL_CODE.
            _STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
            _STATUS_DATA["ZZUSQL_CODE"] = "QID02201B";
            // Copies the status values into the properties, which later code and Render read
            // instead of the store.
            ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
            ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
            LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
            ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
            ZZEventStage = _STATUS_DATA["ZZEventStage"];
            ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
            ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
            ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];
            Trans = new StreamContext(DbName);

            ZZTrace.Debug(ZFILE_NAME, "...123456...---" + this.ZZLiveBlock);

            // The live-management singleton gets DbName before the lookup; the logon id comes from
            // the live block keyed by ZZLiveBlock and is later used for the permission check.
            XLiveManagement objXLM = XLiveManagement.getInstance();
            objXLM.DbName = DbName;
            ZZLOGON_ID = objXLM[ZZLiveBlock].getValue("LOGON_ID");
            
            
            // The language from the status store wins; only an empty value falls back to the live
            // block's LOGON_LANG.
            if (LOGON_LANG == "")
            {
                LOGON_LANG = objXLM[ZZLiveBlock].getValue("LOGON_LANG");
            }
            

            _Convert.ZZLiveBlock = ZZLiveBlock;
            _Convert.Trans = Trans;
            // A fresh caption store bound to DbName; it is loaded further down before any Caption
            // call.
            _Captions = new ZZCaptions();
            _Captions.DbName = DbName;
            _DocsPermission.Trans = Trans;


            // Auto Generage Code from User Tab Setting
            dbTab objDBTab = new dbTab();
            // Builds the tab panels for this screen. They replace objWebPanels, and the window
            // receives those same panels.
            objDBTab.UID_CODE = UID_CODE;
            objDBTab.Trans = Trans;
            objDBTab.Create();
            objWebPanels = objDBTab.Panels;
            
            oWindow.AddPanels(objWebPanels);
            oWindow.Trans = Trans;
            oWindow.ZZLiveBlock = ZZLiveBlock;
            oWindow.LOGON_LANG = LOGON_LANG;

            ZZSetting objZzSet = new ZZSetting(); 
            // Used only to read the ZZLOOKUP_ANY_COLUMN setting for the quick lookup.
            objZzSet.Trans = Trans;
            
            _Captions.LoadCaption();

            // The option list starts with VIEW status codes; the any-column branch below changes
            // them to HIDDEN.
            _WebOption.Name = "Txt_Quick_Field";
            _WebOption.STATUS_CODE = "VIEW";
            _WebOption.VIEW_STATUS_CODE = "VIEW";

            // lookup any
            bool anyColumn = objZzSet.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
            // When the setting reads true, an any-column entry is added ahead of the column
            // entries and the option's STATUS_CODE and VIEW_STAGEU_CODE become "HIDDEN".
            if (anyColumn)
            {
                _WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
                _WebOption.STATUS_CODE = "HIDDEN";
                _WebOption.VIEW_STAGEU_CODE = "HIDDEN";
            }
            // The three searchable columns. Their keys match the column list that Render
            // substitutes when the any-column entry is chosen.
            _WebOption.Add("DIMTBLM.ITEM_NO", _Captions.Caption(UID_CODE, "lbl_ITEM_NO"));
            _WebOption.Add("DIMTBLM.UOW_CODE", _Captions.Caption(UID_CODE, "lbl_UOW_CODE"));
            _WebOption.Add("DIMTBLM.UOD_CODE", _Captions.Caption(UID_CODE, "lbl_UOD_CODE"));

            // The lookup takes the option list as its column picker and is registered with the
            // window.
            _WebLookup.UGET_CODE = "QDD02201B";
            _WebLookup.Trans = Trans;
            _WebLookup.DbName = DbName;
            _WebLookup.XWebOption = _WebOption;
            oWindow.AddLookUp(_WebLookup);

            
            // Data Form
           
            XOption Opt = new XOption();
            // One XOption object serves both drop-down lists. Each list is read straight after its
            // own Process call, before OPT_CODE is changed for the next one.
            Opt.UID_CODE = UID_CODE;
            Opt.Trans = Trans;

            // dependX
            XDepend XDepd = new XDepend();
            // The dependency and custom-field loaders are created here but processed later: custom
            // fields after all fixed controls, and dependencies after every object is on the form.
            XDepd.UID_CODE = UID_CODE;
            XDepd.Trans = Trans;
            ZZCDF CDF = new ZZCDF();
            CDF.UID_CODE = UID_CODE;
            CDF.Trans = Trans;

            oXForm = new XForm();
            oXForm.UID_CODE = UID_CODE;
            oXForm.DbName = DbName;

            // The item number can only be edited in ADDNEW status, is compulsory, and takes the
            // lowest Index, 102000. The fixed controls step by 1000 up to 124000 in the order they
            // are added.
            objDIMTBLM_ITEM_NO.Name = ("Txt_DIMTBLM_ITEM_NO");
            

            objDIMTBLM_ITEM_NO.OnBlurEvents = "";
            objDIMTBLM_ITEM_NO.Length = 18;
            objDIMTBLM_ITEM_NO.Height = 0;
            objDIMTBLM_ITEM_NO.Decimal_Point = 0;
            objDIMTBLM_ITEM_NO.STATUS_CODE = "ADDNEW";
            objDIMTBLM_ITEM_NO.Compulsory = true;
            objDIMTBLM_ITEM_NO.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NO");
            objDIMTBLM_ITEM_NO.COLSPAN = 6;
            objDIMTBLM_ITEM_NO.ROWSPAN = 1;
            objDIMTBLM_ITEM_NO.Index = 102000;
            objDIMTBLM_ITEM_NO.NEW_LINE = true;
            objDIMTBLM_ITEM_NO.NEW_CELL = true;
            objDIMTBLM_ITEM_NO.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_ITEM_NO);

            // The item box gets a browser whose UGET code and active field point it at a lookup
            // source; the box's own UGET_CODE is the same code.
            objDIMTBLM_ITEM_NO.Browser = objDIMTBLM_ITEM_NOBrw;
            objDIMTBLM_ITEM_NOBrw.UGET_CODE = "UGET0038A";
            objDIMTBLM_ITEM_NOBrw.Data_Viewer = "";
            objDIMTBLM_ITEM_NOBrw.ACTIVE_FIELD = "PARTBLM.ITEM_NO";

            objDIMTBLM_ITEM_NO.OnBlurEvents = "RefreshData('UGET0038A','XREF','Txt_DIMTBLM_ITEM_NO');";
            objDIMTBLM_ITEM_NO.OnBlurEvents = "RefreshData('UGET0038A','VIEW','Txt_DIMTBLM_ITEM_NO');";
            objDIMTBLM_ITEM_NO.UGET_CODE = "UGET0038A";

            // Name boxes are 40 long with an empty STATUS_CODE. NEW_LINE is true for both, and
            // each spans 6 columns like the item box.
            objVARIABLE_ITEM_NAME01.Name = ("Txt_VARIABLE_ITEM_NAME01");
            objVARIABLE_ITEM_NAME01.OnBlurEvents = "";
            objVARIABLE_ITEM_NAME01.Length = 40;
            objVARIABLE_ITEM_NAME01.Height = 0;
            objVARIABLE_ITEM_NAME01.Decimal_Point = 0;
            objVARIABLE_ITEM_NAME01.STATUS_CODE =  "";
            objVARIABLE_ITEM_NAME01.Compulsory = false;
            objVARIABLE_ITEM_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME01");
            objVARIABLE_ITEM_NAME01.COLSPAN = 6;
            objVARIABLE_ITEM_NAME01.ROWSPAN = 1;
            objVARIABLE_ITEM_NAME01.Index = 103000;
            objVARIABLE_ITEM_NAME01.NEW_LINE = true;
            objVARIABLE_ITEM_NAME01.NEW_CELL = true;
            objVARIABLE_ITEM_NAME01.LINE_REVEAL = false;
            oXForm.AddObject(objVARIABLE_ITEM_NAME01);

            objVARIABLE_ITEM_NAME02.Name = ("Txt_VARIABLE_ITEM_NAME02");
            objVARIABLE_ITEM_NAME02.OnBlurEvents = "";
            objVARIABLE_ITEM_NAME02.Length = 40;
            objVARIABLE_ITEM_NAME02.Height = 0;
            objVARIABLE_ITEM_NAME02.Decimal_Point = 0;
            objVARIABLE_ITEM_NAME02.STATUS_CODE =  "";
            objVARIABLE_ITEM_NAME02.Compulsory = false;
            objVARIABLE_ITEM_NAME02.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_NAME02");
            objVARIABLE_ITEM_NAME02.COLSPAN = 6;
            objVARIABLE_ITEM_NAME02.ROWSPAN = 1;
            objVARIABLE_ITEM_NAME02.Index = 104000;
            objVARIABLE_ITEM_NAME02.NEW_LINE = true;
            objVARIABLE_ITEM_NAME02.NEW_CELL = true;
            objVARIABLE_ITEM_NAME02.LINE_REVEAL = false;
            oXForm.AddObject(objVARIABLE_ITEM_NAME02);

            // UOM_CODE sets NEW_LINE true and CAT_CODE sets it false, with lengths 6 and 8; this
            // pairing of true then false repeats through the groups below.
            objVARIABLE_UOM_CODE.Name = ("Txt_VARIABLE_UOM_CODE");
            objVARIABLE_UOM_CODE.OnBlurEvents = "";
            objVARIABLE_UOM_CODE.Length = 6;
            objVARIABLE_UOM_CODE.Height = 0;
            objVARIABLE_UOM_CODE.Decimal_Point = 0;
            objVARIABLE_UOM_CODE.STATUS_CODE =  "";
            objVARIABLE_UOM_CODE.Compulsory = false;
            objVARIABLE_UOM_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UOM_CODE");
            objVARIABLE_UOM_CODE.COLSPAN = 1;
            objVARIABLE_UOM_CODE.ROWSPAN = 1;
            objVARIABLE_UOM_CODE.Index = 105000;
            objVARIABLE_UOM_CODE.NEW_LINE = true;
            objVARIABLE_UOM_CODE.NEW_CELL = true;
            objVARIABLE_UOM_CODE.LINE_REVEAL = false;
            oXForm.AddObject(objVARIABLE_UOM_CODE);

            objVARIABLE_CAT_CODE.Name = ("Txt_VARIABLE_CAT_CODE");
            objVARIABLE_CAT_CODE.OnBlurEvents = "";
            objVARIABLE_CAT_CODE.Length = 8;
            objVARIABLE_CAT_CODE.Height = 0;
            objVARIABLE_CAT_CODE.Decimal_Point = 0;
            objVARIABLE_CAT_CODE.STATUS_CODE =  "";
            objVARIABLE_CAT_CODE.Compulsory = false;
            objVARIABLE_CAT_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_CAT_CODE");
            objVARIABLE_CAT_CODE.COLSPAN = 1;
            objVARIABLE_CAT_CODE.ROWSPAN = 1;
            objVARIABLE_CAT_CODE.Index = 106000;
            objVARIABLE_CAT_CODE.NEW_LINE = false;
            objVARIABLE_CAT_CODE.NEW_CELL = true;
            objVARIABLE_CAT_CODE.LINE_REVEAL = false;
            oXForm.AddObject(objVARIABLE_CAT_CODE);

            // UOW_CODE sets LINE_REVEAL true, as do INN_GW and CTN_GW, the first field of each
            // later group; all other fixed controls set it false.
            objDIMTBLM_UOW_CODE.Name = ("Txt_DIMTBLM_UOW_CODE");
            objDIMTBLM_UOW_CODE.OnBlurEvents = "";
            objDIMTBLM_UOW_CODE.Length = 6;
            objDIMTBLM_UOW_CODE.Height = 0;
            objDIMTBLM_UOW_CODE.Decimal_Point = 0;
            objDIMTBLM_UOW_CODE.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_UOW_CODE.Compulsory = false;
            objDIMTBLM_UOW_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UOW_CODE");
            objDIMTBLM_UOW_CODE.COLSPAN = 1;
            objDIMTBLM_UOW_CODE.ROWSPAN = 1;
            objDIMTBLM_UOW_CODE.Index = 107000;
            objDIMTBLM_UOW_CODE.NEW_LINE = true;
            objDIMTBLM_UOW_CODE.NEW_CELL = true;
            objDIMTBLM_UOW_CODE.LINE_REVEAL = true;
            oXForm.AddObject(objDIMTBLM_UOW_CODE);

            // Fills the UOW list from option code OPT_UOW_CODE immediately after the control is
            // added to the form.
            Opt.OPT_CODE = "OPT_UOW_CODE";
            Opt.Process();
            objDIMTBLM_UOW_CODE.Option = Opt.Option;
            objDIMTBLM_UOD_CODE.Name = ("Txt_DIMTBLM_UOD_CODE");
            objDIMTBLM_UOD_CODE.OnBlurEvents = "";
            objDIMTBLM_UOD_CODE.Length = 6;
            objDIMTBLM_UOD_CODE.Height = 0;
            objDIMTBLM_UOD_CODE.Decimal_Point = 0;
            objDIMTBLM_UOD_CODE.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_UOD_CODE.Compulsory = false;
            objDIMTBLM_UOD_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UOD_CODE");
            objDIMTBLM_UOD_CODE.COLSPAN = 1;
            objDIMTBLM_UOD_CODE.ROWSPAN = 1;
            objDIMTBLM_UOD_CODE.Index = 108000;
            objDIMTBLM_UOD_CODE.NEW_LINE = false;
            objDIMTBLM_UOD_CODE.NEW_CELL = true;
            objDIMTBLM_UOD_CODE.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_UOD_CODE);

            // The same XOption is re-pointed to OPT_UOD_CODE and processed again, so the UOW list
            // must already have taken its Option.
            Opt.OPT_CODE = "OPT_UOD_CODE";
            Opt.Process();
            objDIMTBLM_UOD_CODE.Option = Opt.Option;
            // Quantities are 18 long with 0 decimal places and can be edited in ADDNEW and UPDATE
            // status.
            objDIMTBLM_INN_QTY.Name = ("Txt_DIMTBLM_INN_QTY");
            objDIMTBLM_INN_QTY.OnBlurEvents = "";
            objDIMTBLM_INN_QTY.Length = 18;
            objDIMTBLM_INN_QTY.Height = 0;
            objDIMTBLM_INN_QTY.Decimal_Point = 0;
            objDIMTBLM_INN_QTY.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_INN_QTY.Compulsory = false;
            objDIMTBLM_INN_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_INN_QTY");
            objDIMTBLM_INN_QTY.COLSPAN = 1;
            objDIMTBLM_INN_QTY.ROWSPAN = 1;
            objDIMTBLM_INN_QTY.Index = 109000;
            objDIMTBLM_INN_QTY.NEW_LINE = true;
            objDIMTBLM_INN_QTY.NEW_CELL = true;
            objDIMTBLM_INN_QTY.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_INN_QTY);

            objDIMTBLM_CTN_QTY.Name = ("Txt_DIMTBLM_CTN_QTY");
            objDIMTBLM_CTN_QTY.OnBlurEvents = "";
            objDIMTBLM_CTN_QTY.Length = 18;
            objDIMTBLM_CTN_QTY.Height = 0;
            objDIMTBLM_CTN_QTY.Decimal_Point = 0;
            objDIMTBLM_CTN_QTY.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_CTN_QTY.Compulsory = false;
            objDIMTBLM_CTN_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_QTY");
            objDIMTBLM_CTN_QTY.COLSPAN = 1;
            objDIMTBLM_CTN_QTY.ROWSPAN = 1;
            objDIMTBLM_CTN_QTY.Index = 110000;
            objDIMTBLM_CTN_QTY.NEW_LINE = false;
            objDIMTBLM_CTN_QTY.NEW_CELL = true;
            objDIMTBLM_CTN_QTY.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_CTN_QTY);

            // Inner weights and dimensions use 3 decimal places; GW opens the group with NEW_LINE
            // true, and NW follows with false.
            objDIMTBLM_INN_GW.Name = ("Txt_DIMTBLM_INN_GW");
            objDIMTBLM_INN_GW.OnBlurEvents = "";
            objDIMTBLM_INN_GW.Length = 18;
            objDIMTBLM_INN_GW.Height = 0;
            objDIMTBLM_INN_GW.Decimal_Point = 3;
            objDIMTBLM_INN_GW.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_INN_GW.Compulsory = false;
            objDIMTBLM_INN_GW.Caption = _Captions.Caption(UID_CODE, "lbl_INN_GW");
            objDIMTBLM_INN_GW.COLSPAN = 1;
            objDIMTBLM_INN_GW.ROWSPAN = 1;
            objDIMTBLM_INN_GW.Index = 111000;
            objDIMTBLM_INN_GW.NEW_LINE = true;
            objDIMTBLM_INN_GW.NEW_CELL = true;
            objDIMTBLM_INN_GW.LINE_REVEAL = true;
            oXForm.AddObject(objDIMTBLM_INN_GW);

            objDIMTBLM_INN_NW.Name = ("Txt_DIMTBLM_INN_NW");
            objDIMTBLM_INN_NW.OnBlurEvents = "";
            objDIMTBLM_INN_NW.Length = 18;
            objDIMTBLM_INN_NW.Height = 0;
            objDIMTBLM_INN_NW.Decimal_Point = 3;
            objDIMTBLM_INN_NW.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_INN_NW.Compulsory = false;
            objDIMTBLM_INN_NW.Caption = _Captions.Caption(UID_CODE, "lbl_INN_NW");
            objDIMTBLM_INN_NW.COLSPAN = 1;
            objDIMTBLM_INN_NW.ROWSPAN = 1;
            objDIMTBLM_INN_NW.Index = 112000;
            objDIMTBLM_INN_NW.NEW_LINE = false;
            objDIMTBLM_INN_NW.NEW_CELL = true;
            objDIMTBLM_INN_NW.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_INN_NW);

            objDIMTBLM_INN_L.Name = ("Txt_DIMTBLM_INN_L");
            objDIMTBLM_INN_L.OnBlurEvents = "";
            objDIMTBLM_INN_L.Length = 18;
            objDIMTBLM_INN_L.Height = 0;
            objDIMTBLM_INN_L.Decimal_Point = 3;
            objDIMTBLM_INN_L.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_INN_L.Compulsory = false;
            objDIMTBLM_INN_L.Caption = _Captions.Caption(UID_CODE, "lbl_INN_L");
            objDIMTBLM_INN_L.COLSPAN = 1;
            objDIMTBLM_INN_L.ROWSPAN = 1;
            objDIMTBLM_INN_L.Index = 113000;
            objDIMTBLM_INN_L.NEW_LINE = true;
            objDIMTBLM_INN_L.NEW_CELL = true;
            objDIMTBLM_INN_L.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_INN_L);

            objDIMTBLM_INN_W.Name = ("Txt_DIMTBLM_INN_W");
            objDIMTBLM_INN_W.OnBlurEvents = "";
            objDIMTBLM_INN_W.Length = 18;
            objDIMTBLM_INN_W.Height = 0;
            objDIMTBLM_INN_W.Decimal_Point = 3;
            objDIMTBLM_INN_W.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_INN_W.Compulsory = false;
            objDIMTBLM_INN_W.Caption = _Captions.Caption(UID_CODE, "lbl_INN_W");
            objDIMTBLM_INN_W.COLSPAN = 1;
            objDIMTBLM_INN_W.ROWSPAN = 1;
            objDIMTBLM_INN_W.Index = 114000;
            objDIMTBLM_INN_W.NEW_LINE = false;
            objDIMTBLM_INN_W.NEW_CELL = true;
            objDIMTBLM_INN_W.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_INN_W);

            objDIMTBLM_INN_H.Name = ("Txt_DIMTBLM_INN_H");
            objDIMTBLM_INN_H.OnBlurEvents = "";
            objDIMTBLM_INN_H.Length = 18;
            objDIMTBLM_INN_H.Height = 0;
            objDIMTBLM_INN_H.Decimal_Point = 3;
            objDIMTBLM_INN_H.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_INN_H.Compulsory = false;
            objDIMTBLM_INN_H.Caption = _Captions.Caption(UID_CODE, "lbl_INN_H");
            objDIMTBLM_INN_H.COLSPAN = 1;
            objDIMTBLM_INN_H.ROWSPAN = 1;
            objDIMTBLM_INN_H.Index = 115000;
            objDIMTBLM_INN_H.NEW_LINE = false;
            objDIMTBLM_INN_H.NEW_CELL = true;
            objDIMTBLM_INN_H.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_INN_H);

            // The inner CBM and CFT boxes have an empty STATUS_CODE, unlike the editable inner
            // fields, though setValue still reads them.
            objDIMTBLM_INN_CBM.Name = ("Txt_DIMTBLM_INN_CBM");
            objDIMTBLM_INN_CBM.OnBlurEvents = "";
            objDIMTBLM_INN_CBM.Length = 18;
            objDIMTBLM_INN_CBM.Height = 0;
            objDIMTBLM_INN_CBM.Decimal_Point = 3;
            objDIMTBLM_INN_CBM.STATUS_CODE =  "";
            objDIMTBLM_INN_CBM.Compulsory = false;
            objDIMTBLM_INN_CBM.Caption = _Captions.Caption(UID_CODE, "lbl_INN_CBM");
            objDIMTBLM_INN_CBM.COLSPAN = 1;
            objDIMTBLM_INN_CBM.ROWSPAN = 1;
            objDIMTBLM_INN_CBM.Index = 116000;
            objDIMTBLM_INN_CBM.NEW_LINE = true;
            objDIMTBLM_INN_CBM.NEW_CELL = true;
            objDIMTBLM_INN_CBM.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_INN_CBM);

            objDIMTBLM_INN_CFT.Name = ("Txt_DIMTBLM_INN_CFT");
            objDIMTBLM_INN_CFT.OnBlurEvents = "";
            objDIMTBLM_INN_CFT.Length = 18;
            objDIMTBLM_INN_CFT.Height = 0;
            objDIMTBLM_INN_CFT.Decimal_Point = 3;
            objDIMTBLM_INN_CFT.STATUS_CODE =  "";
            objDIMTBLM_INN_CFT.Compulsory = false;
            objDIMTBLM_INN_CFT.Caption = _Captions.Caption(UID_CODE, "lbl_INN_CFT");
            objDIMTBLM_INN_CFT.COLSPAN = 1;
            objDIMTBLM_INN_CFT.ROWSPAN = 1;
            objDIMTBLM_INN_CFT.Index = 117000;
            objDIMTBLM_INN_CFT.NEW_LINE = false;
            objDIMTBLM_INN_CFT.NEW_CELL = true;
            objDIMTBLM_INN_CFT.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_INN_CFT);

            // The carton group repeats the inner group's settings with Index 118000 to 124000.
            objDIMTBLM_CTN_GW.Name = ("Txt_DIMTBLM_CTN_GW");
            objDIMTBLM_CTN_GW.OnBlurEvents = "";
            objDIMTBLM_CTN_GW.Length = 18;
            objDIMTBLM_CTN_GW.Height = 0;
            objDIMTBLM_CTN_GW.Decimal_Point = 3;
            objDIMTBLM_CTN_GW.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_CTN_GW.Compulsory = false;
            objDIMTBLM_CTN_GW.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_GW");
            objDIMTBLM_CTN_GW.COLSPAN = 1;
            objDIMTBLM_CTN_GW.ROWSPAN = 1;
            objDIMTBLM_CTN_GW.Index = 118000;
            objDIMTBLM_CTN_GW.NEW_LINE = true;
            objDIMTBLM_CTN_GW.NEW_CELL = true;
            objDIMTBLM_CTN_GW.LINE_REVEAL = true;
            oXForm.AddObject(objDIMTBLM_CTN_GW);

            objDIMTBLM_CTN_NW.Name = ("Txt_DIMTBLM_CTN_NW");
            objDIMTBLM_CTN_NW.OnBlurEvents = "";
            objDIMTBLM_CTN_NW.Length = 18;
            objDIMTBLM_CTN_NW.Height = 0;
            objDIMTBLM_CTN_NW.Decimal_Point = 3;
            objDIMTBLM_CTN_NW.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_CTN_NW.Compulsory = false;
            objDIMTBLM_CTN_NW.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_NW");
            objDIMTBLM_CTN_NW.COLSPAN = 1;
            objDIMTBLM_CTN_NW.ROWSPAN = 1;
            objDIMTBLM_CTN_NW.Index = 119000;
            objDIMTBLM_CTN_NW.NEW_LINE = false;
            objDIMTBLM_CTN_NW.NEW_CELL = true;
            objDIMTBLM_CTN_NW.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_CTN_NW);

            objDIMTBLM_CTN_L.Name = ("Txt_DIMTBLM_CTN_L");
            objDIMTBLM_CTN_L.OnBlurEvents = "";
            objDIMTBLM_CTN_L.Length = 18;
            objDIMTBLM_CTN_L.Height = 0;
            objDIMTBLM_CTN_L.Decimal_Point = 3;
            objDIMTBLM_CTN_L.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_CTN_L.Compulsory = false;
            objDIMTBLM_CTN_L.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_L");
            objDIMTBLM_CTN_L.COLSPAN = 1;
            objDIMTBLM_CTN_L.ROWSPAN = 1;
            objDIMTBLM_CTN_L.Index = 120000;
            objDIMTBLM_CTN_L.NEW_LINE = true;
            objDIMTBLM_CTN_L.NEW_CELL = true;
            objDIMTBLM_CTN_L.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_CTN_L);

            objDIMTBLM_CTN_W.Name = ("Txt_DIMTBLM_CTN_W");
            objDIMTBLM_CTN_W.OnBlurEvents = "";
            objDIMTBLM_CTN_W.Length = 18;
            objDIMTBLM_CTN_W.Height = 0;
            objDIMTBLM_CTN_W.Decimal_Point = 3;
            objDIMTBLM_CTN_W.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_CTN_W.Compulsory = false;
            objDIMTBLM_CTN_W.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_W");
            objDIMTBLM_CTN_W.COLSPAN = 1;
            objDIMTBLM_CTN_W.ROWSPAN = 1;
            objDIMTBLM_CTN_W.Index = 121000;
            objDIMTBLM_CTN_W.NEW_LINE = false;
            objDIMTBLM_CTN_W.NEW_CELL = true;
            objDIMTBLM_CTN_W.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_CTN_W);

            objDIMTBLM_CTN_H.Name = ("Txt_DIMTBLM_CTN_H");
            objDIMTBLM_CTN_H.OnBlurEvents = "";
            objDIMTBLM_CTN_H.Length = 18;
            objDIMTBLM_CTN_H.Height = 0;
            objDIMTBLM_CTN_H.Decimal_Point = 3;
            objDIMTBLM_CTN_H.STATUS_CODE =  "ADDNEW,UPDATE";
            objDIMTBLM_CTN_H.Compulsory = false;
            objDIMTBLM_CTN_H.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_H");
            objDIMTBLM_CTN_H.COLSPAN = 1;
            objDIMTBLM_CTN_H.ROWSPAN = 1;
            objDIMTBLM_CTN_H.Index = 122000;
            objDIMTBLM_CTN_H.NEW_LINE = false;
            objDIMTBLM_CTN_H.NEW_CELL = true;
            objDIMTBLM_CTN_H.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_CTN_H);

            objDIMTBLM_CTN_CBM.Name = ("Txt_DIMTBLM_CTN_CBM");
            objDIMTBLM_CTN_CBM.OnBlurEvents = "";
            objDIMTBLM_CTN_CBM.Length = 18;
            objDIMTBLM_CTN_CBM.Height = 0;
            objDIMTBLM_CTN_CBM.Decimal_Point = 3;
            objDIMTBLM_CTN_CBM.STATUS_CODE =  "";
            objDIMTBLM_CTN_CBM.Compulsory = false;
            objDIMTBLM_CTN_CBM.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_CBM");
            objDIMTBLM_CTN_CBM.COLSPAN = 1;
            objDIMTBLM_CTN_CBM.ROWSPAN = 1;
            objDIMTBLM_CTN_CBM.Index = 123000;
            objDIMTBLM_CTN_CBM.NEW_LINE = true;
            objDIMTBLM_CTN_CBM.NEW_CELL = true;
            objDIMTBLM_CTN_CBM.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_CTN_CBM);

            objDIMTBLM_CTN_CFT.Name = ("Txt_DIMTBLM_CTN_CFT");
            objDIMTBLM_CTN_CFT.OnBlurEvents = "";
            objDIMTBLM_CTN_CFT.Length = 18;
            objDIMTBLM_CTN_CFT.Height = 0;
            objDIMTBLM_CTN_CFT.Decimal_Point = 3;
            objDIMTBLM_CTN_CFT.STATUS_CODE =  "";
            objDIMTBLM_CTN_CFT.Compulsory = false;
            objDIMTBLM_CTN_CFT.Caption = _Captions.Caption(UID_CODE, "lbl_CTN_CFT");
            objDIMTBLM_CTN_CFT.COLSPAN = 1;
            objDIMTBLM_CTN_CFT.ROWSPAN = 1;
            objDIMTBLM_CTN_CFT.Index = 124000;
            objDIMTBLM_CTN_CFT.NEW_LINE = false;
            objDIMTBLM_CTN_CFT.NEW_CELL = true;
            objDIMTBLM_CTN_CFT.LINE_REVEAL = false;
            oXForm.AddObject(objDIMTBLM_CTN_CFT);


            // CDF
            CDF.Process();

            AComponent aWeb;
            // Each definition becomes one control, configured from its own columns and added to
            // both the form and _ZZCDFElect. An empty ZZCDFS adds nothing.
            foreach (VContexts vc in CDF.ZZCDFS)
            {
                // Control type for a custom field from its CDF_TP_CODE: D date, L check box,
                // N float. Anything that matches none of these becomes a plain text box.
                if (vc.getValue("CDF_TP_CODE") == "D")
                {
                    aWeb = new WebDateBox();
                }
                else if (vc.getValue("CDF_TP_CODE") == "L")
                {
                    aWeb = new WebCheckBox();
                }
				else if (vc.getValue("CDF_TP_CODE") == "N")
				{
					aWeb = new WebFloatBox();
				}
                else
                {
                    aWeb = new WebTextBox();
                }      
                // The name is "Txt_CDF_" plus CDF_CODE, so two definitions with the same code
                // would give two controls with the same name.
                aWeb.Name = "Txt_CDF_" + vc.getValue("CDF_CODE");
                aWeb.Length = vc.getInteger("CDF_LENGTH");
                aWeb.Height = 1;
                aWeb.Decimal_Point = vc.getInteger("DECIMAL_POINT");
                aWeb.STATUS_CODE = vc.getValue("STATUS_CODE");
                // A control is compulsory exactly when its COLUMN_NULLABLE value is false.
                aWeb.Compulsory = !vc.getBoolean("COLUMN_NULLABLE");
                // A LABEL_ID is resolved through the loaded captions; without one, CDF_NAME01 is
                // shown as the label text.
                if (vc.getValue("LABEL_ID") != "")
                {
                    aWeb.Caption = _Captions.Caption(UID_CODE, vc.getValue("LABEL_ID"));
                }
                else
                {
                    aWeb.Caption = vc.getValue("CDF_NAME01");
                }
                aWeb.COLSPAN = 1;
                aWeb.ROWSPAN = 1;
                // Index comes straight from ORDINAL, on the same scale as the fixed controls'
                // 102000 to 124000. For example, ORDINAL 105500 lies between UOM_CODE's 105000 and
                // CAT_CODE's 106000.
                aWeb.Index = vc.getInteger("ORDINAL");
                aWeb.NEW_LINE = true;
                aWeb.NEW_CELL = true;
                aWeb.LINE_REVEAL = false;
                _ZZCDFElect.Add(aWeb);
                oXForm.AddObject(aWeb);
            }

            // When the logon user lacks the "SECURITY_CODE" right for this screen, none of these
            // captions reach the form, though getValue still sets their text.
            if (_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
            {
                

                // CODE1, CODE3, CODE5, RIGHT and both DATE captions set NEW_LINE true. CODE2,
                // CODE4, CODE6 and both USER captions leave it at its default, and these captions
                // go through AuthObject rather than AddObject.
                objDIMTBLM_USECURITY_CODE1.NEW_LINE = true;
                objDIMTBLM_USECURITY_CODE1.Name = "Txt_DIMTBLM_USECURITY_CODE1";
                objDIMTBLM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");
                oXForm.AuthObject(objDIMTBLM_USECURITY_CODE1);
                           

               
                    objDIMTBLM_USECURITY_CODE2.Name = "Txt_DIMTBLM_USECURITY_CODE2";
                    objDIMTBLM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");
                    oXForm.AuthObject(objDIMTBLM_USECURITY_CODE2);
                

                
                    objDIMTBLM_USECURITY_CODE3.NEW_LINE = true;
                    objDIMTBLM_USECURITY_CODE3.Name = "Txt_DIMTBLM_USECURITY_CODE3";
                    objDIMTBLM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");
                    oXForm.AuthObject(objDIMTBLM_USECURITY_CODE3);
                

                
                    objDIMTBLM_USECURITY_CODE4.Name = "Txt_DIMTBLM_USECURITY_CODE4";
                    objDIMTBLM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");
                    oXForm.AuthObject(objDIMTBLM_USECURITY_CODE4);
                

                
                    objDIMTBLM_USECURITY_CODE5.NEW_LINE = true;
                    objDIMTBLM_USECURITY_CODE5.Name = "Txt_DIMTBLM_USECURITY_CODE5";
                    objDIMTBLM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");
                    oXForm.AuthObject(objDIMTBLM_USECURITY_CODE5);
                

                
                    objDIMTBLM_USECURITY_CODE6.Name = "Txt_DIMTBLM_USECURITY_CODE6";
                    objDIMTBLM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");
                    oXForm.AuthObject(objDIMTBLM_USECURITY_CODE6);
                

                
				    objDIMTBLM_USECURITY_RIGHT.NEW_LINE = true;
				    objDIMTBLM_USECURITY_RIGHT.Name = "Txt_DIMTBLM_USECURITY_RIGHT";
				    objDIMTBLM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
				    oXForm.AuthObject(objDIMTBLM_USECURITY_RIGHT);
				

					// The stage caption sets NEW_LINE false explicitly; Render fills its text from
					// ZZVIEW_STAGEU_CODE.
					objDIMTBLM_USTAGE_CODE.NEW_LINE = false;
                    objDIMTBLM_USTAGE_CODE.Name = "Txt_DIMTBLM_USTAGE_CODE";
                    objDIMTBLM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");
                    oXForm.AuthObject(objDIMTBLM_USTAGE_CODE);
                

                
                    objDIMTBLM_UZADD_DATE.NEW_LINE = true;
                    objDIMTBLM_UZADD_DATE.Name = "Txt_DIMTBLM_UZADD_DATE";
                    objDIMTBLM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");
                    oXForm.AuthObject(objDIMTBLM_UZADD_DATE);
                

                
                    objDIMTBLM_UZADD_USER.Name = "Txt_DIMTBLM_UZADD_USER";
                    objDIMTBLM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");
                    oXForm.AuthObject(objDIMTBLM_UZADD_USER);
                

                
                    objDIMTBLM_UZCHG_DATE.NEW_LINE = true;
                    objDIMTBLM_UZCHG_DATE.Name = "Txt_DIMTBLM_UZCHG_DATE";
                    objDIMTBLM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");
                    oXForm.AuthObject(objDIMTBLM_UZCHG_DATE);
                

                
                    objDIMTBLM_UZCHG_USER.Name = "Txt_DIMTBLM_UZCHG_USER";
                    objDIMTBLM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");
                    oXForm.AuthObject(objDIMTBLM_UZCHG_USER);
                
            }

            // Added for every user, with STATUS_CODE "HIDDEN".
            objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
            objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
            objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
            objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
            objDATA_VFS_UXDIR_CODE.Index = 102002;
            objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
            oXForm.AddObject(objDATA_VFS_UXDIR_CODE);

            // Added with AuthObject for every user, outside the permission check, and shows the
            // screen code.
            objDIMTBLM_XUID_CODE.NEW_LINE = true;
            objDIMTBLM_XUID_CODE.Name = "Txt_DIMTBLM_XUID_CODE";
            objDIMTBLM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
            objDIMTBLM_XUID_CODE.Text = UID_CODE;
            oXForm.AuthObject(objDIMTBLM_XUID_CODE);
            _Captions.Caption(UID_CODE, "lbl_XUID_CODE");

            // build xdepend

            XDepd.Process();
            oXForm.AddXDepend(XDepd.Depends);

            // The finished form goes to the window before the grid.
            oWindow.AddWebForm(oXForm);

            // The grid uses the same query code that was stored in the status store and shows 15
            // rows per page.
            _WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
            _WebCellsPanel.Name = "Wxf";
            _WebCellsPanel.UID_CODE = UID_CODE;
            _WebCellsPanel.USQL_CODE = "QID02201B";
            _WebCellsPanel.STATUS_CODE = "VIEW";
            _WebCellsPanel.IsRender = true;
            _WebCellsPanel.DbName = DbName;
            _WebCellsPanel.PageSize = 15;
            _WebCellsPanel.OnInit(objHttpContext);
            _WebCellsPanel.WxfLook_Up =  true;
            // USQL_CODE was assigned "QID02201B" just above, so this test passes and the grid is
            // always added to the window.
            if (_WebCellsPanel.USQL_CODE != "")
            {
                oWindow.AddWxfPanel(_WebCellsPanel);
            }

            oWindow.DbName = DbName;
            // Window initialisation runs last, once its panels, lookup, form and grid are all in
            // place.
            oWindow.OnInit(objHttpContext);
        }

        /// <summary>
        /// Requires OnInit to have run, for Trans, the grid and the window. It builds the toolbar,
        /// pushes the view status and stage into the store, window and grid, applies any lookup
        /// filter, processes the grid, and finally renders the window.
        /// </summary>
        public void Render(System.Web.UI.HtmlTextWriter objTextWriter)
        {

            // Records the grid's view status and the current stage in the panels before the
            // toolbar is built.
            objWebPanels.setValue(UID_CODE, "view_status", _WebCellsPanel.VIEW_STATUS);
            objWebPanels[UID_CODE, "stage"] = this.ZZVIEW_STAGEU_CODE;

            // tool bar
            dbToolbar aToolbar = new dbToolbar();
            // The toolbar's buttons depend on the entity's DATA_STATUS_CODE, so set or load the
            // entity before Render.
            aToolbar.BTNS_CODE = "BASIC;" ;
            aToolbar.UID_CODE = UID_CODE;

            aToolbar.Trans = Trans;
            aToolbar.DATA_STATUS_CODE = _UID02201BEntity.DATA_STATUS_CODE;
            aToolbar.Process();
            objWebBTNS = aToolbar.XWebBTNS;

            ZZBTNS objZzBtn1 = new ZZBTNS();

            objZzBtn1.BTNS_CODE = "UID02201B_FUNS;Basic_VFS";
            objZzBtn1.UID_CODE = UID_CODE;
            objZzBtn1.BTN_CLASS_CODE = "FUNS";
            objZzBtn1.Trans = Trans;
            objZzBtn1.DATA_STATUS_CODE = _UID02201BEntity.DATA_STATUS_CODE;
            objZzBtn1.Process();
            if (objZzBtn1.BTNS != null)
            {
            }

            ZZBTNS objZzBtn5 = new ZZBTNS();

            objZzBtn5.BTNS_CODE = "ADVANCE;UID02201B";
            objZzBtn5.UID_CODE = UID_CODE;
            objZzBtn5.BTN_CLASS_CODE = "PRINT";
            objZzBtn5.VIEW_STAGEU_CODE = this.ZZVIEW_STAGEU_CODE;
            objZzBtn5.Trans = Trans;
            objZzBtn5.DATA_STATUS_CODE = _UID02201BEntity.DATA_STATUS_CODE;
            objZzBtn5.Process();
            if (objZzBtn5.BTNS != null)
            {
            }

            // Only the dbToolbar buttons are put on the window.
            oWindow.AddToolBar(objWebBTNS);

            // The stage caption is refreshed here, so any ZZVIEW_STAGEU_CODE set between OnInit
            // and Render is the value shown and stored.
            objDIMTBLM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;
            // Writes the current view status and stage back into the status store, then gives the
            // same values to the window.
            _STATUS_DATA["ZZVIEW_STATUS_CODE"] = this.ZZVIEW_STATUS_CODE;
            _STATUS_DATA["ZZVIEW_STAGEU_CODE"] = this.ZZVIEW_STAGEU_CODE;
            oWindow.VIEW_STATUS_CODE = this.ZZVIEW_STATUS_CODE;
            oWindow.VIEW_STAGEU_CODE = this.ZZVIEW_STAGEU_CODE;

            _WebCellsPanel.Trans = Trans;
            _WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
            _WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
            _WebCellsPanel.ZZEventArgs = ZZEventArgs;
            // The grid receives the entity's PK_DATA as its Pointer_Value, together with the view
            // codes and event arguments.
            _WebCellsPanel.Pointer_Value = _UID02201BEntity.PK_DATA;

            // A filter is added only when both an option and lookup text are present; otherwise
            // the grid is processed unfiltered.
            if (_WebCellsPanel.USQL_CODE != "")
            {
                if (_WebOption.Text != "" && _WebLookup.Text != "")
                {
                    // Builds ";DIMTBLM.ITEM_NO;DIMTBLM.UOW_CODE;DIMTBLM.UOD_CODE", the same three
                    // keys added to the option list in OnInit.
                    string xWords = "";
                    xWords += ";DIMTBLM.ITEM_NO";
                    xWords += ";DIMTBLM.UOW_CODE";
                    xWords += ";DIMTBLM.UOD_CODE";
                    ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + _WebOption.Text);
                    // The semicolon test comes first. Text containing ";" is passed on as a column
                    // list under the any-column tag. Exactly "ZZLOOKUP_ANY_COLUMN" is expanded to
                    // the three columns. Anything else, such as "DIMTBLM.UOW_CODE" with lookup
                    // "KG", becomes AddXWhereClause("", "DIMTBLM.UOW_CODE", "KG").
                    if (_WebOption.Text.IndexOf(";") >= 0)
                    {
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN" , _WebOption.Text, _WebLookup.Text);
                    }
                    else if (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN")
                    {
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", xWords, _WebLookup.Text);
                    }else{
                        _WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);
                    } 
                }
            }

            // The grid is processed only after its filter and Pointer_Value are set.
            _WebCellsPanel.Process();

            // The window gets the status store, screen code, context and exception list before it
            // renders.
            oWindow.WindowsStatus = _STATUS_DATA;
            oWindow.UID_CODE = UID_CODE;
            oWindow.Template = "";

            oWindow.Trans = Trans;
            oWindow.Exceptions = Exceptions;
            oWindow.Render(objTextWriter);
        }

        #endregion

        #region Property

        /// <short_remark>
        /// Entity file property
        /// </short_remark>
        public UID02201BE Entity
        {
            // Replaces the shared entity, which setValue, getValue and Render all use afterwards.
            set
            {
                // Set EntityDynamicClass To Entity Property
                this._UID02201BEntity = value;
            }
            // Returns the same entity object that setValue fills.
            get
            {
                // Get EntityDynamicClass From Entity Property
                return this._UID02201BEntity;
            }
        }

        /// <summary>
        /// Reads and writes the lookup's Text; Render applies it only together with a non-empty
        /// ZZWebOption.
        /// </summary>
        public string ZZLookup
        {
            set
            {
                this._WebLookup.Text = value;
            }
            get { return this._WebLookup.Text; }
        }

        /// <summary>
        /// The chosen quick-lookup column key or keys, which Render turns into a grid filter.
        /// </summary>
        public string ZZWebOption
        {
            set
            {
                this._WebOption.Text = value;
                
            }
            get { return this._WebOption.Text; }
        }

        /// <summary>
        /// OnInit replaces the panels with those from dbTab, so a value set before OnInit does not
        /// survive it.
        /// </summary>
        public WebPanels ZZPanels
        {
            set
            {
                this.objWebPanels = value;
            }
            get { return this.objWebPanels; }
        }

        /// <short_remark>
		/// Database name
		/// </short_remark>
		public string DbName
		{
			// OnInit overwrites this with ZZGeneral.DbName(), so a value set beforehand is lost.
			set
			{
                this._DbName = value;
			}
			get { return this._DbName; }
		}

        /// <summary>
        /// OnInit overwrites this from the status store; it keys the live-block lookups and is
        /// passed to the converter and window.
        /// </summary>
        public string ZZLiveBlock
        {
            set
            {
                this._ZZLiveBlock = value;
            }
            get { return this._ZZLiveBlock; }
        }

        /// <summary>
        /// Filled in OnInit from the live block and used as the user in the security access check.
        /// </summary>
        public string ZZLOGON_ID
        {
            set
            {
                this._ZZLOGON_ID = value;
            }
            get { return this._ZZLOGON_ID; }
        }

        /// <summary>
        /// Loaded from the status store in OnInit.
        /// </summary>
        public string ZZEventOpts
        {
            set
            {
                this._ZZEventOpts = value;
            }
            get { return this._ZZEventOpts; }
        }

        /// <summary>
        /// Read from the status store in OnInit and written back in Render, so a value set between
        /// the two is what gets stored.
        /// </summary>
        public string ZZVIEW_STATUS_CODE
        {
            set
            {
                this._ZZVIEW_STATUS_CODE = value;
            }
            get { return this._ZZVIEW_STATUS_CODE; }
        }

        /// <summary>
        /// Like the view status, this is read in OnInit and written back in Render; it also sets
        /// the stage caption and the window's and grid's stage.
        /// </summary>
        public string ZZVIEW_STAGEU_CODE
        {
            set
            {
                this._ZZVIEW_STAGEU_CODE = value;
            }
            get { return this._ZZVIEW_STAGEU_CODE; }
        }

        public string ZZEventStatus
        {
            set
            {
                this._ZZEventStatus = value;
            }
            get { return this._ZZEventStatus; }
        }

        public string ZZEventStage
        {
            set
            {
                this._ZZEventStage = value;
            }
            get { return this._ZZEventStage; }
        }

        /// <summary>
        /// Loaded in OnInit and passed to the grid in Render.
        /// </summary>
        public string ZZEventArgs
        {
            set
            {
                this._ZZEventArgs = value;
            }
            get { return this._ZZEventArgs; }
        }

        /// <summary>
        /// Filled from the status store, or from the live block when that is empty, and passed to
        /// the window.
        /// </summary>
        public string LOGON_LANG
        {
            set
            {
                this._LOGON_LANG = value;
            }
            get { return this._LOGON_LANG; }
        }

        public string ATVT_CODE
        {
            set
            {
                this._ATVT_CODE = value;
            }
            get { return this._ATVT_CODE; }
        }

        /// <summary>
        /// Backed by a field that starts as "NONE"; the toolbars read the entity's own
        /// DATA_STATUS_CODE, not this property.
        /// </summary>
        public string DATA_STATUS_CODE
        {
            set
            {
                this._DATA_STATUS_CODE = value;
            }
            get { return this._DATA_STATUS_CODE; }
        }

        #endregion

    }

}
