// Stand-in for SqlSugar's query builder: each call adds to a linq2db IQueryable (the lambdas pass through as
// expression trees, captured values become parameters); joined tables travel as J<...> rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using LinqToDB;
using LinqToDB.DataProvider.MySql;

namespace SqlSugar
{
    /// <summary>
    /// Builder calls return a new queryable wrapping a larger IQueryable, so earlier queryables
    /// remain usable on their own. A join turns each row into a J that holds the tables as T1..Tn,
    /// with N giving the count. L rewrites a caller's lambda so each parameter reads the matching T
    /// property. Ordered is set only on copies made by Order, so the next OrderBy becomes ThenBy.
    /// Name keeps the member a Select picked, for ToDataTable. Terminal calls such as ToList, Count
    /// and ToDataTable reach the database through Db.Run.
    /// </summary>
    class J<A, B> { public A T1 { get; set; } public B T2 { get; set; } }
    class J<A, B, C> { public A T1 { get; set; } public B T2 { get; set; } public C T3 { get; set; } }

    class ParameterReplacer : ExpressionVisitor
    {
        readonly Dictionary<ParameterExpression, Expression> map;
        ParameterReplacer(Dictionary<ParameterExpression, Expression> map) { this.map = map; }
        protected override Expression VisitParameter(ParameterExpression node) => map.TryGetValue(node, out var e) ? e : node;

        internal static Expression Replace(Expression body, IEnumerable<ParameterExpression> from, IEnumerable<Expression> to) =>
            new ParameterReplacer(from.Zip(to, (f, t) => new { f, t }).ToDictionary(x => x.f, x => x.t)).Visit(body);
    }

    public class ISugarQueryable<T>
    {
        internal readonly SqlSugarClient Db;
        internal IQueryable Q;
        internal readonly int N;
        internal bool Ordered;
        internal string Name;
        string whereString;

        internal ISugarQueryable(SqlSugarClient db, IQueryable q, int n) { Db = db; Q = q; N = n; }

        // the tables of one row: the row itself, or T1..Tn of a joined row
        internal Expression[] Tables(Expression p) => N == 1 ? new[] { p } : Enumerable.Range(1, N).Select(i => (Expression)Expression.Property(p, "T" + i)).ToArray();

        internal LambdaExpression L(LambdaExpression e)
        {
            if (N == 1 && e.Parameters[0].Type == Q.ElementType) return e;
            var p = Expression.Parameter(Q.ElementType, "p");
            return Expression.Lambda(ParameterReplacer.Replace(e.Body, e.Parameters, Tables(p)), p);
        }

        static Expression Call(IQueryable q, string method, Type[] types, params Expression[] args) =>
            Expression.Call(typeof(Queryable), method, new[] { q.ElementType }.Concat(types ?? Type.EmptyTypes).ToArray(),
                new[] { q.Expression }.Concat(args.Select(a => a is LambdaExpression ? Expression.Quote(a) : a)).ToArray());

        internal ISugarQueryable<T> Next(IQueryable q, bool ordered = false)
        {
            var c = (ISugarQueryable<T>)MemberwiseClone();
            c.Q = q;
            c.Ordered = ordered;
            return c;
        }

        internal ISugarQueryable<T> Apply(string method, Type[] types, params Expression[] args) => Next(Q.Provider.CreateQuery(Call(Q, method, types, args)));

        // the rows as T: a joined row gives its first table
        IQueryable Rows
        {
            get
            {
                if (N == 1) return Q;
                var p = Expression.Parameter(Q.ElementType, "p");
                return Q.Provider.CreateQuery(Call(Q, "Select", new[] { typeof(T) }, Expression.Lambda(Tables(p)[0], p)));
            }
        }

        object Execute(IQueryable q, string method, Type[] types = null, params Expression[] args) => Db.Run(() => q.Provider.Execute(Call(q, method, types, args)));

        internal IQueryable JoinQuery<TJ>(SqlJoinType joinType, LambdaExpression on) where TJ : class
        {
            var o = Expression.Parameter(Q.ElementType, "o");
            var i = Expression.Parameter(typeof(TJ), "i");
            var src = Tables(o).Concat(new[] { i }).ToArray();
            var row = (N == 1 ? typeof(J<,>) : typeof(J<,,>)).MakeGenericType(src.Select(s => s.Type).ToArray());
            var result = Expression.MemberInit(Expression.New(row), src.Select((s, k) => Expression.Bind(row.GetProperty("T" + (k + 1)), s)));
            return Q.Provider.CreateQuery(Expression.Call(typeof(LinqExtensions), "Join", new[] { Q.ElementType, typeof(TJ), row },
                Q.Expression, Db.Dc.GetTable<TJ>().Expression, Expression.Constant(joinType),
                Expression.Quote(Expression.Lambda(ParameterReplacer.Replace(on.Body, on.Parameters, src), o, i)), Expression.Quote(Expression.Lambda(result, o, i))));
        }

