/*
 * Applies the screens' common look. Shared colours, fonts and button sizes are static fields, and
 * each setter changes a few properties of one control, or of every control in an array through the
 * single-control overload. SetKeyActive and SetKeyDeactive switch a key field between the editable
 * and locked states, and SetDtpPro reads SystemSetting.DateFormat at call time.
 */
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

namespace ra.ce.common
{
	/// <summary>
	/// The house look of the screens: colours, fonts, sizes and the setup of common controls.
	/// </summary>
	public class StandardUI
	{
		public const int btnNew = 0;
		public const int btnSave = 1;
		public const int btnDel = 2;
		public const int btnExit = 4;

		/// <summary>Indexes into frmImage.ImgLst32.</summary>
		public enum Images32 { Save = 1, Trash = 2, Exit = 4 }
		/// <summary>Indexes into frmImage.ImgLstHorizont.</summary>
		public enum ImagesHorizont { Refresh = 2 }

		/// <summary>
		/// Back colour of mandatory fields, also given to an editable key by SetKeyActive.
		/// </summary>
		public static Color clrMand = Color.LightYellow;
		/// <summary>No special colour: the control's own default, as back or fore colour.</summary>
		public static Color clrNon = Color.Empty;
		/// <summary>
		/// clrKey and clrKeyFr are the back and fore colours of a locked key field, set by
		/// SetKeyDeactive.
		/// </summary>
		public static Color clrKey = Color.LightSteelBlue;
		public static Color clrKeyFr = Color.Navy;
		public static Color ugBCrApp = Color.WhiteSmoke;
		/// <summary>
		/// Both fonts share family and size, and KeyFont only adds bold, so switching a key between
		/// them changes just the weight.
		/// </summary>
		public static Font DefKeyFont = new Font(FontFamily.GenericSansSerif, 8.25f);
		public static Font KeyFont = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold);
		public static Size LargeBtnSize = new Size(44, 36);
		public static Size SmallBtnSize = new Size(24, 22);

		/// <summary>Grids sort on a header click, on several columns with Shift.</summary>
		public static void SetUGrid(ref UltraGrid grid)
		{
			grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
		}

		/// <summary>
		/// Array overloads pass each element by ref through its index, since a foreach variable
		/// cannot be passed by ref.
		/// </summary>
		public static void SetUGrid(ref UltraGrid[] grids)
		{
			for (int i = 0; i < grids.Length; i++) SetUGrid(ref grids[i]);
		}

		public static void SetUDropDown(ref UltraDropDown dd)
		{
			dd.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
		}

		public static void SetFrmPro(Form frm)
		{
			frm.Font = DefKeyFont;
			frm.KeyPreview = true;
		}

		/// <summary>
		/// Puts the image above the caption. The overload that takes a size also sets it, for
		/// example LargeBtnSize at 44 by 36.
		/// </summary>
		public static void SetBtnPro(ref Button btn, ref ImageList images, int imageIndex)
		{
			btn.ImageList = images;
			btn.ImageIndex = imageIndex;
			btn.ImageAlign = ContentAlignment.TopCenter;
			btn.TextAlign = ContentAlignment.BottomCenter;
		}

		public static void SetBtnPro(ref Button btn, ref ImageList images, int imageIndex, Size size)
		{
			SetBtnPro(ref btn, ref images, imageIndex);
			btn.Size = size;
		}

		/// <summary>
		/// Image on the left and caption on the right, unlike SetBtnPro's stacked layout.
		/// </summary>
		public static void SetHorizonBtn(ref Button btn, ref ImageList images, int imageIndex)
		{
			btn.ImageList = images;
			btn.ImageIndex = imageIndex;
			btn.ImageAlign = ContentAlignment.MiddleLeft;
			btn.TextAlign = ContentAlignment.MiddleRight;
		}

		public static void SetDtpPro(ref DateTimePicker dtp)
		{
			// CustomFormat only takes effect when Format is Custom.
			dtp.Format = DateTimePickerFormat.Custom;
			dtp.CustomFormat = SystemSetting.DateFormat;
		}

		public static void SetDtpPro(ref DateTimePicker[] dtps)
		{
			for (int i = 0; i < dtps.Length; i++) SetDtpPro(ref dtps[i]);
		}

		public static void SetGBPro(ref Control[] groupBoxes)
		{
			foreach (Control gb in groupBoxes) gb.ForeColor = Color.Navy;
		}

		public static void SetTCPro(ref Control[] tabControls)
		{
			foreach (Control tc in tabControls) tc.Font = DefKeyFont;
		}

		public static void SetLblUsrPro(ref Label lbl)
		{
			lbl.Font = KeyFont;
			lbl.ForeColor = Color.Navy;
		}

		public static void SetLblModePro(ref Label lbl)
		{
			lbl.Font = KeyFont;
			lbl.ForeColor = Color.Red;
		}

		public static void SetLblPro(ref Label lbl)
		{
			lbl.Font = DefKeyFont;
		}

		public static void SetLblPro(ref Label[] lbls)
		{
			for (int i = 0; i < lbls.Length; i++) SetLblPro(ref lbls[i]);
		}

		/// <summary>
		/// The caller passes the colour, so the same method marks a field with clrMand or clears
		/// the mark with clrNon.
		/// </summary>
		public static void SetMandatoryField(ref Control ctl, Color back)
		{
			ctl.BackColor = back;
		}

		public static void SetMandatoryField(ref Control[] ctls, Color back)
		{
			for (int i = 0; i < ctls.Length; i++) SetMandatoryField(ref ctls[i], back);
		}

		/// <summary>The key field of a new record: editable.</summary>
		public static void SetKeyActive(ref Control ctl)
		{
			ctl.Enabled = true;
			ctl.BackColor = clrMand;
			// clrNon is Color.Empty, so the fore colour falls back to the control's default.
			ctl.ForeColor = clrNon;
			ctl.Font = DefKeyFont;
		}

		/// <summary>The key field of a saved record: locked.</summary>
		public static void SetKeyDeactive(ref Control ctl)
		{
			ctl.Enabled = false;
			ctl.BackColor = clrKey;
			ctl.ForeColor = clrKeyFr;
			ctl.Font = KeyFont;
		}
	}
}
