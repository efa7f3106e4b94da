// Stand-in for the Dot.StreamObject data layer, which no registry serves. It keeps the members
// that the screen calls and does their work on SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Ixlelin.Framework;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
    public class EntityObject
    {
        /// <summary>True once the row was read from or written to the database.</summary>
        public bool Verified { get; set; }
    }

    /// <summary>Maps an entity property to a column, or describes one result column of a query.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeMapping : Attribute
    {
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A validation message: the field, the message code and a reference value.</summary>
    public class LogisticException : Exception
    {
        public LogisticException(string Name, string Logistic, string Refx) : base(Name + " " + Logistic + " " + Refx)
        {
            this.Name = Name;
            this.Logistic = Logistic;
            this.Refx = Refx;
        }
        public string Name { get; private set; }
        public string Logistic { get; private set; }
        public string Refx { get; private set; }
    }

    public static class ZZTrace
    {
        public static bool IXLELIN_DEBUG_LOG = false;
        public static void Debug(string file, string text)
        {
            if (IXLELIN_DEBUG_LOG) Console.Error.WriteLine("DEBUG " + file + ": " + text);
        }
        public static void Error(string file, string text)
        {
            Console.Error.WriteLine("ERROR " + file + ": " + text);
        }
        public static void Error(string file, Exception exception)
        {
            Error(file, exception.ToString());
        }
    }

    /// <summary>
    /// Terms that must all hold, and sub-conditions of which any one may hold. A column is named
    /// COLUMN or TABLE.COLUMN; a name that is not a column of the table is left out.
    /// </summary>
    public class Condition
    {
        private readonly List<Tuple<string, string, object>> _Terms = new List<Tuple<string, string, object>>();
        private readonly List<Condition> _Subs = new List<Condition>();

        public void Equals(string column, object value) { _Terms.Add(Tuple.Create(column, "=", value)); }
        public void GreaterThan(string column, object value) { _Terms.Add(Tuple.Create(column, ">", value)); }
        public void LessThan(string column, object value) { _Terms.Add(Tuple.Create(column, "<", value)); }
        /// <summary>The column contains the text data.</summary>
        public void Expression(string column, string data) { _Terms.Add(Tuple.Create(column, "instr", (object)data)); }

        public Condition NewCondition()
        {
            Condition sub = new Condition();
            _Subs.Add(sub);
            return sub;
        }

        /// <summary>The SQL of this condition, or "" when it has no valid term.</summary>
        internal string Sql(Func<string, string> column, StreamContext trans)
        {
            List<string> parts = new List<string>();
            foreach (Tuple<string, string, object> term in _Terms)
            {
                string name = column(term.Item1);
                if (name == null) continue;
                string value = trans.Arg(term.Item3);
                parts.Add(term.Item2 == "instr" ? "instr(" + name + ", " + value + ") > 0" : name + " " + term.Item2 + " " + value);
            }
            List<string> subs = _Subs.Select(sub => sub.Sql(column, trans)).Where(sql => sql != "").ToList();
            if (subs.Count > 0) parts.Add("(" + string.Join(" OR ", subs) + ")");
            return parts.Count == 0 ? "" : "(" + string.Join(" AND ", parts) + ")";
        }
    }

    public class CriteriaRetrieve
    {
        internal readonly Type EntityType;
        internal readonly Condition Where = new Condition();
        internal readonly List<Tuple<string, bool>> Orders = new List<Tuple<string, bool>>();

        public CriteriaRetrieve(Type entityType) { EntityType = entityType; }
        /// <summary>At most this many entities; 0 for no limit.</summary>
        public int Top { get; set; }
        public Condition NewCondition() { return Where; }
        public void OrderBy(string column, bool ascending) { Orders.Add(Tuple.Create(column, ascending)); }
    }

    /// <summary>One connection to the SQLite database file that DbName names.</summary>
    public class StreamContext
    {
        private readonly SqliteConnection _Connection;
        private SqliteTransaction _Transaction;
        private readonly Dictionary<string, object> _Args = new Dictionary<string, object>();
        /// <summary>The schema does not change while a context is open, so each table's columns are read once.</summary>
        private readonly Dictionary<string, List<VContexts>> _Columns = new Dictionary<string, List<VContexts>>(StringComparer.OrdinalIgnoreCase);

        public StreamContext(string DbName)
        {
            _Connection = new SqliteConnection("Data Source=" + DbName + ";FailIfMissing=True");
            _Connection.Open();
        }

        /// <summary>Set true, what follows runs in a transaction until Commit or RollBack.</summary>
        public bool Writeable
        {
            get { return _Transaction != null; }
            set { if (value && _Transaction == null) _Transaction = _Connection.BeginTransaction(); }
        }

        public void Commit()
        {
            _Transaction.Commit();
            _Transaction = _Connection.BeginTransaction();
        }

        public void RollBack()
        {
            _Transaction.Rollback();
            _Transaction = _Connection.BeginTransaction();
        }

        /// <summary>Closing undoes what was not committed.</summary>
        public void Close()
        {
            if (_Transaction != null) _Transaction.Rollback();
            _Transaction = null;
            _Connection.Close();
        }

        /// <summary>Keeps a value for the statements of this context and gives its parameter name.</summary>
        internal string Arg(object value)
        {
            string name = "@p" + _Args.Count;
            if (value is bool) value = (bool)value ? 1 : 0;
            if (value is DateTime) value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            _Args[name] = value ?? DBNull.Value;
            return name;
        }

        internal SqliteCommand Command(string sql)
        {
            SqliteCommand command = new SqliteCommand(sql, _Connection, _Transaction);
            foreach (Match match in Regex.Matches(sql, @"@p\d+"))
                if (!command.Parameters.Contains(match.Value)) command.Parameters.AddWithValue(match.Value, _Args[match.Value]);
            return command;
        }

        internal List<VContexts> Rows(string sql)
        {
            List<VContexts> rows = new List<VContexts>();
            using (SqliteCommand command = Command(sql))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    VContexts row = new VContexts();
                    for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.GetValue(i);
                    rows.Add(row);
                }
            return rows;
        }

        private void Execute(string sql)
        {
            using (SqliteCommand command = Command(sql)) command.ExecuteNonQuery();
        }

        /// <summary>The columns of a table as the schema has them: name, and pk above 0 for a key column.</summary>
        internal List<VContexts> Columns(string table)
        {
            List<VContexts> columns;
            if (!_Columns.TryGetValue(table, out columns))
                _Columns[table] = columns = Rows("SELECT name, pk FROM pragma_table_info(" + Arg(table) + ")");
            return columns;
        }

        /// <summary>TABLE.COLUMN for a name that is a column of the table, else null.</summary>
        internal string Column(string table, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            int dot = name.LastIndexOf('.');
            if (dot >= 0)
            {
                if (!name.Substring(0, dot).Equals(table, StringComparison.OrdinalIgnoreCase)) return null;
                name = name.Substring(dot + 1);
            }
            VContexts column = Columns(table).FirstOrDefault(c => c.getValue("name").Equals(name, StringComparison.OrdinalIgnoreCase));
            return column == null ? null : table + "." + column.getValue("name");
        }

        private static Dictionary<string, PropertyInfo> Map(Type type, out string table)
        {
            Dictionary<string, PropertyInfo> map = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            table = null;
            foreach (PropertyInfo property in type.GetProperties())
            {
                AttributeMapping mapping = (AttributeMapping)Attribute.GetCustomAttribute(property, typeof(AttributeMapping));
                if (mapping == null || (table != null && mapping.TableName != table)) continue;
                table = mapping.TableName;
                map[mapping.ColumnName] = property;
            }
            return map;
        }

        private string KeyWhere(EntityObject entity, Dictionary<string, PropertyInfo> map, string table)
        {
            return string.Join(" AND ", Columns(table).Where(c => c.getInteger("pk") > 0)
                .Select(c => table + "." + c.getValue("name") + " = " + Arg(map[c.getValue("name")].GetValue(entity))));
        }

        private static void Fill(EntityObject entity, Dictionary<string, PropertyInfo> map, VContexts row)
        {
            foreach (KeyValuePair<string, PropertyInfo> column in map)
            {
                object value;
                if (!row.TryGetValue(column.Key, out value)) continue;
                Type type = column.Value.PropertyType;
                if (value == null || value is DBNull) value = type == typeof(string) ? "" : Activator.CreateInstance(type);
                else if (type == typeof(bool)) value = Convert.ToInt64(value) != 0;
                else if (type == typeof(DateTime)) value = DateTime.Parse(Convert.ToString(value), CultureInfo.InvariantCulture);
                else value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                column.Value.SetValue(entity, value);
            }
            entity.Verified = true;
        }

        /// <summary>Reads the row of the entity's primary key into it; Verified tells whether it was found.</summary>
        public void RetrieveEntity(EntityObject entity)
        {
            string table;
            Dictionary<string, PropertyInfo> map = Map(entity.GetType(), out table);
            List<VContexts> rows = Rows("SELECT * FROM " + table + " WHERE " + KeyWhere(entity, map, table));
            entity.Verified = false;
            if (rows.Count > 0) Fill(entity, map, rows[0]);
        }

        public EntityObject RetrieveEntity(CriteriaRetrieve criteria)
        {
            return RetrieveEntitys(criteria).FirstOrDefault();
        }

        public List<EntityObject> RetrieveEntitys(CriteriaRetrieve criteria)
        {
            return RetrieveEntitys<EntityObject>(criteria);
        }

        public List<T> RetrieveEntitys<T>(CriteriaRetrieve criteria) where T : EntityObject
        {
            string table;
            Dictionary<string, PropertyInfo> map = Map(criteria.EntityType, out table);
            string where = criteria.Where.Sql(name => Column(table, name), this);
            string order = string.Join(", ", criteria.Orders.Select(o => Tuple.Create(Column(table, o.Item1), o.Item2))
                .Where(o => o.Item1 != null).Select(o => o.Item1 + (o.Item2 ? " ASC" : " DESC")));
            List<T> entitys = new List<T>();
            foreach (VContexts row in Rows("SELECT * FROM " + table + (where != "" ? " WHERE " + where : "")
                + (order != "" ? " ORDER BY " + order : "") + (criteria.Top > 0 ? " LIMIT " + criteria.Top : "")))
            {
                T entity = (T)Activator.CreateInstance(criteria.EntityType);
                Fill(entity, map, row);
                entitys.Add(entity);
            }
            return entitys;
        }

        /// <summary>Inserts an entity that is not Verified, else updates the row of its key.</summary>
        public void SaveChanges(EntityObject entity)
        {
            string table;
            Dictionary<string, PropertyInfo> map = Map(entity.GetType(), out table);
            if (entity.Verified)
                Execute("UPDATE " + table + " SET " + string.Join(", ", map.Select(c => c.Key + " = " + Arg(c.Value.GetValue(entity))))
                    + " WHERE " + KeyWhere(entity, map, table));
            else
                Execute("INSERT INTO " + table + " (" + string.Join(", ", map.Keys) + ") VALUES ("
                    + string.Join(", ", map.Values.Select(p => Arg(p.GetValue(entity)))) + ")");
            entity.Verified = true;
        }

        public void DeleteEntity(EntityObject entity)
        {
            string table;
            Dictionary<string, PropertyInfo> map = Map(entity.GetType(), out table);
            Execute("DELETE FROM " + table + " WHERE " + KeyWhere(entity, map, table));
        }
    }

    /// <summary>Runs CommandText on a context and reads its rows one by one, at most Top of them (0: all).</summary>
    public class QueryRows
    {
        private readonly StreamContext _Trans;
        private SqliteCommand _Command;
        private SqliteDataReader _Reader;
        private int _Read;

        public QueryRows(StreamContext Trans) { _Trans = Trans; }
        public string CommandText { get; set; }
        public int Top { get; set; }
        public bool EOF { get; private set; }

        public void Open()
        {
            _Command = _Trans.Command(CommandText);
            _Reader = _Command.ExecuteReader();
            _Read = 0;
            EOF = !_Reader.Read();
        }

        public object this[int index] { get { return _Reader.GetValue(index); } }

        public void MoveNext()
        {
            _Read++;
            EOF = (Top > 0 && _Read >= Top) || !_Reader.Read();
        }

        public void Close()
        {
            _Reader.Close();
            _Command.Dispose();
        }
    }

    /// <summary>Grid data: declared columns, and rows that each carry their key.</summary>
    public class Wxf
    {
        public readonly List<AttributeMapping> Columns = new List<AttributeMapping>();
        public readonly List<WxfRow> Rows = new List<WxfRow>();
        private WxfRow _Row = new WxfRow();

        public void XDeclareStart() { Columns.Clear(); Rows.Clear(); }
        public void XDeclare(AttributeMapping column) { Columns.Add(column); }
        public void XDeclareFinal() { }
        public void AddNew() { _Row = new WxfRow(); }
        public object this[string name] { set { _Row[name] = value; } }
        public string PK_DATA { set { _Row.PK_DATA = value; } }
        public void Update() { Rows.Add(_Row); }
    }

    public class WxfRow : Dictionary<string, object>
    {
        public string PK_DATA = "";
    }
}
