using System;
using System.Data;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// The relations between the master tables of MasterAdapter.ds, which give the grids their
	/// child bands. False with errMsg set when it fails.
	/// </summary>
	public class MasterTbRelation
	{
		public static string errMsg = "";

		/// <summary>Bank(branch, code) to its accounts BankDetail(branch, code).</summary>
		public const string RelBank = "RelBank";

		/// <summary>
		/// Relates each bank to its accounts; a bank deleted in the DataSet takes its accounts
		/// with it. Nothing happens when the relation is already there.
		/// </summary>
		public static bool Bank()
		{
			try
			{
				DataSet ds = MasterAdapter.ds;
				if (ds.Relations.Contains(RelBank)) return true;
				DataTable bank = ds.Tables[MasterTBName.Bank];
				DataTable detail = ds.Tables[MasterTBName.BankDetail];
				ds.Relations.Add(RelBank,
					new DataColumn[] { bank.Columns["branch"], bank.Columns["code"] },
					new DataColumn[] { detail.Columns["branch"], detail.Columns["code"] });
				return true;
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Removes the relation with the constraints it made, so its tables can be refilled on
		/// their own. Nothing happens when it is not there.
		/// </summary>
		public static bool Remove(string relationName)
		{
			try
			{
				DataSet ds = MasterAdapter.ds;
				if (!ds.Relations.Contains(relationName)) return true;
				DataRelation rel = ds.Relations[relationName];
				ForeignKeyConstraint fk = rel.ChildKeyConstraint;
				UniqueConstraint uk = rel.ParentKeyConstraint;
				ds.Relations.Remove(rel);
				if (fk != null && rel.ChildTable.Constraints.Contains(fk.ConstraintName))
					rel.ChildTable.Constraints.Remove(fk);
				if (uk != null && rel.ParentTable.Constraints.CanRemove(uk))
					rel.ParentTable.Constraints.Remove(uk);
				return true;
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				return false;
			}
		}
	}
}
