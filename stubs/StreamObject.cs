/*
 * Stand-in for the framework's data layer (Dot.StreamObject) that the screen was written on.
 * It maps entities to SQLite tables through Mono.Data.Sqlite; the connection string comes from
 * web.config by DbName, and every value goes into the SQL as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using Ixlelin.Framework.Util;

namespace Dot.StreamObject
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeMapping : Attribute
    {
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string Name { get; set; }
    }

    public abstract class EntityObject
    {
        public bool Verified { get; set; }

        internal static List<KeyValuePair<PropertyInfo, AttributeMapping>> Mappings(Type objType)
        {
            return objType.GetProperties()
                .Select(p => new KeyValuePair<PropertyInfo, AttributeMapping>(p, (AttributeMapping)Attribute.GetCustomAttribute(p, typeof(AttributeMapping))))
                .Where(m => m.Value != null).ToList();
        }
    }

    public class Condition
    {
        private List<KeyValuePair<string, object>> _Terms = new List<KeyValuePair<string, object>>();
        private List<Condition> _Conditions = new List<Condition>();

        public void Equals(string cColumn, object oValue) { _Terms.Add(new KeyValuePair<string, object>(cColumn + " = ", oValue)); }
        public void GreaterThan(string cColumn, object oValue) { _Terms.Add(new KeyValuePair<string, object>(cColumn + " > ", oValue)); }
        public void LessThan(string cColumn, object oValue) { _Terms.Add(new KeyValuePair<string, object>(cColumn + " < ", oValue)); }
        /// <summary>The column starts with the text.</summary>
        public void Expression(string cColumn, string cText) { _Terms.Add(new KeyValuePair<string, object>(cColumn + " LIKE ", cText + "%")); }

        /// <summary>A sub-condition: the sub-conditions are OR-ed together and AND-ed to the terms.</summary>
        public Condition NewCondition()
        {
            Condition objCondition = new Condition();
            _Conditions.Add(objCondition);
            return objCondition;
        }

        internal string Build(List<object> objValues)
        {
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, object> term in _Terms)
            {
                parts.Add(term.Key + StreamContext.Parameter(objValues, term.Value));
            }
            if (_Conditions.Count > 0)
            {
                parts.Add("(" + string.Join(" OR ", _Conditions.Select(c => "(" + c.Build(objValues) + ")")) + ")");
            }
            return parts.Count == 0 ? "1 = 1" : string.Join(" AND ", parts);
        }
    }

    public class CriteriaRetrieve
    {
        private Condition _Condition = new Condition();
        private List<string> _OrderBy = new List<string>();

        public CriteriaRetrieve(Type objType) { EntityType = objType; }

        public Type EntityType { get; private set; }
        /// <summary>Rows read at the most; 0 = no limit.</summary>
        public int Top { get; set; }

        public Condition NewCondition() { return _Condition; }

        public void OrderBy(string cColumn, bool bAscending) { _OrderBy.Add(cColumn + (bAscending ? " ASC" : " DESC")); }

        internal string Build(string cSelect, List<object> objValues)
        {
            return cSelect + " WHERE " + _Condition.Build(objValues)
                + (_OrderBy.Count > 0 ? " ORDER BY " + string.Join(", ", _OrderBy) : "")
                + (Top > 0 ? " LIMIT " + Top : "");
        }
    }

    public class StreamContext
    {
        private string _ConnectionString;
        private SqliteConnection _Connection;
        private SqliteTransaction _Transaction;

        public StreamContext(string DbName)
        {
            _ConnectionString = ConfigurationManager.ConnectionStrings[DbName].ConnectionString;
        }

        /// <summary>Values that ZZQLite.Make hands on for the next QueryRows.</summary>
        internal List<object> Parameters = new List<object>();

        /// <summary>True begins one transaction on one connection, kept until Close.</summary>
        public bool Writeable
        {
            get { return _Connection != null; }
            set
            {
                if (value && _Connection == null)
                {
                    _Connection = Connect();
                    _Transaction = _Connection.BeginTransaction();
                }
            }
        }

        public void Commit()
        {
            if (_Transaction != null)
            {
                _Transaction.Commit();
                _Transaction = null;
            }
        }

        public void RollBack()
        {
            if (_Transaction != null)
            {
                _Transaction.Rollback();
                _Transaction = null;
            }
        }

        public void Close()
        {
            RollBack();
            if (_Connection != null)
            {
                _Connection.Close();
                _Connection = null;
            }
        }

        private SqliteConnection Connect()
        {
            SqliteConnection objConnection = new SqliteConnection(_ConnectionString);
            objConnection.Open();
            return objConnection;
        }

        internal static string Parameter(List<object> objValues, object oValue)
        {
            objValues.Add(oValue);
            return "@p" + (objValues.Count - 1);
        }

        /// <summary>Runs one statement; a context that is not writeable opens a connection for it alone.</summary>
        private T Run<T>(string cSQL, IList<object> objValues, Func<SqliteCommand, T> objBody)
        {
            SqliteConnection objConnection = _Connection ?? Connect();
            try
            {
                using (SqliteCommand objCommand = objConnection.CreateCommand())
                {
                    objCommand.CommandText = cSQL;
                    objCommand.Transaction = _Transaction;
                    for (int i = 0; i < objValues.Count; i++)
                    {
                        object o = objValues[i] is decimal ? (object)Convert.ToDouble(objValues[i]) : objValues[i];
                        objCommand.Parameters.Add(new SqliteParameter("@p" + i, o ?? DBNull.Value));
                    }
                    ZZTrace.Debug("StreamContext", cSQL);
                    return objBody(objCommand);
                }
            }
            finally
            {
                if (objConnection != _Connection)
                {
                    objConnection.Close();
                }
            }
        }

        /// <summary>Reads rows as arrays of values (top = 0 reads all).</summary>
        internal List<object[]> Rows(string cSQL, IList<object> objValues, int nTop)
        {
            return Run(cSQL, objValues, objCommand =>
            {
                List<object[]> objRows = new List<object[]>();
                using (SqliteDataReader objReader = objCommand.ExecuteReader())
                {
                    while ((nTop <= 0 || objRows.Count < nTop) && objReader.Read())
                    {
                        object[] oRow = new object[objReader.FieldCount];
                        for (int i = 0; i < oRow.Length; i++)
                        {
                            oRow[i] = objReader.IsDBNull(i) ? null : objReader.GetValue(i);
                        }
                        objRows.Add(oRow);
                    }
                }
                return objRows;
            });
        }

        /// <summary>Reads rows as VContexts by column name (the framework tables of the stand-in).</summary>
        public List<VContexts> Select(string cSQL, params object[] objValues)
        {
            return Run(cSQL, objValues, objCommand =>
            {
                List<VContexts> objRows = new List<VContexts>();
                using (SqliteDataReader objReader = objCommand.ExecuteReader())
                {
                    while (objReader.Read())
                    {
                        VContexts objRow = new VContexts();
                        for (int i = 0; i < objReader.FieldCount; i++)
                        {
                            objRow[objReader.GetName(i)] = XConvert.Text(objReader.IsDBNull(i) ? null : objReader.GetValue(i));
                        }
                        objRows.Add(objRow);
                    }
                }
                return objRows;
            });
        }

        private int Execute(string cSQL, IList<object> objValues)
        {
            return Run(cSQL, objValues, objCommand => objCommand.ExecuteNonQuery());
        }

        internal List<string> KeyColumns(string cTable)
        {
            return Select("SELECT name FROM pragma_table_info(@p0) WHERE pk > 0 ORDER BY pk", cTable)
                .Select(r => r.getValue("name")).ToList();
        }

        private static void Assign(EntityObject objEntity, List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings, object[] oRow)
        {
            for (int i = 0; i < objMappings.Count; i++)
            {
                PropertyInfo objProperty = objMappings[i].Key;
                object o = oRow[i];
                if (o == null)
                {
                    o = objProperty.PropertyType == typeof(string) ? "" : Activator.CreateInstance(objProperty.PropertyType);
                }
                else if (objProperty.PropertyType == typeof(DateTime) && !(o is DateTime))
                {
                    o = DateTime.Parse(o.ToString(), CultureInfo.InvariantCulture);
                }
                else
                {
                    o = Convert.ChangeType(o, objProperty.PropertyType, CultureInfo.InvariantCulture);
                }
                objProperty.SetValue(objEntity, o, null);
            }
            objEntity.Verified = true;
        }

        private static string SelectList(List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings)
        {
            return "SELECT " + string.Join(", ", objMappings.Select(m => m.Value.ColumnName)) + " FROM " + objMappings[0].Value.TableName;
        }

        public List<EntityObject> RetrieveEntitys(CriteriaRetrieve objCriteria)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings = EntityObject.Mappings(objCriteria.EntityType);
            List<object> objValues = new List<object>();
            string cSQL = objCriteria.Build(SelectList(objMappings), objValues);
            List<EntityObject> objEntitys = new List<EntityObject>();
            foreach (object[] oRow in Rows(cSQL, objValues, 0))
            {
                EntityObject objEntity = (EntityObject)Activator.CreateInstance(objCriteria.EntityType);
                Assign(objEntity, objMappings, oRow);
                objEntitys.Add(objEntity);
            }
            return objEntitys;
        }

        public List<T> RetrieveEntitys<T>(CriteriaRetrieve objCriteria) where T : EntityObject
        {
            return RetrieveEntitys(objCriteria).Cast<T>().ToList();
        }

        /// <summary>The first entity that matches, or null.</summary>
        public EntityObject RetrieveEntity(CriteriaRetrieve objCriteria)
        {
            return RetrieveEntitys(objCriteria).FirstOrDefault();
        }

        private string KeyClause(EntityObject objEntity, List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings, List<object> objValues,
            List<string> objKeys = null)
        {
            objKeys = objKeys ?? KeyColumns(objMappings[0].Value.TableName);
            return string.Join(" AND ", objMappings.Where(m => objKeys.Contains(m.Value.ColumnName))
                .Select(m => m.Value.ColumnName + " = " + Parameter(objValues, m.Key.GetValue(objEntity, null))));
        }

        /// <summary>Loads the row whose key equals the entity's key; Verified tells whether it was found.</summary>
        public EntityObject RetrieveEntity(EntityObject objEntity)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings = EntityObject.Mappings(objEntity.GetType());
            List<object> objValues = new List<object>();
            string cSQL = SelectList(objMappings) + " WHERE " + KeyClause(objEntity, objMappings, objValues);
            List<object[]> objRows = Rows(cSQL, objValues, 1);
            objEntity.Verified = false;
            if (objRows.Count > 0)
            {
                Assign(objEntity, objMappings, objRows[0]);
            }
            return objEntity;
        }

        /// <summary>UPDATE by key when the entity was loaded (Verified), else INSERT.</summary>
        public void SaveChanges(EntityObject objEntity)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings = EntityObject.Mappings(objEntity.GetType());
            List<object> objValues = new List<object>();
            string cTable = objMappings[0].Value.TableName;
            if (objEntity.Verified)
            {
                List<string> objKeys = KeyColumns(cTable);
                string cSet = string.Join(", ", objMappings.Where(m => !objKeys.Contains(m.Value.ColumnName))
                    .Select(m => m.Value.ColumnName + " = " + Parameter(objValues, m.Key.GetValue(objEntity, null))));
                Execute("UPDATE " + cTable + " SET " + cSet + " WHERE " + KeyClause(objEntity, objMappings, objValues, objKeys), objValues);
            }
            else
            {
                string cColumns = string.Join(", ", objMappings.Select(m => m.Value.ColumnName));
                string cParameters = string.Join(", ", objMappings.Select(m => Parameter(objValues, m.Key.GetValue(objEntity, null))));
                Execute("INSERT INTO " + cTable + " (" + cColumns + ") VALUES (" + cParameters + ")", objValues);
                objEntity.Verified = true;
            }
        }

        public void DeleteEntity(EntityObject objEntity)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings = EntityObject.Mappings(objEntity.GetType());
            List<object> objValues = new List<object>();
            Execute("DELETE FROM " + objMappings[0].Value.TableName + " WHERE " + KeyClause(objEntity, objMappings, objValues), objValues);
        }
    }

    /// <summary>Reads the rows of a statement (ZZQLite's, with the parameters it handed to the context).</summary>
    public class QueryRows
    {
        private StreamContext _Trans;
        private List<object[]> _Rows = new List<object[]>();
        private int _Position;

        public QueryRows(StreamContext Trans) { _Trans = Trans; }

        public string CommandText { get; set; }
        /// <summary>Rows read at the most; 0 = all.</summary>
        public int Top { get; set; }

        public void Open()
        {
            _Rows = _Trans.Rows(CommandText, _Trans.Parameters, Top);
            _Trans.Parameters = new List<object>();
            _Position = 0;
        }

        public bool EOF { get { return _Position >= _Rows.Count; } }

        public object this[int nIndex] { get { return _Rows[_Position][nIndex]; } }

        public void MoveNext() { _Position++; }

        public void Close() { _Rows = new List<object[]>(); }
    }

    /// <summary>The grid data set: declared columns and rows of named cells, each with its PK_DATA.</summary>
    public class Wxf
    {
        private Dictionary<string, object> _Row;

        public List<string> Columns = new List<string>();
        public List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
        public List<string> PK_DATAS = new List<string>();

        public void XDeclareStart() { Columns = new List<string>(); Rows = new List<Dictionary<string, object>>(); PK_DATAS = new List<string>(); }
        public void XDeclare(AttributeMapping objMapping) { Columns.Add(objMapping.Name); }
        public void XDeclareFinal() { }
        public void AddNew() { _Row = new Dictionary<string, object>(); PK_DATA = ""; }
        public object this[string cName] { get { return _Row[cName]; } set { _Row[cName] = value; } }
        public string PK_DATA { get; set; }
        public void Update() { Rows.Add(_Row); PK_DATAS.Add(PK_DATA); }
    }
}
