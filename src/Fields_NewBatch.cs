/*
 * Carries one batch's header values as a plain struct: batch number, finance period, description,
 * total amount, transaction count, printed and posted flags, and who created or posted it and
 * when.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;



namespace ra.ce.fin.finMaster
{
    //==================================
    public struct Fields_NewBatch
    //--------------------------------------
    {
        public string BatchNo;
        public string FinancePeriod;
        public string Description;
        public double BatchTotalAmt;
        public int TotalTrx;
        public bool PrintedYN;
        public string CreatedBy;
        public System.DateTime DateCreated;
        public string PostedYN;
        public System.DateTime PostedDate;
        public string PostedBy;
    }

}
