/*
 * Maintains DIMTBLM rows keyed by ITEM_NO, each holding INN_ and CTN_ quantities, weights, lengths
 * and derived volumes in cubic metres and cubic feet, and lets a screen search, page through, add,
 * update and delete them. Initialize must run first, because it hands the inherited ZZLiveBlock,
 * Trans and ZZLOGON_ID to the helper objects that every other method uses. Each service method
 * first checks a screen right through _DocsPermission, then builds criteria, passes them through
 * _DataPermission and calls Trans. AddNew and Update run Verify before writing. Every read or
 * write then overlays ITEM_NO, CAT_CODE, both names and UOM_CODE from the matching PARTBLM row.
 * Failures are not thrown but added to the entity's Exceptions list, which callers check.
 */
using Dot.StreamObject;
using Ixlelin.Entity;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using System;
using System.Collections.Generic;

namespace Ixlelin.UserPanel {
    public  class UID02201BM : BLogic {

        // FILE_NAME
        private const string ZFILE_NAME = "UID02201BM";

        /// <summary>
        /// These three fields are scratch criteria, result list and condition shared by every
        /// lookup in this class. Each lookup overwrites them, so their values carry no meaning
        /// between calls.
        /// </summary>
        private CriteriaRetrieve objRetrieveEntity;
        private List<EntityObject> objEntityContainer;
        private Condition objCondition;
        private const string IXLELIN_EDITION = "MIN";
        
        /// <summary>
        /// These helper objects are created once per instance. They get no transaction or logon
        /// until Initialize copies them in.
        /// </summary>
        ZZDefault objDefault = new ZZDefault();
        /// <summary>
        /// _DataPermission keeps TABLE_NAME as state. Each lookup below sets it before calling
        /// AccessCondition, and the filter that is added depends on the table last set.
        /// </summary>
        ZZDataPermission _DataPermission = new ZZDataPermission();
        ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        ZZSetting _Setting = new ZZSetting();
        XConvert _Convert = new XConvert();

        //  Constructor Method
        public UID02201BM() {
            // Tells the default provider which screen code to read defaults for. The same code is
            // passed to the right checks and to the search query setup.
            objDefault.UID_CODE = "UID02201B";
        }

        //  Declaration  Method -Begin
        public void Initialize() {
            // Copies the live block, transaction and logon from the base class into each helper.
            // This has to run after those are set on this object and before any other method here.
            objDefault.ZZLiveBlock = this.ZZLiveBlock;
            objDefault.Trans = this.Trans;
            objDefault.ZZLOGON_ID = this.ZZLOGON_ID;
            _Convert.ZZLiveBlock = this.ZZLiveBlock;
            _Convert.Trans = this.Trans;

            _DataPermission.ZZLiveBlock = this.ZZLiveBlock;
            _DataPermission.Trans = this.Trans;
            // Starts the permission helper on DIMTBLM and loads its data-access rights. AddNew
            // sets DIMTBLM again and reloads them before reading ACCESS_AUTH.
            _DataPermission.TABLE_NAME = "DIMTBLM";
            _DataPermission.ZZLOGON_ID = this.ZZLOGON_ID;
            _DataPermission.DataAccessRight();
            _DocsPermission.ZZLiveBlock = this.ZZLiveBlock;
            _DocsPermission.Trans = this.Trans;
            _Setting.ZZLOGON_ID = this.ZZLOGON_ID;
            _Setting.Trans = this.Trans;
        }
        

        // Define Method

        #region Verify

