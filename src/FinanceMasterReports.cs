/*
 * Loads finance master report data into DataSets supplied by the caller. Most Prepare methods run
 * a SELECT filtered by the current profile branch through a SqlDataAdapter on the finance
 * connection and fill one named table. Errors are shown in a message box and never thrown, so a
 * caller cannot tell an empty result from a failed one. Bank data takes a different path:
 * PrepareBankRpt points the dsBank field at the caller's dataset, then LoadSqlTable fills it
 * through the finance helper with the unfiltered join from GenerateBankSql.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ra.ce.common;
using ra.ce.fin.finMasterLib;
 
namespace ra.ce.fin.finMaster
{
   public class FinanceMasterReports
  {
       //*************************************//  
      public DataSet dsBank = new DataSet();
      //*************************************//   
      public FinanceMasterReports()
      {            
      }//end of "public FinanceMasterReports()";
     //***********************************************//  
       #region "prepare array for barcharts "
    
      public void PrepareChart(ref DataSet dsChart)
      {
          try
          {

              string cmdSql = "SELECT Code, Descr, category FROM CHART WHERE Branch = @branch";


              SqlDataAdapter da = new
              SqlDataAdapter(cmdSql, ceSqlMethod.sqlFinance.GetConnection);
              // When no branch is set, an empty string is sent so the parameter always has a
              // value. Only rows whose Branch is that empty string then match.
              da.SelectCommand.Parameters.AddWithValue("@branch", Profile.pBranch ?? "");

              // Fill appends to an existing ChartOfAcc table, since no primary key is set here.
              // Calling this twice on the same dataset therefore duplicates rows.
              da.Fill(dsChart, "ChartOfAcc");

          }
          catch (Exception err)
          {
              // The error is swallowed after the message, and the method returns normally with
              // whatever was filled.
              StandardMsgBox.GeneralError(err.TargetSite + "\n" + err.Message, "error");
          }
          finally
          {
          }

          return;
      }//end of "public void PrepareChart()"

      #endregion
      
    #region "prepare array for sales"

      public void PrepareSalesRpt(ref DataSet dsSales)
      {
          try
          {
              string cmdSql = "Select code,branch,descr,any_tax,tax_rate from SaleCode   WHERE (branch = @branch) ORDER BY code ASC   ";


              SqlDataAdapter da = new
              SqlDataAdapter(cmdSql, ceSqlMethod.sqlFinance.GetConnection);
              da.SelectCommand.Parameters.AddWithValue("@branch", Profile.pBranch ?? "");

              // Report layouts bind to this table name, SalesSql, so it must stay in step with
              // them.
              da.Fill(dsSales, "SalesSql");

          }
          catch (Exception err)
          {
              StandardMsgBox.GeneralError(err.TargetSite + "\n" + err.Message, "error");
          }
          finally
          {
          }

          return;
      }//end of "public void PrepareSalesRpt()"

      #endregion
    #region "prepare array for purchase"

      public void PreparePurchaseRpt(ref DataSet dsPurchase)
      {
          try
          {
              // The branch column is qualified with the table name, but it filters the same way as
              // the other queries.
              string cmdSql = "Select code,branch,descr,act_glcode,est_glcode from PurchaseCode   WHERE (PurchaseCode.branch = @branch) ORDER BY code ASC   ";


              SqlDataAdapter da = new
              SqlDataAdapter(cmdSql, ceSqlMethod.sqlFinance.GetConnection);
              da.SelectCommand.Parameters.AddWithValue("@branch", Profile.pBranch ?? "");

              da.Fill(dsPurchase, "PurchaseSql");

          }
          catch (Exception err)
          {
              StandardMsgBox.GeneralError(err.TargetSite + "\n" + err.Message, "error");
          }
          finally
          {
          }

          return;
      }//end of "public void PreparePurchaseRpt()"

      #endregion


    #region "prepare array for customers"

      public void PrepareCustomerRpt(ref DataSet dsCust)
      {
          try
          {
              string cmdSql = " Select code,name,add1,add2,add3,add4,tel,fax from Customer   WHERE (branch = @branch) ORDER BY code ASC   ";


              SqlDataAdapter da =
                  new SqlDataAdapter(cmdSql, ceSqlMethod.sqlFinance.GetConnection);
              da.SelectCommand.Parameters.AddWithValue("@branch", Profile.pBranch ?? "");

              // Reads name, four address lines, phone and fax for each customer in the branch,
              // sorted by code.
              da.Fill(dsCust, "CustomerSql");

          }
          catch (Exception err)
          {
              StandardMsgBox.GeneralError(err.TargetSite + "\n" + err.Message, "error");
          }
          finally
          {
          }

          return;
      }//end of "public void PrepareCustomerRpt(ref DataSet dsCust)"

      #endregion

    #region "prepare array for chart list"

      public void PrepareChartRpt(ref DataSet dsChartRpt)
      {
          try
          {
              // This reads the same Chart table as PrepareChart but adds the branch column, sorts
              // by code and fills ChartSql instead of ChartOfAcc. A report expecting one table
              // name will not find the other.
              string cmdSql = "Select code,branch,descr,category from Chart   WHERE (branch = @branch) ORDER BY code ASC   ";


              SqlDataAdapter da =
                  new SqlDataAdapter(cmdSql, ceSqlMethod.sqlFinance.GetConnection);
              da.SelectCommand.Parameters.AddWithValue("@branch", Profile.pBranch ?? "");

              da.Fill(dsChartRpt, "ChartSql");

          }
          catch (Exception err)
          {
              StandardMsgBox.GeneralError(err.TargetSite + "\n" + err.Message, "error");
          }
          finally
          {
          }

          return;
      }//end of "public void PrepareChartRpt(ref DataSet dsChartRpt)"

      #endregion

      /// <summary>
      /// Returns true only when OpenTable succeeds. A false result from OpenTable shows the
      /// helper's own error text, and an exception shows its target, source and message; both of
      /// these paths return false.
      /// </summary>
      private bool LoadSqlTable()
      {
          try
          {
            
              // MasterAdapter.adGeneral is passed by ref, so OpenTable can leave its own adapter
              // in that shared field.
              if (!ceSqlMethod.sqlFinance.OpenTable("BankSql",
                  GenerateBankSql(), ref dsBank, ref MasterAdapter.adGeneral))
              {
                  StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "BankSql");
                  return false;
              }

              return true;
          }
          catch (Exception err)
          {
              StdMsgBox.GeneralErr(err.TargetSite + "\n" + err.Source + "\n" + err.Message, "Message");
          }

          return false;
      }
    //***************//
      #region "Generate BankSql"

      private string GenerateBankSql()
      {
          string strSql;

          // The left outer join keeps every bank even if it has no detail row, and there is no
          // branch filter. Both tables supply a Code column, so the result holds two columns named
          // from Code.
          strSql = "Select *  " +
                " FROM Bank Left Outer Join BankDetail On Bank.Code=BankDetail.Code ";

          return strSql;

      }//end of "private string GenerateBankSql()"

      #endregion

      /// <summary>
      /// The parameter shadows the field. The assignment below copies the reference, so rows loaded
      /// into this.dsBank appear in the caller's dataset.
      /// </summary>
      public void PrepareBankRpt(ref DataSet dsBank)
      {
          try
          {
              // LoadSqlTable fills the class field, so it is pointed at the caller's dataset.
              this.dsBank = dsBank;
              // Failure has already been reported inside LoadSqlTable. The early return and
              // falling through both end the method the same way.
              if (!LoadSqlTable())
              {
                  return;
              }
          }
          catch (Exception err)
          {
              StandardMsgBox.GeneralError(err.TargetSite + "\n" + err.Message, "error");
          }

          return;
      }//end of "public void PrepareBankRpt(ref DataSet dsBank)"

      #region "prepare draftbill template"

      public void PrepareDraftBillPreview(ref DataSet ds)
      {
          try
          {
              // All template columns are loaded, filtered by branch, into DraftBillTemplate.
              string cmdSql = "SELECT * FROM draftbilltemplate where branch = @branch";


              SqlDataAdapter da =
                  new SqlDataAdapter(cmdSql, ceSqlMethod.sqlFinance.GetConnection);
              da.SelectCommand.Parameters.AddWithValue("@branch", Profile.pBranch ?? "");

              da.Fill(ds, "DraftBillTemplate");

          }
          catch (Exception err)
          {
              StandardMsgBox.GeneralError(err.TargetSite + "\n" + err.Message,
                        "error");
          }

      }//end of "public void PrepareDraftBillPreview(ref DataSet ds)"

      #endregion


      #region "PreparePreviewReport"
     
      public void PreparePreviewReport(ref DataSet ds)
      {

          // Clear removes the rows from every table but keeps their schema. It runs outside the
          // try, so a null dataset raises to the caller.
          ds.Clear();

          try
          {

          }

          catch (Exception oex)
          {

              // Unlike the other methods, this reports through MessageBox directly, showing the
              // source and message.
              MessageBox.Show("Error Occur :\nSource = '" + oex.Source + "\nDescription = '\n" + oex.Message);

          }
      }

      #endregion


      //budget report
      private void BudgetListingRpt(ref System.Data.DataSet ds, bool bDetail)
      {
        
      }//end of "BudgetListingRpt"
      //***********************************************//         
 
  }//end of "public class FinanceMasterReports"

}//end of "ra.ce.fin.finMaster"
