// Stands in for Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit: a small working replacement
// written from how src/ calls it (a MaskedTextBox fed with the vendor-style mask strings the
// settings hold), not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding, RawText }
    public enum EditAsType { UseSpecifiedMask, String, Integer, Double, Currency, Date, Time, DateTime }

    /// <summary>
    /// Parsed vendor-style input mask. Placeholders: # 9 n N (digit), A a (letter or digit),
    /// &amp; C X x (any character), ? L (letter); &gt; and &lt; switch to upper/lower case; \ escapes;
    /// everything else is a literal. All positions are optional, as the callers validate codes themselves.
    /// </summary>
    internal sealed class MaskInfo
    {
        internal struct Pos { public bool Literal; public char Ch; public char Kind; public int Case; }
        internal readonly List<Pos> Positions = new List<Pos>();
        internal readonly string NetMask;

        internal MaskInfo(string mask)
        {
            var net = new StringBuilder();
            int cs = 0;
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                char kind = '\0';
                switch (c)
                {
                    case '>': cs = 1; net.Append('>'); continue;
                    case '<': cs = -1; net.Append('<'); continue;
                    case '\\':
                        if (i + 1 < mask.Length) { i++; AddLiteral(mask[i], net); }
                        continue;
                    case '#': case '9': case 'n': case 'N': kind = '9'; break;
                    case 'A': case 'a': kind = 'a'; break;
                    case '&': case 'C': case 'X': case 'x': kind = 'C'; break;
                    case '?': case 'L': kind = '?'; break;
                }
                if (kind == '\0') { AddLiteral(c, net); continue; }
                Positions.Add(new Pos { Kind = kind, Case = cs });
                net.Append(kind);
            }
            NetMask = net.ToString();
        }

        void AddLiteral(char c, StringBuilder net)
        {
            Positions.Add(new Pos { Literal = true, Ch = c });
            if ("09#L?&CAa.,:/$<>|\\".IndexOf(c) >= 0) net.Append('\\');
            net.Append(c);
        }

        static bool Accepts(Pos p, char c)
        {
            switch (p.Kind)
            {
                case '9': return char.IsDigit(c);
                case 'a': return char.IsLetterOrDigit(c);
                case '?': return char.IsLetter(c);
                default: return true;
            }
        }

        /// <summary>Places the characters of a raw or formatted value into the mask; empty places get blank.</summary>
        internal string Format(string value, char blank)
        {
            value = value ?? "";
            var sb = new StringBuilder();
            int k = 0;
            foreach (var p in Positions)
            {
                if (p.Literal)
                {
                    if (k < value.Length && value[k] == p.Ch) k++;
                    sb.Append(p.Ch);
                    continue;
                }
                while (k < value.Length && !Accepts(p, value[k]) && value[k] != ' ' && value[k] != blank) k++;
                char c = k < value.Length ? value[k++] : blank;
                if (c == ' ') c = blank;
                if (p.Case > 0) c = char.ToUpperInvariant(c); else if (p.Case < 0) c = char.ToLowerInvariant(c);
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>The text without literals (and without prompt characters).</summary>
        internal string Raw(string formatted, char prompt)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < Positions.Count && i < formatted.Length; i++)
                if (!Positions[i].Literal && formatted[i] != prompt) sb.Append(formatted[i]);
            return sb.ToString();
        }

        internal string Apply(string value, MaskMode mode, char prompt)
        {
            string f = Format(value, prompt);
            switch (mode)
            {
                case MaskMode.Raw: case MaskMode.RawText: return Raw(f, prompt).Trim();
                case MaskMode.IncludeLiterals: return f.Replace(prompt, ' ').TrimEnd();
                case MaskMode.IncludeLiteralsWithPadding: return f.Replace(prompt, ' ');
                default: return f;
            }
        }
    }

    public class UltraMaskedEdit : MaskedTextBox, ISupportInitialize
    {
        string inputMask = "";
        MaskInfo info;
        Appearance appearance;

        public UltraMaskedEdit()
        {
            DataMode = MaskMode.Raw;
            DisplayMode = MaskMode.IncludeLiterals;
            ClipMode = MaskMode.Raw;
            EditAs = EditAsType.UseSpecifiedMask;
            PromptChar = '_';
            TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            HidePromptOnLeave = true;
            BeepOnError = false;
        }

        /// <summary>Vendor-style mask (e.g. "###-##-####", "&amp;&amp;&amp;-&amp;&amp;-&amp;&amp;&amp;&amp;"); the current value is kept.</summary>
        public string InputMask
        {
            get { return inputMask; }
            set
            {
                object v = Value;
                inputMask = value ?? "";
                info = inputMask.Length > 0 ? new MaskInfo(inputMask) : null;
                Mask = info != null ? info.NetMask : "";
                Value = v;
            }
        }

        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public MaskMode ClipMode { get; set; }
        public EditAsType EditAs { get; set; }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate
                    {
                        if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
                        if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
                        if (appearance.TextHAlign == HAlign.Right) TextAlign = HorizontalAlignment.Right;
                        else if (appearance.TextHAlign == HAlign.Center) TextAlign = HorizontalAlignment.Center;
                        else if (appearance.TextHAlign == HAlign.Left) TextAlign = HorizontalAlignment.Left;
                    };
                }
                return appearance;
            }
        }

        string Shown { get { return info == null ? base.Text : info.Format(base.Text, PromptChar); } }

        /// <summary>The value under DataMode (Raw: the entered characters without literals, trimmed).</summary>
        public object Value
        {
            get
            {
                if (EditAs == EditAsType.Currency || EditAs == EditAsType.Double || EditAs == EditAsType.Integer)
                {
                    decimal d;
                    string s = (info == null ? base.Text : info.Raw(Shown, PromptChar)).Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Replace("$", "").Trim();
                    if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) d = 0;
                    if (EditAs == EditAsType.Double) return (double)d;
                    if (EditAs == EditAsType.Integer) return (int)d;
                    return d;
                }
                if (info == null) return base.Text.Trim();
                return info.Apply(Shown, DataMode, PromptChar);
            }
            set
            {
                string s;
                if (value == null || value == DBNull.Value) s = "";
                else if (EditAs == EditAsType.Currency && !(value is string)) s = Convert.ToDecimal(value).ToString("#,##0.00", CultureInfo.CurrentCulture);
                else s = Convert.ToString(value, CultureInfo.CurrentCulture);
                base.Text = info == null ? s : info.Format(s, PromptChar);
                // As the vendor's editor does, a value set by code puts the caret back at the start.
                Select(0, 0);
            }
        }

        /// <summary>The shown text, literals included (prompt places blank).</summary>
        public override string Text
        {
            get { return info == null ? base.Text : Shown.Replace(PromptChar, ' ').TrimEnd(); }
            set { if (info == null) base.Text = value; else Value = value; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono gives no focus to a clicked field once a message box or another tab had it.
            if (!Focused) Focus();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // As the vendor's editor does, typing goes on from the first free place, not from past it.
            int free = info == null ? -1 : Shown.IndexOf(PromptChar);
            if (free >= 0 && SelectionLength == 0 && SelectionStart > free) Select(free, 0);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
