/*
 * Maps each subclass's Columns to properties of the same names by reflection. Save builds INSERT
 * or UPDATE statements with @0, @1, ... values and runs them through SQLiteAPI.Execute. Select,
 * Query and SelectOne read rows through SQLiteAPI.Read, fill a new T for each row and convert the
 * stored values with FromStore. Equality and hashing go by runtime type and Key, which
 * CollectionBase.Add relies on to skip duplicates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Delphi.Models.Collections;
using Delphi.Models.External;
using Delphi.Models.People;

namespace Delphi.Models {
    /// <summary>
    /// A row of one table of the current store. Each column is the property of the same name;
    /// the first column is the Guid key.
    /// </summary>
    public abstract class ModelBase {
        internal abstract string TableName { get; }
        internal abstract string[] Columns { get; }

        /// <summary>
        /// Non-public instance properties are found too; a name with no property gives null, which
        /// Fill skips.
        /// </summary>
        internal PropertyInfo Property(string name) {
            return GetType().GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        }

        internal Guid Key {
            // The first column must name a Guid property, or the cast throws.
            get { return (Guid)Property(Columns[0]).GetValue(this, null); }
            set { Property(Columns[0]).SetValue(this, value, null); }
        }

        public bool IsPrimaryKeyEmpty {
            get { return Guid.Empty.Equals(Key); }
        }

        /// <summary>
        /// Inserts the item (giving it a new key when it has none) or updates the row it has.
        /// </summary>
        public virtual bool Save(DelphiAssociate user) {
            if (IsPrimaryKeyEmpty) return Write(true);
            // The update is tried first; when it changes no row, or fails, the item is inserted
            // with the key it already has.
            return Write(false) || Write(true);
        }

        /// <summary>
        /// With add, the item is inserted with the key it has (copying rows between stores).
        /// </summary>
        internal bool Save(DelphiAssociate user, bool add) {
            return add ? Write(true) : Save(user);
        }

        private bool Write(bool insert) {
            // Only inserts assign a key, so an update always keeps the item's key.
            if (insert && IsPrimaryKeyEmpty) Key = Guid.NewGuid();
            string[] columns = Columns;
            object[] values = new object[columns.Length];
            string[] parts = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++) {
                values[i] = Property(columns[i]).GetValue(this, null);
                // For WEDate an insert is "INSERT INTO WEDate (WEDateID, CampusID, WeekEndingDate)
                // VALUES (@0, @1, @2)" and an update is "UPDATE WEDate SET CampusID = @1,
                // WeekEndingDate = @2 WHERE WEDateID = @0", so value i always binds to @i.
                parts[i] = insert ? "@" + i : columns[i] + " = @" + i;
            }
            string sql = insert
                ? "INSERT INTO " + TableName + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", parts) + ")"
                : "UPDATE " + TableName + " SET " + string.Join(", ", parts, 1, parts.Length - 1) + " WHERE " + parts[0];
            try {
                return SQLiteAPI.Execute(sql, values) > 0;
            } catch (Mono.Data.Sqlite.SqliteException) {
                return false;
            }
        }

        /// <summary>
        /// Sets each property that a column of the same name holds.
        /// </summary>
        internal void Fill(Func<string, object> get, IEnumerable<string> names) {
            foreach (string name in names) {
                PropertyInfo p = Property(name);
                if (null != p && p.CanWrite) p.SetValue(this, FromStore(get(name), p.PropertyType), null);
            }
        }

        private static object FromStore(object value, Type type) {
            // A missing value becomes the type's default: Guid.Empty, 0, false or
            // DateTime.MinValue, and null for reference types.
            if (null == value || DBNull.Value.Equals(value)) {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value)) return value;
            // ToStore writes Guids as text, which is read back here.
            if (typeof(Guid) == type) return string.Empty.Equals(value) ? Guid.Empty : new Guid(value.ToString());
            if (typeof(bool) == type) {
                bool b;
                // Accepts "True"/"False" text or a number, where anything but zero is true,
                // matching the 1 or 0 that ToStore writes.
                return bool.TryParse(value.ToString(), out b) ? b : Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            }
            if (typeof(DateTime) == type && value is string) return DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The rows of this type's table that the condition (values @0, @1, ...) picks.
        /// </summary>
        internal static CollectionBase<T> Select<T>(string where, params object[] args) where T : ModelBase, new() {
            return Query<T>("SELECT * FROM " + new T().TableName + " WHERE " + where, args);
        }

        internal static CollectionBase<T> Query<T>(string sql, params object[] args) where T : ModelBase, new() {
            CollectionBase<T> items = new CollectionBase<T>();
            SQLiteAPI.Read(sql, args, (get, names) => {
                T item = new T();
                item.Fill(get, names);
                // Every row is kept, even rows with equal keys, which Add would drop.
                items.AddRegardlessOfDupe(item);
            });
            return items;
        }

        internal static T SelectOne<T>(string where, params object[] args) where T : ModelBase, new() {
            CollectionBase<T> items = Select<T>(where, args);
            // Only the first row is returned, so callers choose it with ORDER BY and LIMIT in the
            // condition.
            return items.Count > 0 ? items[0] : null;
        }

        public override bool Equals(object obj) {
            // Items that were never saved all have Guid.Empty as their key, so they count as equal
            // to each other.
            return null != obj && obj.GetType() == GetType() && ((ModelBase)obj).Key.Equals(Key);
        }

        public override int GetHashCode() {
            return Key.GetHashCode();
        }
    }
}
