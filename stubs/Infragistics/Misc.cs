// Stands in for Infragistics.Win.Misc.UltraButton: a small working replacement written from how
// src/ calls it (a Button with an Appearance bag), not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A Button that copies its Appearance onto itself: setting Appearance, ButtonStyle or
    /// ImageSize, or any Appearance change, runs Apply, which sets flat style, non-empty colours,
    /// the image (rescaled when ImageSize differs) and text alignment.
    /// </summary>
    public class UltraButton : Button, ISupportInitialize
    {
        Appearance appearance;
        UIElementButtonStyle buttonStyle;
        Size imageSize = new Size(16, 16);

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= OnAppearanceChanged;
                appearance = value;
                if (appearance != null) appearance.Changed += OnAppearanceChanged;
                Apply();
            }
        }
        public UIElementButtonStyle ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; Apply(); } }
        public Size ImageSize { get { return imageSize; } set { imageSize = value; Apply(); } }

        void OnAppearanceChanged(object sender, EventArgs e) { Apply(); }

        void Apply()
        {
            if (buttonStyle == UIElementButtonStyle.FlatBorderless) { FlatStyle = FlatStyle.Flat; FlatAppearance.BorderSize = 0; }
            else FlatStyle = FlatStyle.Standard;
            if (appearance == null) return;
            if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            var img = appearance.Image as Image;
            if (img != null)
            {
                Image = imageSize.Width > 0 && imageSize.Height > 0 && img.Size != imageSize ? new Bitmap(img, imageSize) : img;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            if (appearance.TextHAlign == HAlign.Left) TextAlign = ContentAlignment.MiddleLeft;
            else if (appearance.TextHAlign == HAlign.Right) TextAlign = ContentAlignment.MiddleRight;
            else if (appearance.TextHAlign == HAlign.Center) TextAlign = ContentAlignment.MiddleCenter;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
