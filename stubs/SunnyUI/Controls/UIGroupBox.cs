// Stand-in for Sunny.UI (not served by NuGet): UIGroupBox and UICheckBoxGroup (a group box whose children are one UICheckBox per item).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIGroupBox : UIPanel
    {
        public UIGroupBox() { ShowText = false; base.Padding = new Padding(0, 32, 0, 0); }

        public int TitleTop { get; set; } = 16;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var sz = TextRenderer.MeasureText(Text, Font);
            var r = new Rectangle(10, 0, sz.Width, sz.Height);
            using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, r);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, ForeColor);
        }
    }

    public class UICheckBoxGroup : UIGroupBox
    {
        public class ItemCollection : Collection<object>
        {
            readonly UICheckBoxGroup owner;
            internal ItemCollection(UICheckBoxGroup owner) { this.owner = owner; }
            public void AddRange(object[] items) { foreach (var i in items) Add(i); }
            protected override void InsertItem(int index, object item)
            {
                base.InsertItem(index, item);
                owner.Controls.Add(new UICheckBox { Text = item?.ToString(), Font = owner.Font });
                owner.PerformLayout();
            }
        }

        public UICheckBoxGroup() { Items = new ItemCollection(this); }

        public ItemCollection Items { get; }
        public int ColumnCount { get; set; } = 1;
        public Point StartPos { get; set; }
        public int TitleInterval { get; set; }
        public Size ItemSize { get; set; } = new Size(150, 35);

        public List<int> SelectedIndexes
        {
            get => Controls.OfType<UICheckBox>().Select((c, i) => c.Checked ? i : -1).Where(i => i >= 0).ToList();
            set { int i = 0; foreach (var c in Controls.OfType<UICheckBox>()) c.Checked = value?.Contains(i++) == true; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int i = 0, top = TitleTop + 20;
            foreach (var c in Controls.OfType<UICheckBox>())
            {
                c.SetBounds(StartPos.X + 10 + i % ColumnCount * ItemSize.Width, StartPos.Y + top + i / ColumnCount * ItemSize.Height, ItemSize.Width, ItemSize.Height);
                i++;
            }
        }
    }
}
