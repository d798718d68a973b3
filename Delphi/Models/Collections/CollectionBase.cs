using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Delphi.Models.People;

namespace Delphi.Models.Collections {
    /// <summary>
    /// A list of models that serves as a DataSource and saves its items.
    /// </summary>
    public class CollectionBase<T> : List<T> where T : ModelBase, new() {
        public CollectionBase() {
        }

        /// <summary>
        /// One item for each row, its properties taken from the columns of the same names.
        /// </summary>
        public CollectionBase(DataTable table) {
            List<string> names = new List<string>();
            foreach (DataColumn column in table.Columns) names.Add(column.ColumnName);
            foreach (DataRow row in table.Rows) {
                T item = new T();
                item.Fill(name => row[name], names);
                base.Add(item);
            }
        }

        /// <summary>
        /// Adds the item unless an equal one (same key) is already in the list.
        /// </summary>
        public new void Add(T item) {
            if (!Contains(item)) base.Add(item);
        }

        public void AddRegardlessOfDupe(T item) {
            base.Add(item);
        }

        public void AddCollection(IEnumerable<T> items) {
            foreach (T item in items) Add(item);
        }

        /// <summary>
        /// Sorts by the named property, in place, and returns the list.
        /// </summary>
        public CollectionBase<T> Sort(string propertyName) {
            PropertyInfo p = typeof(T).GetProperty(propertyName);
            Sort((a, b) => System.Collections.Comparer.Default.Compare(p.GetValue(a, null), p.GetValue(b, null)));
            return this;
        }

        /// <summary>
        /// Inserts or updates each item; true when all were saved.
        /// </summary>
        public bool Save(DelphiAssociate user) {
            return Save(user, false);
        }

        /// <summary>
        /// With addWithIds, each item is added with the key it has (copying rows between stores).
        /// </summary>
        public bool Save(DelphiAssociate user, bool addWithIds) {
            bool saved = true;
            foreach (T item in this) {
                saved = item.Save(user, addWithIds) && saved;
            }
            return saved;
        }

        /// <summary>
        /// The items as a table of their columns, for the sync server's data sets.
        /// </summary>
        public DataTable ToDataTable() {
            T template = new T();
            DataTable table = new DataTable(template.TableName);
            List<PropertyInfo> props = new List<PropertyInfo>();
            foreach (string column in template.Columns) {
                PropertyInfo p = template.Property(column);
                props.Add(p);
                table.Columns.Add(column, p.PropertyType);
            }
            foreach (T item in this) {
                DataRow row = table.NewRow();
                foreach (PropertyInfo p in props) row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
