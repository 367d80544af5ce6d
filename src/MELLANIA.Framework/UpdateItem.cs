/*
 * Describes one assignment in an update: a target column and either a constant value or another
 * column to copy from. The Value and ValueField setters each clear the other source, so at most
 * one is set, and Category reports which one is in use.
 */
namespace MELLANIA.Framework
{
    public class UpdateItem
    {
        private DataField m_dataField;
        private object m_value = null;
        private DataField m_valueField = null;
        private string m_parameterName;
        /// <summary>
        /// The cast selects the DataField constructor, so both sources start as null and Category
        /// reports Value.
        /// </summary>
        public UpdateItem(DataField dataField):this(dataField,(DataField)null)
        {
        }
        public UpdateItem(DataField dataField, object value)
        {
            m_dataField = dataField;
            m_value = value;
            m_valueField = null;
        }
        public UpdateItem(DataField dataField, DataField valueDataField)
        {
            m_dataField = dataField;
            m_value = null;
            m_valueField = valueDataField;
        }
        public DataField Field
        {
            get { return m_dataField; }
            set { m_dataField = value; }
        }
        public object Value
        {
            get { return m_value; }
            set { m_value = value; m_valueField = null; }
        }
        public DataField ValueField
        {
            get { return m_valueField; }
            set { m_valueField = value; m_value = null; }
        }
        /// <summary>
        /// No constructor sets this, so it stays null until it is assigned.
        /// </summary>
        public string ParameterName
        {
            get { return m_parameterName; }
            set { m_parameterName = value; }
        }
        public ValueCategory Category
        {
            get
            {
                // Returns Value whenever no source column is set, including when the constant is
                // null as well.
                if (m_valueField == null)
                    return ValueCategory.Value;
                else
                    return ValueCategory.DataField;
            }
        }
        public override string ToString()
        {
            return m_dataField.FieldName;
        }
    }
}
