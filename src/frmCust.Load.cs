/*
 * Prepares the customer maintenance form: it styles the controls, opens the master tables it
 * needs, and then either fills the fields from an existing customer or clears them for a new one.
 * LoadTable opens each table through MasterOpenTb. It binds filtered views to the contact,
 * bank-guarantee and quotation grids, and adds "_Clone" working copies of the quotation and
 * customer-sales tables, plus two relations between them, to the shared MasterAdapter.ds dataset.
 * butExit_Click removes those copies and relations again, so a later load can add them afresh.
 * Each loading step reports its own failure through StdMsgBox and returns false, which stops the
 * chain. Business-type ticks live in a "select" column on the shared trader-type table that
 * ugBizCat displays.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;
using System.Configuration;

namespace ra.ce.fin.finMaster
{
	public partial class frmCust : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the form setup in a fixed order: styling, seeding the code and ROC boxes, opening
		/// tables, and then filling the fields in Edit mode or clearing them in New mode. If any
		/// table fails to open, the form closes at once.
		/// </summary>
		private void frmCust_Load(object sender, System.EventArgs e)
		{
			try
			{
				SetUI();
				// LoadTable filters the contact, bank and quotation data by txtCode.Text, so the
				// code must be in the box before LoadTable runs.
				txtCode.Text = sCustCode;
				txtROC.Text = sRocNo;
				if (!LoadTable())
				{
					Close();
				}
				else
				{
					if (!bAdd)
					{
					    LoadRec();
                    }
					else
					{
						AddMode(true);
					} 
                    // The contact, bank-guarantee, quotation and sales sub-entries start in New
                    // mode for both new and existing customers. In add mode, AddMode(true) has
                    // already done this once.
                    AddModeBank(true);
                    AddModeContact(true);
                    AddModeQuo(true);
                    AddModeSales(true);
                    // Both import buttons appear only when the job-related setting is on and the
                    // operations link is "CMS". Otherwise they stay hidden.
                    butImport.Visible = SystemSetting.bJobRelated && SystemSetting.sOpLink == "CMS";
                    butImpCRM.Visible = SystemSetting.bJobRelated && SystemSetting.sOpLink == "CMS";
                }
			}			
			catch (Exception err)
			{
				// The exception is shown to the user and not rethrown, so the form stays open in
				// whatever state setup reached.
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "FormLoad");
			}
		}
		/// <summary>
		/// Applies the standard look to buttons, grids, labels and mandatory fields, and sets input
		/// masks from the system and financial settings. It then binds the business-type grid to
		/// the shared trader-type table.
		/// </summary>
		private void SetUI()
		{
			sTitle = "Control - Customer Details Maintenance";
            this.Text = "     " + sTitle;
            this.lblTitle.Text = sTitle;
		    StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);
			StandardUI.SetLblModePro(ref lblMode);
			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butSave);
			StandardUI.SetBtnPro(ref butCancel, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butCancel);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butClose);
            StandardUI.SetBtnPro(ref butTerms, ref frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butCtrlAcct, ref frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butAdd);
            StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butDelete);
			StandardUI.SetBtnPro(ref butOK, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butLedgerPost);
			StandardUI.SetBtnPro(ref butRemove, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butRemove);
            StandardUI.SetBtnPro(ref butNewContact, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butAdd);
            StandardUI.SetBtnPro(ref butBGOK, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butLedgerPost);
            StandardUI.SetBtnPro(ref butBGRemove, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butRemove);
            StandardUI.SetBtnPro(ref butBGNew, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butAdd);
            StandardUI.SetBtnPro(ref butQuoAdd, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butCopyAttachment);
            StandardUI.SetBtnPro(ref butQuoRemove, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butRemove);
            StandardUI.SetBtnPro(ref butCustDescAdd, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butCopyAttachment);
            StandardUI.SetBtnPro(ref butCustDescRmv, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butRemove);
            StandardUI.SetBtnPro(ref butAddDiscount, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butCopyAttachment);
            StandardUI.SetBtnPro(ref butRvmDiscount, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butRemove);
			
			Infragistics.Win.UltraWinGrid.UltraGrid[] arrUG = {ugContact, ugBG, ugBizCat, ugQuo, ugCustSales};
			StandardUI.SetUGrid(ref arrUG);
						
			Label[] arrLbl = {lblTerms, lblCtrlAcct};
			StandardUI.SetLblPro(ref arrLbl);

			Control[] arrCtrl = {txtCode, txtName, txtContact, txtROC};
			StandardUI.SetMandatoryField(ref arrCtrl, StandardUI.clrMand);

			StandardUI.SetDtpPro(ref dtpBGexpDate);
			
			// The extension field takes a fixed six-position mask. The account, phone and fax
			// masks come from configured formats instead.
			umeExt.InputMask = "999999";
			umeAccCode.InputMask = FinancialSetting.GLCodeFormat;
            umePhone.InputMask = SystemSetting.TelFormat;
            umeFax.InputMask = SystemSetting.FaxFormat;
            umeContactPhone.InputMask = SystemSetting.TelFormat;
            umeContactFax.InputMask = SystemSetting.FaxFormat;

            FinFixArray.SetTraderType();
			
			// The trader-type table is shared through FinFixArray.ds, so the "select" column is
			// added only if it is not already there. Every row is then reset to false, so ticks
			// left from an earlier use do not show.
			if (!FinFixArray.ds.Tables[FinFixArray.TraderTypeTb].Columns.Contains("select"))
		        FinFixArray.ds.Tables[FinFixArray.TraderTypeTb].Columns.Add("select", typeof(Boolean));

            foreach (DataRow r in FinFixArray.ds.Tables[FinFixArray.TraderTypeTb].Rows)
                r["select"] = false;

			ugBizCat.DataSource = FinFixArray.ds.Tables[FinFixArray.TraderTypeTb];
		}
		/// <summary>
		/// Opens each table this form needs, binds the grids and builds the working copies. On the
		/// first failure it shows the open-table error and returns false, and frmCust_Load then
		/// closes the form. The chart of accounts is limited to control accounts (ctrl_acct=1) for
		/// Profile.pBranch, while the other tables use sBranch.
		/// </summary>
		private bool LoadTable()
		{
			if (!MasterOpenTb.Salesman(sBranch))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			if (!MasterOpenTb.CustAcct(sBranch))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			if (!MasterOpenTb.Trader(sBranch))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			if (!MasterOpenTb.Chart(Profile.pBranch, " ctrl_acct=1 "))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			if (!MasterOpenTb.FinTable())
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			if (!MasterOpenTb.Contact(sBranch))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			dvContact.Table = MasterAdapter.ds.Tables[MasterTBName.Contact];
			// Shows only the contacts in this branch whose type is the customer type and whose
			// type_code matches the code, sorted by contact name.
			dvContact.RowFilter = "branch = '" + sBranch + "' and type = '" + MasterTbContact.customerType + "' and type_code = '" + txtCode.Text + "'";
			dvContact.Sort = "contact_name";
			ugContact.DataSource = dvContact;
			// The record counts are read once, when the views are bound.
			lblTotalRec.Text = dvContact.Count.ToString();

			if (!MasterOpenTb.BankGurantee(sBranch))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			dvBank.Table = MasterAdapter.ds.Tables[MasterTBName.BankGuarantee];
			dvBank.RowFilter = "branch = '" + sBranch + "' and code = '" + txtCode.Text + "'";
			ugBG.DataSource = dvBank;
			lblBGTtl.Text = dvBank.Count.ToString();

		  	if (!MasterOpenTb.Quo_Hdr(txtCode.Text))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			if (!MasterOpenTb.Quo_Info(txtCode.Text))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}	
			if (!MasterOpenTb.CustSales_Info(txtCode.Text))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}

			// Loads the quotation items once for each run of equal quo_code values in the header
			// rows. ttlQuotation holds the last code seen, so repeated adjacent rows are skipped.
			// For example, header codes Q1, Q1, Q2 call Quo_Itm("Q1") and then Quo_Itm("Q2").
			string ttlQuotation = "";
			DataRow[] quotArr = MasterAdapter.ds.Tables[MasterTBName.Quo_Hdr].Select();
			foreach(DataRow rData in quotArr)
			{
				if (ttlQuotation == rData["quo_code"].ToString()) {}
				else
				{
					ttlQuotation = rData["quo_code"].ToString();
					string sFilter = " quo_code = '"+ttlQuotation+"'";
					DataRow[] rowsQH = MasterAdapter.ds.Tables[MasterTBName.Quo_Hdr].Select(sFilter);
					if (rowsQH.Length > 0)
					{
						if (!MasterOpenTb.Quo_Itm(ttlQuotation))
						{
							StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
							return false;
						}
						ttlQuotation = rData["quo_code"].ToString();
					}
				}
			}
            
			// DataTable.Copy copies both the schema and the rows. The quotation grid and the
			// relations use these copies and not the source tables.
			DataTable dtax = MasterAdapter.ds.Tables["Quo_Info"].Copy();
			dtax.TableName = "Quo_Info_Clone";
			MasterAdapter.ds.Tables.Add(dtax);

			DataTable dtahdr = MasterAdapter.ds.Tables["Quo_Hdr"].Copy();
			dtahdr.TableName = "Quo_Hdr_Clone";
			MasterAdapter.ds.Tables.Add(dtahdr);

			DataTable dtacs = new DataTable();
			// If a customer-sales copy is left from an earlier load, it is dropped and copied
			// again from the freshly opened table, so the name stays unique in the dataset.
			if(!MasterAdapter.ds.Tables.Contains("CustSales_Info_Clone"))
			{
				dtacs = MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].Copy();
				dtacs.TableName = "CustSales_Info_Clone";
				MasterAdapter.ds.Tables.Add(dtacs);	
			}
			else
			{
				MasterAdapter.ds.Tables["CustSales_Info_Clone"].Clear();
				dtacs = MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].Copy();
				dtacs.TableName = "CustSales_Info_Clone";
				MasterAdapter.ds.Tables.Remove("CustSales_Info_Clone");
				dtacs = MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].Copy();
				dtacs.TableName = "CustSales_Info_Clone";
				MasterAdapter.ds.Tables.Add(dtacs);			
			}

			// sales_descr is added only to the copy. LoadCustSalesCode fills it for each row.
			if (!MasterAdapter.ds.Tables["CustSales_Info_Clone"].Columns.Contains("sales_descr")) 
			{
				DataColumn descrColumn = new DataColumn("sales_descr", typeof(System.String));
				MasterAdapter.ds.Tables["CustSales_Info_Clone"].Columns.Add(descrColumn);
			}
	
			// When there are no quotation headers, the loop above loaded no items. Quo_Itm() is
			// then called without a code, so that a Quo_Itm table is there for the copy below.
			if(!(quotArr.Length > 0))
			{
				if (!MasterOpenTb.Quo_Itm())
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return false;
				}
			}
			DataTable dta = MasterAdapter.ds.Tables["Quo_Itm"].Copy();
			dta.TableName = "Quo_Itm_Clone";
			MasterAdapter.ds.Tables.Add(dta);

			// Both relations point at columns of the clone tables, so this must run after all
			// three copies have been added.
			SetTableRelation();

			// Maps the stored code "I" to the display text "Non-Fix" and "F" to "Fix". The list is
			// cleared first so repeated loads do not add the entries twice.
			objValueList.ValueListItems.Clear();
			objValueList.ValueListItems.Add("I", "Non-Fix");
			objValueList.ValueListItems.Add("F", "Fix");
			
			dvQuo.Table = MasterAdapter.ds.Tables["Quo_Info_Clone"];
			ugQuo.DataSource = dvQuo;
			lblQuoTtl.Text = dvQuo.Count.ToString();

			if (!MasterOpenTb.SaleCode(Profile.pBranch))
			{
				StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
				return false;
			}
			dvCustSales.Table = MasterAdapter.ds.Tables["CustSales_Info_Clone"];
			ugCustSales.DataSource = dvCustSales;
			
			SetDropDownGrid();
			return true;
		}
		
		/// <summary>
		/// Links Quo_Info_Clone to Quo_Hdr_Clone on (quo_code, cust_code), and Quo_Hdr_Clone to
		/// Quo_Itm_Clone on (quo_code, sales_code). With createConstraints set to false, no unique
		/// or foreign-key constraints are created, so child rows without a matching parent are
		/// still allowed. Adding a relation name that already exists throws, which is why
		/// butExit_Click clears the relations.
		/// </summary>
		private void SetTableRelation()
		{
			DataColumn[] column01  = new DataColumn[2];
			column01[0] = MasterAdapter.ds.Tables["Quo_Info_Clone"].Columns["quo_code"];
			column01[1] = MasterAdapter.ds.Tables["Quo_Info_Clone"].Columns["cust_code"];
			
			DataColumn[] column02  = new DataColumn[2];
			column02[0] = MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Columns["quo_code"];
			column02[1] = MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Columns["cust_code"];

			MasterAdapter.ds.Relations.Add("Quotation", column01, column02, false);

			DataColumn[] column03  = new DataColumn[2];
			column03[0] = MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Columns["quo_code"];
			column03[1] = MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Columns["sales_code"];
			
			DataColumn[] column04  = new DataColumn[2];
			column04[0] = MasterAdapter.ds.Tables["Quo_Itm_Clone"].Columns["quo_code"];
			column04[1] = MasterAdapter.ds.Tables["Quo_Itm_Clone"].Columns["sales_code"];

			MasterAdapter.ds.Relations.Add("Quotation2", column03, column04, false);
		}
		/// <summary>
		/// Fills the form from the trader record, then from the customer account, then fills the
		/// sales-code descriptions. It stops at the first step that returns false, leaving the mode
		/// label as it was. Only when all three succeed does it switch to Edit mode.
		/// </summary>
		private void LoadRec()
		{
			try
			{
				if (!LoadTrader()) return;
				if (!LoadCustAcct()) return;
				if (!LoadCustSalesCode()) return;
				AddMode(false);
			}
			catch (Exception err)
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "LoadRec");
			}
		}
		/// <summary>
		/// Looks up the trader row for the current code. A false return from FindRec means the
		/// lookup itself failed, while a null row means the customer does not exist; both cases
		/// show a message and return false.
		/// </summary>
		private bool LoadTrader()
		{
			bool success = false;
			DataRow dr = null;
			
			try
			{
				if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables[MasterTBName.Trader], "trader='" + txtCode.Text + "'"))
				{
					StdMsgBox.GeneralInfo(DataUtil.errMsg);
					return success;
				}

				if (dr == null)
				{
					StdMsgBox.RecNoFound("TraderTb");
					return success;
				}

				// LoadCustAcct runs after this method and overwrites txtRocOrg and txtUpdateOn
				// with the values from the account record.
				txtRocOrg.Text = dr["roc_no"].ToString();
				txtName.Text = dr["name"].ToString();
				txtName2.Text = dr["name2"].ToString();
				txtAdd1.Text = dr["add1"].ToString();
				txtAdd2.Text = dr["add2"].ToString();
				txtAdd3.Text = dr["add3"].ToString();
				txtAdd4.Text = dr["add4"].ToString();
				umePhone.Value = dr["tel"].ToString();
				umeFax.Value = dr["fax"].ToString();
				txtEmailAdd.Text = dr["emailAdd"].ToString();
				txtSalesman.Text = dr["salesman"].ToString().Trim();
				// Ticks each business-type row in the shared trader-type grid from the matching
				// is_xx flag on the trader record.
				SetUgBizType("fa", ConvertUtil.ConvertObjToBool(dr["is_fa"]));
				SetUgBizType("sa", ConvertUtil.ConvertObjToBool(dr["is_sa"]));
				SetUgBizType("ex", ConvertUtil.ConvertObjToBool(dr["is_ex"]));
				SetUgBizType("im", ConvertUtil.ConvertObjToBool(dr["is_im"]));
                SetUgBizType("hr", ConvertUtil.ConvertObjToBool(dr["is_hr"]));
                SetUgBizType("bo", ConvertUtil.ConvertObjToBool(dr["is_bo"]));
                SetUgBizType("ba", ConvertUtil.ConvertObjToBool(dr["is_ba"]));
                txtUpdateOn.Text = ConvertUtil.ConvertObjToDateTime(dr["update_on"]).ToString(SystemSetting.DateFormat);
				// Only status "A" ticks Active. Any other value, including empty, selects
				// inactive, which also enables the closing remark through the CheckedChanged
				// handlers.
				rbActiveY.Checked = dr["status"].ToString() == "A" ? true : false;
				rbActiveN.Checked = !rbActiveY.Checked;
				txtCloseRemark.Text = dr["closed_desc"].ToString();
                rbDueDateN.Checked = !rbDueDateY.Checked;
                success = true;
			}
			catch (Exception err)
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "LoadTrader");
				success = false;
			}
			return success;
		}
		
		/// <summary>
		/// Both Active radio handlers use the same rule: the closing remark can be edited only
		/// while the customer is not marked active.
		/// </summary>
		private void rbActiveN_CheckedChanged(object sender, System.EventArgs e)
		{
			txtCloseRemark.Enabled = !rbActiveY.Checked;
		}

		private void rbActiveY_CheckedChanged(object sender, System.EventArgs e)
		{
			txtCloseRemark.Enabled = !rbActiveY.Checked;
		}
		/// <summary>
		/// Finds the trader-type row whose code matches type and sets its "select" flag. An unknown
		/// code shows a not-found message and changes nothing. Errors are shown and swallowed here,
		/// so LoadTrader goes on to the remaining types.
		/// </summary>
		private void SetUgBizType(string type, bool isType)
		{
			DataRow dr = null;
			
			try
			{
				if (!DataUtil.FindRec(ref dr, FinFixArray.ds.Tables[FinFixArray.TraderTypeTb], "code='" + type + "'"))
				{
					StdMsgBox.GeneralInfo(DataUtil.errMsg);
					return;
				}

				if (dr == null)
				{
					StdMsgBox.RecNoFound(type);
					return;
				}
				
				dr["select"] = isType;
			}
			catch (Exception err)
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SetUgBizType");
			}
		}

		/// <summary>
		/// Fills the account, billing and credit fields from the customer account row with the same
		/// code, using the same two failure cases as LoadTrader.
		/// </summary>
		private bool LoadCustAcct()
		{
			bool success = false;
			DataRow dr = null;
			try
			{
				if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables[MasterTBName.CustomerAcct], "code='" + txtCode.Text + "'"))
				{
					StdMsgBox.GeneralInfo(DataUtil.errMsg);
					return success;
				}

				if (dr == null)
				{
					StdMsgBox.RecNoFound("CustAcctTb");
					return success;
				}
				txtRocOrg.Text = dr["roc_no"].ToString();
				txtTerms.Text = dr["terms_code"].ToString();
				umeAccCode.Value = dr["ctrl_acct"].ToString();
                txtCustRefNo.Text = dr["cust_ref_code"].ToString();
				// ConvertObjToDouble turns the stored credit limit into the numeric editor's
				// value.
				uneCreditLimit.Value = ConvertUtil.ConvertObjToDouble(dr["credit_limit"]);
				rbMthlyBillY.Checked = ConvertUtil.ConvertObjToBool(dr["mthly_bill"]);
				rbMthlyBillN.Checked = !rbMthlyBillY.Checked;
				txtBillAdd1.Text = dr["add1"].ToString();
				txtBillAdd2.Text = dr["add2"].ToString();
				txtBillAdd3.Text = dr["add3"].ToString();
				txtBillAdd4.Text = dr["add4"].ToString();
				txtURL.Text = dr["url"].ToString();
				txtUpdateOn.Text = ConvertUtil.ConvertObjToDateTime(dr["update_on"]).ToString(SystemSetting.DateFormat);
                rbBilSumY.Checked = ConvertUtil.ConvertObjToBool(dr["show_ref"]);
                rbBilSumN.Checked = !rbBilSumY.Checked;
                rbOwnAddY.Checked = ConvertUtil.ConvertObjToBool(dr["used_bill_addr"]);
                rbOwnAddN.Checked = !rbOwnAddY.Checked;
                // Only the exact value "Y" turns on printing of the due date.
                rbDueDateY.Checked = dr["print_duedate"].ToString() == "Y" ? true : false;
                success = true;
			}
			catch (Exception err)
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "LoadCustAcct");
				success = false;
			}
			return success;			
		}
		
		/// <summary>
		/// Sets sales_descr on every row of the customer-sales copy by looking up the description
		/// of its sales_code for Profile.pBranch. Any exception stops the loop and returns false.
		/// </summary>
		private bool LoadCustSalesCode()
		{
			try
			{
				string custCode = "";
				DataRow dr = null;

				for (int i = 0; i < MasterAdapter.ds.Tables["CustSales_Info_Clone"].Rows.Count; ++i)
				{
					dr = MasterAdapter.ds.Tables["CustSales_Info_Clone"].Rows[i];
					custCode = dr["sales_code"].ToString();
					
					dr["sales_descr"] = MasterGetDescr.SaleCode(Profile.pBranch, custCode);
				}

				return true;
			}
			catch (Exception err)
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "LoadCustAcct");
				return false;
			}
		}
		
		/// <summary>
		/// Switches the form between New and Edit. New clears the header fields and resets all four
		/// sub-entry modes. In both modes, bAdd is stored, the customer code can be edited only
		/// when adding, and Delete is disabled while adding.
		/// </summary>
		private void AddMode(bool add)
		{
			if (add)
			{
				lblMode.Text = StdLblMode.New;
				InitRec();
				txtCode.Focus();
                AddModeContact(true);
                AddModeBank(true);
                AddModeQuo(true);
                AddModeSales(true);
			}
			else
				lblMode.Text = StdLblMode.Edit;
			bAdd = add;
			txtCode.ReadOnly = !add;
			butDelete.Enabled = !add;
		}
		/// <summary>
		/// Clears the main customer fields, selects the first tab and unticks every business type
		/// in the shared table.
		/// </summary>
		private void InitRec()
		{
			txtCustRefNo.Text = "";
			txtCode.Text = "";
			txtName.Text = "";
			txtName2.Text = "";
			txtROC.Text = "";
			txtRocOrg.Text = "";
			txtUpdateOn.Text = "";
			txtAdd1.Text = "";
			txtAdd2.Text = "";
			txtAdd3.Text = "";
			txtAdd4.Text = "";
			umePhone.Value = "";
			umeFax.Value = "";
			umeAccCode.Value = "";
			txtSalesman.Text = "";
			txtTerms.Text = "";
			txtSalesman.Text = "";
			uneCreditLimit.Value = 0;
			rbMailNo.Checked = true;
			rbMailYes.Checked = false;
			rbMthlyBillN.Checked = true;
            uTabCtrlCust.Tabs[0].Selected = true;
            foreach (DataRow r in FinFixArray.ds.Tables[FinFixArray.TraderTypeTb].Rows)
                r["select"] = false;
            rbBilSumN.Checked = true;
        }
		/// <summary>
		/// Sets the contact sub-entry mode. New clears the contact fields and puts the cursor in
		/// the contact name box.
		/// </summary>
		private void AddModeContact(bool add)
		{
			if (add)
			{
				lblContactStatus.Text = StdLblMode.New;
				InitRecContact();
				txtContact.Focus();
			}
			else
				lblContactStatus.Text = StdLblMode.Edit;
			bAddContact = add;
		}
		private void InitRecContact()
		{
			txtContact.Text = "";
			txtPost.Text = "";
			txtDepart.Text = "";
			txtEmail.Text = "";
			umeExt.Value = "";
			txtLineNo.Text = "";
			umeContactPhone.Value = "";
			umeContactFax.Value = "";
			rbMailNo.Checked = true;
            txtIC.Text = "";
        }
        /// <summary>
        /// Sets the bank-guarantee sub-entry mode. New clears the entry and puts the cursor in the
        /// guarantee number box.
        /// </summary>
        private void AddModeBank(bool add)
		{
			if (add)
			{
				lblTitleBG.Text = StdLblMode.New;
				InitRecBank();
				txtBGNo.Focus();
			}
			else
				lblTitleBG.Text = StdLblMode.Edit;
			bAddBank = add;
		}
		private void InitRecBank()
		{
			txtBGNo.Text = "";
			umBGAmt.Value = 0;
			rbGuaranteeCo.Checked = true;
			// A new guarantee entry defaults to a company guarantee, a zero amount and an expiry
			// date of today.
			dtpBGexpDate.Value = System.DateTime.Today;
		}
		/// <summary>
		/// The quotation and sales modes only change the label and their flag. No fields are
		/// cleared here.
		/// </summary>
		private void AddModeQuo(bool add)
		{
			if (add)
			{
				lblTitleQuo.Text = StdLblMode.New;
			}
			else
				lblTitleQuo.Text = StdLblMode.Edit;
			bAddQuo = add;
		}
		private void AddModeSales(bool add)
		{
			if (add)
			{
				lblTitleSales.Text = StdLblMode.New;
			}
			else
				lblTitleSales.Text = StdLblMode.Edit;
			bAddSales = add;
		}

		/// <summary>
		/// All relations are cleared before the clone tables are removed, because a DataTable that
		/// takes part in a relation cannot be removed from its DataSet. Each Remove is guarded by
		/// Contains, so exiting after a partial load does not throw.
		/// </summary>
		private void butExit_Click(object sender, System.EventArgs e)
		{
			MasterAdapter.ds.Relations.Clear();
			if (MasterAdapter.ds.Tables.Contains("Quo_Info_Clone"))
				MasterAdapter.ds.Tables.Remove("Quo_Info_Clone");
			if (MasterAdapter.ds.Tables.Contains("Quo_Hdr_Clone"))
				MasterAdapter.ds.Tables.Remove("Quo_Hdr_Clone");
			if (MasterAdapter.ds.Tables.Contains("Quo_Itm_Clone"))
				MasterAdapter.ds.Tables.Remove("Quo_Itm_Clone");
			if (MasterAdapter.ds.Tables.Contains("CustSales_Info_Clone"))
				MasterAdapter.ds.Tables.Remove("CustSales_Info_Clone");
			Close();
		}

		/// <summary>
		/// Cancel throws away the edits. In add mode it clears the form again; in edit mode it
		/// reloads the record from the in-memory tables.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			if (bAdd) AddMode(true);
			else LoadRec();
		}
		/// <summary>
		/// Checks the code, name and ROC number in that order, ignoring surrounding spaces. The
		/// first empty field returns the result of MandatoryFail, which is given the control and
		/// its label.
		/// </summary>
		private bool ChkMainMandatory()
		{
			if (txtCode.Text.Trim() == "")
				return StandardMsgBox.MandatoryFail(ref txtCode, "Customer Code");
			if (txtName.Text.Trim() == "")
				return StandardMsgBox.MandatoryFail(ref txtName, "Customer Name");
			if (txtROC.Text.Trim() == "")
				return StandardMsgBox.MandatoryFail(ref txtROC, "Roc No");
            return true;
		}
		/// <summary>
		/// The control account is required unless the FullFinance app setting is exactly "N". If
		/// the key is missing, the value is null, which is not "N", so the check still applies.
		/// </summary>
		private bool ChkCtrlAcct()
		{
            if (ConfigurationSettings.AppSettings["FullFinance"] != "N")
            {
                if (umeAccCode.Value.ToString() == "")
                    return StandardMsgBox.MandatoryFail(ref umeAccCode, "Control Accout");

            }
            return true;

		}
	}
}
