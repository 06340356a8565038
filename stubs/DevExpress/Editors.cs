// Stand-in for DevExpress.XtraEditors (editors, repository items, editor buttons, validation provider).
// A small working replacement written from how finMaster calls it, not from the vendor's code:
// the editors are the matching System.Windows.Forms controls (GroupBox, Label, Button, TextBox,
// ComboBox) with the DevExpress-named members finMaster uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Imitates the DevExpress editors with plain WinForms controls: each editor keeps its settings
    /// in a repository item, and the item's Changed event makes the editor reapply them at once,
    /// except between the item's own BeginInit and EndInit, while the editors' BeginInit and
    /// EndInit do nothing. ButtonPredefines here offers only Combo.
    /// </summary>
    public enum ButtonPredefines { Combo }

    public enum StyleIndeterminate { Gray, Checked, Unchecked }

    /// <summary>An editor's side button; stored only (the look-up's drop-down arrow is the ComboBox's own).</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) Add(b); }
    }

    /// <summary>A column of the look-up popup: field, caption and relative width.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
        }

        public string FieldName { get; private set; }
        public string Caption { get; private set; }
        public int Width { get; private set; }
    }

    public class LookUpColumnInfoCollection : IEnumerable<LookUpColumnInfo>
    {
        private readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();
        internal event EventHandler Changed;

        public int Add(LookUpColumnInfo column)
        {
            columns.Add(column);
            if (Changed != null) Changed(this, EventArgs.Empty);
            return columns.Count - 1;
        }

        public int Count { get { return columns.Count; } }

        public LookUpColumnInfo this[int index] { get { return columns[index]; } }

        public IEnumerator<LookUpColumnInfo> GetEnumerator() { return columns.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings. Changes are announced to the owning editor (not during Begin/EndInit).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private bool initializing;
        internal event EventHandler Changed;

        public RepositoryItem() { appearance.Changed += delegate { OnChanged(); }; }

        public string Name { get; set; }

        public AppearanceObject Appearance { get { return appearance; } }

        public void BeginInit() { initializing = true; }

        public void EndInit() { initializing = false; OnChanged(); }

        internal void OnChanged()
        {
            if (!initializing && Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public bool AutoHeight { get; set; }

        /// <summary>How a null value looks; the grid's check cells always show null as unchecked.</summary>
        public StyleIndeterminate NullStyle { get; set; }

        /// <summary>Raised when a grid check cell using this item is clicked (after its value changed).</summary>
        public event EventHandler Click;

        internal void RaiseClick(object sender) { if (Click != null) Click(sender, EventArgs.Empty); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        /// <summary>Maximum text length; 0 means no limit.</summary>
        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnChanged(); }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private object dataSource;
        private string valueMember = "", displayMember = "", nullText = "";
        private int popupWidth;

        public RepositoryItemLookUpEdit() { columns.Changed += delegate { OnChanged(); }; }

        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnChanged(); } }
        public int PopupWidth { get { return popupWidth; } set { popupWidth = value; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public EditorButtonCollection Buttons { get { return buttons; } }

        /// <summary>Stored only.</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>Key that opens/closes the popup.</summary>
        public KeyShortcut CloseUpKey { get; set; }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) Add(i); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>finMaster only creates, initialises and disposes it; no rule is ever set.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        public DXValidationProvider() { }

        public DXValidationProvider(IContainer container) { container.Add(this); }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label, ISupportInitialize
    {
        public LabelControl() { AutoSize = true; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    internal static class EditorKeys
    {
        /// <summary>Enter moves the focus on, as EnterMoveNextControl asks.</summary>
        internal static bool MoveNext(Control editor, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || e.Modifiers != Keys.None) return false;
            Control scope = (Control)editor.FindForm() ?? editor.Parent;
            if (scope != null) scope.SelectNextControl(editor, true, true, true, true);
            e.Handled = e.SuppressKeyPress = true;
            return true;
        }
    }

    public class TextEdit : TextBox, ISupportInitialize
    {
        private readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public TextEdit() { properties.Changed += delegate { ApplyProperties(); }; }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>
        /// EditValue here is always the Text string, so setting null reads back as an empty string;
        /// DevExpress keeps the value as it was set.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }

        public void BeginInit() { }
        public void EndInit() { }

        private void ApplyProperties()
        {
            // A MaxLength of 0 becomes the TextBox limit of 32767 characters here, whereas
            // DevExpress treats 0 as no limit.
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            if (!properties.Appearance.ForeColor.IsEmpty) ForeColor = properties.Appearance.ForeColor;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!(EnterMoveNextControl && EditorKeys.MoveNext(this, e))) base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// Look-up editor: a combo box filled from Properties.DataSource, showing DisplayMember and
    /// holding ValueMember as EditValue. The popup lists the Properties.Columns side by side.
    /// </summary>
    public class LookUpEdit : ComboBox, ISupportInitialize
    {
        private sealed class Item
        {
            public object Row, Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        private PropertyDescriptorCollection itemProperties;
        private IBindingList watchedList;
        private object editValue;
        private bool updating;

        public event EventHandler EditValueChanged;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            DrawMode = DrawMode.OwnerDrawFixed;
            properties.Changed += delegate { Reload(); };
        }

        public RepositoryItemLookUpEdit Properties { get { return properties; } }

        public bool EnterMoveNextControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The ValueMember value of the chosen row; setting it selects that row.</summary>
        public object EditValue
        {
            get { return editValue; }
            set { Select(IndexOfValue(value), value); }
        }

        /// <summary>
        /// The displayed text. Setting it selects the row whose display text, or else whose value,
        /// equals it; text that matches no row is shown as it is.
        /// </summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                string s = value ?? "";
                int index = s.Length == 0 ? -1 : FindStringExact(s);
                if (index < 0) index = IndexOfValue(s);
                if (index >= 0) { Select(index, null); return; }
                updating = true;
                SelectedIndex = -1;
                base.Text = s;
                updating = false;
                SetEditValue(null);
            }
        }

        private void Reload()
        {
            if (watchedList != null) watchedList.ListChanged -= OnListChanged;
            object source = properties.DataSource;
            watchedList = source == null ? null : ListBindingHelper.GetList(source) as IBindingList;
            if (watchedList != null) watchedList.ListChanged += OnListChanged;
            itemProperties = source == null ? null : ListBindingHelper.GetListItemProperties(source);
            Fill();
            DropDownWidth = Math.Max(Math.Max(properties.PopupWidth, Width), 1);
            if (!properties.Appearance.ForeColor.IsEmpty) ForeColor = properties.Appearance.ForeColor;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) { Fill(); }

        private PropertyDescriptor Find(string name)
        {
            return itemProperties == null || string.IsNullOrEmpty(name) ? null : itemProperties.Find(name, true);
        }

        private void Fill()
        {
            IList list = properties.DataSource == null ? null : ListBindingHelper.GetList(properties.DataSource) as IList;
            PropertyDescriptor valueProp = Find(properties.ValueMember);
            PropertyDescriptor displayProp = Find(properties.DisplayMember) ?? valueProp;
            updating = true;
            BeginUpdate();
            Items.Clear();
            if (list != null)
                foreach (object row in list)
                {
                    object display = displayProp == null ? row : displayProp.GetValue(row);
                    Items.Add(new Item { Row = row, Value = valueProp == null ? row : valueProp.GetValue(row), Text = Convert.ToString(display) });
                }
            EndUpdate();
            updating = false;
            Select(IndexOfValue(editValue), editValue);
        }

        private int IndexOfValue(object value)
        {
            if (value == null || value is DBNull) return -1;
            string text = value.ToString().Trim();
            for (int i = 0; i < Items.Count; i++)
            {
                object v = ((Item)Items[i]).Value;
                if (Equals(v, value) || (text.Length > 0 && v != null && v.ToString().Trim() == text))
                    return i;
            }
            return -1;
        }

        /// <summary>Selects item index; with no item, keeps valueIfNone as EditValue and shows NullText or nothing.</summary>
        private void Select(int index, object valueIfNone)
        {
            updating = true;
            SelectedIndex = index;
            if (index < 0)
                base.Text = valueIfNone == null || valueIfNone is DBNull ? properties.NullText : "";
            updating = false;
            SetEditValue(index >= 0 ? ((Item)Items[index]).Value : valueIfNone);
        }

        private void SetEditValue(object value)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!updating && SelectedIndex >= 0) SetEditValue(((Item)Items[SelectedIndex]).Value);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (updating) return;
            int index = FindStringExact(base.Text);   // typed text: the row shown with that text, if any
            SetEditValue(index >= 0 ? ((Item)Items[index]).Value : null);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (properties.CloseUpKey != null && e.KeyData == properties.CloseUpKey.Key)
            {
                DroppedDown = !DroppedDown;
                e.Handled = true;
                return;
            }
            if (!(EnterMoveNextControl && !DroppedDown && EditorKeys.MoveNext(this, e))) base.OnKeyDown(e);
        }

        /// <summary>Draws a popup row as the Properties.Columns side by side (widths are relative).</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Item item = (Item)Items[e.Index];
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                using (Brush brush = new SolidBrush(color))
                using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
                {
                    int total = 0;
                    foreach (LookUpColumnInfo c in properties.Columns) total += Math.Max(c.Width, 1);
                    if (total == 0)
                        e.Graphics.DrawString(item.Text, e.Font, brush, e.Bounds, format);
                    float x = e.Bounds.X;
                    foreach (LookUpColumnInfo c in properties.Columns)
                    {
                        float w = (float)e.Bounds.Width * Math.Max(c.Width, 1) / total;
                        PropertyDescriptor p = Find(c.FieldName);
                        string text = p == null ? "" : Convert.ToString(p.GetValue(item.Row)).Trim();
                        e.Graphics.DrawString(text, e.Font, brush, new RectangleF(x + 2, e.Bounds.Y, w - 4, e.Bounds.Height), format);
                        x += w;
                    }
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
