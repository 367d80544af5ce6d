/*
 * Updates only the columns of an entity that changed since it was loaded. SelectByPrimaryKey loads
 * a row through DALBase, keeps it as a snapshot in m_entity and returns a clone for the caller to
 * edit. Update then pairs the snapshot's field values with the edited copy's by position, uses the
 * primary-key fields as the where clause and sends only the differing fields to UpdateDynamic.
 * Update therefore needs a prior SelectByPrimaryKey on the same instance.
 */
using System;
using System.Collections.Generic;

namespace MELLANIA.Framework
{
    public class DemandUpdate<T> where T : TableMetadata
    {
        DALBase<T> dal;

        public DemandUpdate()
            : this(new DatabaseEngine())
        { }
        public DemandUpdate(String DBname)
            : this(new DatabaseEngine(DBname))
        {

        }

        T m_entity=default(T);
        public DemandUpdate(DatabaseEngine dataBaseEngine)
        {
            dal = new DALBase<T>(dataBaseEngine);
        }
        /// <summary>
        /// The chained constructor first builds a DALBase from the transaction's engine, or from a
        /// new engine when the transaction is null; the body then replaces it with one built from
        /// the transaction itself.
        /// </summary>
        public DemandUpdate(Transaction transaction)
            : this(transaction == null ? new DatabaseEngine() : transaction.CurrentDataBaseEngine)
        {
            dal = new DALBase<T>(transaction);
        }

        public T SelectByPrimaryKey(DataFieldValue PrimaryKeyDataFieldValue)
        {
            return SelectByPrimaryKey(PrimaryKeyDataFieldValue.Field, PrimaryKeyDataFieldValue.Value);
        }

        public T SelectByPrimaryKey(DataField PrimaryKeyDataField, object PrimaryKeyValue)
        {
            m_entity = dal.SelectByPrimaryKey(PrimaryKeyDataField, PrimaryKeyValue);
            return m_entity.Clone() as T;
        }

        public Boolean Update(T metadata)
        {
            UpdateItemCollection upCollection = new UpdateItemCollection();
            QueryItemCollection whereCollection = new QueryItemCollection();
            List<DataFieldValue> dfCollOld=m_entity.GetFieldsValue();
            List<DataFieldValue> dfCollNew = metadata.GetFieldsValue();
            // For example, snapshot {Id=1, Name="a"} and edit {Id=1, Name="b"} give where Id=1 and
            // set Name="b"; key values come from the edited copy.
            for (int i = 0; i < dfCollOld.Count; i++)
            {
                if (dfCollNew[i].Field.IsPrimaryKey)
                {
                    whereCollection.Add(dfCollNew[i].Field, Operator.Equal, dfCollNew[i].Value);
                }
                else
                {
                    // A null on either side compares without throwing. Boxed values compare by
                    // value, so 5 and 5 count as unchanged.
                    if (!Object.Equals(dfCollOld[i].Value, dfCollNew[i].Value))
                    {
                        upCollection.Add(new UpdateItem(dfCollOld[i].Field, dfCollNew[i].Value));
                    }
                }
            }//end for
            // When nothing changed, this reports success without calling the database.
            if (upCollection.Count <= 0) return true;
            return dal.UpdateDynamic(upCollection, whereCollection)>0;
        }
    }
}
