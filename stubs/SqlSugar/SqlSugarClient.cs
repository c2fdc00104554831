// Stand-in for SqlSugar (client, connection settings, Ado, DbMaintenance, mapping attributes): every call runs
// through linq2db (DataConnection, MySQL provider over MySql.Data).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.MySql;
using LinqToDB.Mapping;
using LinqToDB.Metadata;
using SqlSugar.Extensions;

namespace SqlSugar
{
    /// <summary>
    /// SqlSugarClient owns one linq2db DataConnection, built from ConnectionConfig, plus a static
    /// mapping schema shared by every client that reads SugarTable and SugarColumn. Queries, Ado
    /// and DbMaintenance run their work through Run, which closes the connection after the call
    /// when auto-close is on and no transaction is open. Only MySQL is offered, as MySQL 5.7 over
    /// MySql.Data, where SqlSugar supports many database types.
    /// </summary>
    public enum DbType { MySql }
    public enum OrderByType { Asc, Desc }
    public enum JoinType { Inner }
    public enum DbLockType { Wait }

    [AttributeUsage(AttributeTargets.Class)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName) { TableName = tableName; }
        public string TableName { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
    }

    public class OrderByModel
    {
        public string FieldName { get; set; }
        public OrderByType OrderByType { get; set; }
    }

