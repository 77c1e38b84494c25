/*********************************
 * 程式名: UID02201BUI.cs
 * Version: 0EMIN
 * UIE:     Ver12 - 081
 * Table Create Date: 2010-01-07 15:41:34
 * 功能說明：商店貨號單位尺吋維護
 * */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.UI;

using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Dot.StreamObject;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Drives the UID02201B page. OnInit wires the view into the base class, Process opens a
	/// writeable StreamContext, hands it to UID02201BM and runs base.Process inside one try block,
	/// and Render writes the view out. Each event handler sends the view's entity to a UID02201BM
	/// method, copies the returned entity into the view only on success, and always copies its
	/// Exceptions back. OnDefault, OnUpdate, OnAddNew and OnDelete commit Trans when that list is
	/// empty; OnUserDef does not.
	/// </summary>
	public class UID02201BUI : BaseAction
	{
        /// <summary>
        /// Passed as the tag to every ZZTrace call in this class.
        /// </summary>
        private const string ZFILE_NAME = "UID02201BC";
        private const string IXLELIN_EDITION = "MIN";
        public UID02201BUI()
        {
        }

        #region UI Variable Definition
        /// <summary>
        /// One instance is shared by every handler on this object. Data entries written by a LOOKUP
        /// retrieve stay on it for any later call on the same object, such as the
        /// OnRetrieve("NEXT") made by OnDelete.
        /// </summary>
        private XEventArgs _XEventArgs = new XEventArgs();

        private WebLookup objWebLookup = new WebLookup();
        
        private WebOption objWebOption = new WebOption();

        private WebCellsPanel oWebWxfPanel = new WebCellsPanel();
        
        private ZZCaptions _Captions = new ZZCaptions();
        #endregion

        /// <summary>
        /// Process sets Trans and ZZLiveBlock on the model and calls Initialize before base.Process
        /// runs.
        /// </summary>
        private UID02201BM _UID02201BM = new UID02201BM();

        private UID02201BV _UID02201BV = new UID02201BV();

        #region Event Handler
        /// <summary>
        /// cDefined_Code picks how the search is prepared. LOOKUP fills the lookup data and column
        /// in _XEventArgs, while PICKUP and ACTIVETAB set oEntity.ITEM_NO. Any other code, such as
        /// "NEXT" from OnDelete, calls Retrieves with the view's entity unchanged.
        /// </summary>
        public override void OnRetrieve(string cDefined_Code)
        {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            
            UID02201BE oEntity = _UID02201BV.Entity;

            if (cDefined_Code == "LOOKUP")
            {
                if  (_UID02201BV.ZZWebOption != "")
		        {
		            // For a single named column, the lookup text and that column go to the model.
		            // Both are also saved under panel key "UID02201B", so an ACTIVETAB event can
		            // restore them.
		            if  (_UID02201BV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
		            {
		                _XEventArgs.Data["LOOKUP_DATA"]		  = _UID02201BV.ZZLookup;
		                _XEventArgs.Data["LOOKUP_COLUMN_NAME"]	  = _UID02201BV.ZZWebOption;

		                _UID02201BV.ZZPanels["UID02201B", "lookup"] = _UID02201BV.ZZLookup;
		                _UID02201BV.ZZPanels["UID02201B", "column"] = _UID02201BV.ZZWebOption;
		            }
		            else
		            {
		                // Each append adds a leading ';', so after three appends cANY_COLUMN is
		                // ";DIMTBLM.ITEM_NO;DIMTBLM.UOW_CODE;DIMTBLM.UOD_CODE", starting with an
		                // empty entry. The panel keeps the marker "ZZLOOKUP_ANY_COLUMN" rather
		                // than this list, so the list is rebuilt each time a LOOKUP runs with that
		                // option.
		                string cANY_COLUMN = "";
		                cANY_COLUMN = cANY_COLUMN + ";" + "DIMTBLM.ITEM_NO";
            cANY_COLUMN = cANY_COLUMN + ";" + "DIMTBLM.UOW_CODE";
            cANY_COLUMN = cANY_COLUMN + ";" + "DIMTBLM.UOD_CODE";
		                _XEventArgs.Data["LOOKUP_DATA"]		  = _UID02201BV.ZZLookup;
		                _XEventArgs.Data["LOOKUP_COLUMN_NAME"]	  = cANY_COLUMN;
		                _UID02201BV.ZZPanels["UID02201B", "lookup"] = _UID02201BV.ZZLookup;
		                _UID02201BV.ZZPanels["UID02201B", "column"] = "ZZLOOKUP_ANY_COLUMN";
		            }
		        }
		        else
		        {
		            // With no option chosen, the lookup searches ITEM_NO.
		            _XEventArgs.Data["LOOKUP_DATA"]		  = _UID02201BV.ZZLookup;
		            _XEventArgs.Data["LOOKUP_COLUMN_NAME"]	  = "ITEM_NO";
		            _UID02201BV.ZZPanels["UID02201B", "lookup"] = _UID02201BV.ZZLookup;
		            // Stores the (empty) option under "column", so ACTIVETAB restores the ITEM_NO lookup.
		            _UID02201BV.ZZPanels["UID02201B", "column"] = _UID02201BV.ZZWebOption;
		        }
            }
            else if (cDefined_Code == "PICKUP")
            {
                // ZZEventOpts is split into pairs on '|' and into key and value on '=', with
                // base64 decoding on, which is the key=value shape that PK_DATA in UID02201BE
                // encodes. Only the ITEM_NO entry is read.
                Spliter oSpliter = new Spliter(_UID02201BV.ZZEventOpts);
                oSpliter.Separator  = '|';
                oSpliter.Separatorb = '=';
                oSpliter.DecodeBase64 = true;
                oSpliter.Split();
                    
                // Can be use LOOKUP column name
                oEntity.ITEM_NO = oSpliter["ITEM_NO"];
            }
            else if(cDefined_Code == "ACTIVETAB")
            {
		        // Restores the view's lookup text, option and stage from panel key "UID02201B".
		        // Only ITEM_NO, read from "XITEM_NO", reaches Retrieves through oEntity, because
		        // _XEventArgs.Data is not filled on this path.
		        _UID02201BV.ZZLookup		= _UID02201BV.ZZPanels["UID02201B", "lookup"]; 
		        _UID02201BV.ZZWebOption	= _UID02201BV.ZZPanels["UID02201B", "column"]; 
                _UID02201BV.ZZEventStage   = _UID02201BV.ZZPanels["UID02201B", "stage"]; 
                
                oWebWxfPanel.VIEW_STATUS = _UID02201BV.ZZPanels.getVContexts("UID02201B", "view_status");

                oEntity.ITEM_NO = _UID02201BV.ZZPanels["UID02201B", "XITEM_NO"];
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 " );
            
            // Retrieves receives _XEventArgs with UDEF_CODE set to cDefined_Code, together with
            // the entity whose ITEM_NO may have been set above.
            UID02201BE objEntity = _UID02201BM.Retrieves(_XEventArgs, oEntity);
            
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);

            foreach (LogisticException oLogisticException in objEntity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oLogisticException.Name
                    + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx);
            }

            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);

            ZZTrace.Debug(ZFILE_NAME, objEntity.ITEM_NO);
            //接下來的DATA_STATUS_CODE判定事實上已無必要 僅保留架構
            if (cDefined_Code == "LOOKUP")
            {
                // Both branches apply the same rule. The result replaces the view's entity, and
                // the view's status and stage move to the event's, only when DATA_STATUS_CODE is
                // "Verified"; any other status leaves the view on its earlier entity.
                if  (objEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02201BV.Entity = objEntity;
                    _UID02201BV.ZZVIEW_STATUS_CODE = _UID02201BV.ZZEventStatus;
                    _UID02201BV.ZZVIEW_STAGEU_CODE = _UID02201BV.ZZEventStage;
                }
            }
            else
            {
                if  (objEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02201BV.Entity = objEntity;
                    _UID02201BV.ZZVIEW_STATUS_CODE = _UID02201BV.ZZEventStatus;
                    _UID02201BV.ZZVIEW_STAGEU_CODE = _UID02201BV.ZZEventStage;
                }
            }
            // Runs whatever the status, so errors from Retrieves reach the view even when the
            // entity was not replaced, and an empty list leaves the view with no errors.
            _UID02201BV.Exceptions = objEntity.Exceptions;
        }
        
        
        public override void OnDefault()
        {
            UID02201BE objEntity = _UID02201BM.Default(_UID02201BV.Entity);
            
            if (objEntity.Exceptions.Count == 0)
            {
                // Commits only when the model reported no exceptions. Otherwise nothing is
                // committed here, and Process closes Trans in its finally block.
                Trans.Commit();
                _UID02201BV.Entity = objEntity;
		        _UID02201BV.ZZVIEW_STATUS_CODE = _UID02201BV.ZZEventStatus;
                _UID02201BV.ZZVIEW_STAGEU_CODE = _UID02201BV.ZZEventStage;
            }
            _UID02201BV.Exceptions = objEntity.Exceptions;
        }
        
        
        public override void OnUpdate()
        {
            // Same success rule as OnDefault. The loop only traces each exception's Name, Logistic
            // and Refx, and changes nothing.
            UID02201BE objEntity = _UID02201BM.Update(_UID02201BV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);
            
            foreach (LogisticException oLogisticException in objEntity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oLogisticException.Name 
                    + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx);
            }

            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);
            
            if (objEntity.Exceptions.Count == 0)
            {
                Trans.Commit();
                _UID02201BV.Entity = objEntity;
		        _UID02201BV.ZZVIEW_STATUS_CODE = _UID02201BV.ZZEventStatus;
                _UID02201BV.ZZVIEW_STAGEU_CODE = _UID02201BV.ZZEventStage;
            }
            _UID02201BV.Exceptions = objEntity.Exceptions;
        }
        
        
        public override void OnAddNew()
        {
            // Same flow as OnUpdate, through UID02201BM.AddNew: the view takes the new entity and
            // Trans is committed only when its Exceptions list is empty.
            UID02201BE objEntity = _UID02201BM.AddNew(_UID02201BV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);
            
            foreach (LogisticException oLogisticException in objEntity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oLogisticException.Name 
                    + " - " + oLogisticException.Logistic + " - " + oLogisticException.Refx);
            }

            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);
            
            if (objEntity.Exceptions.Count == 0)
            {
                Trans.Commit();
                _UID02201BV.Entity = objEntity;
		        _UID02201BV.ZZVIEW_STATUS_CODE = _UID02201BV.ZZEventStatus;
                _UID02201BV.ZZVIEW_STAGEU_CODE = _UID02201BV.ZZEventStage;
            }
            _UID02201BV.Exceptions = objEntity.Exceptions;
        }
        
        
        public override void OnDelete()
        {
            UID02201BE objEntity = _UID02201BM.Delete(_UID02201BV.Entity);
            
            if (objEntity.Exceptions.Count == 0)
            {
                Trans.Commit();
		        
		        // After the delete commits, OnRetrieve("NEXT") matches none of its branches and
		        // retrieves with the view's current entity. It sets the view's Exceptions from
		        // that retrieve, but the assignment after this block replaces them with the
		        // delete's list, which is empty on this path, so retrieve errors are not shown.
		        OnRetrieve("NEXT");
		        // OnRetrieve sets these only for a Verified result. Setting them again here moves
		        // the view's status and stage even when the retrieve did not verify.
		        _UID02201BV.ZZVIEW_STATUS_CODE = _UID02201BV.ZZEventStatus;
                _UID02201BV.ZZVIEW_STAGEU_CODE = _UID02201BV.ZZEventStage;
                
 		    }
            _UID02201BV.Exceptions = objEntity.Exceptions;
        }
        public override void OnUserDef(string cAction_Code, string cDefined_Code)
        {
            // Fills _XEventArgs with the action, the defined code, the view's current status and
            // sender "UID02201B" before UserDefine runs. On success the entity and view state are
            // updated, but unlike the other handlers this one does not call Trans.Commit.
            _XEventArgs.UDEF_CODE = cDefined_Code;
            _XEventArgs.Events = cAction_Code;
            _XEventArgs.STATUS_CODE = _UID02201BV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender = "UID02201B";
            
            UID02201BE objEntity = _UID02201BM.UserDefine(_XEventArgs, _UID02201BV.Entity);

            if (objEntity.Exceptions.Count == 0)
            {
                _UID02201BV.Entity = objEntity;
		        _UID02201BV.ZZVIEW_STATUS_CODE = _UID02201BV.ZZEventStatus;
                _UID02201BV.ZZVIEW_STAGEU_CODE = _UID02201BV.ZZEventStage;
                
                ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
            }
            _UID02201BV.Exceptions = objEntity.Exceptions;
        }//end function OnUserDefine
        #endregion

        #region Process Flow

        public override void Process()
        {
            try
            {
                // Created on each call and made writeable before the model receives it, so the
                // model and the handlers that use Trans share this one context.
                Trans = new StreamContext(DbName);
                Trans.Writeable = true;
                _UID02201BM.Trans = Trans;
                
                _UID02201BM.ZZLiveBlock = _UID02201BV.ZZLiveBlock;
                
                _UID02201BM.Initialize();
                
                base.Process();
                
                ZZTrace.Debug(ZFILE_NAME, "Process");
            }
            catch (LogisticException oLogisticException)
            {
                //Set Exception
                _UID02201BV.Exceptions.Add(oLogisticException);
                // A LogisticException thrown anywhere in the try block is added to the view as it
                // is, and then Trans is rolled back. A failure during rollback is only traced, so
                // the original error stays the one shown.
                ZZTrace.Error(ZFILE_NAME, oLogisticException);
                try
                {
                    Trans.RollBack();
                }
                catch (Exception oException_RollBack)
                {
                    ZZTrace.Error(ZFILE_NAME, oException_RollBack);
                }
            }
            catch (Exception oException)
            {
                // Any other exception is wrapped as a LogisticException carrying "UID02201B", the
                // exception's type name and its message, so the view receives every failure in the
                // same form.
                _UID02201BV.Exceptions.Add(new LogisticException("UID02201B", oException.GetType().Name, oException.Message));
                ZZTrace.Error(ZFILE_NAME, oException);
                try
                {
                    Trans.RollBack();
                }
                catch (Exception oException_RollBack)
                {
                    ZZTrace.Error(ZFILE_NAME, oException_RollBack);
                }
            }
            finally
            {
                // Runs on both success and failure, after any commit or rollback above.
                Trans.Close();

                ZZTrace.Debug(ZFILE_NAME, "Finally");
            }
          }
        #endregion

        #region Utiliy
        public override void OnInit(HttpContext objHttpContext)
        {
            // The view is initialised first because DbName, ZZEventArgs, the view status and the
            // logon id are all read from it afterwards. Process later opens its StreamContext with
            // the DbName set here.
            _UID02201BV.OnInit(objHttpContext);

            base.DbName = _UID02201BV.DbName;
            
            base.DbName = _UID02201BV.DbName;
            base.ZZEventArgs       = _UID02201BV.ZZEventArgs;
            base.ZZVIEW_STATUS_CODE = _UID02201BV.ZZVIEW_STATUS_CODE;
		    _UID02201BM.ZZLOGON_ID = _UID02201BV.ZZLOGON_ID;
            // setValue runs only after the view's values have been copied into the base class and
            // the model.
            _UID02201BV.setValue();
        }


        public override void Render(HtmlTextWriter objTextWriter)
        {
            // getValue runs before the view renders, so the output reflects the state that the
            // handlers left in the view.
            _UID02201BV.getValue();
            
            //Render the body content
            _UID02201BV.Render(objTextWriter);
        }
        #endregion
	}
}
