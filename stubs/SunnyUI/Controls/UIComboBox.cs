// Stand-in for Sunny.UI (not served by NuGet): UIComboBox, UIDatePicker and UIDatetimePicker, hosting the WinForms ComboBox and DateTimePicker.
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIComboBox : UIDropControl
    {
        readonly ComboBox combo;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public UIComboBox() : this(new ComboBox()) { }

        UIComboBox(ComboBox c) : base(c)
        {
            combo = c;
            c.BindingContext = new BindingContext(); // its own list position, as Sunny.UI's drop-down list: combos sharing a DataSource do not move together
            Size = new System.Drawing.Size(150, 29);
            c.TextChanged += (s, e) => OnTextChanged(e);
            c.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            c.SelectedValueChanged += (s, e) => SelectedValueChanged?.Invoke(this, e);
            c.DropDown += (s, e) => OnButtonClick(e);
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyPress += (s, e) => { if (DropDownStyle == UIDropDownStyle.DropDownList) e.Handled = true; else OnKeyPress(e); };
        }

        public override string Text { get => combo.Text; set => combo.Text = value; }
        public override int MaxLength { get => combo.MaxLength; set => combo.MaxLength = value; }
        public ComboBox.ObjectCollection Items => combo.Items;
        public object DataSource { get => combo.DataSource; set => combo.DataSource = value; }
        public string DisplayMember { get => combo.DisplayMember; set => combo.DisplayMember = value; }
        public string ValueMember { get => combo.ValueMember; set => combo.ValueMember = value; }
        public int SelectedIndex { get => combo.SelectedIndex; set => combo.SelectedIndex = value; }
        public object SelectedItem { get => combo.SelectedItem; set => combo.SelectedItem = value; }
        public object SelectedValue { get => combo.SelectedValue; set => combo.SelectedValue = value; }
        public int ItemHeight { get => combo.ItemHeight; set => combo.ItemHeight = value; }
        public bool ShowFilter { get; set; }

        public void Clear() { combo.DataSource = null; combo.Items.Clear(); combo.Text = ""; }
    }

    public class UIDatePicker : UIDropControl
    {
        readonly DateTimePicker picker;
        string dateFormat;

        public event EventHandler ValueChanged;

        public UIDatePicker() : this(new DateTimePicker { Format = DateTimePickerFormat.Custom }) { }

        UIDatePicker(DateTimePicker p) : base(p)
        {
            picker = p;
            DateFormat = "yyyy-MM-dd";
            Size = new System.Drawing.Size(150, 29);
            p.ValueChanged += (s, e) => { OnTextChanged(e); ValueChanged?.Invoke(this, e); };
        }

        public string DateFormat { get => dateFormat; set => picker.CustomFormat = dateFormat = value; }
        public DateTime Value { get => picker.Value; set => picker.Value = value; }
        public override string Text { get => picker.Value.ToString(dateFormat); set { if (DateTime.TryParse(value, out var d)) picker.Value = d; } }
        public bool CanEmpty { get; set; }
    }

    public class UIDatetimePicker : UIDatePicker
    {
        public UIDatetimePicker() { DateFormat = "yyyy-MM-dd HH:mm:ss"; }
    }
}