    public class DbColumnInfo
    {
        /// <summary>
        /// Only the column name is filled here, whereas SqlSugar's column info also carries type,
        /// length, nullability and key details.
        /// </summary>
        public string DbColumnName { get; set; }
    }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        public bool IsAutoCloseConnection { get; set; }
        public AdoProvider Ado { get; } = new AdoProvider(null);
    }

    // SugarTable/SugarColumn read as linq2db mapping: table = class name unless SugarTable, column = property.
    class SugarMetadataReader : IMetadataReader
    {
        public MappingAttribute[] GetAttributes(Type type)
        {
            var t = type.GetCustomAttribute<SugarTable>();
            return t == null ? new MappingAttribute[0] : new MappingAttribute[] { new TableAttribute(t.TableName) { IsColumnAttributeRequired = false } };
        }

        public MappingAttribute[] GetAttributes(Type type, MemberInfo memberInfo)
        {
            var c = memberInfo.GetCustomAttribute<SugarColumn>();
            var r = new List<MappingAttribute>();
            if (c?.IsPrimaryKey == true) r.Add(new PrimaryKeyAttribute());
            if (c?.IsIdentity == true) r.Add(new IdentityAttribute());
            return r.ToArray();
        }

        public MemberInfo[] GetDynamicColumns(Type type) => new MemberInfo[0];
        public string GetObjectID() => "SqlSugar";
    }

    public class SqlSugarClient : IDisposable
    {
        static readonly MappingSchema Schema = CreateSchema();
        internal readonly DataConnection Dc;
        readonly bool autoClose;

        static MappingSchema CreateSchema()
        {
            var ms = new MappingSchema();
            ms.AddMetadataReader(new SugarMetadataReader());
            return ms;
        }

        public SqlSugarClient(ConnectionConfig config)
        {
            Dc = new DataConnection(new DataOptions().UseMySql(config.ConnectionString, MySqlVersion.MySql57, MySqlProvider.MySqlData).UseMappingSchema(Schema).UseCompareNulls(CompareNulls.LikeSqlExceptParameters));
            autoClose = config.IsAutoCloseConnection;
            Ado = new AdoProvider(this) { CommandTimeOut = config.Ado.CommandTimeOut };
            DbMaintenance = new DbMaintenanceProvider(this);
        }

        public AdoProvider Ado { get; }
        public DbMaintenanceProvider DbMaintenance { get; }

        // IsAutoCloseConnection: the connection closes after each call unless a transaction holds it.
        internal R Run<R>(Func<R> f)
        {
            try { return f(); }
            finally { if (autoClose && Dc.Transaction == null) Dc.Close(); }
        }

        internal string[] Keys<T>() => Schema.GetEntityDescriptor(typeof(T), null).Columns.Where(c => c.IsPrimaryKey).Select(c => c.MemberName).ToArray();
        internal IEnumerable<ColumnDescriptor> Columns<T>() => Schema.GetEntityDescriptor(typeof(T), null).Columns;

        public ISugarQueryable<T> Queryable<T>() where T : class, new() => new ISugarQueryable<T>(this, Dc.GetTable<T>(), 1);
        public ISugarQueryable<T, T2> Queryable<T, T2>(Expression<Func<T, T2, bool>> joinExpression) where T : class, new() where T2 : class, new() => Queryable<T>().InnerJoin<T2>(joinExpression);

        // new object[] { JoinType.Inner, a.x == b.y, JoinType.Inner, b.z == c.w }
        public ISugarQueryable<T, T2, T3> Queryable<T, T2, T3>(Expression<Func<T, T2, T3, object[]>> joinExpression) where T : class, new() where T2 : class, new() where T3 : class, new()
        {
            var a = ((NewArrayExpression)joinExpression.Body).Expressions.Select(e => e is UnaryExpression u ? u.Operand : e).ToArray();
            SqlJoinType J(int i) => (SqlJoinType)Enum.Parse(typeof(SqlJoinType), ((ConstantExpression)a[i]).Value.ToString());
            var q = Queryable<T>();
            q = new ISugarQueryable<T, T2>(this, q.JoinQuery<T2>(J(0), Expression.Lambda(a[1], joinExpression.Parameters)), 2);
            return new ISugarQueryable<T, T2, T3>(this, q.JoinQuery<T3>(J(2), Expression.Lambda(a[3], joinExpression.Parameters)), 3);
        }

        public ISugarQueryable<T> UnionAll<T>(params ISugarQueryable<T>[] queryables) =>
            new ISugarQueryable<T>(this, queryables.Skip(1).Aggregate(queryables[0].Q, (a, b) =>
                a.Provider.CreateQuery(Expression.Call(typeof(System.Linq.Queryable), "Concat", new[] { a.ElementType }, a.Expression, b.Q.Expression))), 1);

        public IInsertable<T> Insertable<T>(T insertObj) where T : class, new() => new IInsertable<T>(this, new List<T> { insertObj });
        public IInsertable<T> Insertable<T>(List<T> insertObjs) where T : class, new() => new IInsertable<T>(this, insertObjs);
        public IUpdateable<T> Updateable<T>() where T : class, new() => new IUpdateable<T>(this, null);
        public IUpdateable<T> Updateable<T>(T updateObj) where T : class, new() => new IUpdateable<T>(this, new List<T> { updateObj });
        public IUpdateable<T> Updateable<T>(List<T> updateObjs) where T : class, new() => new IUpdateable<T>(this, updateObjs);
        public IDeleteable<T> Deleteable<T>() where T : class, new() => new IDeleteable<T>(this);
        public IStorageable<T> Storageable<T>(T data) where T : class, new() => new IStorageable<T>(this, new List<T> { data });
        public IStorageable<T> Storageable<T>(List<T> dataList) where T : class, new() => new IStorageable<T>(this, dataList);

        public void BeginTran() { if (Dc.Transaction == null) Dc.BeginTransaction(); } // as SqlSugar: an open transaction goes on
        public void CommitTran() => Run(() => { Dc.CommitTransaction(); return 0; });
        public void RollbackTran() => Run(() => { Dc.RollbackTransaction(); return 0; });
        public void Open() => Dc.OpenDbConnection();
        public void Close() => Dc.Close();
        public void Dispose() => Dc.Dispose();
    }

    public class AdoProvider
    {
        readonly SqlSugarClient db;
        int timeOut = 30;

        internal AdoProvider(SqlSugarClient db) { this.db = db; }

        public int CommandTimeOut
        {
            get => timeOut;
            set { timeOut = value; if (db != null) db.Dc.CommandTimeout = value; }
        }

        public int ExecuteCommand(string sql, object parameters = null) => db.Run(() => parameters == null ? db.Dc.Execute(sql) : db.Dc.Execute(sql, parameters));
        public int GetInt(string sql) => db.Run(() => db.Dc.Execute<object>(sql).ObjToInt());
        public List<T> SqlQuery<T>(string sql, object parameters = null) => db.Run(() => (parameters == null ? db.Dc.Query<T>(sql) : db.Dc.Query<T>(sql, parameters)).ToList());

        public bool IsValidConnection()
        {
            try { return db.Run(() => db.Dc.OpenDbConnection() != null); }
            catch { return false; }
        }

        public void BeginTran() => db.BeginTran();
        public void CommitTran() => db.CommitTran();
        public void RollbackTran() => db.RollbackTran();
    }

    public class DbMaintenanceProvider
    {
        readonly SqlSugarClient db;
        internal DbMaintenanceProvider(SqlSugarClient db) { this.db = db; }

        /// <summary>
        /// isCache is ignored, so every call queries information_schema again, whereas SqlSugar can
        /// answer repeated calls from its cache.
        /// </summary>
        public List<DbColumnInfo> GetColumnInfosByTableName(string tableName, bool isCache = true) =>
            db.Run(() => db.Dc.Query<DbColumnInfo>("SELECT COLUMN_NAME AS DbColumnName FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tableName", new { tableName }).ToList());
    }
}
