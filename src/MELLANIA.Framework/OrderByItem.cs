/*
 * Pairs a DataField with a sort direction, defaulting to ascending. It serializes both as a data
 * contract and through the binary formatter.
 */
using System;
using System.Runtime.Serialization;
namespace MELLANIA.Framework
{
     [Serializable]
     [DataContract]
    public class OrderByItem
    {
         private DataField m_dataField;
         private OrderBy m_orderBy;
         
         public OrderByItem(DataField dataField)
             :this(dataField,OrderBy.ASC)
         {}

         public OrderByItem(DataField dataField, OrderBy orderBy)
         {
             m_dataField = dataField;
             m_orderBy = orderBy;
         }
         [DataMember]
         public DataField Field
         {
             get { return m_dataField; }
             set { m_dataField = value; }
         }
         [DataMember]
         public OrderBy Value
         {
             get { return m_orderBy; }
             set { m_orderBy = value; }
         }

         public override string ToString()
         {
             // Returns only the field name, without the direction, and throws
             // NullReferenceException if Field is null.
             return m_dataField.FieldName;
         }
    }
}
