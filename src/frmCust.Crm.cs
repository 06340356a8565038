/*
 * Loads a potential customer from the CRM database into this form and records its conversion back
 * in CRM. LoadCRMCust copies the company fields into text boxes and business-type flags. It then
 * appends the company's contact persons to the shared master contact table and binds a filtered,
 * sorted view of that table to the grid. UpdateStatusCRM acts only when the form-level dataset ds
 * holds a non-empty "PotentialCust" table, so a load must come first. The salesman button opens a
 * modal picker over the master salesman table.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ra.ce.common;
using ra.ce.fin.finMasterLib;
using Infragistics.Win;
using ra.ce.fin.finLib;

namespace ra.ce.fin.finMaster
{
	public partial class frmCust : System.Windows.Forms.Form
	{
		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, so O'Brien becomes
		/// O''Brien; null becomes an empty string.
		/// </summary>
		private static string SqlQuote(string sValue)
		{
			return sValue == null ? "" : sValue.Replace("'", "''");
		}
		private void LoadCRMCust(string sCode)
		{
			try
			{
				// Numbers the contact rows added below as 1, 2, 3 and so on, one per CRM contact.
				int UpdateRecNo=1;
				string sqlCmd="";
				// query potential customer
				sqlCmd = "SELECT PotentialCompanyName, ROC_No, Address1, Address2, Address3, Address4, "
					+ " OfficeTel, Fax_No, Is_Cust, Is_Fa, Is_Sa, Is_Ex, Is_Im, Is_Hr, Is_Bo, Is_Ba "
					+ " FROM PotentialCompany "
					+ " WHERE PotentialCompanyID = '" + SqlQuote(sCode) + "'"
					+ " AND IsDeleted <> 1 ";

				// Results go into the form's dataset ds as "PotentialCust"; a failed open shows an
				// error but does not return.
				if(!ceSqlMethod.sqlCRM.OpenTable("PotentialCust",sqlCmd,ref ds))
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlCRM.GetErrorMsg,"Open Table-PotentialCust");
				}
				
				if(ds.Tables["PotentialCust"].Rows.Count>0)
				{
					// query potential customer contact person
					sqlCmd = "SELECT ContactName, Designation, Department, MobileNo, Ext_No, EmailAddress "
						+ " FROM ContactPerson C INNER JOIN PotentialCompanyContactPerson P "
						+ " ON C.ContactPersonID = P.ContactPersonID "
						+ " WHERE P.PotentialCompanyID = '" + SqlQuote(sCode) + "'"
						+ " AND P.IsDeleted <> '1' ";
						
					if(!ceSqlMethod.sqlCRM.OpenTable("PotentialCustContact",sqlCmd,ref ds))
					{
						StdMsgBox.GeneralErr(ceSqlMethod.sqlCRM.GetErrorMsg,"Open table-PotentialCustContact");
					}
					// When more than one row matches, each one overwrites the form fields, so the
					// last row's values remain.
					foreach(System.Data.DataRow rowCRMCust in ds.Tables["PotentialCust"].Rows)
					{
						txtName.Text = rowCRMCust["PotentialCompanyName"].ToString();
						txtROC.Text = rowCRMCust["ROC_No"].ToString();
						txtBillAdd1.Text = rowCRMCust["Address1"].ToString();
						txtBillAdd2.Text = rowCRMCust["Address2"].ToString();
						txtBillAdd3.Text = rowCRMCust["Address3"].ToString();
						txtBillAdd4.Text = rowCRMCust["Address4"].ToString();
						umePhone.Value = rowCRMCust["OfficeTel"];
						umeFax.Value = rowCRMCust["Fax_No"];
						SetUgBizType("fa",ConvertUtil.ConvertObjToBool(rowCRMCust["Is_Fa"]));
						SetUgBizType("sa",ConvertUtil.ConvertObjToBool(rowCRMCust["Is_Sa"]));
						SetUgBizType("ex",ConvertUtil.ConvertObjToBool(rowCRMCust["Is_Ex"]));
						SetUgBizType("im",ConvertUtil.ConvertObjToBool(rowCRMCust["Is_Im"]));
						SetUgBizType("hr",ConvertUtil.ConvertObjToBool(rowCRMCust["Is_Hr"]));
						SetUgBizType("bo",ConvertUtil.ConvertObjToBool(rowCRMCust["Is_Bo"]));
						SetUgBizType("ba",ConvertUtil.ConvertObjToBool(rowCRMCust["Is_ba"]));
					}

					if(ds.Tables["PotentialCustContact"].Rows.Count>0)
					{
						// Contacts are copied only when the master dataset already holds the
						// contact table; otherwise nothing is added and the grid is not rebound.
						if(MasterAdapter.ds.Tables.Contains(MasterTBName.Contact))
						{
							foreach(System.Data.DataRow rowCRMCustContact in ds.Tables["PotentialCustContact"].Rows)
						{
							DataRow newRow = null;
							newRow = MasterAdapter.ds.Tables[MasterTBName.Contact].NewRow();
							newRow["branch"]=Profile.pBranch;
							newRow["type"]= MasterTbContact.customerType;
							newRow["type_code"]="";
							// The counter runs per call, so three CRM contacts get line numbers 1,
							// 2 and 3.
							newRow["line_no"]=UpdateRecNo++;
							newRow["roc_no"]= txtROC.Text;
							newRow["module_id"]=MasterTbContact.finModule;
							newRow["contact_name"]= rowCRMCustContact["ContactName"].ToString();
							newRow["department"]= rowCRMCustContact["Department"].ToString();
							newRow["post"]= rowCRMCustContact["Designation"].ToString();
							newRow["tel"]= rowCRMCustContact["MobileNo"].ToString();
							newRow["tel_ext"]= rowCRMCustContact["Ext_No"].ToString();
							// any_mailing is set only when an email is present; otherwise the
							// column keeps its default.
							if(rowCRMCustContact["EmailAddress"].ToString()!="")
								newRow["any_mailing"]=true;
							newRow["email"]= rowCRMCustContact["EmailAddress"].ToString();
							MasterAdapter.ds.Tables[MasterTBName.Contact].Rows.Add(newRow);
						}

							dvContact.Table = MasterAdapter.ds.Tables[MasterTBName.Contact];
							// The filter uses the same branch, customer type and ROC text that
							// were written into the new rows, so those rows appear in the grid,
							// sorted by contact name.
							dvContact.RowFilter = "branch = '" +Profile.pBranch			
								+ "' and type = '" +  MasterTbContact.customerType
								+ "' and roc_no = '"+ SqlQuote(txtROC.Text.ToString()) + "'";
							dvContact.Sort="contact_name";
							ugContact.DataSource = dvContact;
						}
					}


				}

			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message,"SaveRecDetail");
			}
		}
		private bool UpdateStatusCRM()
		{
			bool bRet=false;
			try
			{
				// With no loaded CRM customer the method skips all work and reports success.
				if(ds.Tables.Contains("PotentialCust"))
				{
					if(ds.Tables["PotentialCust"].Rows.Count>0)
					{
						string sqlCmd = "Select StatusMaintenanceID, StatusName from StatusMaintenance "
							+ " WHERE StatusName = 'Converted'";

						if(!ceSqlMethod.sqlCRM.OpenTable("Status",sqlCmd,ref ds))
						{
							StdMsgBox.GeneralErr(ceSqlMethod.sqlCRM.GetErrorMsg,"Open table-Status");
							return false;
						}

						// Only the first matching "Converted" row's ID is used.
						if(ds.Tables["Status"].Rows.Count>0)
						{
							// DateTime.Today is written in a culture-independent form.
							sqlCmd = "UPDATE StatusForAccountHolderConversion set statusMaintenanceID='"
								+ SqlQuote(ds.Tables["Status"].Rows[0]["StatusMaintenanceID"].ToString()) + "', CompanyCode='"
								+ SqlQuote(txtCode.Text) + "', LastModifiedDate='"
								+ DateTime.Today.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
								+ "' WHERE CompanyID='"
								+ SqlQuote(sCompanyID.ToString()) + "'";

							if(!ceSqlMethod.sqlCRM.ExecuteNonQuery(sqlCmd))
							{
								StdMsgBox.GeneralErr(ceSqlMethod.sqlCRM.GetErrorMsg,"Update StatusForAccountHolderConversion");
								return false;
							}
						}
						else
						{
							StdMsgBox.GeneralInfo("Fail to Update Customer to CRM - Please add the Converted Status at CRM.");
							return false;
						}
					}
				}
				// Reached only when no failure branch above has returned and nothing has thrown.
				bRet = true;

			}
			catch(Exception ex)
			{
				// Any exception is shown to the user and reported to the caller as failure.
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message,"UpdateStatusCRM");
				bRet = false;
			}
			return bRet;
		}
		private void CallLookupTb(System.Windows.Forms.TextBox txtctrl)
		{
			frmLookup lkTb = new frmLookup();
			// Lists SmanCode and Name from the master salesman table under the headings Code and
			// Name.
			lkTb.FillList("Lookup Table - Salesman Files"
				,MasterAdapter.ds.Tables[MasterTBName.Salesman]
				,""
				,"SmanCode,Name"
				,"Code,Name"
				,"100,200"
				,",");
			// ShowDialog blocks until the lookup closes; bSelect tells whether a row was chosen.
			lkTb.ShowDialog();
			if(lkTb.bSelect)
			{
				// The first selected value is written to txtSalesman, whatever control is passed
				// in.
				txtSalesman.Text=lkTb.sSelected[0];
				txtSalesman.SelectAll();
			}
		}
		/// <summary>
		/// Opens the salesman lookup for txtSalesman.
		/// </summary>
		private void butLkpSalm_Click(object sender, System.EventArgs e)
		{
			CallLookupTb(txtSalesman);		
		}
	}
}