        public ISugarQueryable<T, T2> LeftJoin<T2>(Expression<Func<T, T2, bool>> joinExpression) where T2 : class, new() => new ISugarQueryable<T, T2>(Db, JoinQuery<T2>(SqlJoinType.Left, joinExpression), 2);
        public ISugarQueryable<T, T2> InnerJoin<T2>(Expression<Func<T, T2, bool>> joinExpression) where T2 : class, new() => new ISugarQueryable<T, T2>(Db, JoinQuery<T2>(SqlJoinType.Inner, joinExpression), 2);

        public ISugarQueryable<T> Where(Expression<Func<T, bool>> expression) => Apply("Where", null, L(expression));

        // "col = @name": the values come with AddParameters
        public ISugarQueryable<T> Where(string whereString)
        {
            // This only stores the text, and no filter applies until AddParameters is called,
            // whereas SqlSugar adds a string Where to the query at once.
            var c = Next(Q);
            c.whereString = whereString;
            return c;
        }

        public ISugarQueryable<T> AddParameters(object parameters)
        {
            var args = new List<Expression>();
            var sql = Regex.Replace(whereString, @"@(\w+)", m =>
            {
                args.Add(Expression.Convert(Expression.Property(Expression.Constant(parameters), m.Groups[1].Value), typeof(object)));
                return "{" + (args.Count - 1) + "}";
            });
            var expr = Expression.Call(typeof(Sql), "Expr", new[] { typeof(bool) }, Expression.Constant(new RawSqlString(sql)), Expression.NewArrayInit(typeof(object), args));
            return Apply("Where", null, Expression.Lambda(expr, Expression.Parameter(Q.ElementType, "p")));
        }

        public ISugarQueryable<T> TranLock(DbLockType lockType) => Next(((IQueryable<T>)Q).AsMySql().ForUpdateHint());

        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, TResult>> expression) => Select<TResult>(L(expression));

        internal ISugarQueryable<TResult> Select<TResult>(LambdaExpression l)
        {
            if (typeof(TResult) == typeof(object)) l = Expression.Lambda(l.Body is UnaryExpression u && u.NodeType == ExpressionType.Convert ? u.Operand : l.Body, l.Parameters);
            return new ISugarQueryable<TResult>(Db, Q.Provider.CreateQuery(Call(Q, "Select", new[] { l.ReturnType }, l)), 1) { Name = (l.Body as MemberExpression)?.Member.Name };
        }

        // columns mapped to TResult's properties by name, first table first
        public ISugarQueryable<TResult> Select<TResult>()
        {
            var p = Expression.Parameter(Q.ElementType, "p");
            var tables = Tables(p);
            var binds = from r in typeof(TResult).GetProperties() where r.CanWrite
                        let s = tables.Select(t => t.Type.GetProperty(r.Name)).Select((m, k) => m == null ? null : Expression.Property(tables[k], m)).FirstOrDefault(m => m != null)
                        where s != null
                        select Expression.Bind(r, s.Type == r.PropertyType ? (Expression)s : Expression.Convert(s, r.PropertyType));
            return Select<TResult>(Expression.Lambda(Expression.MemberInit(Expression.New(typeof(TResult)), binds), p));
        }

        internal ISugarQueryable<T> Order(LambdaExpression l, OrderByType type)
        {
            if (l.Body is UnaryExpression u && u.NodeType == ExpressionType.Convert) l = Expression.Lambda(u.Operand, l.Parameters);
            var method = (Ordered ? "ThenBy" : "OrderBy") + (type == OrderByType.Desc ? "Descending" : "");
            return Next(Q.Provider.CreateQuery(Call(Q, method, new[] { l.ReturnType }, l)), true);
        }

        LambdaExpression Field(string name)
        {
            var p = Expression.Parameter(Q.ElementType, "p");
            return Expression.Lambda(Expression.PropertyOrField(p, name), p);
        }

