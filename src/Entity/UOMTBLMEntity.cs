/*********************************
 * 程式名: UOMTBLMEntity.cs
 * 功能說明：單位
 * */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of UOMTBLM; the key columns are the table's own primary key.
    /// </summary>
    public class UOMTBLMEntity : EntityObject
    {
        private string _UOM_CODE = "";
        [AttributeMapping(TableName = "UOMTBLM", ColumnName = "UOM_CODE")]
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
    }
}
