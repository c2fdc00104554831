/*
 * Generic dialog that lists, adds and deletes the rows of table T belonging to one DI. The fields
 * tuples drive the whole dialog: each one becomes a grid column, an input on the add form, and the
 * name of the T property the entered value is written to. Integer chooses between a number input
 * with an int property and a text input with a string property. Queries are built at run time by
 * Is, so T needs a string di property, an int id property and one property per field name.
 */
using System;
using System.Configuration;
using System.Linq.Expressions;
using System.Windows.Forms;
using SqlSugar;
using Sunny.UI;

namespace CYVEZO.Forms
{
    /// <summary>
    /// List/add/delete dialog over the rows of one DI in table T (keyed by di, deleted by id), opened from the DI生成 grid's context menu.
    /// </summary>
    public class DI_DeviceRows<T> : UIForm where T : class, new()
    {
        private string di;
        private string title;
        private (string Name, string Text, bool Integer)[] fields;

        private SqlSugarClient db = new SqlSugarClient(new ConnectionConfig()
        {
            ConnectionString = ConfigurationManager.AppSettings["udi_cer_company_sqlconnection"].ToString(),
            DbType = SqlSugar.DbType.MySql,
            IsAutoCloseConnection = true
        });

        /// <summary>
        /// title and fields are assigned before InitializeComponent because it reads both, for the
        /// grid columns and the caption. The grid itself is filled on Load.
        /// </summary>
        protected DI_DeviceRows(string di, string title, params (string Name, string Text, bool Integer)[] fields)
        {
            this.title = title;
            this.fields = fields;
            InitializeComponent();
            this.di = di;
            this.Load += (s, e) => RefreshForm();
        }

        /// <summary>
        /// Builds it =&gt; it.&lt;name&gt; == value for SqlSugar. Taking the body of () =&gt; value
        /// makes the right side a captured-variable access, the same shape an ordinary lambda
        /// produces. For example, Is("id", 5) gives it =&gt; it.id == 5. The named property must
        /// exist on T and be comparable with V, or building the expression throws.
        /// </summary>
        private static Expression<Func<T, bool>> Is<V>(string name, V value)
        {
            Expression<Func<V>> v = () => value;
            ParameterExpression it = Expression.Parameter(typeof(T), "it");
            return Expression.Lambda<Func<T, bool>>(Expression.Equal(Expression.Property(it, name), v.Body), it);
        }

        private void RefreshForm()
        {
            uiDataGridView1.DataSource = db.Queryable<T>().Where(Is("di", di)).ToList();
        }

        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            UIEditOption options = new UIEditOption();
            options.AutoLabelWidth = true;
            options.Text = "新增" + title;
            foreach (var f in fields)
            {
                if (f.Integer) options.AddInteger(f.Name, f.Text, 0, true);
                else options.AddText(f.Name, f.Text, null, true);
            }
            UIEditForm frm = new UIEditForm(options);
            frm.Render();
            frm.ShowDialog();
            if (frm.IsOK)
            {
                T row = new T();
                // The new row is tied to this dialog's DI before the entered fields are copied in.
                typeof(T).GetProperty("di").SetValue(row, di);
                foreach (var f in fields)
                {
                    object value = options.Dictionary[f.Name].Value;
                    // Integer inputs hold a boxed int, which is cast back for the int property.
                    // Every other input is stored as its string form.
                    typeof(T).GetProperty(f.Name).SetValue(row, f.Integer ? (int)value : (object)value.ToString());
                }
                db.Insertable(row).ExecuteCommand();
                RefreshForm();
            }
        }

        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            if (uiDataGridView1.SelectedIndex < 0)
            {
                ShowErrorTip("请点击一行数据进行操作.");
                return;
            }
            // The id comes from the bound object of the first selected row and is read before the
            // confirmation is asked.
            int id = (int)typeof(T).GetProperty("id").GetValue(uiDataGridView1.SelectedRows[0].DataBoundItem);
            if (ShowAskDialog("是否确认删除？"))
            {
                db.Deleteable<T>().Where(Is("id", id)).ExecuteCommand();
                RefreshForm();
            }
        }

        private void InitializeComponent()
        {
            this.uiDataGridView1 = new UIDataGridView();
            this.uiSymbolButton1 = new UISymbolButton();
            this.uiSymbolButton2 = new UISymbolButton();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.uiDataGridView1.Init();
            foreach (var f in fields)
                this.uiDataGridView1.AddColumn(f.Text, f.Name, 100, DataGridViewContentAlignment.MiddleCenter, true);
            this.uiDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.uiDataGridView1.Dock = DockStyle.Fill;
            this.uiDataGridView1.Name = "uiDataGridView1";
            this.uiSymbolButton1.Location = new System.Drawing.Point(10, 8);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton1.Text = "新增";
            this.uiSymbolButton1.Click += new EventHandler(this.uiSymbolButton1_Click);
            this.uiSymbolButton2.Location = new System.Drawing.Point(120, 8);
            this.uiSymbolButton2.Name = "uiSymbolButton2";
            this.uiSymbolButton2.Size = new System.Drawing.Size(100, 35);
            this.uiSymbolButton2.Text = "删除";
            this.uiSymbolButton2.Click += new EventHandler(this.uiSymbolButton2_Click);
            this.panel1.Controls.Add(this.uiSymbolButton1);
            this.panel1.Controls.Add(this.uiSymbolButton2);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 50;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.uiDataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = GetType().Name;
            this.Text = title;
            this.ResumeLayout(false);
        }

        private UIDataGridView uiDataGridView1;
        private UISymbolButton uiSymbolButton1;
        private UISymbolButton uiSymbolButton2;
        private Panel panel1;
    }
}