        public ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc) => Order(L(expression), type);

        /// <summary>
        /// This accepts only comma-separated "member [desc]" items, each naming a property or field
        /// of the row type, whereas SqlSugar places the order string into the SQL as it stands.
        /// </summary>
        public ISugarQueryable<T> OrderBy(string orderFileds) =>
            orderFileds.Split(',').Select(f => f.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Aggregate(this, (q, f) =>
                q.Order(q.Field(f[0]), f.Length > 1 && f[1].Equals("desc", StringComparison.OrdinalIgnoreCase) ? OrderByType.Desc : OrderByType.Asc));

        public ISugarQueryable<T> OrderBy(List<OrderByModel> models) => models.Aggregate(this, (q, m) => q.Order(q.Field(m.FieldName), m.OrderByType));

        public ISugarQueryable<T> Distinct() => Apply("Distinct", null);
        public ISugarQueryable<T> Skip(int index) => Apply("Skip", null, Expression.Constant(index));
        public ISugarQueryable<T> Take(int num) => Apply("Take", null, Expression.Constant(num));

        public List<T> ToList() => Db.Run(() => Enumerable.Cast<T>(Rows).ToList());
        public T First() => (T)Execute(Rows, "FirstOrDefault");
        public T First(Expression<Func<T, bool>> expression) => Where(expression).First();
        public T FirstOrDefault() => First();
        public T Single() => (T)Execute(Rows, "SingleOrDefault");
        public bool Any() => (bool)Execute(Q, "Any");
        public int Count() => (int)Execute(Q, "Count");

        // MAX over no rows gives default(TResult)
        public TResult Max<TResult>(Expression<Func<T, TResult>> expression)
        {
            var l = L(expression);
            var type = l.ReturnType.IsValueType && Nullable.GetUnderlyingType(l.ReturnType) == null ? typeof(Nullable<>).MakeGenericType(l.ReturnType) : l.ReturnType;
            var r = Execute(Q, "Max", new[] { type }, Expression.Lambda(Expression.Convert(l.Body, type), l.Parameters));
            return r == null ? default : (TResult)r;
        }

        // columns named as the projected members (a single column keeps the selected member's name)
        public DataTable ToDataTable()
        {
            var rows = Rows;
            var type = rows.ElementType;
            var scalar = Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type) != TypeCode.Object;
            var props = scalar ? null : type.GetProperties();
            var dt = new DataTable();
            if (scalar) dt.Columns.Add(Name ?? "Column1", Nullable.GetUnderlyingType(type) ?? type);
            else foreach (var p in props) dt.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var o in Db.Run(() => ((IEnumerable)rows).Cast<object>().ToList()))
                dt.Rows.Add(scalar ? new[] { o ?? DBNull.Value } : props.Select(p => p.GetValue(o) ?? DBNull.Value).ToArray());
            return dt;
        }
    }

    public class ISugarQueryable<T, T2> : ISugarQueryable<T>
    {
        internal ISugarQueryable(SqlSugarClient db, IQueryable q, int n) : base(db, q, n) { }

        public ISugarQueryable<T, T2, T3> LeftJoin<T3>(Expression<Func<T, T2, T3, bool>> joinExpression) where T3 : class, new() => new ISugarQueryable<T, T2, T3>(Db, JoinQuery<T3>(SqlJoinType.Left, joinExpression), 3);
        public ISugarQueryable<T, T2> Where(Expression<Func<T, T2, bool>> expression) => (ISugarQueryable<T, T2>)Apply("Where", null, L(expression));
        public ISugarQueryable<T, T2> OrderBy(Expression<Func<T, T2, object>> expression, OrderByType type = OrderByType.Asc) => (ISugarQueryable<T, T2>)Order(L(expression), type);
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression) => Select<TResult>(L(expression));
    }

    public class ISugarQueryable<T, T2, T3> : ISugarQueryable<T>
    {
        internal ISugarQueryable(SqlSugarClient db, IQueryable q, int n) : base(db, q, n) { }

        public ISugarQueryable<T, T2, T3> Where(Expression<Func<T, T2, T3, bool>> expression) => (ISugarQueryable<T, T2, T3>)Apply("Where", null, L(expression));
        public ISugarQueryable<T, T2, T3> OrderBy(Expression<Func<T, T2, T3, object>> expression, OrderByType type = OrderByType.Asc) => (ISugarQueryable<T, T2, T3>)Order(L(expression), type);
        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, T3, TResult>> expression) => Select<TResult>(L(expression));
    }
}
