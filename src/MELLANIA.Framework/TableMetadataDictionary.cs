/*
 * Flattens key/value entity pairs into a DataTable, one row per dictionary entry, with the key's
 * and the value's field values side by side. Columns are named from the fields of the first pair.
 * An empty dictionary gives null, not an empty table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace MELLANIA.Framework
{
    /// <summary>
    /// 表数据字典，用于存储多表查询时查询出的数据
    /// </summary>
    /// <typeparam name="TKey">查出的主键表</typeparam>
    /// <typeparam name="TValue">值表</typeparam>
    [Serializable]
    public class TableMetadataDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    where TKey : TableMetadata
    where TValue : TableMetadata
    {
        public DataTable ToDataTable()
        {
            if (this.Count > 0)
            {
                DataTable dt = new DataTable();
                // Keys are copied to a list so that entries can be read by index; row order
                // follows the dictionary's enumeration order.
                List<TKey> keys = new List<TKey>(this.Keys);
                for (int i = 0; i < this.Count; i++)
                {
                    TKey key = keys[i];
                    TValue value = this[keys[i]];
                    // Columns come only from the first pair, so each later pair may use only field
                    // names already present; otherwise the row indexer throws.
                    if (i == 0)
                    {
                        foreach(DataField df in key.GetFields())
                        {
                            // A field name shared by key and value yields one column, and the
                            // value's write below overwrites the key's.
                            if(!dt.Columns.Contains(df.FieldName))
                                dt.Columns.Add(df.FieldName);
                        }
                        foreach (DataField df in value.GetFields())
                        {
                            if (!dt.Columns.Contains(df.FieldName))
                                dt.Columns.Add(df.FieldName);
                        }
                    }
                    DataRow dr = dt.NewRow();
                    foreach (DataFieldValue df in key.GetFieldsValue())
                    {
                        dr[df.Field.FieldName] = df.Value;
                    }
                    foreach (DataFieldValue df in value.GetFieldsValue())
                    {
                        dr[df.Field.FieldName] = df.Value;
                    }
                    dt.Rows.Add(dr);
                }
                return dt;
            }
            else return null;
        }
    }
}
