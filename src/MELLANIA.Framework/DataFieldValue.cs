/*
 * Pairs a DataField with an arbitrary object value, and TableMetadata's value methods return this
 * pair. The single-argument constructor leaves the value null, and both members stay writable
 * after construction.
 */
using System;
namespace MELLANIA.Framework
{
    [Serializable]
    public class DataFieldValue
    {
        private DataField m_datafield;
        private object m_value;

        public DataFieldValue(DataField field)
        {
            m_datafield = field;
            m_value = null;
        }
        public DataFieldValue(DataField field, object value)
        {
            m_datafield = field;
            m_value = value;
        }

        public DataField Field
        {
            get { return this.m_datafield; }
            set { this.m_datafield = value; }
        }
        public object Value
        {
            get { return this.m_value; }
            set { this.m_value = value; }
        }
    }
}
