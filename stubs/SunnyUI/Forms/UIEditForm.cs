// Stand-in for Sunny.UI (not served by NuGet): UIEditOption and UIEditForm, a real edit dialog built from the options.
// Each editor is named by its key (TextBox, NumericUpDown, DateTimePicker, CheckBox or ComboBox); the buttons are
// "btnOK" and "btnCancel". On OK, Dictionary[key].Value gets the entered value; after Cancel it keeps the initial value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    internal enum EditType { Text, Password, Integer, Date, Switch, ComboBox }

    public class EditInfo
    {
        public object Value { get; set; }
        internal string DataPropertyName, Text, DisplayMember, ValueMember;
        internal EditType EditType;
        internal bool CheckEmpty, Enabled, ReadOnly;
        internal IList Items;
        internal string[] SwitchTexts;
    }

    public class UIEditOption
    {
        internal readonly List<EditInfo> Infos = new List<EditInfo>();

        public string Text { get; set; }
        public bool AutoLabelWidth { get; set; }
        public int LabelWidth { get; set; } = 120;
        public int ValueWidth { get; set; } = 300;
        public Dictionary<string, EditInfo> Dictionary { get; } = new Dictionary<string, EditInfo>();

        EditInfo Add(EditType type, string key, string text, object value, bool checkEmpty, bool enabled)
        {
            var info = new EditInfo { DataPropertyName = key, Text = text, EditType = type, Value = value, CheckEmpty = checkEmpty, Enabled = enabled };
            Infos.Add(info);
            Dictionary[key] = info;
            return info;
        }

        // The code names the "must not be empty" and "enabled" arguments differently from file to file; all spellings are accepted.
        public void AddText(string key, string text, string value = null, bool required = false, bool enabled = true,
            bool editable = true, bool ReadOnly = false, bool isrequire = false, bool isReadOnly = true, bool showAsterisk = false, bool legalCannotEmpty = false) =>
            Add(EditType.Text, key, text, value, required || isrequire || showAsterisk || legalCannotEmpty, enabled && editable && isReadOnly).ReadOnly = ReadOnly;

        public void AddPassword(string key, string text, string value = null, bool required = false, bool enabled = true, bool editable = true) =>
            Add(EditType.Password, key, text, value, required, enabled && editable);

        public void AddInteger(string key, string text, int value = 0, bool required = false, bool enabled = true, bool isrequire = false, bool isReadOnly = true) =>
            Add(EditType.Integer, key, text, value, required || isrequire, enabled && isReadOnly);

        public void AddDate(string key, string text, DateTime value, bool required = false, bool enabled = true) =>
            Add(EditType.Date, key, text, value, required, enabled);

        public void AddSwitch(string key, string text, bool value, string activeText = null, string inActiveText = null, bool enabled = true) =>
            Add(EditType.Switch, key, text, value, false, enabled).SwitchTexts = new[] { activeText, inActiveText };

        // Items with an index: Value is the selected index.
        public void AddCombobox(string key, string text, string[] items, int selectedIndex = 0, bool required = false, bool enabled = true) =>
            Add(EditType.ComboBox, key, text, selectedIndex, required, enabled).Items = items;

        // A list (or DataTable) with display and value member: Value is the picked item's value member, null when none is picked.
        public void AddCombobox(string key, string text, object dataSource, string textField, string valueField, object defaultvalue = null,
            bool required = false, bool enabled = true, bool editable = true)
        {
            var info = Add(EditType.ComboBox, key, text, defaultvalue, required, enabled);
            info.Items = dataSource is IListSource ls ? ls.GetList() : (IList)dataSource;
            info.DisplayMember = textField;
            info.ValueMember = valueField;
        }
    }

    public class UIEditForm : UIForm
    {
        readonly UIEditOption option;
        readonly Dictionary<EditInfo, Control> editors = new Dictionary<EditInfo, Control>();

        public UIEditForm(UIEditOption option)
        {
            this.option = option;
            Text = option.Text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public bool IsOK { get; private set; }

        public object this[string key] => option.Dictionary[key].Value;

        internal static object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return item;
            var p = TypeDescriptor.GetProperties(item).Find(member, true);
            return p != null ? p.GetValue(item) : item;
        }

        public void Render()
        {
            Controls.Clear();
            editors.Clear();
            int labelWidth = option.AutoLabelWidth
                ? option.Infos.Select(i => TextRenderer.MeasureText(i.Text ?? "", Font).Width).DefaultIfEmpty(60).Max() + 10
                : option.LabelWidth;
            int y = 15;
            foreach (var info in option.Infos)
            {
                Controls.Add(new Label { Text = (info.CheckEmpty ? "*" : "") + info.Text, Location = new Point(10, y), Size = new Size(labelWidth, 30), TextAlign = ContentAlignment.MiddleRight });
                // The editors are plain WinForms controls here, where Sunny.UI builds its own
                // UITextBox, UIIntegerUpDown, UIDatePicker, UISwitch and UIComboBox; a switch
                // becomes a CheckBox whose caption swaps between the active and inactive text.
                Control c;
                switch (info.EditType)
                {
                    case EditType.Integer:
                        c = new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue, Value = Convert.ToInt32(info.Value) };
                        break;
                    case EditType.Date:
                        c = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Value = (DateTime)info.Value };
                        break;
                    case EditType.Switch:
                        c = new CheckBox { Checked = (bool)info.Value, Text = info.SwitchTexts[0] ?? "" };
                        var check = (CheckBox)c;
                        check.CheckedChanged += (s, e) => check.Text = (check.Checked ? info.SwitchTexts[0] : info.SwitchTexts[1]) ?? "";
                        check.Text = (check.Checked ? info.SwitchTexts[0] : info.SwitchTexts[1]) ?? "";
                        break;
                    case EditType.ComboBox:
                        var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                        foreach (var item in info.Items ?? new object[0]) combo.Items.Add(Convert.ToString(Member(item, info.DisplayMember)));
                        if (info.ValueMember == null)
                            combo.SelectedIndex = Convert.ToInt32(info.Value) < combo.Items.Count ? Convert.ToInt32(info.Value) : -1;
                        else
                            for (int i = 0; i < combo.Items.Count; i++)
                                if (Equals(Convert.ToString(Member(info.Items[i], info.ValueMember)), Convert.ToString(info.Value))) { combo.SelectedIndex = i; break; }
                        c = combo;
                        break;
                    default:
                        c = new TextBox { Text = info.Value?.ToString() ?? "", ReadOnly = info.ReadOnly, PasswordChar = info.EditType == EditType.Password ? '*' : '\0' };
                        break;
                }
                c.Name = info.DataPropertyName;
                c.Enabled = info.Enabled;
                c.Location = new Point(labelWidth + 20, y);
                c.Width = option.ValueWidth;
                Controls.Add(c);
                editors[info] = c;
                y += 40;
            }
            var ok = new Button { Name = "btnOK", Text = "确定", Size = new Size(100, 34), Location = new Point(labelWidth + option.ValueWidth - 190, y + 10) };
            var cancel = new Button { Name = "btnCancel", Text = "取消", Size = new Size(100, 34), Location = new Point(labelWidth + option.ValueWidth - 80, y + 10), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Accept();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(labelWidth + option.ValueWidth + 40, y + 60);
        }

        void Accept()
        {
            var values = new Dictionary<EditInfo, object>();
            foreach (var pair in editors)
            {
                var info = pair.Key;
                object v;
                switch (pair.Value)
                {
                    case NumericUpDown n: v = UIIntegerUpDown.Shown(n); break;
                    case DateTimePicker d: v = d.Value.Date; break;
                    case CheckBox b: v = b.Checked; break;
                    case ComboBox cb: v = info.ValueMember == null ? (object)cb.SelectedIndex : cb.SelectedIndex < 0 ? null : Member(info.Items[cb.SelectedIndex], info.ValueMember); break;
                    default: v = pair.Value.Text; break;
                }
                if (info.CheckEmpty && (v == null || (v.ToString() == "" && !(pair.Value is ComboBox)) || (info.ValueMember == null && v is int i && i < 0 && pair.Value is ComboBox)))
                {
                    ShowWarningTip(info.Text + "不能为空");
                    pair.Value.Focus();
                    return;
                }
                values[info] = v;
            }
            foreach (var pair in values) pair.Key.Value = pair.Value;
            IsOK = true;
            DialogResult = DialogResult.OK;
        }
    }
}
