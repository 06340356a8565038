/*
 * Builds and holds the static adapters that save the master screens' tables, most on the Finance
 * connection and a few on WorkRef, beside a DataSet those screens share. Adapter turns a table
 * name, its key columns and its other columns into INSERT, UPDATE and DELETE commands. Their
 * parameters read the row's values, and the key's original values find the row to change or
 * remove. Each setter opens its shared connection if needed, so it throws when the database cannot
 * be reached. The adapters carry no select command; callers fill through OpenTable with an adapter
 * of their own or with one of these.
 */
using System.Data;
using System.Data.SqlClient;

using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// The shared DataSet of the master screens and the adapters that fill and save its tables.
	/// Each SetXAdapter makes the adapter of table X with its insert, update and delete commands.
	/// </summary>
	public class MasterAdapter
	{
		/// <summary>
		/// The adapters do not refer to this DataSet; they save any table passed to Update whose
		/// columns match.
		/// </summary>
		public static DataSet ds = new DataSet();

		public static SqlDataAdapter adGeneral;
		public static SqlDataAdapter adBatchSetting;
		public static SqlDataAdapter adSource;
		public static SqlDataAdapter adModuleAccess;
		public static SqlDataAdapter adVendorService;

		/// <summary>
		/// The adapter of a table: INSERT of every column, UPDATE and DELETE of the row with the
		/// original key values, each value a parameter named after its column (@Original_ for the
		/// key's original values).
		/// </summary>
		internal static SqlDataAdapter Adapter(SqlConnection conn, string table, string keys, string columns)
		{
			// Names go into the SQL and into the parameter names as written, so each list needs
			// bare column names split by commas with no spaces.
			string[] key = keys.Split(',');
			// Key columns come first, so INSERT and the UPDATE's SET write the key too; for
			// example, keys "branch,code" and columns "descr" give branch, code, descr.
			string[] col = (columns == "" ? keys : keys + "," + columns).Split(',');
			string where = "";
			// For "branch,code", where becomes " WHERE branch = @Original_branch AND code =
			// @Original_code".
			foreach (string k in key)
				where += (where == "" ? " WHERE " : " AND ") + k + " = @Original_" + k;
			string set = "";
			// For the same example, set becomes "branch = @branch, code = @code, descr = @descr";
			// because the key is in SET, an edited key is saved while WHERE still finds the row by
			// its old key.
			foreach (string c in col)
				set += (set == "" ? "" : ", ") + c + " = @" + c;

			SqlDataAdapter ad = new SqlDataAdapter();
			// For the example: INSERT INTO table (branch, code, descr) VALUES (@branch, @code,
			// @descr).
			ad.InsertCommand = new SqlCommand("INSERT INTO " + table + " (" + string.Join(", ", col) + ") VALUES (@" + string.Join(", @", col) + ")", conn);
			ad.UpdateCommand = new SqlCommand("UPDATE " + table + " SET " + set + where, conn);
			// The delete matches on the key alone, with no check that the other columns still hold
			// the values read.
			ad.DeleteCommand = new SqlCommand("DELETE FROM " + table + where, conn);
			foreach (string c in col)
			{
				// With no SourceVersion these parameters take the row's current values, so the
				// table being saved needs every listed column.
				ad.InsertCommand.Parameters.Add(new SqlParameter { ParameterName = "@" + c, SourceColumn = c });
				ad.UpdateCommand.Parameters.Add(new SqlParameter { ParameterName = "@" + c, SourceColumn = c });
			}
			foreach (string k in key)
			{
				// Original values are those as filled or as last accepted, which lets an edited
				// key still find the stored row; a deleted row offers only its original values.
				ad.UpdateCommand.Parameters.Add(new SqlParameter { ParameterName = "@Original_" + k, SourceColumn = k, SourceVersion = DataRowVersion.Original });
				ad.DeleteCommand.Parameters.Add(new SqlParameter { ParameterName = "@Original_" + k, SourceColumn = k, SourceVersion = DataRowVersion.Original });
			}
			// The commands get no Transaction; SqlClient refuses to run a command on a connection
			// with an open local transaction unless the caller sets that transaction on it first.
			return ad;
		}

		/// <summary>An adapter that only reads.</summary>
		public static void SetGeneralAdapter()
		{
			// Callers set its select command; any changed row makes Update fail, since it has no
			// insert, update or delete command.
			adGeneral = new SqlDataAdapter();
		}

		public static void SetBatchSettingAdapter()
		{
			// Keyed by branch and module_id, so each module of a branch has one row.
			adBatchSetting = Adapter(sqlFinance.GetConnection, "BatchSetting", "branch,module_id", "auto_batch_no,next_batch_no");
		}

		public static void SetSourceAdapter()
		{
			adSource = Adapter(sqlFinance.GetConnection, "Source", "branch,code",
				"descr,auto_no,prefix,max_width,date_format,ctrl_no,doc_ctrl,doc_type,approve,doc_title");
		}

		public static void SetModuleAccessAdapter()
		{
			// Every column is in the key, so an update only rewrites key columns; in effect it
			// moves the row to a new key.
			adModuleAccess = Adapter(sqlFinance.GetConnection, "ModuleAccess", "branch,code,module_id,type", "");
		}

		public static void SetVendorServiceAdapter()
		{
			// The key has no branch column, unlike most tables here.
			adVendorService = Adapter(sqlFinance.GetConnection, "vendor_service_code", "code", "descr");
		}

		public static SqlDataAdapter adFinancialYear;
		public static SqlDataAdapter adPeriod;
		public static SqlDataAdapter adUnclosedAudit;

		public static void SetFinancialYearAdapter()
		{
			adFinancialYear = Adapter(sqlFinance.GetConnection, "Financial", "branch,code", "descr,std_date,end_date,period,year1,Closed");
		}

		public static void SetPeriodAdapter()
		{
			// Keyed by branch, f_code and period, so the period numbers repeat under each f_code.
			adPeriod = Adapter(sqlFinance.GetConnection, "Period", "branch,f_code,period", "std_date,end_date,closed_GL");
		}

		public static void SetUnclosedAudit()
		{
			// No branch in the key: one row per f_code and period.
			adUnclosedAudit = Adapter(sqlFinance.GetConnection, "UnclosedAudit", "f_code,period", "unclosed_by,unclosed_date");
		}

		public static SqlDataAdapter adBank;
		public static SqlDataAdapter adBankDetail;

		public static void SetBankAdapter()
		{
			// bank_type takes the B, C or P codes that FinFixArray.SetBankType lists.
			adBank = Adapter(sqlFinance.GetConnection, "Bank", "branch,code",
				"descr,add1,add2,add3,add4,tel,fax,contact,bank_type,is_limit,cheque_limit,bank_branch_code");
		}

		public static void SetBankDetailAdapter()
		{
			// acct_type takes the codes of FinFixArray.SetBankAccType; the key branch, code,
			// acct_no is the one CBFDAdapter's BankFD uses.
			adBankDetail = Adapter(sqlFinance.GetConnection, "BankDetail", "branch,code,acct_no",
				"acct_type,ctrl_acct,bank_mark,opening_bal,balance");
		}

		public static SqlDataAdapter adChart;
		public static SqlDataAdapter adSaleCode;

		public static SqlDataAdapter adTrader;
		public static SqlDataAdapter adCustAcct;
		public static SqlDataAdapter adContact;
		public static SqlDataAdapter adBankGuarantee;
		public static SqlDataAdapter adQuo_Info;
		public static SqlDataAdapter adQuo_Hdr;
		public static SqlDataAdapter adQuo_Itm;
		public static SqlDataAdapter adCustSales_Info;
		public static SqlDataAdapter adFinTable;

		/// <summary>Traders, in the WorkRef database.</summary>
		public static void SetTraderAdapter()
		{
			// Built on sqlWorkRef's connection, so its saves run in WorkRef and outside any
			// sqlFinance transaction. The is_ flags end in the codes of FinFixArray.SetTraderType.
			adTrader = Adapter(sqlWorkRef.db.GetConnection, "Traders", "branch,trader",
				"roc_no,name,name2,short_name,add1,add2,add3,add4,tel,fax,emailAdd,auth_code,salesman,"
				+ "is_cust,is_fa,is_sa,is_ex,is_im,is_hr,is_bo,is_ba,status,closed_desc,update_on,update_by");
		}

		public static void SetCustAcctAdapter()
		{
			// On the Finance connection while Traders is on WorkRef, so saving both is two
			// separate writes on two connections.
			adCustAcct = Adapter(sqlFinance.GetConnection, "CustAcct", "branch,code",
				"roc_no,terms_code,ctrl_acct,credit_limit,overdue,open_bf,mthly_bill,add1,add2,add3,add4,"
				+ "cust_ref_code,show_ref,total_out,update_on,update_by,used_bill_addr,url,print_duedate");
		}

		/// <summary>Contacts of customers, in the WorkRef database.</summary>
		public static void SetContactAdapter()
		{
			// line_no is part of the key, so a new contact needs a line_no that is free within its
			// branch, type and type_code.
			adContact = Adapter(sqlWorkRef.db.GetConnection, "Contact", "branch,type,type_code,line_no",
				"contact_name,department,post,tel,tel_ext,fax,email,ic,any_mailing,module_id,roc_no");
		}

		public static void SetBankGuaranteeAdapter()
		{
			// Also keyed by a line_no, which must be free within the branch and code.
			adBankGuarantee = Adapter(sqlFinance.GetConnection, "BankGuarantee", "branch,code,line_no", "bg_no,amount,expired_on,type,roc_no");
		}

		public static void SetQuo_InfoAdapter()
		{
			// The quotation tables have no branch in their keys.
			adQuo_Info = Adapter(sqlFinance.GetConnection, "Quo_Info", "quo_code,cust_code", "std_fr,std_to,remark");
		}

		public static void SetQuo_HdrAdapter()
		{
			adQuo_Hdr = Adapter(sqlFinance.GetConnection, "Quo_Hdr", "quo_code,cust_code,sales_code", "sales_descr,cont20,cont40,cont45,optional,type");
		}

		public static void SetQuo_ItmAdapter()
		{
			// Quo_Hdr's key includes cust_code but this key leaves it out, so items are keyed by
			// quo_code, sales_code and frmNo alone.
			adQuo_Itm = Adapter(sqlFinance.GetConnection, "Quo_Itm", "quo_code,sales_code,frmNo", "toNo,cont20,cont40,cont45");
		}

		/// <summary>Customers' own wording of sales codes, in the WorkRef database.</summary>
		public static void SetCustSales_InfoAdapter()
		{
			// On the WorkRef connection like Traders and Contact.
			adCustSales_Info = Adapter(sqlWorkRef.db.GetConnection, "CustSales_Info", "branch,cust_code,sales_code", "cust_descr");
		}

		public static SqlDataAdapter adChartGrouping;
		public static SqlDataAdapter adDefValueSetting;

		/// <summary>Fin_Table, the coded lists of finance keyed by category and code.</summary>
		public static void SetFinTableAdapter()
		{
			// The key has no branch column.
			adFinTable = Adapter(sqlFinance.GetConnection, "Fin_Table", "Category,Code", "Descr,Type,print_order");
		}

		public static void SetChartAdapter()
		{
			// rptGpSummRnE, rptGpSummGL and rptBalanceSheet are the columns of the three report
			// types that FinFixArray.SetGLGroupRptTypeCbo lists.
			adChart = Adapter(sqlFinance.GetConnection, "Chart", "branch,code",
				"descr,category,ctrl_acct,rptCategory,rptGpSummRnE,rptGpSummGL,rptBalanceSheet");
		}

		public static void SetSaleCodeAdapter()
		{
			adSaleCode = Adapter(sqlFinance.GetConnection, "SaleCode", "branch,code",
				"descr,any_tax,tax_rate,sales_category,required_ja,act_glcode,est_glcode,hidden,beenused");
		}

		public static SqlDataAdapter adPurchaseCode;

		public static void SetPurchaseCode()
		{
			adPurchaseCode = Adapter(sqlFinance.GetConnection, "PurchaseCode", "branch,code",
				"descr,required_ja,act_glcode,est_glcode");
		}

		public static SqlDataAdapter adProduct;

		public static void SetProductAdapter()
		{
			adProduct = Adapter(sqlFinance.GetConnection, "Product", "branch,code", "descr,gl_code");
		}

		public static SqlDataAdapter adProductCate;
		public static SqlDataAdapter adInvTemplateCharge;

		/// <summary>ProductCat, the detail descriptions of each product.</summary>
		public static void SetProductCateAdapter()
		{
			// All three columns are key, in the order code, branch, dtlDescr, so an update only
			// rewrites the key.
			adProductCate = Adapter(sqlFinance.GetConnection, "ProductCat", "code,branch,dtlDescr", "");
		}
		public static SqlDataAdapter adInvTemplateChargeDtl;
		public static SqlDataAdapter adTemplateChargePayee;
		public static SqlDataAdapter adTemplateRebate;

		public static void SetInvTemplateCharge()
		{
			// Keyed by code, sales_code and port, with no branch.
			adInvTemplateCharge = Adapter(sqlFinance.GetConnection, "Inv_Template_charge", "code,sales_code,port",
				"sales_descr,type,cont20,cont40,cont45,optional");
		}

		public static SqlDataAdapter adHiddenChrgGroup;
		public static SqlDataAdapter adHiddenChrgRelation;

		public static void SetHiddenChrgGroupAdapter()
		{
			adHiddenChrgGroup = Adapter(sqlFinance.GetConnection, "HiddenChrgGroup", "branch,code", "descr");
		}

		public static void SetHiddenChrgRelationAdapter()
		{
			// Every column is key: each row links one sales_code to one hidden_group of a branch.
			adHiddenChrgRelation = Adapter(sqlFinance.GetConnection, "HiddenChrgRelation", "branch,hidden_group,sales_code", "");
		}

		public static SqlDataAdapter adVendor;
		public static SqlDataAdapter adVendDirectCost;

		public static void SetVendorAdapter()
		{
			adVendor = Adapter(sqlFinance.GetConnection, "Vendor", "branch,code",
				"name,name2,short_name,add1,add2,add3,add4,tel,fax,emailAdd,url,mailbox,biz_category,terms_code,credit_limit," +
				"ctrl_acct,main_ctrl,open_bf,owe,total_out,status,closed,close_descr1,close_descr2,update_by,update_on");
		}

		/// <summary>The direct costs of the vendors' service codes, in the Finance database.</summary>
		public static void SetVendDirectCostAdapter()
		{
			// Keyed by vendor_code and code, with no branch.
			adVendDirectCost = Adapter(sqlFinance.GetConnection, "vendor_direct_cost", "vendor_code,code", "cont20,cont40,cont45,GL_code");
		}

		public static SqlDataAdapter adCaldHoliday;
		public static SqlDataAdapter adDraftBillTemp;

		public static void SetCaldHolidayAdapter()
		{
			// Keyed by T_Date alone, so each date holds one row.
			adCaldHoliday = Adapter(sqlFinance.GetConnection, "CaldHoliday", "T_Date", "T_Year,T_Desc");
		}

		public static void SetDraftBillTempAdapter()
		{
			// Rows keyed by a line_no within the branch.
			adDraftBillTemp = Adapter(sqlFinance.GetConnection, "DraftBillTemplate", "branch,line_no", "sales_code,sales_descr");
		}

		public static void SetChartGroupingAdapter()
		{
			// frmULookupDoc's MSTGLGROUP list reads the code and descr of these rows.
			adChartGrouping = Adapter(sqlFinance.GetConnection, "ChartGrouping", "branch,code", "descr,type");
		}

		public static void SetDefValueSettingAdapter()
		{
			// SetSystemValue.Start reads these rows by type; a saved change reaches the settings
			// in memory only when Start runs again.
			adDefValueSetting = Adapter(sqlFinance.GetConnection, "DefValueSetting", "branch,type", "def_value,descr");
		}

		public static SqlDataAdapter adInvTemplateChargeCust;
		public static SqlDataAdapter adInvTemplateChargeCust_Cont;
		public static SqlDataAdapter adInvTemplateChargeCust_Ton;

		/// <summary>TempChgCust: a customer's charge of a sales code under a template code (CC_TrxType).</summary>
		public static void SetInvTemplateChargeCust()
		{
			adInvTemplateChargeCust = Adapter(sqlFinance.GetConnection, "TempChgCust", "branch,cust_code,sale_code,CC_TrxType",
				"rate_option,fixed_rate,print_order,trxtype");
		}

		/// <summary>TempChgCust_Cont: the container-quantity bands of a non-fixed charge.</summary>
		public static void SetInvTemplateChargeCust_Cont()
		{
			// The key runs down to contsize and cont_frqty, so the bands of one size need
			// different from-quantities.
			adInvTemplateChargeCust_Cont = Adapter(sqlFinance.GetConnection, "TempChgCust_Cont", "branch,cust_code,sale_code,cc_trxType,contsize,cont_frqty",
				"cont_toqty,normal_rate,discount_rate");
		}

		/// <summary>
		/// TempChgCust_Ton: the tonnage lines of a non-fixed charge, by discount_type: the minimum
		/// rate (MR) and the rate per tonnage (TM), each with the band 0 to 0, and the tonnage bands (TON).
		/// </summary>
		public static void SetInvTemplateChargeCust_Ton()
		{
			// MR and TM lines both use frtonnage 0, and since frtonnage is in the key, each charge
			// holds at most one line of each.
			adInvTemplateChargeCust_Ton = Adapter(sqlFinance.GetConnection, "TempChgCust_Ton", "branch,cust_code,sale_code,cc_trxType,discount_type,frtonnage",
				"totonnage,rate");
		}

		public static void SetInvTemplateChargeDtl()
		{
			// Same key shape as Quo_Itm: code, sales_code, frmNo.
			adInvTemplateChargeDtl = Adapter(sqlFinance.GetConnection, "Inv_Template_Dtl", "code,sales_code,frmNo", "toNo,cont20,cont40,cont45");
		}

		public static void SetTemplateChargePayeeAdapter()
		{
			adTemplateChargePayee = Adapter(sqlFinance.GetConnection, "TempChrgPayee", "code,port,sa,sales_code", "payee_type");
		}

		public static void SetTemplateRebate()
		{
			// Keyed by the range start sales_Frm; sales_To is the only column an update changes
			// besides the key.
			adTemplateRebate = Adapter(sqlFinance.GetConnection, "TemplateRebate", "branch,code,sales_Frm", "sales_To");
		}

		public static SqlDataAdapter adBadDebt;
		public static SqlDataAdapter adCurrency;

		/// <summary>The bad-debt provision (bad_debt) of each ageing bucket (Days).</summary>
		public static void SetBadDebtAdapter()
		{
			// Keyed by Days alone, with no branch: one provision per bucket.
			adBadDebt = Adapter(sqlFinance.GetConnection, "BadDebt", "Days", "bad_debt");
		}

		public static void SetCurrencyAdapter()
		{
			// Keyed by code alone, with no branch.
			adCurrency = Adapter(sqlFinance.GetConnection, "Currency", "code", "descr");
		}
	}
}
