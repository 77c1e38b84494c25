/*********************************
 * 程式名: UID02201BE.cs
 * Version: 0EMIN
 * UIE:     Ver12 - 081
 * Table Create Date: 2008-12-22 09:33:55
 * 功能說明：單頭
 * */

using System;
using System.Web;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel 
{   
	/// <summary>
	/// Holds one record for this panel. The first group of properties carries an AttributeMapping
	/// that ties each one to a table and column name; the status, exception, security and audit
	/// properties below carry none. UID02201BUI passes instances between UID02201BM and the view,
	/// and treats an empty Exceptions list as success. Most strings start as "", DATA_STATUS_CODE
	/// starts as "Unproven" and every decimal starts at 0, so a new instance returns no null from
	/// these getters until a setter stores one.
	/// </summary>
	public class UID02201BE : EntityObject {
        #region Business Properties and Methods

        //DIMTBLM|CHAR|20|ITEM_NO||『客戶料號』|TextBox||3||||||||||||
        private string _ITEM_NO = "";
        /// <summary>
        /// ITEM_NO is the only value PK_DATA encodes, and it is the field that the PICKUP and
        /// ACTIVETAB paths in UID02201BUI set before calling Retrieves.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ITEM_NO")]
        public string ITEM_NO
        {
            get
            {
                return _ITEM_NO;
            }
            set
            {
                _ITEM_NO = value;
            }
        }

        //VARIABLE|CHAR|50|ITEM_NAME01||『客戶品名』|TextBox||3||||||||||||
        private string _ITEM_NAME01 = "";
        /// <summary>
        /// Mapped under table name VARIABLE rather than DIMTBLM, as are ITEM_NAME02, UOM_CODE and
        /// CAT_CODE below. The ZZLOOKUP_ANY_COLUMN search in UID02201BUI lists only DIMTBLM
        /// columns, so that search never matches these four.
        /// </summary>
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME01")]
        public string ITEM_NAME01
        {
            get
            {
                return _ITEM_NAME01;
            }
            set
            {
                // The setter stores the value exactly as given, with no trimming, null check or
                // length check against the column size.
                _ITEM_NAME01 = value;
            }
        }
        //VARIABLE|CHAR|50|ITEM_NAME02||『供應商品名』|TextBox||3||||||||||||
        private string _ITEM_NAME02 = "";
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "ITEM_NAME02")]
        public string ITEM_NAME02
        {
            get
            {
                return _ITEM_NAME02;
            }
            set
            {
                _ITEM_NAME02 = value;
            }
        }
        //VARIABLE|CHAR|20|UOM_CODE||『計量單位』|TextBox||3||||||||||||
        private string _UOM_CODE = "";
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "UOM_CODE")]
        public string UOM_CODE
        {
            get
            {
                return _UOM_CODE;
            }
            set
            {
                _UOM_CODE = value;
            }
        }
        //VARIABLE|CHAR|20|CAT_CODE||『物料分類』|TextBox||3||||||||||||
        private string _CAT_CODE = "";
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "CAT_CODE")]
        public string CAT_CODE
        {
            get
            {
                return _CAT_CODE;
            }
            set
            {
                _CAT_CODE = value;
            }
        }
        //DIMTBLM|VCHAR|20|UOW_CODE||『包裝標識』|TextBox||3||||||20||||||
        private string _UOW_CODE = "";
        /// <summary>
        /// UOW_CODE, UOD_CODE and ITEM_NO are the three columns that the ZZLOOKUP_ANY_COLUMN search
        /// in UID02201BUI lists, as DIMTBLM.UOW_CODE and DIMTBLM.UOD_CODE.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "UOW_CODE")]
        public string UOW_CODE
        {
            get
            {
                return _UOW_CODE;
            }
            set
            {
                // Nothing here enforces the 20-character size noted above, so a longer value is
                // held until something outside this class rejects it.
                _UOW_CODE = value;
            }
        }
        //DIMTBLM|VCHAR|20|UOD_CODE||『尺寸標識』|TextBox||3||||||20||||||
        private string _UOD_CODE = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "UOD_CODE")]
        public string UOD_CODE
        {
            get
            {
                return _UOD_CODE;
            }
            set
            {
                _UOD_CODE = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_QTY||『內盒數』|TextBox||3||||||||||N|||
        private decimal _INN_QTY = 0;
        /// <summary>
        /// The numeric columns from here on are decimals that start at 0. A quantity that was never
        /// set therefore looks the same to callers as one that is really zero.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_QTY")]
        public decimal INN_QTY
        {
            get
            {
                return _INN_QTY;
            }
            set
            {
                // Accepts any decimal, including negatives, because no range check is made in this
                // class.
                _INN_QTY = value;
            }
        }
        //DIMTBLM|NUMBER|16|CTN_QTY||『外箱裝數』|TextBox||3||||||||||N|||
        private decimal _CTN_QTY = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_QTY")]
        public decimal CTN_QTY
        {
            get
            {
                return _CTN_QTY;
            }
            set
            {
                _CTN_QTY = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_GW||『內盒毛重』|TextBox||3||||||||||N|||
        private decimal _INN_GW = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_GW")]
        public decimal INN_GW
        {
            get
            {
                return _INN_GW;
            }
            set
            {
                _INN_GW = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_NW||『內盒淨重』|TextBox||3||||||||||N|||
        private decimal _INN_NW = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_NW")]
        public decimal INN_NW
        {
            get
            {
                return _INN_NW;
            }
            set
            {
                _INN_NW = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_L||『內盒長』|TextBox||3||||||||||N|||
        private decimal _INN_L = 0;
        /// <summary>
        /// INN_L, INN_W and INN_H are stored independently. Nothing in this class multiplies them,
        /// so setting one changes neither INN_CBM nor INN_CFT.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_L")]
        public decimal INN_L
        {
            get
            {
                return _INN_L;
            }
            set
            {
                _INN_L = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_W||『內盒寬』|TextBox||3||||||||||N|||
        private decimal _INN_W = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_W")]
        public decimal INN_W
        {
            get
            {
                return _INN_W;
            }
            set
            {
                _INN_W = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_H||『內盒高』|TextBox||3||||||||||N|||
        private decimal _INN_H = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_H")]
        public decimal INN_H
        {
            get
            {
                return _INN_H;
            }
            set
            {
                _INN_H = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_CBM||『內盒體積』|TextBox||3||||||||||N|||
        private decimal _INN_CBM = 0;
        /// <summary>
        /// Stored as given rather than computed. For example, setting INN_L, INN_W and INN_H to 2,
        /// 3 and 4 on a new instance leaves INN_CBM at 0.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_CBM")]
        public decimal INN_CBM
        {
            get
            {
                return _INN_CBM;
            }
            set
            {
                _INN_CBM = value;
            }
        }
        //DIMTBLM|NUMBER|16|INN_CFT||『CFT(內盒)』|TextBox||3||||||||||N|||
        private decimal _INN_CFT = 0;
        /// <summary>
        /// Holds its own value and is not converted from INN_CBM, nor INN_CBM from it.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_CFT")]
        public decimal INN_CFT
        {
            get
            {
                return _INN_CFT;
            }
            set
            {
                _INN_CFT = value;
            }
        }
        //DIMTBLM|NUMBER|16|CTN_GW||『外箱毛重』|TextBox||3||||||||||N|||
        private decimal _CTN_GW = 0;
        /// <summary>
        /// The outer-carton values follow the same rule as the inner group: each is a plain stored
        /// decimal with no cross-field check. CTN_NW may be set above CTN_GW without any error
        /// here.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_GW")]
        public decimal CTN_GW
        {
            get
            {
                return _CTN_GW;
            }
            set
            {
                _CTN_GW = value;
            }
        }

        //DIMTBLM|NUMBER|16|CTN_NW||『外箱淨重』|TextBox||3||||||||||N|||
        private decimal _CTN_NW = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_NW")]
        public decimal CTN_NW
        {
            get
            {
                return _CTN_NW;
            }
            set
            {
                _CTN_NW = value;
            }
        }

        //DIMTBLM|NUMBER|16|CTN_L||『外箱長』|TextBox||3||||||||||N|||
        private decimal _CTN_L = 0;
        /// <summary>
        /// Like the inner dimensions, CTN_L, CTN_W and CTN_H are separate stored values, and none
        /// of their setters touches another field.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_L")]
        public decimal CTN_L
        {
            get
            {
                return _CTN_L;
            }
            set
            {
                _CTN_L = value;
            }
        }
        //DIMTBLM|NUMBER|16|CTN_W||『外箱寬』|TextBox||3||||||||||N|||
        private decimal _CTN_W = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_W")]
        public decimal CTN_W
        {
            get
            {
                return _CTN_W;
            }
            set
            {
                _CTN_W = value;
            }
        }
        //DIMTBLM|NUMBER|16|CTN_H||『外箱高』|TextBox||3||||||||||N|||
        private decimal _CTN_H = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_H")]
        public decimal CTN_H
        {
            get
            {
                return _CTN_H;
            }
            set
            {
                _CTN_H = value;
            }
        }
        //DIMTBLM|NUMBER|16|CTN_CBM||『外箱體積』|TextBox||3||||||||||N|||
        private decimal _CTN_CBM = 0;
        /// <summary>
        /// Not derived from CTN_L, CTN_W and CTN_H, and not from INN_CBM and CTN_QTY either; it
        /// changes only through its own setter.
        /// </summary>
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_CBM")]
        public decimal CTN_CBM
        {
            get
            {
                return _CTN_CBM;
            }
            set
            {
                _CTN_CBM = value;
            }
        }
        //DIMTBLM|NUMBER|16|CTN_CFT||『CFT(外箱)』|TextBox||3||||||||||N|||
        private decimal _CTN_CFT = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "CTN_CFT")]
        public decimal CTN_CFT
        {
            get
            {
                return _CTN_CFT;
            }
            set
            {
                _CTN_CFT = value;
            }
        }

        //投站檢查錯誤集合
        public List<LogisticException> Exceptions = new List<LogisticException>();

        /// <summary>
        /// From here on the properties carry no AttributeMapping. They travel with the entity
        /// between UI, view and model, but the attribute does not tie them to a column.
        /// </summary>
        private string _DATA_ATVT_CODE = "";
        public string DATA_ATVT_CODE
        {
            get
            {
                return _DATA_ATVT_CODE;
            }
            set
            {
                _DATA_ATVT_CODE = value;
            }
        }
        /// <summary>
        /// OnRetrieve in UID02201BUI copies a retrieved entity into the view only when this reads
        /// "Verified". A result that still holds this default therefore leaves the view's entity
        /// unchanged.
        /// </summary>
        private string _DATA_STATUS_CODE = "Unproven";
        public string DATA_STATUS_CODE
        {
            get
            {
                return _DATA_STATUS_CODE;
            }
            set
            {
                _DATA_STATUS_CODE = value;
            }
        }

        private string _ATVT_CODE = "";
        public string ATVT_CODE
        {
            get
            {
                return _ATVT_CODE;
            }
            set
            {
                _ATVT_CODE = value;
            }
        }
        private string _P_DATA = "";
        public string P_DATA
        {
            get
            {
                return _P_DATA;
            }
            set
            {
                _P_DATA = value;
            }
        }

        private Wxf _Wxf = new Wxf();
        public Wxf Wxf
        {
            get
            {
                // Each entity creates its own Wxf, so this returns a non-null object unless a
                // caller has assigned null through the setter.
                return _Wxf;
            }
            set
            {
                _Wxf = value;
            }
        }
        /// <summary>
        /// Read-only, and rebuilt from ITEM_NO on every read, so it always follows the current key.
        /// For ITEM_NO "A1" it passes "ITEM_NO=A1" to ZZGeneral.Base64Encoder, and an empty ITEM_NO
        /// gives "ITEM_NO=". This key=value shape is what the PICKUP branch in UID02201BUI splits
        /// on '=' with base64 decoding on, to read ITEM_NO back.
        /// </summary>
        public string PK_DATA
        {
            get
            {
                return ZZGeneral.Base64Encoder("ITEM_NO=" + ITEM_NO);
            }
        }
        #endregion

        #region 權限碼
        //安控代號1
        private string _USECURITY_CODE1 = "";
        /// <summary>
        /// The six security codes are plain strings that default to "". No member of this class
        /// reads or compares them.
        /// </summary>
        public string USECURITY_CODE1
        {
            get
            {
                return _USECURITY_CODE1;
            }
            set
            {
                _USECURITY_CODE1 = value;
            }
        }

        //安控代號2
        private string _USECURITY_CODE2 = "";
        public string USECURITY_CODE2
        {
            get
            {
                return _USECURITY_CODE2;
            }
            set
            {
                _USECURITY_CODE2 = value;
            }
        }

        //安控代號3
        private string _USECURITY_CODE3 = "";
        public string USECURITY_CODE3
        {
            get
            {
                return _USECURITY_CODE3;
            }
            set
            {
                _USECURITY_CODE3 = value;
            }
        }

        //安控代號4
        private string _USECURITY_CODE4 = "";
        public string USECURITY_CODE4
        {
            get
            {
                return _USECURITY_CODE4;
            }
            set
            {
                _USECURITY_CODE4 = value;
            }
        }

        //安控代號5
        private string _USECURITY_CODE5 = "";
        public string USECURITY_CODE5
        {
            get
            {
                return _USECURITY_CODE5;
            }
            set
            {
                _USECURITY_CODE5 = value;
            }
        }

        //安控代號6
        private string _USECURITY_CODE6 = "";
        public string USECURITY_CODE6
        {
            get
            {
                return _USECURITY_CODE6;
            }
            set
            {
                _USECURITY_CODE6 = value;
            }
        }

        //安控代號權限
        private int _USECURITY_RIGHT = 50;
        /// <summary>
        /// Defaults to 50 rather than 0, so an entity whose right was never assigned still carries
        /// 50.
        /// </summary>
        public int USECURITY_RIGHT
        {
            get
            {
                return _USECURITY_RIGHT;
            }
            set
            {
                _USECURITY_RIGHT = value;
            }
        }

        #endregion

        #region Audit

        /// <summary>
        /// Audit dates are held as strings, not DateTime. No parsing or format check happens here,
        /// and an unset date is "" rather than a minimum date value.
        /// </summary>
        private string _UZADD_DATE = "";
        public string UZADD_DATE
        {
            get
            {
                return _UZADD_DATE;
            }
            set
            {
                _UZADD_DATE = value;
            }
        }

        private string _UZADD_USER = "";
        public string UZADD_USER
        {
            get
            {
                return _UZADD_USER;
            }
            set
            {
                _UZADD_USER = value;
            }
        }

        private string _UZCHG_DATE = "";
        /// <summary>
        /// Set independently of UZADD_DATE; nothing here keeps the change date at or after the add
        /// date.
        /// </summary>
        public string UZCHG_DATE
        {
            get
            {
                return _UZCHG_DATE;
            }
            set
            {
                _UZCHG_DATE = value;
            }
        }

        private string _UZCHG_USER = "";
        public string UZCHG_USER
        {
            get
            {
                return _UZCHG_USER;
            }
            set
            {
                _UZCHG_USER = value;
            }
        }

        #endregion
    }
}
