/*
 * Keeps an ordered list of UpdateItem objects on top of CollectionBase. Overloads build an item
 * from a field and either a literal value or another field. Items added from another collection
 * are the same objects, not copies.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace MELLANIA.Framework
{
    public class UpdateItemCollection : System.Collections.CollectionBase
    {
        public UpdateItemCollection(){}
        public UpdateItemCollection(UpdateItem item)
        {
            List.Add(item);
        }
        /// <summary>
        /// A null literal passed as the value binds to the DataField overload, which is the more
        /// specific type.
        /// </summary>
        public UpdateItemCollection(DataField dataField, Object value)
        {
            Add(dataField, value);
        }
        public UpdateItemCollection(DataField dataField, DataField valueField)
        {
            Add(dataField, valueField);
        }
        public void Add(DataField dataField, Object value)
        {
            List.Add(new UpdateItem(dataField, value));
        }

        public void Add(DataField dataField, DataField valueField)
        {
            List.Add(new UpdateItem(dataField, valueField));
        }

        public void Add(UpdateItem updateItem)
        {
            // CollectionBase rejects null here with ArgumentNullException.
            List.Add(updateItem);
        }
        public void Add(UpdateItemCollection collection)
        {
            // Copies references, so both collections then share the items; a null collection
            // throws NullReferenceException.
            foreach (UpdateItem item in collection)
                List.Add(item);
        }

        public void Remove(UpdateItem updateItem)
        {
            // CollectionBase throws ArgumentException when the item is not in the list.
            List.Remove(updateItem);
        }

        public UpdateItem this[int i]
        {
            // Read-only indexer; an out-of-range index throws ArgumentOutOfRangeException.
            get { return (UpdateItem)List[i]; }
        }
    }
}
