/*
 * Gathers QueryItem conditions, each pairing a DataField and an Operator with a value or another
 * DataField, plus one AppendNexus value for the whole collection. The Add and AddRange overloads
 * return the collection itself, so calls chain, as in new QueryItemCollection().Add(a,
 * Operator.Equal, 1).Add(b, Operator.Equal, 2).
 */
using System.Collections.ObjectModel;

namespace MELLANIA.Framework
{
    public class QueryItemCollection : Collection<QueryItem>
    {
        /// <summary>
        /// Stays AND unless a caller sets AppendNexus; this class only stores the value.
        /// </summary>
        private Nexus m_nexus = Nexus.AND;
        public QueryItemCollection()
        {
        }
        public QueryItemCollection(QueryItem item)
        {
            this.Add(item);
        }
        public QueryItemCollection(DataField dataField, Operator operation, object value)
        {
            this.Add(dataField, operation, value);
        }

        public QueryItemCollection(DataField dataField, Operator operation, DataField valueDataField)
        {
            this.Add(dataField, operation, valueDataField);
        }

        public Nexus AppendNexus
        {
            get { return m_nexus; }
            set { m_nexus = value; }
        }

        public QueryItemCollection Add(DataField dataField, Operator operation, object value)
        {
            this.Add(new QueryItem(dataField, operation, value));
            return this;
        }

        public QueryItemCollection Add(DataField dataField, Operator operation, DataField valueDataField)
        {
            this.Add(new QueryItem(dataField, operation, valueDataField));
            return this;
        }

        /// <summary>
        /// Appends the items in the source's order; the source's AppendNexus is not copied.
        /// </summary>
        public QueryItemCollection AddRange(QueryItemCollection collection)
        {
            foreach (QueryItem queryItem in collection)
            {
                this.Add(queryItem);
            }
            return this;
        }

        /// <summary>
        /// 将数组类型添加到集合对象中
        /// </summary>
        /// <param name="queryItems">QueryItem[]</param>
        public QueryItemCollection AddRange(QueryItem[] queryItems)
        {
            foreach (QueryItem queryItem in queryItems)
            {
                this.Add(queryItem);
            }
            return this;
        }
    }
}
