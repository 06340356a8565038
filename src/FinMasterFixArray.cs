/*
 * Supplies code and description lookup lists to combo boxes, keeping each list as a named table in
 * the inherited shared ds. Each public Set...Cbo method fills its table through a private setter
 * only when ds does not yet contain that table. It then hands the combo box and table name to
 * SetCBODataSource. Rows are added through Set2ColData as code and description pairs, and only
 * when a configuration condition holds.
 */
using System;
using System.Windows.Forms;

using ra.ce.common;
using ra.ce.fin.finLib;

namespace ra.ce.fin.finMaster
{
	//====================================
	public class FinMasterFixArray : FinFixArray
	//++++++++++++++++++++++++++++++++
	{
		public static string FinMasterStatusTb = "FinMasterStatus";
		//===============================
		public FinMasterFixArray()
		//-----------------------------
		{
		}
	
		//===============================
		private static void SetFinMasterStatus()
		//-------------------------------
		{
			Add2DataColumnTb(FinMasterStatusTb);
			// A missing "FV" key reads as null, fails the comparison, and leaves the status table
			// without rows.
			if (System.Configuration.ConfigurationSettings.AppSettings["FV"] == "SRI")
			{
				Set2ColData("NOC","No.Of Container",FinMasterStatusTb);
				Set2ColData("TON","By Tonnage /M3",FinMasterStatusTb);
			}
		}
		//===============================
		public static void SetFinMasterStatusCbo(ref ComboBox cbo)
		//-------------------------------
		{
			if (!ds.Tables.Contains(FinMasterStatusTb)) SetFinMasterStatus();
			SetCBODataSource(ref cbo,FinMasterStatusTb);
		}

		public static string FinMasterInvTypeTb = "BLInvType";
		//===============================
		private static void SetFinMasterInvType()
		//-------------------------------
		{
			Add2DataColumnTb(FinMasterInvTypeTb);
			// Invoice-type rows are added only when the job-related flag is set and sOpLink is
			// "CC".
			if (SystemSetting.bJobRelated && SystemSetting.sOpLink == "CC")
			{
				Set2ColData("IM","Import",FinMasterInvTypeTb);
				Set2ColData("EX","Export",FinMasterInvTypeTb);
				Set2ColData("TS","T/Shipment",FinMasterInvTypeTb);
				Set2ColData("TR","Transit",FinMasterInvTypeTb);
				Set2ColData("LC","Local",FinMasterInvTypeTb);
				Set2ColData("WH","Warehouse",FinMasterInvTypeTb);
				Set2ColData("FW","Forwarding",FinMasterInvTypeTb);
				Set2ColData("BO","Bonded",FinMasterInvTypeTb);
				Set2ColData("BW","Bonded With",FinMasterInvTypeTb);
				Set2ColData("GN","Other",FinMasterInvTypeTb);
			
			}
		}
		//===============================
		public static void SetFinMasterInvTypeCbo(ref ComboBox cbo)
		//-------------------------------
		{
			if (!ds.Tables.Contains(FinMasterInvTypeTb))
				SetFinMasterInvType();
			SetCBODataSource(ref cbo,FinMasterInvTypeTb);
		}
	}
	//======================================
}
