/*********************************
 * 程式名: DIMTBLMEntity.cs
 * 功能說明：商店貨號單位尺吋
 * */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of DIMTBLM; the key columns are the table's own primary key.
    /// </summary>
    public class DIMTBLMEntity : EntityObject
    {
        /// <summary>
        /// The backing field starts as an empty string, so a new entity reads "" rather than null
        /// for ITEM_NO. The setter stores whatever it is given, null included, with no trimming or
        /// length check. PARTBLMEntity maps a column with the same name, ITEM_NO, on PARTBLM.
        /// </summary>
        private string _ITEM_NO = "";
        /// <summary>
        /// The ColumnName string, not the property name, names the DIMTBLM column. Renaming the
        /// property leaves the mapping as it is, while a renamed column needs this string changed.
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

        /// <summary>
        /// Like every string field in this class, UOW_CODE defaults to "" and its setter stores any
        /// value unchanged.
        /// </summary>
        private string _UOW_CODE = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "UOW_CODE")]
        public string UOW_CODE
        {
            get
            {
                return _UOW_CODE;
            }
            set
            {
                _UOW_CODE = value;
            }
        }

        /// <summary>
        /// UOD_CODE follows the same pattern as UOW_CODE: an empty-string default and a setter that
        /// keeps the value as given.
        /// </summary>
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

        /// <summary>
        /// Decimal fields default to 0, so a freshly built entity and one whose INN_QTY was set to
        /// zero look the same. Nothing here tells an unset quantity from a real zero.
        /// </summary>
        private decimal _INN_QTY = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "INN_QTY")]
        public decimal INN_QTY
        {
            get
            {
                return _INN_QTY;
            }
            set
            {
                _INN_QTY = value;
            }
        }

        /// <summary>
        /// CTN_QTY is stored on its own; no code in this class ties it to INN_QTY or to any of the
        /// weight or size fields.
        /// </summary>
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

        /// <summary>
        /// INN_GW and INN_NW are independent decimals. The setters do not compare them, so either
        /// may be set above, below or equal to the other.
        /// </summary>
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

        /// <summary>
        /// INN_L, INN_W and INN_H are three separate values that start at 0, and none of their
        /// setters rejects a negative number.
        /// </summary>
        private decimal _INN_L = 0;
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

        /// <summary>
        /// INN_CBM is not computed from INN_L, INN_W and INN_H; whatever is assigned is kept. A
        /// caller that changes a size must set this value too if the two are to stay consistent.
        /// </summary>
        private decimal _INN_CBM = 0;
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

        /// <summary>
        /// INN_CFT is likewise stored as given, with no link to INN_CBM or to the sizes.
        /// </summary>
        private decimal _INN_CFT = 0;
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

        /// <summary>
        /// The CTN_ weight fields mirror the INN_ ones: decimals starting at 0, each set on its own
        /// with no comparison between them.
        /// </summary>
        private decimal _CTN_GW = 0;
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

        /// <summary>
        /// CTN_L, CTN_W and CTN_H are stored independently, as with the INN_ sizes.
        /// </summary>
        private decimal _CTN_L = 0;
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

        /// <summary>
        /// CTN_CBM and CTN_CFT are not derived from CTN_L, CTN_W and CTN_H by this class; they hold
        /// only what is assigned.
        /// </summary>
        private decimal _CTN_CBM = 0;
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

        /// <summary>
        /// DateTime is a value type, so the field starts at DateTime.MinValue rather than null. A
        /// check for MinValue cannot tell an entity never given a date from one explicitly set to
        /// MinValue.
        /// </summary>
        private DateTime _ZADD_DATE = DateTime.MinValue;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
            get
            {
                return _ZADD_DATE;
            }
            set
            {
                _ZADD_DATE = value;
            }
        }

        /// <summary>
        /// ZADD_USER defaults to "" and is set independently of ZADD_DATE; nothing in this class
        /// fills either one.
        /// </summary>
        private string _ZADD_USER = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
            get
            {
                return _ZADD_USER;
            }
            set
            {
                _ZADD_USER = value;
            }
        }

        /// <summary>
        /// ZCHG_DATE uses the same DateTime.MinValue default as ZADD_DATE, and the class does not
        /// require it to be later than ZADD_DATE.
        /// </summary>
        private DateTime _ZCHG_DATE = DateTime.MinValue;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
            get
            {
                return _ZCHG_DATE;
            }
            set
            {
                _ZCHG_DATE = value;
            }
        }

        /// <summary>
        /// ZCHG_USER is a plain string that starts at "" and is stored as given.
        /// </summary>
        private string _ZCHG_USER = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
            get
            {
                return _ZCHG_USER;
            }
            set
            {
                _ZCHG_USER = value;
            }
        }

        /// <summary>
        /// The six ZSECURITY_CODE properties are separate string columns, each starting at "" and
        /// accepting any value, null included.
        /// </summary>
        private string _ZSECURITY_CODE1 = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get
            {
                return _ZSECURITY_CODE1;
            }
            set
            {
                _ZSECURITY_CODE1 = value;
            }
        }

        private string _ZSECURITY_CODE2 = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get
            {
                return _ZSECURITY_CODE2;
            }
            set
            {
                _ZSECURITY_CODE2 = value;
            }
        }

        private string _ZSECURITY_CODE3 = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get
            {
                return _ZSECURITY_CODE3;
            }
            set
            {
                _ZSECURITY_CODE3 = value;
            }
        }

        private string _ZSECURITY_CODE4 = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get
            {
                return _ZSECURITY_CODE4;
            }
            set
            {
                _ZSECURITY_CODE4 = value;
            }
        }

        private string _ZSECURITY_CODE5 = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get
            {
                return _ZSECURITY_CODE5;
            }
            set
            {
                _ZSECURITY_CODE5 = value;
            }
        }

        private string _ZSECURITY_CODE6 = "";
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get
            {
                return _ZSECURITY_CODE6;
            }
            set
            {
                _ZSECURITY_CODE6 = value;
            }
        }

        /// <summary>
        /// ZSECURITY_RIGHT is the only int column; it starts at 0 and its setter accepts any int,
        /// negative values included.
        /// </summary>
        private int _ZSECURITY_RIGHT = 0;
        [AttributeMapping(TableName = "DIMTBLM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
            get
            {
                return _ZSECURITY_RIGHT;
            }
            set
            {
                _ZSECURITY_RIGHT = value;
            }
        }
    }
}
