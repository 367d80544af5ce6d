/*
 * Keeps OrderByItem entries in insertion order on the non-generic CollectionBase list. Its Add
 * overloads build an item from a field and a direction, take one ready item, or append every item
 * of another collection.
 */
using System.Collections;

namespace MELLANIA.Framework
{
    public class OrderByItemCollection : CollectionBase
    {
        public OrderByItemCollection()
        { }
        public OrderByItemCollection(OrderByItem item)
        {
            List.Add(item);
        }
        public OrderByItemCollection(DataField dataField, OrderBy value)
        {
            this.Add(dataField, value);
        }
        public void Add(DataField dataField, OrderBy value)
        {
            List.Add(new OrderByItem(dataField, value));
        }

        public void Add(OrderByItem orderbyItem)
        {
            List.Add(orderbyItem);
        }
        public void Add(OrderByItemCollection collection)
        {
            foreach (OrderByItem item in collection)
            {
                List.Add(item);
            }
        }
        public void Remove(OrderByItem orderByItem)
        {
            List.Remove(orderByItem);
        }
 

        /// <summary>
        /// Read-only indexer that casts the stored object back to OrderByItem.
        /// </summary>
        public OrderByItem this[int i]
        {
            get { return (OrderByItem)List[i]; }
        }
    }
}
