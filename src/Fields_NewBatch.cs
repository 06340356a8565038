using System;
using System.Windows.Forms;
using System.Security.Cryptography;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Printing;
using CrystalDecisions.CrystalReports.Engine;

using ra.Library.DBComponents;
using ra.ce.common;
using ra.ce.fin.finLib;

namespace ra.ce.fin.finMaster
{
    //==================================
    public struct Fields_NewBatch
    //--------------------------------------
    {
        public string BatchNo;
        public string FinancePeriod;
        public string Description;
        /// <summary>
        /// Sum of the batch's transaction amounts, held as double.
        /// </summary>
        public double BatchTotalAmt;
        /// <summary>
        /// Count of transactions in the batch.
        /// </summary>
        public int TotalTrx;
        public bool PrintedYN;
        public string CreatedBy;
        public System.DateTime DateCreated;
        /// <summary>
        /// Unlike PrintedYN this flag is a string, not a bool.
        /// </summary>
        public string PostedYN;
        /// <summary>
        /// Left at DateTime.MinValue when unset, since a struct field cannot be null.
        /// </summary>
        public System.DateTime PostedDate;
        public string PostedBy;
    }

}
