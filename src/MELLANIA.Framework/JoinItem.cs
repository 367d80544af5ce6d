/*
 * Describes one join: its kind, the joined table, an optional alias, and the ON conditions held as
 * a QueryItemCollection. The constructors differ only in how the conditions arrive. Only code
 * inside this assembly can change the table name and alias, and Clone makes a shallow copy.
 */
using System;
using System.Runtime.Serialization;
namespace MELLANIA.Framework
{
     [Serializable]
     [DataContract]
    public class JoinItem
    {
         string m_tableName = null;
         /// <summary>
         /// No constructor sets the alias, so it stays null until assigned from inside the
         /// assembly.
         /// </summary>
         string m_anotherName = null;  //别名
         JoinCategory category;
         QueryItemCollection condition;

          public JoinItem(JoinCategory joinCategory,string tableName)
         {
             Category = joinCategory;
             m_tableName = tableName;
             On = new QueryItemCollection();
         }

          public JoinItem(JoinCategory joinCategory, string joinTableName, QueryItem On)
         {
             Category = joinCategory;
             m_tableName = joinTableName;

             this.On = new QueryItemCollection();
             // A single condition is wrapped in a new collection owned by this item.
             this.On.Add(On);

         }

          public JoinItem(JoinCategory joinCategory, string joinTableName, QueryItemCollection On)
         {
             Category = joinCategory;
             m_tableName = joinTableName;
             // The caller's collection is stored by reference, so later changes to it alter this
             // join's conditions, and a null argument leaves On null.
             this.On = On;
         }

          public JoinItem(JoinCategory joinCategory, string joinTableName, QueryItem[] On)
          {
              Category = joinCategory;
              m_tableName = joinTableName;
              
              this.On = new QueryItemCollection();
              // A null array gives an empty condition list rather than a null On.
              if (On != null)
              {
                  foreach (QueryItem item in On)
                      this.On.Add(item);
              }

          }

          [DataMember]
          public string JoinTable
           {
               get { return m_tableName; }
               internal set { m_tableName = value; }
           }

          [DataMember]
          public JoinCategory Category
           {
               get { return category; }
              set {category = value;}
           }

          [DataMember]
          public QueryItemCollection On
           {
               get { return condition; }
              set {condition = value;}
           }

          [DataMember]
          public string AnotherName
          {
              get { return m_anotherName; }
              internal set { m_anotherName = value; }
          }

        public JoinItem Clone()
          {
              // Shallow copy: the clone shares the same On collection, so adding a condition
              // through either changes both.
              return this.MemberwiseClone() as JoinItem;
          }
    }
}
