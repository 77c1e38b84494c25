/*
 * Stand-in for the business part (Ixlelin.Framework.Business) of the framework that the screen
 * was written on: the live session, document rights, defaults, settings and query statements,
 * kept in the plain framework tables of db/UID02201B.sql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
    public class BLogic
    {
        public StreamContext Trans { get; set; }
        public string ZZLiveBlock { get; set; }
        public string ZZLOGON_ID { get; set; }
    }

    public class XEventArgs
    {
        public string UDEF_CODE { get; set; }
        public string Events { get; set; }
        public string STATUS_CODE { get; set; }
        public string Sender { get; set; }
        public int Top { get; set; }
        /// <summary>Named event values; a missing one reads as "".</summary>
        public VContexts Data = new VContexts();
    }

    /// <summary>The signed-in sessions: a live block is the ZZUSER row that holds it.</summary>
    public class XLiveManagement
    {
        private static XLiveManagement _Instance = new XLiveManagement();

        public static XLiveManagement getInstance() { return _Instance; }

        public string DbName { get; set; }

        public VContexts this[string cLiveBlock]
        {
            get
            {
                return new StreamContext(DbName).Select("SELECT * FROM ZZUSER WHERE LIVE_BLOCK = @p0", cLiveBlock ?? "")
                    .FirstOrDefault() ?? new VContexts();
            }
        }
    }

    public class ZZDocsPermission : BLogic
    {
        public bool AccessRight(string cUID_CODE, string cLOGON_ID, string cRIGHT_CODE)
        {
            return Trans.Select("SELECT 1 FROM ZZDOCSRIGHT WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2",
                cUID_CODE, cLOGON_ID ?? "", cRIGHT_CODE).Count > 0;
        }
    }

    public class ZZDefault : BLogic
    {
        public string UID_CODE { get; set; }

        private VContexts Default(string cColumn)
        {
            return Trans.Select("SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1", UID_CODE, cColumn)
                .FirstOrDefault();
        }

        /// <summary>The screen's default for the column when the value is empty, else the value.</summary>
        public string getDefault(string cColumn, string cValue)
        {
            VContexts objDefault = Util.Util.IsNullOrEmpty(cValue) ? Default(cColumn) : null;
            return objDefault == null ? cValue : objDefault.getValue("DEFAULT_VALUE");
        }

        /// <summary>The screen's default for the column when the value is 0, else the value.</summary>
        public decimal getDefault(string cColumn, decimal nValue)
        {
            VContexts objDefault = nValue == 0 ? Default(cColumn) : null;
            return objDefault == null ? nValue : new XConvert().ToDecimal(objDefault.getValue("DEFAULT_VALUE"));
        }
    }

    public class ZZSetting : BLogic
    {
        /// <summary>ZZSETTING's value, else the default; "YES" is true.</summary>
        public bool getBoolean(string cSET_CODE, string cDefault)
        {
            VContexts objRow = Trans.Select("SELECT SET_VALUE FROM ZZSETTING WHERE SET_CODE = @p0", cSET_CODE).FirstOrDefault();
            return (objRow == null ? cDefault : objRow.getValue("SET_VALUE")) == "YES";
        }
    }

    public class ZZHDKeyLib : BLogic
    {
    }

    /// <summary>Reads a query definition (ZZUSQL) into oZZQLite.</summary>
    public class ZZSQLStatement : BLogic
    {
        public string UID_CODE { get; set; }
        public int Restrict { get; set; }
        public ZZQLite oZZQLite { get; private set; }

        public void Process(string cUSQL_CODE)
        {
            VContexts objRow = Trans.Select("SELECT * FROM ZZUSQL WHERE USQL_CODE = @p0", cUSQL_CODE).FirstOrDefault() ?? new VContexts();
            oZZQLite = new ZZQLite(Trans, objRow.getValue("SELECT_LIST"), objRow.getValue("FROM_CLAUSE"), objRow.getValue("ORDER_BY"));
            oZZQLite.Restrict = Restrict;
        }
    }

    public class ZZQLite
    {
        private StreamContext _Trans;
        private string _SELECT_LIST;
        private string _FROM_CLAUSE;
        private string _ORDER_BY;
        private List<string> _Wheres = new List<string>();
        private List<object> _Values = new List<object>();

        public ZZQLite(StreamContext Trans, string cSELECT_LIST, string cFROM_CLAUSE, string cORDER_BY)
        {
            _Trans = Trans;
            _SELECT_LIST = cSELECT_LIST;
            _FROM_CLAUSE = cFROM_CLAUSE;
            _ORDER_BY = cORDER_BY;
            AttributeMappings = cSELECT_LIST.Split(',').Select(c => c.Trim()).Where(c => c != "").Select(c =>
            {
                string[] cParts = c.Split('.');
                return new AttributeMapping { TableName = cParts[0], ColumnName = cParts[cParts.Length - 1], Name = cParts[cParts.Length - 1] };
            }).ToList();
        }

        public List<AttributeMapping> AttributeMappings { get; private set; }
        public int Restrict { get; set; }
        public string SQLStatement { get; private set; }

        /// <summary>Any of the ';'-separated columns starts with the text; nothing when either is empty.</summary>
        public void AddXWhereClause(string cPrefix, string cColumns, string cText)
        {
            List<string> objColumns = (cColumns ?? "").Split(';').Where(c => c != "").ToList();
            if (objColumns.Count == 0 || Util.Util.IsNullOrEmpty(cText))
            {
                return;
            }
            Condition objCondition = new Condition();
            foreach (string cColumn in objColumns)
            {
                objCondition.NewCondition().Expression(cColumn, cText);
            }
            _Wheres.Add(objCondition.Build(_Values));
        }

        /// <summary>Builds SQLStatement and hands its values to the context for QueryRows.</summary>
        public void Make()
        {
            SQLStatement = "SELECT " + _SELECT_LIST + " FROM " + _FROM_CLAUSE
                + (_Wheres.Count > 0 ? " WHERE " + string.Join(" AND ", _Wheres) : "")
                + (Util.Util.IsNullOrEmpty(_ORDER_BY) ? "" : " ORDER BY " + _ORDER_BY)
                + (Restrict > 0 ? " LIMIT " + Restrict : "");
            _Trans.Parameters = _Values;
        }
    }

    public class ZZCOLUMN : BLogic
    {
        public bool PK_COLUMN_BIT { get; private set; }

        public void getDefault(string cTable, string cColumn)
        {
            PK_COLUMN_BIT = Trans.KeyColumns(cTable).Contains(cColumn);
        }
    }
}
