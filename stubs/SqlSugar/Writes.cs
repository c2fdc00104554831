// Stand-in for SqlSugar's Insertable/Updateable/Deleteable/Storageable: linq2db inserts, UPDATE ... SET and
// DELETE statements keyed on the SugarColumn primary keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;

namespace SqlSugar
{
    public class IInsertable<T> where T : class, new()
    {
        readonly SqlSugarClient db;
        readonly List<T> items;
        string tableName;

        internal IInsertable(SqlSugarClient db, List<T> items) { this.db = db; this.items = items; }

        public IInsertable<T> AS(string tableName) { this.tableName = tableName; return this; }

        public int ExecuteCommand() => db.Run(() => items.Sum(i => db.Dc.Insert(i, tableName)));
        public int ExecuteReturnIdentity() => db.Run(() => Convert.ToInt32(db.Dc.InsertWithIdentity(items[0], tableName)));
    }

    // shared by Updateable and Storageable: UPDATE rows matching the key columns of item
    static class Update<T> where T : class, new()
    {
        internal static readonly ParameterExpression X = Expression.Parameter(typeof(T), "x");

        internal static IQueryable<T> Match(SqlSugarClient db, T item, IEnumerable<string> keys) =>
            db.Dc.GetTable<T>().Where(Expression.Lambda<Func<T, bool>>(keys.Select(k => Expression.Equal(Expression.Property(X, k), Expression.Property(Expression.Constant(item), k))).Aggregate(Expression.AndAlso), X));

        internal static List<MemberBinding> AllColumns(SqlSugarClient db, T item, IEnumerable<string> keys) =>
            db.Columns<T>().Where(c => !c.IsPrimaryKey && !c.IsIdentity && !keys.Contains(c.MemberName))
                .Select(c => (MemberBinding)Expression.Bind(c.MemberInfo, Expression.MakeMemberAccess(Expression.Constant(item), c.MemberInfo))).ToList();

        internal static int Set(IQueryable<T> rows, List<MemberBinding> sets) =>
            rows.Update(Expression.Lambda<Func<T, T>>(Expression.MemberInit(Expression.New(typeof(T)), sets), X));
    }

    public class IUpdateable<T> where T : class, new()
    {
        readonly SqlSugarClient db;
        readonly List<T> items;
        readonly List<MemberBinding> sets = new List<MemberBinding>();
        IQueryable<T> rows;
        string[] whereColumns;

        internal IUpdateable(SqlSugarClient db, List<T> items) { this.db = db; this.items = items; rows = db.Dc.GetTable<T>(); }

        Expression Body(LambdaExpression e) => ParameterReplacer.Replace(e.Body, e.Parameters, new[] { Update<T>.X });

        public IUpdateable<T> SetColumns(Expression<Func<T, T>> columns)
        {
            sets.AddRange(((MemberInitExpression)Body(columns)).Bindings);
            return this;
        }

        // it => it.Col == value
        public IUpdateable<T> SetColumns(Expression<Func<T, bool>> columns)
        {
            var b = (BinaryExpression)Body(columns);
            var m = (MemberExpression)(b.Left is UnaryExpression u ? u.Operand : b.Left);
            sets.Add(Expression.Bind(m.Member, b.Right.Type == m.Type ? b.Right : Expression.Convert(b.Right, m.Type)));
            return this;
        }

        public IUpdateable<T> Where(Expression<Func<T, bool>> expression) { rows = rows.Where(expression); return this; }

        public IUpdateable<T> WhereColumns(Expression<Func<T, object>> columns)
        {
            whereColumns = ((NewExpression)columns.Body).Arguments.Select(a => ((MemberExpression)a).Member.Name).ToArray();
            return this;
        }

        public int ExecuteCommand() => db.Run(() => items == null ? Update<T>.Set(rows, sets)
            : items.Sum(i => Update<T>.Set(Update<T>.Match(db, i, whereColumns ?? db.Keys<T>()), sets.Count > 0 ? sets : Update<T>.AllColumns(db, i, whereColumns ?? db.Keys<T>()))));
    }

    public class IDeleteable<T> where T : class, new()
    {
        readonly SqlSugarClient db;
        IQueryable<T> rows;

        internal IDeleteable(SqlSugarClient db) { this.db = db; rows = db.Dc.GetTable<T>(); }

        public IDeleteable<T> Where(Expression<Func<T, bool>> expression) { rows = rows.Where(expression); return this; }
        public IDeleteable<T> RemoveDataCache() => this;
        public int ExecuteCommand() => db.Run(() => rows.Delete());
    }

    // insert-or-update by primary key
    public class IStorageable<T> where T : class, new()
    {
        readonly SqlSugarClient db;
        readonly List<T> items;

        internal IStorageable(SqlSugarClient db, List<T> items) { this.db = db; this.items = items; }

        public int ExecuteCommand() => db.Run(() => items.Sum(i =>
        {
            var row = Update<T>.Match(db, i, db.Keys<T>());
            return row.Any() ? Update<T>.Set(row, Update<T>.AllColumns(db, i, db.Keys<T>())) : db.Dc.Insert(i);
        }));
    }
}
