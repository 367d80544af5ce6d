/*
 * Holds one query condition: the nexus linking it to the preceding condition, the left-hand field,
 * an operator, and a right-hand side that is either a literal Value or another DataField. Category
 * reports which side applies by checking only whether ValueField is null. An item can also carry a
 * nested ChildQuery collection, a parameter name and a separate byte-array value, all exposed as
 * data members for serialization.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace MELLANIA.Framework
{
    [Serializable]
    [DataContract]
    public class QueryItem
    {
        private Nexus m_nexus;
        private DataField m_dataField;
        private DataField m_valueField;
        private Operator m_operation;
        /// <summary>
        /// Kept apart from m_value; nothing in this class converts between the two.
        /// </summary>
        private byte[] m_sValue = null;
        private Object m_value;
        private QueryItemCollection m_childQuery = null;
        private string m_parameterName;

        /// <summary>
        /// Omitting the nexus means AND. A null literal binds to the DataField overload instead,
        /// being the more specific type, and still yields a Value-category item whose Value is
        /// null.
        /// </summary>
        public QueryItem(DataField dataField, Operator operation, Object value)
            : this(Nexus.AND, dataField, operation, value)
        {
        }

        public QueryItem(DataField dataField, Operator operation, DataField valueDataField)
            : this(Nexus.AND, dataField, operation, valueDataField)
        {
        }

        public QueryItem(Nexus nexus, DataField dataField, Operator operation,
                        Object value)
        {
            m_nexus = nexus;
            m_dataField = dataField;
            m_operation = operation;
            m_value = value;
            m_valueField = null;
        }

        public QueryItem(Nexus nexus, DataField dataField, Operator operation,
                        DataField valueDataField)
        {
            m_nexus = nexus;
            m_dataField = dataField;
            m_operation = operation;
            m_value = null;
            m_valueField = valueDataField;
        }



        [DataMember]
        public Nexus Nexus
        {
            get { return m_nexus; }
            set { m_nexus = value; }
        }

        [DataMember]
        public DataField Field
        {
            get { return m_dataField; }
            set { m_dataField = value; }
        }

        [DataMember]
        public Operator Operation
        {
            get { return m_operation; }
            set { m_operation = value; }
        }

        [DataMember]
        public Object Value
        {
            get { return m_value; }
            // Unlike ValueField, setting Value leaves ValueField untouched, so Category stays
            // DataField if a field was already assigned.
            set { m_value = value; }
        }


        [DataMember]
        public byte[] SerializableValue
        {
            get { return m_sValue; }
            set { m_sValue = value; }
        }

        [DataMember]
        public DataField ValueField
        {
            get { return m_valueField; }
            // Assigning a field discards any literal value, so the item cannot hold both kinds of
            // right-hand side. Assigning null, as deserialization does for a literal item, keeps
            // the value.
            set
            {
                m_valueField = value;
                if (value != null) m_value = null;
            }
        }

        [DataMember]
        public QueryItemCollection ChildQuery
        {
            get
            {
                // Created on first read, so the getter never returns null, even after null is
                // assigned. Any read, a serializer's included, leaves an empty collection behind.
                if (m_childQuery == null) m_childQuery = new QueryItemCollection();
                return m_childQuery;
            }
            set
            {
                m_childQuery = value;
            }

        }

        public ValueCategory Category
        {
            get
            {
                // Only the field decides: an item with ValueField set reports DataField even when
                // Value is also non-null.
                if (m_valueField == null)
                    return ValueCategory.Value;
                else
                    return ValueCategory.DataField;
            }
        }

        [DataMember]
        public string ParameterName
        {
            get { return m_parameterName; }
            set { m_parameterName = value; }
        }

        public override string ToString()
        {
            // Returns the field name only, and throws NullReferenceException if Field is null.
            return m_dataField.FieldName;
        }
  
     

    }

}
