// Stands in for Infragistics.Win.UltraWinTabControl (UltraTabControl, UltraTab, pages): a small
// working replacement written from how src/ calls it (panels plus a painted header strip), not
// the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>
    /// Keyed tabs over panels: UltraTabsCollection holds the tabs and sets their owner, and the
    /// control keeps one selected tab whose TabPage is the only page shown, sized to the area left
    /// beside the painted header strip. Changing a tab's text, page or visibility, or the control's
    /// style, orientation or shared page, calls RefreshTabs, which adds each page as a child, sets
    /// its bounds and visibility and repaints. Selection moves when tabs are added, when the
    /// selected tab is hidden (to the next visible tab after it, else before it) and on a click
    /// inside a header rectangle, and each change raises SelectedTabChanged. The Wizard style draws
    /// no header and gives pages the whole client area; LeftTop and LeftBottom stack headers in a
    /// left strip at least 60 pixels wide.
    /// </summary>
    public enum UltraTabControlStyle { Default, Flat, Office2003, PropertyPage, VisualStudio, VisualStudio2005, VS2005, Wizard, Excel, NotePage }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previous, UltraTab tab) { PreviousSelectedTab = previous; Tab = tab; }
        public UltraTab Tab { get; private set; }
        public UltraTab PreviousSelectedTab { get; private set; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTab
    {
        internal UltraTabControl Owner;
        string text = "", key = "";
        bool visible = true;
        UltraTabPageControl page;

        public string Key { get { return key; } set { key = value ?? ""; } }
        public string Text { get { return text; } set { text = value ?? ""; if (Owner != null) Owner.RefreshTabs(); } }
        public UltraTabPageControl TabPage
        {
            get { return page; }
            set { page = value; if (page != null) page.Tab = this; if (Owner != null) Owner.RefreshTabs(); }
        }
        public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.OnTabVisibleChanged(this); } }
        public bool Selected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }
        public bool Active { get { return Selected; } }
        public int Index { get { return Owner == null ? -1 : Owner.Tabs.IndexOf(this); } }
        public Appearance Appearance { get; set; }
        public Appearance ActiveAppearance { get; set; }
        public Appearance SelectedAppearance { get; set; }
        public object Tag { get; set; }
    }

    public class UltraTabsCollection : IEnumerable
    {
        readonly UltraTabControl owner;
        readonly List<UltraTab> list = new List<UltraTab>();
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public UltraTab this[int index] { get { return list[index]; } }
        public UltraTab this[string key]
        {
            get
            {
                foreach (var t in list) if (string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)) return t;
                throw new ArgumentException("Key not found: " + key, "key");
            }
        }
        public bool Exists(string key) { foreach (var t in list) if (string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase)) return true; return false; }
        public int IndexOf(UltraTab tab) { return list.IndexOf(tab); }
        public UltraTab Add(string key, string text)
        {
            var t = new UltraTab { Key = key, Text = text }; AddRange(new[] { t }); return t;
        }
        public void AddRange(UltraTab[] tabs)
        {
            foreach (var t in tabs) { t.Owner = owner; list.Add(t); }
            owner.OnTabsAdded();
        }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class UltraTabControlBase : UltraControlBase { }

    /// <summary>Keyed tabs over panels; the header strip is painted on top (or left for LeftTop), none for Wizard.</summary>
    public class UltraTabControl : UltraTabControlBase
    {
        readonly UltraTabsCollection tabs;
        UltraTab selected;
        UltraTabSharedControlsPage shared;
        UltraTabControlStyle style;
        TabOrientation orientation;
        const int HeaderHeight = 22, LeftTabHeight = 24;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get { return tabs; } }
        public UltraTab ActiveTab { get { return SelectedTab; } set { SelectedTab = value; } }
        public UltraTab SelectedTab
        {
            get { return selected; }
            set
            {
                if (value == selected || (value != null && !value.Visible)) return;
                var prev = selected;
                selected = value;
                RefreshTabs();
                if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(prev, selected));
            }
        }
        public UltraTabSharedControlsPage SharedControlsPage { get { return shared; } set { shared = value; RefreshTabs(); } }
        public UltraTabControlStyle Style { get { return style; } set { style = value; RefreshTabs(); } }
        public TabOrientation TabOrientation { get { return orientation; } set { orientation = value; RefreshTabs(); } }
        public TextOrientation TextOrientation { get; set; }
        public bool HotTrack { get; set; }
        public bool SupportThemes { get; set; }
        public Size TabPadding { get; set; }
        public Appearance HotTrackAppearance { get; set; }
        public Appearance SelectedTabAppearance { get; set; }
        public Appearance ActiveTabAppearance { get; set; }
        public Appearance TabHeaderAreaAppearance { get; set; }
        public Appearance Appearance { get; set; }

        bool LeftTabs { get { return orientation == TabOrientation.LeftTop || orientation == TabOrientation.LeftBottom; } }
        bool NoHeader { get { return style == UltraTabControlStyle.Wizard; } }

        int LeftStripWidth()
        {
            int w = 60;
            foreach (UltraTab t in tabs) if (t.Visible) w = Math.Max(w, TextRenderer.MeasureText(t.Text, Font).Width + 16);
            return w;
        }

        Rectangle PageRect
        {
            get
            {
                var r = ClientRectangle;
                if (NoHeader) return r;
                if (LeftTabs) { int w = LeftStripWidth(); return new Rectangle(w, 0, Math.Max(0, r.Width - w), r.Height); }
                return new Rectangle(1, HeaderHeight + 1, Math.Max(0, r.Width - 2), Math.Max(0, r.Height - HeaderHeight - 2));
            }
        }

        List<KeyValuePair<UltraTab, Rectangle>> HeaderRects()
        {
            var res = new List<KeyValuePair<UltraTab, Rectangle>>();
            if (NoHeader) return res;
            int pos = 0, lw = LeftStripWidth();
            foreach (UltraTab t in tabs)
            {
                if (!t.Visible) continue;
                if (LeftTabs) { res.Add(new KeyValuePair<UltraTab, Rectangle>(t, new Rectangle(0, pos, lw, LeftTabHeight))); pos += LeftTabHeight; }
                else
                {
                    int w = TextRenderer.MeasureText(t.Text, Font).Width + 16;
                    res.Add(new KeyValuePair<UltraTab, Rectangle>(t, new Rectangle(pos, 0, w, HeaderHeight))); pos += w;
                }
            }
            return res;
        }

        internal void OnTabsAdded()
        {
            if (selected == null || !selected.Visible) { foreach (UltraTab t in tabs) if (t.Visible) { SelectedTab = t; break; } }
            RefreshTabs();
        }

        internal void OnTabVisibleChanged(UltraTab tab)
        {
            if (!tab.Visible && tab == selected)
            {
                int i = tabs.IndexOf(tab);
                UltraTab next = null;
                for (int k = i + 1; k < tabs.Count && next == null; k++) if (tabs[k].Visible) next = tabs[k];
                for (int k = i - 1; k >= 0 && next == null; k--) if (tabs[k].Visible) next = tabs[k];
                SelectedTab = next;
            }
            else if (tab.Visible && selected == null) SelectedTab = tab;
            RefreshTabs();
        }

        internal void RefreshTabs()
        {
            var rect = PageRect;
            foreach (UltraTab t in tabs)
            {
                var p = t.TabPage;
                if (p == null) continue;
                if (p.Parent != this) Controls.Add(p);
                p.Bounds = rect;
                p.Visible = t == selected;
            }
            if (shared != null) shared.Visible = false;
            if (selected != null && selected.TabPage != null) selected.TabPage.BringToFront();
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabPageControl || e.Control is UltraTabSharedControlsPage) RefreshTabs();
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); var r = PageRect; foreach (UltraTab t in tabs) if (t.TabPage != null) t.TabPage.Bounds = r; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var area = TabHeaderAreaAppearance;
            Color stripBack = area != null && !area.BackColor.IsEmpty ? area.BackColor : SystemColors.Control;
            if (NoHeader) return;
            var strip = LeftTabs ? new Rectangle(0, 0, LeftStripWidth(), Height) : new Rectangle(0, 0, Width, HeaderHeight);
            using (var b = new SolidBrush(stripBack)) g.FillRectangle(b, strip);
            foreach (var kv in HeaderRects())
            {
                var t = kv.Key; var r = kv.Value;
                bool sel = t == selected;
                Color back = sel ? SystemColors.Window : SystemColors.Control;
                Color fore = ForeColor;
                var ap = sel ? (t.SelectedAppearance ?? SelectedTabAppearance) : t.Appearance;
                if (ap != null && !ap.ForeColor.IsEmpty) fore = ap.ForeColor;
                if (sel && SelectedTabAppearance != null && !SelectedTabAppearance.BackColor.IsEmpty) back = SelectedTabAppearance.BackColor;
                using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                var flags = TextFormatFlags.VerticalCenter | (LeftTabs ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter) | TextFormatFlags.EndEllipsis;
                var tr = LeftTabs ? new Rectangle(r.X + 6, r.Y, r.Width - 8, r.Height) : r;
                using (var f = sel ? new Font(Font, FontStyle.Bold) : new Font(Font, FontStyle.Regular))
                    TextRenderer.DrawText(g, t.Text, f, tr, fore, flags);
            }
            var pr = PageRect;
            g.DrawRectangle(SystemPens.ControlDark, pr.X - 1, pr.Y - 1, pr.Width + 1, pr.Height + 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var kv in HeaderRects()) if (kv.Value.Contains(e.Location)) { SelectedTab = kv.Key; break; }
        }
    }
}