        public UID02201BE Verify(UID02201BE _Entity) {

            // Trims ITEM_NO first so that a key of spaces only counts as missing. Errors are
            // collected in Exceptions rather than thrown, so the later checks still run and the
            // caller sees every failure at once.
            _Entity.ITEM_NO = _Entity.ITEM_NO.Trim();
            if (Util.IsNullOrEmpty(_Entity.ITEM_NO)) {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
            }

            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO)) {
                // Looks up the item in PARTBLM, filtered by the data permission for that table. No
                // row, or a row whose Verified flag is false, adds DataNotFd with the entered
                // value; a match replaces ITEM_NO with the stored value.
                objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                // Top = 1 keeps the result to at most one row, and only element 0 is read.
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0) {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                }
                else {
                    PARTBLMEntity entity = (PARTBLMEntity)objEntityContainer[0];
                    if (entity.Verified) {
                        _Entity.ITEM_NO = entity.ITEM_NO;
                    }
                    else {
                        _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                    }
                }
            }
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO)) {
                objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0) {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                }
                else {
                    PARTBLMEntity entity = (PARTBLMEntity)objEntityContainer[0];
                    if (entity.Verified) {
                        _Entity.ITEM_NO = entity.ITEM_NO;
                    }
                    else {
                        _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                    }
                }
            }

            // The UOW_CODE and UOD_CODE checks run only when a code was given, so empty codes
            // pass. Both are matched against UOM_CODE in UOMTBLM, and a match writes the stored
            // UOM_CODE back into the field that was checked.
            if (!Util.IsNullOrEmpty(_Entity.UOW_CODE)) {
                objRetrieveEntity = new CriteriaRetrieve(typeof(UOMTBLMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("UOM_CODE", _Entity.UOW_CODE);
                _DataPermission.TABLE_NAME = "UOMTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0) {
                    _Entity.Exceptions.Add(new LogisticException("UOW_CODE", "DataNotFd", _Entity.UOW_CODE));
                }
                else {
                    UOMTBLMEntity entity = (UOMTBLMEntity)objEntityContainer[0];
                    if (entity.Verified) {
                        _Entity.UOW_CODE = entity.UOM_CODE;
                    }
                    else {
                        _Entity.Exceptions.Add(new LogisticException("UOW_CODE", "DataNotFd", _Entity.UOW_CODE));
                    }
                }
            }

            if (!Util.IsNullOrEmpty(_Entity.UOD_CODE)) {
                objRetrieveEntity = new CriteriaRetrieve(typeof(UOMTBLMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("UOM_CODE", _Entity.UOD_CODE);
                _DataPermission.TABLE_NAME = "UOMTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0) {
                    _Entity.Exceptions.Add(new LogisticException("UOD_CODE", "DataNotFd", _Entity.UOD_CODE));
                }
                else {
                    UOMTBLMEntity entity = (UOMTBLMEntity)objEntityContainer[0];
                    if (entity.Verified) {
                        _Entity.UOD_CODE = entity.UOM_CODE;
                    }
                    else {
                        _Entity.Exceptions.Add(new LogisticException("UOD_CODE", "DataNotFd", _Entity.UOD_CODE));
                    }
                }
            }

            // return Entity
            return _Entity;
        }

        /// <summary>
        /// Verifies each entity in order and returns them in a new list. The entries are the same
        /// objects, which Verify changes in place, and one failing entity does not stop the others.
        /// </summary>
        public  List<UID02201BE> Verify(List<UID02201BE> _Entitys) {
            List<UID02201BE> entitys = new List<UID02201BE>();
            foreach (UID02201BE entity in _Entitys) {
                entitys.Add(Verify(entity));
            }
            return entitys;
        }

        #endregion

        #region Methods -Default
        /// <summary>
        /// Fills each field through the screen's default provider, passing the current value along.
        /// When ITEM_NO ends up non-empty and matches a Verified PARTBLM row, CAT_CODE, both names
        /// and UOM_CODE are then overwritten from that row. No match leaves the defaulted values in
        /// place and adds no exception. UOW_CODE and UOD_CODE are not validated here.
        /// </summary>
        public UID02201BE Default(UID02201BE _Entity) {

            // DefaultValue
            _Entity.ITEM_NO = objDefault.getDefault("ITEM_NO", _Entity.ITEM_NO);
            _Entity.ITEM_NAME01 = objDefault.getDefault("ITEM_NAME01", _Entity.ITEM_NAME01);
            _Entity.ITEM_NAME02 = objDefault.getDefault("ITEM_NAME02", _Entity.ITEM_NAME02);
            _Entity.UOM_CODE = objDefault.getDefault("UOM_CODE", _Entity.UOM_CODE);
            _Entity.CAT_CODE = objDefault.getDefault("CAT_CODE", _Entity.CAT_CODE);
            _Entity.UOW_CODE = objDefault.getDefault("UOW_CODE", _Entity.UOW_CODE);
            _Entity.UOD_CODE = objDefault.getDefault("UOD_CODE", _Entity.UOD_CODE);
            _Entity.INN_QTY = objDefault.getDefault("INN_QTY", _Entity.INN_QTY);
            _Entity.CTN_QTY = objDefault.getDefault("CTN_QTY", _Entity.CTN_QTY);
            _Entity.INN_GW = objDefault.getDefault("INN_GW", _Entity.INN_GW);
            _Entity.INN_NW = objDefault.getDefault("INN_NW", _Entity.INN_NW);
            _Entity.INN_L = objDefault.getDefault("INN_L", _Entity.INN_L);
            _Entity.INN_W = objDefault.getDefault("INN_W", _Entity.INN_W);
            _Entity.INN_H = objDefault.getDefault("INN_H", _Entity.INN_H);
            _Entity.INN_CBM = objDefault.getDefault("INN_CBM", _Entity.INN_CBM);
            _Entity.INN_CFT = objDefault.getDefault("INN_CFT", _Entity.INN_CFT);
            _Entity.CTN_GW = objDefault.getDefault("CTN_GW", _Entity.CTN_GW);
            _Entity.CTN_NW = objDefault.getDefault("CTN_NW", _Entity.CTN_NW);
             _Entity.CTN_L = objDefault.getDefault("CTN_L", _Entity.CTN_L);
            _Entity.CTN_W = objDefault.getDefault("CTN_W", _Entity.CTN_W);
            _Entity.CTN_H = objDefault.getDefault("CTN_H", _Entity.CTN_H);
            _Entity.CTN_CBM = objDefault.getDefault("CTN_CBM", _Entity.CTN_CBM);
            _Entity.CTN_CFT = objDefault.getDefault("CTN_CFT", _Entity.CTN_CFT);

            ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
            // This PARTBLM overlay also appears in Retrieves, AddNew and Update. A change to which
            // fields are copied has to be made in all four places.
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO)) {
                objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                ZZTrace.Debug(ZFILE_NAME, "PARTBLM"+ objEntityContainer.Count);
                if (objEntityContainer.Count > 0) {
                    PARTBLMEntity objEntity = (PARTBLMEntity)objEntityContainer[0];
                    if (objEntity.Verified) {
                        _Entity.ITEM_NO = objEntity.ITEM_NO;
                        _Entity.CAT_CODE = objEntity.CAT_CODE;
                        _Entity.ITEM_NAME01 = objEntity.ITEM_NAME01;
                        _Entity.ITEM_NAME02 = objEntity.ITEM_NAME02;
                        _Entity.UOM_CODE = objEntity.UOM_CODE;
                    }
                    else {
                    }
                }
                else {
                }
            }

            return _Entity;
        }

        /// <summary>
        /// Applies Default to each entity in order and returns the same objects in a new list.
        /// </summary>
        public List<UID02201BE> Default(List<UID02201BE> _Entitys) {
            List<UID02201BE> entitys = new List<UID02201BE>();
            foreach (UID02201BE entity in _Entitys) {
                entitys.Add(Default(entity));
            }
            return entitys;
        }
        
        #endregion

        #region ServiceMethod

        // Search
        public UID02201BE Search(XEventArgs objEventArgs, UID02201BE _Entity) {

            // Requires the ACCESS right on screen UID02201B. Without it, only a NotAccessRight
            // exception is added, and Wxf stays as it came in.
            if (!_DocsPermission.AccessRight("UID02201B", ZZLOGON_ID, "ACCESS")) {
                _Entity.Exceptions.Add(new LogisticException("UID02201B", "NotAccessRight", ""));
                return _Entity;
            }

            ZZSQLStatement objSQLStatement = new ZZSQLStatement();
            objSQLStatement.Trans = Trans;
            objSQLStatement.UID_CODE = "UID02201B";
            objSQLStatement.ZZLiveBlock = ZZLiveBlock;
            // Asks the query for one row beyond objEventArgs.Top. For a Top of 50, up to 51 rows
            // are read, and the same limit is passed to QueryRows below.
            objSQLStatement.Restrict = objEventArgs.Top + 1;
            // Prepares the query named QID02201B for this screen. The pairs T1/V1, T2/V2 and T3/V3
            // from the event data are then added as extra where clauses, and Make builds the final
            // SQL text from them.
            objSQLStatement.Process("QID02201B");
            ZZQLite oZZQLite = objSQLStatement.oZZQLite;
            oZZQLite.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
            oZZQLite.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
            oZZQLite.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
            oZZQLite.Make();


            QueryRows objRows = new QueryRows(Trans);
            objRows.CommandText = oZZQLite.SQLStatement;
            objRows.Top = objSQLStatement.Restrict;
            objRows.Open();
            
            // Declares one Wxf column per attribute mapping of the query, in mapping order, before
            // any row is added.
            Wxf objWxf = new Wxf();
            objWxf.XDeclareStart();
            foreach (AttributeMapping objMapping in oZZQLite.AttributeMappings) {
                objWxf.XDeclare(objMapping);
            }
            objWxf.XDeclareFinal();
            ZZCOLUMN objColumn = new ZZCOLUMN();
            objColumn.Trans = Trans;
            // Each pass adds one Wxf row, fills it, sets its PK_DATA and commits it with Update
            // before moving on. x_PK_DATA starts empty for every row.
            while (objRows.EOF != true) {

                string x_PK_DATA = ""; 
                objWxf.AddNew();
                int j = 0;
                // Columns are read by position, so the mapping order must match the column order
                // of the result; j counts the columns within each row.
                foreach (AttributeMapping objMapping in oZZQLite.AttributeMappings) {
                    Object o = objRows[j];
                    objWxf[objMapping.Name] = o;
                    // Refreshes objColumn for this table and column. PK_COLUMN_BIT is read right
                    // after, so the call has to come first.
                    objColumn.getDefault(objMapping.TableName, objMapping.ColumnName);
                    // Each key column adds "COLUMN=value", passed through ZZGeneral.Base64Encoder,
                    // to PK_DATA, with pieces joined by "|". A row keyed on ITEM_NO alone gets one
                    // piece and no separator; a two-column key gives two pieces and one "|".
                    if (objColumn.PK_COLUMN_BIT) {
                        if (x_PK_DATA != "") {
                            x_PK_DATA += "|";
                        }
                        x_PK_DATA += ZZGeneral.Base64Encoder(objMapping.ColumnName + "=" + o);
                    }
                    j++;
                }
                objWxf.PK_DATA = x_PK_DATA;
                objWxf.Update();
                objRows.MoveNext();
            }
            objRows.Close();


            // The grid data goes back on the entity; its other fields are left as given.
            _Entity.Wxf = objWxf;
            return _Entity;
        }

        // Retrieves
        public UID02201BE Retrieves(XEventArgs objEventArgs, UID02201BE _Entity) {

            // Performs the same ACCESS check as Search. It then builds one DIMTBLM query whose
            // filter and sort come from UDEF_CODE.
            if (!_DocsPermission.AccessRight("UID02201B", ZZLOGON_ID, "ACCESS")) {
                _Entity.Exceptions.Add(new LogisticException("UID02201B", "NotAccessRight", ""));
                return _Entity;
            }

            List<UID02201BE> entitys = new List<UID02201BE>();

            // declaration
            CriteriaRetrieve objCriteriaRetrieve = new CriteriaRetrieve(typeof(DIMTBLMEntity));
            // Top limits how many rows are fetched, but only the first row returned is used below.
            objCriteriaRetrieve.Top = objEventArgs.Top;
            objCondition = objCriteriaRetrieve.NewCondition();
            // Reads the ZZOrderByAsc setting with "YES" passed as its default, which sets the
            // direction ITEM_NO runs in. LAST and PREV sort the opposite way so that the first row
            // returned is the one wanted.
            bool ZZOrderByAsc = _Setting.getBoolean("ZZOrderByAsc", "YES");

            switch (objEventArgs.UDEF_CODE) {
                case "FIRST":
                    objCriteriaRetrieve.OrderBy("ITEM_NO", ZZOrderByAsc);
                    break;
                case "LAST":
                    objCriteriaRetrieve.OrderBy("ITEM_NO", !ZZOrderByAsc);
                    break;
                // NEXT starts after P_DATA when it is set, otherwise after the current ITEM_NO.
                // Ascending with keys A, B, C and current B gives ITEM_NO > B sorted ascending, so
                // C comes first. Descending gives ITEM_NO < B sorted descending, so A comes first.
                case "NEXT":
                    if (_Entity.P_DATA == "") {
                        if (ZZOrderByAsc) {
                            objCondition.GreaterThan("ITEM_NO", _Entity.ITEM_NO);
                        }
                        else {
                            objCondition.LessThan("ITEM_NO", _Entity.ITEM_NO);
                        }
                    }
                    else { 
                        if (ZZOrderByAsc) {
                            objCondition.GreaterThan("ITEM_NO", _Entity.P_DATA);
                        }
                        else {
                            objCondition.LessThan("ITEM_NO", _Entity.P_DATA);
                        }
                    }
                    objCriteriaRetrieve.OrderBy("ITEM_NO", ZZOrderByAsc);
                    break;
                // PREV always starts from the current ITEM_NO, never from P_DATA. Ascending with
                // keys A, B, C and current B gives ITEM_NO < B sorted descending, so A is the
                // first row.
                case "PREV":
                    if (ZZOrderByAsc) {
                        objCondition.LessThan("ITEM_NO", _Entity.ITEM_NO);
                    }
                    else {
                        objCondition.GreaterThan("ITEM_NO", _Entity.ITEM_NO);
                    }
                    objCriteriaRetrieve.OrderBy("ITEM_NO", !ZZOrderByAsc);
                    break;
                case "CANCEL":
                    objCriteriaRetrieve.OrderBy("ITEM_NO", ZZOrderByAsc);
                    break;
                // LOOKUP_COLUMN_NAME may list several columns separated by ";". A ";" is appended
                // and empty pieces are skipped. "ITEM_NO;UOW_CODE" thus gives two sub-conditions,
                // each an Expression on that column with the same LOOKUP_DATA, while an empty or
                // null list adds none.
                case "LOOKUP":
                    string x1 = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
                    string x2 = objEventArgs.Data["LOOKUP_DATA"];

                    x1 = x1 + ";";
                    foreach (string x1val in x1.Split(';')) {
                        if (!string.IsNullOrEmpty(x1val)) {
                            Condition subObjCondition = objCondition.NewCondition();
                            subObjCondition.Expression(x1val, x2);
                        }
                    }

                    objCriteriaRetrieve.OrderBy("ITEM_NO", ZZOrderByAsc);
                    break;
                // ACTIVETAB and the default case filter on ITEM_NO only when it is non-empty. With
                // an empty key, the first row in sort order comes back.
                case "ACTIVETAB":
                    if (_Entity.ITEM_NO != "") {
                        objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                    }
                    objCriteriaRetrieve.OrderBy("ITEM_NO", ZZOrderByAsc);
                    break;
                default:
                    if (_Entity.ITEM_NO != "") {
                        objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                    }
                    objCriteriaRetrieve.OrderBy("ITEM_NO", ZZOrderByAsc);
                    break;
            }

            // The permission filter is added last so that it covers the whole condition. It uses
            // the TABLE_NAME last set on _DataPermission: DIMTBLM from Initialize, unless another
            // method on this instance has changed it since.
            _DataPermission.AccessCondition(objCondition);

            List<DIMTBLMEntity> entitysByDIMTBLM = Trans.RetrieveEntitys<DIMTBLMEntity>(objCriteriaRetrieve);
            ZZTrace.Debug(ZFILE_NAME, "...123456..." + "[" + entitysByDIMTBLM.Count + "]");

            // An empty result is reported per action. NEXT gives DataEOF, PREV gives DataBOF, and
            // FIRST or LAST gives DataBlank. LOOKUP, ACTIVETAB and other codes return the entity
            // untouched, except CANCEL, which marks it Verified.
            if (entitysByDIMTBLM.Count == 0 && objEventArgs.UDEF_CODE == "NEXT") {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataEOF", "DataEOF"));
                return _Entity;
            }
            else if (entitysByDIMTBLM.Count == 0 && objEventArgs.UDEF_CODE == "PREV") {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataBOF", "DataBOF"));
                return _Entity;
            }
            else if (entitysByDIMTBLM.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST")) {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataBlank", "DataBlank"));
                return _Entity;
            }
            else if (entitysByDIMTBLM.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP") {
                return _Entity;
            }
            else if (entitysByDIMTBLM.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB") {
                return _Entity;
            }
            else if (entitysByDIMTBLM.Count == 0) {
                if (objEventArgs.UDEF_CODE == "CANCEL") {
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
                return _Entity;
            }
             
            // Only the first row is copied; any further rows fetched under Top are ignored.
            DIMTBLMEntity objEntityByDIMTBLM = entitysByDIMTBLM[0];
            ZZTrace.IXLELIN_DEBUG_LOG = true;

            // ASSIGN _Entity
            _Entity.ITEM_NO = objEntityByDIMTBLM.ITEM_NO;
            // Copies the stored values field by field into the screen entity. Fields not listed
            // here keep whatever the caller sent until the PARTBLM overlay below.
            _Entity.UOW_CODE = objEntityByDIMTBLM.UOW_CODE;
            _Entity.UOD_CODE = objEntityByDIMTBLM.UOD_CODE;
            _Entity.INN_QTY = objEntityByDIMTBLM.INN_QTY ;
            _Entity.CTN_QTY = objEntityByDIMTBLM.CTN_QTY ;
            _Entity.INN_GW = objEntityByDIMTBLM.INN_GW ;
            _Entity.INN_NW = objEntityByDIMTBLM.INN_NW;
            _Entity.INN_L = objEntityByDIMTBLM.INN_L;
            _Entity.INN_W = objEntityByDIMTBLM.INN_W;
            _Entity.INN_H = objEntityByDIMTBLM.INN_H;
            _Entity.INN_CBM = objEntityByDIMTBLM.INN_CBM;
            _Entity.INN_CFT = objEntityByDIMTBLM.INN_CFT;
            _Entity.CTN_GW = objEntityByDIMTBLM.CTN_GW;
            _Entity.CTN_NW = objEntityByDIMTBLM.CTN_NW;
            _Entity.CTN_L = objEntityByDIMTBLM.CTN_L;
            _Entity.CTN_W = objEntityByDIMTBLM.CTN_W;
            _Entity.CTN_H = objEntityByDIMTBLM.CTN_H;
            _Entity.CTN_CBM = objEntityByDIMTBLM.CTN_CBM;
            _Entity.CTN_CFT = objEntityByDIMTBLM.CTN_CFT;


            // ATTRIBUTE
            _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntityByDIMTBLM.ZADD_DATE);
            // Audit and security values go into the U-prefixed fields; _Convert turns the dates
            // into strings.
            _Entity.UZADD_USER = objEntityByDIMTBLM.ZADD_USER;
            _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntityByDIMTBLM.ZCHG_DATE);
            _Entity.UZCHG_USER = objEntityByDIMTBLM.ZCHG_USER;
            _Entity.USECURITY_CODE1 = objEntityByDIMTBLM.ZSECURITY_CODE1;
            _Entity.USECURITY_CODE2 = objEntityByDIMTBLM.ZSECURITY_CODE2;
            _Entity.USECURITY_CODE3 = objEntityByDIMTBLM.ZSECURITY_CODE3;
            _Entity.USECURITY_CODE4 = objEntityByDIMTBLM.ZSECURITY_CODE4;
            _Entity.USECURITY_CODE5 = objEntityByDIMTBLM.ZSECURITY_CODE5;
            _Entity.USECURITY_CODE6 = objEntityByDIMTBLM.ZSECURITY_CODE6;

            ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO)) {
                objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0) {
                    PARTBLMEntity objEntity = (PARTBLMEntity)objEntityContainer[0];
                    if (objEntity.Verified) {
                        _Entity.ITEM_NO = objEntity.ITEM_NO;
                        _Entity.CAT_CODE = objEntity.CAT_CODE;
                        _Entity.ITEM_NAME01 = objEntity.ITEM_NAME01;
                        _Entity.ITEM_NAME02 = objEntity.ITEM_NAME02;
                        _Entity.UOM_CODE = objEntity.UOM_CODE;
                    }
                    else {
                    }
                }
                else {
                }
            }

            // The entity is marked Verified only on this path, where a row was found and copied.
            _Entity.DATA_STATUS_CODE = "Verified";
            return _Entity;

        }
        
        // AddNew
        public UID02201BE AddNew(UID02201BE _Entity) {

            // Requires the ADDNEW right. ATVT_CODE is set before Verify, and any exception from
            // Verify stops the insert before DIMTBLM is read or written.
            if (!_DocsPermission.AccessRight("UID02201B", ZZLOGON_ID, "ADDNEW")) {
                _Entity.Exceptions.Add(new LogisticException("UID02201B", "NotAddnewRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE = "ADDNEW";

            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0) {
                return _Entity;
            }

            DIMTBLMEntity objEntityByDIMTBLM = new DIMTBLMEntity();
            ZZHDKeyLib objKey = new ZZHDKeyLib();
            objKey.Trans = Trans;
            objEntityByDIMTBLM.ITEM_NO = _Entity.ITEM_NO;
            // Fetches by key into the new object. A Verified result means a row with this ITEM_NO
            // already exists; that case is reported as DataExist, and nothing is saved.
            Trans.RetrieveEntity(objEntityByDIMTBLM);
            // Verified here reflects what the fetch found, which is why the same object can then
            // be filled and saved as the new row.
            if (objEntityByDIMTBLM.Verified) {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataExist", _Entity.ITEM_NO));
                return _Entity;
            }

            // Stamps the creation time and user. Verify has just set TABLE_NAME to PARTBLM or
            // UOMTBLM, so the table is set back to DIMTBLM and the rights are reloaded before the
            // six security codes and SECURITY_RIGHT are read from ACCESS_AUTH.
            objEntityByDIMTBLM.ZADD_DATE = System.DateTime.Now;
            objEntityByDIMTBLM.ZADD_USER = this.ZZLOGON_ID;
            _DataPermission.TABLE_NAME = "DIMTBLM";
            _DataPermission.DataAccessRight();
            objEntityByDIMTBLM.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
            objEntityByDIMTBLM.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
            objEntityByDIMTBLM.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
            objEntityByDIMTBLM.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
            objEntityByDIMTBLM.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
            objEntityByDIMTBLM.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
            objEntityByDIMTBLM.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
            // Echoes the audit and security values of the new row back to the screen entity.
            _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntityByDIMTBLM.ZADD_DATE);
            _Entity.UZADD_USER = objEntityByDIMTBLM.ZADD_USER;
            _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntityByDIMTBLM.ZCHG_DATE);
            _Entity.UZCHG_USER = objEntityByDIMTBLM.ZCHG_USER;
            _Entity.USECURITY_CODE1 = objEntityByDIMTBLM.ZSECURITY_CODE1;
            _Entity.USECURITY_CODE2 = objEntityByDIMTBLM.ZSECURITY_CODE2;
            _Entity.USECURITY_CODE3 = objEntityByDIMTBLM.ZSECURITY_CODE3;
            _Entity.USECURITY_CODE4 = objEntityByDIMTBLM.ZSECURITY_CODE4;
            _Entity.USECURITY_CODE5 = objEntityByDIMTBLM.ZSECURITY_CODE5;
            _Entity.USECURITY_CODE6 = objEntityByDIMTBLM.ZSECURITY_CODE6;


            // Volumes are computed from the lengths according to UOD_CODE before saving, so any
            // INN_CBM, INN_CFT, CTN_CBM or CTN_CFT sent by the caller is replaced. MM divides by
            // 1000 for metres and by 304.8 for feet: 1000 × 1000 × 1000 gives 1 CBM and about
            // 35.31 CFT.
            if (_Entity.UOD_CODE == "MM") {
                _Entity.INN_CBM = (_Entity.INN_L / 1000) * (_Entity.INN_W / 1000) * (_Entity.INN_H / 1000);
                _Entity.INN_CFT = (_Entity.INN_L / 304.8M) * (_Entity.INN_W / 304.8M) * (_Entity.INN_H / 304.8M);
                _Entity.CTN_CBM = (_Entity.CTN_L / 1000) * (_Entity.CTN_W / 1000) * (_Entity.CTN_H / 1000);
                _Entity.CTN_CFT = (_Entity.CTN_L / 304.8M) * (_Entity.CTN_W / 304.8M) * (_Entity.CTN_H / 304.8M);
            }
            else if (_Entity.UOD_CODE == "INCH") {
                _Entity.INN_CBM = (_Entity.INN_L * 2.54M /100) * (_Entity.INN_W * 2.54M / 100) * (_Entity.INN_H * 2.54M / 100);
                _Entity.INN_CFT = (_Entity.INN_L / 12) * (_Entity.INN_W / 12) * (_Entity.INN_H / 12);
                _Entity.CTN_CBM = (_Entity.CTN_L * 2.54M / 100) * (_Entity.CTN_W * 2.54M / 100) * (_Entity.CTN_H * 2.54M / 100);
                _Entity.CTN_CFT = (_Entity.CTN_L / 12) * (_Entity.CTN_W / 12) * (_Entity.CTN_H / 12);
            }
            else {
                _Entity.INN_CBM = (_Entity.INN_L / 100) * (_Entity.INN_W / 100) * (_Entity.INN_H / 100);
                _Entity.INN_CFT = (_Entity.INN_L / 30.48M) * (_Entity.INN_W / 30.48M) * (_Entity.INN_H / 30.48M);
                _Entity.CTN_CBM = (_Entity.CTN_L / 100) * (_Entity.CTN_W / 100) * (_Entity.CTN_H / 100);
                _Entity.CTN_CFT = (_Entity.CTN_L / 30.48M) * (_Entity.CTN_W / 30.48M) * (_Entity.CTN_H / 30.48M);
            }

                        // ASSIGN DATA
            objEntityByDIMTBLM.ITEM_NO = _Entity.ITEM_NO;
            // Copies the screen values into the new row, which SaveChanges below writes through
            // Trans.
            objEntityByDIMTBLM.UOW_CODE = _Entity.UOW_CODE;
            objEntityByDIMTBLM.UOD_CODE = _Entity.UOD_CODE;
            objEntityByDIMTBLM.INN_QTY = _Entity.INN_QTY;
            objEntityByDIMTBLM.CTN_QTY = _Entity.CTN_QTY;
            objEntityByDIMTBLM.INN_GW = _Entity.INN_GW;
            objEntityByDIMTBLM.INN_NW = _Entity.INN_NW;
            objEntityByDIMTBLM.INN_L = _Entity.INN_L;
            objEntityByDIMTBLM.INN_W = _Entity.INN_W;
            objEntityByDIMTBLM.INN_H = _Entity.INN_H;
            objEntityByDIMTBLM.INN_CBM = _Entity.INN_CBM;
            objEntityByDIMTBLM.INN_CFT = _Entity.INN_CFT;
            objEntityByDIMTBLM.CTN_GW = _Entity.CTN_GW;
            objEntityByDIMTBLM.CTN_NW = _Entity.CTN_NW;
            objEntityByDIMTBLM.CTN_L = _Entity.CTN_L;
            objEntityByDIMTBLM.CTN_W = _Entity.CTN_W;
            objEntityByDIMTBLM.CTN_H = _Entity.CTN_H;
            objEntityByDIMTBLM.CTN_CBM = _Entity.CTN_CBM;
            objEntityByDIMTBLM.CTN_CFT = _Entity.CTN_CFT;
            
            
            Trans.SaveChanges(objEntityByDIMTBLM);

            ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
            // After the save, the PARTBLM overlay refreshes the names, CAT_CODE and UOM_CODE on
            // the returned entity only; those fields are not copied into the saved row.
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO)) {
                objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(objCondition);
                objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0) {
                    PARTBLMEntity objEntity = (PARTBLMEntity)objEntityContainer[0];
                    if (objEntity.Verified) {
                        _Entity.ITEM_NO = objEntity.ITEM_NO;
                        _Entity.CAT_CODE = objEntity.CAT_CODE;
                        _Entity.ITEM_NAME01 = objEntity.ITEM_NAME01;
                        _Entity.ITEM_NAME02 = objEntity.ITEM_NAME02;
                        _Entity.UOM_CODE = objEntity.UOM_CODE;
                    }
                    else {
                    }
                }
                else {
                }
            }

            _Entity.DATA_STATUS_CODE = "Verified";
            return _Entity;
        }

        // Update
        public UID02201BE Update(UID02201BE _Entity) {

            // Requires the UPDATE right. An empty ITEM_NO or any Verify failure stops the update
            // before DIMTBLM is read.
            if (!_DocsPermission.AccessRight("UID02201B", ZZLOGON_ID, "UPDATE")) {
                _Entity.Exceptions.Add(new LogisticException("UID02201B", "NotUpdateRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE = "UPDATE";

            if (_Entity.ITEM_NO == "") {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
            }

            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0) {
                return _Entity;
            }

            // Looks up the existing row by ITEM_NO, with the filter that UpdateCondition adds for
            // DIMTBLM.
            objRetrieveEntity = new CriteriaRetrieve(typeof(DIMTBLMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
            _DataPermission.TABLE_NAME = "DIMTBLM";
            _DataPermission.UpdateCondition(objCondition);
            EntityObject entity = Trans.RetrieveEntity(objRetrieveEntity);
            // A null result and an unverified row both end in DataNotFd with an empty value and no
            // save, so the exception alone does not tell them apart.
            if (entity != null) {

                DIMTBLMEntity objEntity = (DIMTBLMEntity)entity;
                if (objEntity.Verified) {
                    // The change stamp is set before the volume recalculation and the copy. The
                    // ZADD_ fields and security codes on the stored row stay as they were.
                    objEntity.ZCHG_DATE = System.DateTime.Now;
                    objEntity.ZCHG_USER = this.ZZLOGON_ID;

                    // Uses the same unit rules as AddNew: MM, INCH, and otherwise centimetres. The
                    // recomputed volumes go into both the screen entity and the saved row.
                    if (_Entity.UOD_CODE == "MM") {
                        _Entity.INN_CBM = (_Entity.INN_L / 1000) * (_Entity.INN_W / 1000) * (_Entity.INN_H / 1000);
                        _Entity.INN_CFT = (_Entity.INN_L / 304.8M) * (_Entity.INN_W / 304.8M) * (_Entity.INN_H / 304.8M);
                        _Entity.CTN_CBM = (_Entity.CTN_L / 1000) * (_Entity.CTN_W / 1000) * (_Entity.CTN_H / 1000);
                        _Entity.CTN_CFT = (_Entity.CTN_L / 304.8M) * (_Entity.CTN_W / 304.8M) * (_Entity.CTN_H / 304.8M);
                    }
                    else if (_Entity.UOD_CODE == "INCH") {
                        _Entity.INN_CBM = (_Entity.INN_L * 2.54M / 100) * (_Entity.INN_W * 2.54M / 100) * (_Entity.INN_H * 2.54M / 100);
                        _Entity.INN_CFT = (_Entity.INN_L / 12) * (_Entity.INN_W / 12) * (_Entity.INN_H / 12);
                        _Entity.CTN_CBM = (_Entity.CTN_L * 2.54M / 100) * (_Entity.CTN_W * 2.54M / 100) * (_Entity.CTN_H * 2.54M / 100);
                        _Entity.CTN_CFT = (_Entity.CTN_L / 12) * (_Entity.CTN_W / 12) * (_Entity.CTN_H / 12);
                    }
                    else {
                        _Entity.INN_CBM = (_Entity.INN_L / 100) * (_Entity.INN_W / 100) * (_Entity.INN_H / 100);
                        _Entity.INN_CFT = (_Entity.INN_L / 30.48M) * (_Entity.INN_W / 30.48M) * (_Entity.INN_H / 30.48M);
                        _Entity.CTN_CBM = (_Entity.CTN_L / 100) * (_Entity.CTN_W / 100) * (_Entity.CTN_H / 100);
                        _Entity.CTN_CFT = (_Entity.CTN_L / 30.48M) * (_Entity.CTN_W / 30.48M) * (_Entity.CTN_H / 30.48M);
                    }

                    // ASSIGN DATA
                    objEntity.ITEM_NO = _Entity.ITEM_NO;
                    objEntity.UOW_CODE = _Entity.UOW_CODE;
                    objEntity.UOD_CODE = _Entity.UOD_CODE;
                    objEntity.INN_QTY = _Entity.INN_QTY;
                    objEntity.CTN_QTY = _Entity.CTN_QTY;
                    objEntity.INN_GW = _Entity.INN_GW;
                    objEntity.INN_NW = _Entity.INN_NW;
                    objEntity.INN_L = _Entity.INN_L;
                    objEntity.INN_W = _Entity.INN_W;
                    objEntity.INN_H = _Entity.INN_H;
                    objEntity.INN_CBM = _Entity.INN_CBM;
                    objEntity.INN_CFT = _Entity.INN_CFT;
                    objEntity.CTN_GW = _Entity.CTN_GW;
                    objEntity.CTN_NW = _Entity.CTN_NW;
                    objEntity.CTN_L = _Entity.CTN_L;
                    objEntity.CTN_W = _Entity.CTN_W;
                    objEntity.CTN_H = _Entity.CTN_H;
                    objEntity.CTN_CBM = _Entity.CTN_CBM;
                    objEntity.CTN_CFT = _Entity.CTN_CFT;


                    // Saves the row. ITEM_NO is copied back as well, but the row was found by that
                    // same value, so the key stays the same.
                    Trans.SaveChanges(objEntity);

                    ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
                    if (!Util.IsNullOrEmpty(_Entity.ITEM_NO)) {
                        objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                        objRetrieveEntity.Top = 1;
                        objCondition = objRetrieveEntity.NewCondition();
                        objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                        _DataPermission.TABLE_NAME = "PARTBLM";
                        _DataPermission.AccessCondition(objCondition);
                        objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
                        ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0) {
                            PARTBLMEntity objEntity2 = (PARTBLMEntity)objEntityContainer[0];
                            if (objEntity2.Verified) {
                                _Entity.ITEM_NO = objEntity2.ITEM_NO;
                                _Entity.CAT_CODE = objEntity2.CAT_CODE;
                                _Entity.ITEM_NAME01 = objEntity2.ITEM_NAME01;
                                _Entity.ITEM_NAME02 = objEntity2.ITEM_NAME02;
                                _Entity.UOM_CODE = objEntity2.UOM_CODE;
                            }
                            else {
                            }
                        }
                        else {
                        }
                    }
                    
                    // Audit and security fields are read back from the saved row, so the screen
                    // shows the new change stamp next to the original creation data.
                    _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                    _Entity.UZADD_USER = objEntity.ZADD_USER;
                    _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                    _Entity.UZCHG_USER = objEntity.ZCHG_USER;
                    _Entity.USECURITY_CODE1 = objEntity.ZSECURITY_CODE1;
                    _Entity.USECURITY_CODE2 = objEntity.ZSECURITY_CODE2;
                    _Entity.USECURITY_CODE3 = objEntity.ZSECURITY_CODE3;
                    _Entity.USECURITY_CODE4 = objEntity.ZSECURITY_CODE4;
                    _Entity.USECURITY_CODE5 = objEntity.ZSECURITY_CODE5;
                    _Entity.USECURITY_CODE6 = objEntity.ZSECURITY_CODE6;
                    _Entity.DATA_STATUS_CODE = "Verified";

                }
                else {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
                }
            }
            else {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
            }

            return _Entity;
        }

        // Delete
        public UID02201BE Delete(UID02201BE _Entity) {

            // Requires the DELETE right. An empty ITEM_NO returns DataMiss without any query, and
            // Verify is not run here.
            if (!_DocsPermission.AccessRight("UID02201B", ZZLOGON_ID, "DELETE")) {
                _Entity.Exceptions.Add(new LogisticException("UID02201B", "NotDeleteRight", ""));
                return _Entity;
            }

            _Entity.ATVT_CODE = "DELETE";

            if (_Entity.ITEM_NO == "") {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
                return _Entity;
            }

            // Fetches the row by ITEM_NO with the filter that DeleteCondition adds. A Verified row
            // is deleted through Trans; a missing or unverified one gives DataNotFd.
            // DATA_STATUS_CODE is not changed either way.
            objRetrieveEntity = new CriteriaRetrieve(typeof(DIMTBLMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
            _DataPermission.DeleteCondition(objCondition);
            EntityObject entity = Trans.RetrieveEntity(objRetrieveEntity);
            if (entity != null) {
                if (entity.Verified) {
                    Trans.DeleteEntity(entity);
                }
                else {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
                    return _Entity;
                }
            }
            else {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", ""));
            }

            return _Entity;

        }
        #endregion

        #region UDEF - Definition
        /// <summary>
        /// Hook for screen-specific actions. It returns the entity unchanged, whatever cMethod
        /// holds.
        /// </summary>
        public UID02201BE UserDefine(XEventArgs cMethod, UID02201BE _Entity) {

            return _Entity;
        }
        #endregion
    }
}
