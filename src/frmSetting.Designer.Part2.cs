/*
 * Sets the position, size, caption, default choice and event handlers for settings-form controls:
 * cash book GL accounts, the general settings tab and the start of the billing settings tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ra.ce.fin.finLib;
using CrystalDecisions.CrystalReports.Engine;
using ra.ce.fin.finMasterLib;
using Infragistics.Win.UltraWinGrid;

using System.Xml.Serialization;



namespace ra.ce.fin.finMaster
{
   public partial class frmSetting : System.Windows.Forms.Form
    {
      
        /// <summary>
        /// Every control must already exist when this runs, because it only sets properties on
        /// fields and never creates them.
        /// </summary>
        private void InitializeComponentPart2()
        {
           
           
           
           
           
           
            this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCBContraSource
            // 
            this.lblCBContraSource.Location = new System.Drawing.Point(266, 35);
            this.lblCBContraSource.Name = "lblCBContraSource";
            this.lblCBContraSource.Size = new System.Drawing.Size(272, 16);
            this.lblCBContraSource.TabIndex = 40;
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(19, 35);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(133, 17);
            this.label131.TabIndex = 26;
            this.label131.Text = "Contra Source";
            this.label131.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // butCntSource
            // 
            this.butCntSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCntSource.Location = new System.Drawing.Point(241, 32);
            this.butCntSource.Name = "butCntSource";
            this.butCntSource.Size = new System.Drawing.Size(19, 19);
            this.butCntSource.TabIndex = 60;
            this.butCntSource.Click += new System.EventHandler(this.butCntSource_Click);
            // 
            // butContraGL
            // 
            this.butContraGL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butContraGL.Location = new System.Drawing.Point(241, 59);
            this.butContraGL.Name = "butContraGL";
            this.butContraGL.Size = new System.Drawing.Size(19, 19);
            this.butContraGL.TabIndex = 62;
            this.butContraGL.Click += new System.EventHandler(this.butContraGL_Click);
            // 
            // lblContraGLCode
            // 
            this.lblContraGLCode.Location = new System.Drawing.Point(266, 59);
            this.lblContraGLCode.Name = "lblContraGLCode";
            this.lblContraGLCode.Size = new System.Drawing.Size(272, 16);
            this.lblContraGLCode.TabIndex = 48;
            // 
            // txtCntSource
            // 
            this.txtCntSource.Location = new System.Drawing.Point(158, 33);
            this.txtCntSource.MaxLength = 6;
            this.txtCntSource.Name = "txtCntSource";
            this.txtCntSource.Size = new System.Drawing.Size(80, 20);
            this.txtCntSource.TabIndex = 59;
            this.txtCntSource.TextChanged += new System.EventHandler(this.txtCntSource_TextChanged);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(19, 59);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(133, 16);
            this.label133.TabIndex = 45;
            this.label133.Text = "Contra GL Code";
            this.label133.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbxGL4
            // 
            this.gbxGL4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxGL4.BackColor = System.Drawing.Color.AliceBlue;
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.cboPostingMethodCB));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.label126));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.label101));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.groupBox21));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.label99));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.label80));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.txtCashBankAcct));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblCashBank));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.label82));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.butCashBank));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.txtCashBank));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.umeFDInterest));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblFD));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.butFD));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.label81));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.umeTfrAcct));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.umePetty));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.umeGainLoss));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.label113));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblGainLoss));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.butGainLoss));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblCapGLGainLoss));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblTsfrAccSource));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblTfrAcc));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblPettyCash));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.butTsfrAccSource));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.butTfrAcc));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.butPettyCash));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.txtTsfrAccSource));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblCapGLTsfrAccSource));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblCapGLTsfrAccCode));
            this.gbxGL4.Controls.Add((System.Windows.Forms.Control)(this.lblCapGLPettyCash));
            this.gbxGL4.Location = new System.Drawing.Point(16, 16);
            this.gbxGL4.Name = "gbxGL4";
            this.gbxGL4.Size = new System.Drawing.Size(600, 288);
            this.gbxGL4.TabIndex = 35;
            this.gbxGL4.TabStop = false;
            // 
            // cboPostingMethodCB
            // 
            this.cboPostingMethodCB.FormattingEnabled = true;
            this.cboPostingMethodCB.Items.AddRange(new object[] {
            "Real Time",
            "Batch"});
            this.cboPostingMethodCB.Location = new System.Drawing.Point(429, 248);
            this.cboPostingMethodCB.Name = "cboPostingMethodCB";
            this.cboPostingMethodCB.Size = new System.Drawing.Size(109, 21);
            this.cboPostingMethodCB.TabIndex = 108;
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(326, 251);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(96, 16);
            this.label126.TabIndex = 107;
            this.label126.Text = "Posting By";
            this.label126.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label101
            // 
            this.label101.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label101.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label101.Location = new System.Drawing.Point(6, 216);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(589, 16);
            this.label101.TabIndex = 106;
            this.label101.Text = "General Ledger Updating";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add((System.Windows.Forms.Control)(this.rbCBAutoN));
            this.groupBox21.Controls.Add((System.Windows.Forms.Control)(this.rbCBAutoY));
            this.groupBox21.Location = new System.Drawing.Point(168, 240);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(152, 32);
            this.groupBox21.TabIndex = 105;
            this.groupBox21.TabStop = false;
            // 
            // rbCBAutoN
            // 
            this.rbCBAutoN.Checked = true;
            this.rbCBAutoN.Location = new System.Drawing.Point(88, 11);
            this.rbCBAutoN.Name = "rbCBAutoN";
            this.rbCBAutoN.Size = new System.Drawing.Size(44, 16);
            this.rbCBAutoN.TabIndex = 29;
            this.rbCBAutoN.TabStop = true;
            this.rbCBAutoN.Text = "No";
            // 
            // rbCBAutoY
            // 
            this.rbCBAutoY.Location = new System.Drawing.Point(24, 11);
            this.rbCBAutoY.Name = "rbCBAutoY";
            this.rbCBAutoY.Size = new System.Drawing.Size(48, 16);
            this.rbCBAutoY.TabIndex = 28;
            this.rbCBAutoY.Text = "Yes";
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(64, 252);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(96, 16);
            this.label99.TabIndex = 104;
            this.label99.Text = "Auto Posting";
            this.label99.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(88, 64);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(64, 16);
            this.label80.TabIndex = 89;
            this.label80.Text = "Account";
            this.label80.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCashBankAcct
            // 
            this.txtCashBankAcct.Location = new System.Drawing.Point(160, 64);
            this.txtCashBankAcct.MaxLength = 14;
            this.txtCashBankAcct.Name = "txtCashBankAcct";
            this.txtCashBankAcct.Size = new System.Drawing.Size(152, 20);
            this.txtCashBankAcct.TabIndex = 90;
            // 
            // lblCashBank
            // 
            this.lblCashBank.Location = new System.Drawing.Point(272, 41);
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Size = new System.Drawing.Size(272, 16);
            this.lblCashBank.TabIndex = 86;
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(61, 42);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(96, 16);
            this.label82.TabIndex = 85;
            this.label82.Text = "Cash Bank Code";
            this.label82.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // butCashBank
            // 
            this.butCashBank.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCashBank.Location = new System.Drawing.Point(245, 40);
            this.butCashBank.Name = "butCashBank";
            this.butCashBank.Size = new System.Drawing.Size(19, 19);
            this.butCashBank.TabIndex = 88;
            this.butCashBank.Click += new System.EventHandler(this.butCashBank_Click);
            // 
            // txtCashBank
            // 
            this.txtCashBank.Location = new System.Drawing.Point(160, 40);
            this.txtCashBank.MaxLength = 6;
            this.txtCashBank.Name = "txtCashBank";
            this.txtCashBank.Size = new System.Drawing.Size(80, 20);
            this.txtCashBank.TabIndex = 87;
            this.txtCashBank.TextChanged += new System.EventHandler(this.txtCashBank_TextChanged);
            // 
            // umeFDInterest
            // 
            this.umeFDInterest.Location = new System.Drawing.Point(160, 88);
            this.umeFDInterest.Name = "umeFDInterest";
            this.umeFDInterest.Size = new System.Drawing.Size(80, 20);
            this.umeFDInterest.TabIndex = 83;
            this.umeFDInterest.TextChanged += new System.EventHandler(this.umeFDInterest_TextChanged);
            // 
            // lblFD
            // 
            this.lblFD.Location = new System.Drawing.Point(275, 96);
            this.lblFD.Name = "lblFD";
            this.lblFD.Size = new System.Drawing.Size(264, 13);
            this.lblFD.TabIndex = 82;
            // 
            // butFD
            // 
            this.butFD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butFD.Location = new System.Drawing.Point(244, 88);
            this.butFD.Name = "butFD";
            this.butFD.Size = new System.Drawing.Size(20, 20);
            this.butFD.TabIndex = 84;
            this.butFD.Click += new System.EventHandler(this.butFD_Click);
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(16, 88);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(144, 16);
            this.label81.TabIndex = 81;
            this.label81.Text = "Bank FD Interest GL Code";
            this.label81.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeTfrAcct
            // 
            this.umeTfrAcct.Location = new System.Drawing.Point(160, 160);
            this.umeTfrAcct.Name = "umeTfrAcct";
            this.umeTfrAcct.Size = new System.Drawing.Size(80, 20);
            this.umeTfrAcct.TabIndex = 77;
            this.umeTfrAcct.TextChanged += new System.EventHandler(this.umeTfrAcct_TextChanged);
            // 
            // umePetty
            // 
            this.umePetty.Location = new System.Drawing.Point(160, 136);
            this.umePetty.Name = "umePetty";
            this.umePetty.Size = new System.Drawing.Size(80, 20);
            this.umePetty.TabIndex = 75;
            this.umePetty.TextChanged += new System.EventHandler(this.umePetty_TextChanged);
            // 
            // umeGainLoss
            // 
            this.umeGainLoss.Location = new System.Drawing.Point(160, 112);
            this.umeGainLoss.Name = "umeGainLoss";
            this.umeGainLoss.Size = new System.Drawing.Size(80, 20);
            this.umeGainLoss.TabIndex = 73;
            this.umeGainLoss.TextChanged += new System.EventHandler(this.umeGainLoss_TextChanged);
            // 
            // label113
            // 
            this.label113.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label113.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.Location = new System.Drawing.Point(3, 8);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(589, 16);
            this.label113.TabIndex = 47;
            this.label113.Text = "GL Control Account Setting";
            this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGainLoss
            // 
            this.lblGainLoss.Location = new System.Drawing.Point(275, 120);
            this.lblGainLoss.Name = "lblGainLoss";
            this.lblGainLoss.Size = new System.Drawing.Size(264, 16);
            this.lblGainLoss.TabIndex = 44;
            // 
            // butGainLoss
            // 
            this.butGainLoss.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butGainLoss.Location = new System.Drawing.Point(244, 112);
            this.butGainLoss.Name = "butGainLoss";
            this.butGainLoss.Size = new System.Drawing.Size(20, 20);
            this.butGainLoss.TabIndex = 74;
            this.butGainLoss.Click += new System.EventHandler(this.butGainLoss_Click);
            // 
            // lblCapGLGainLoss
            // 
            this.lblCapGLGainLoss.Location = new System.Drawing.Point(16, 112);
            this.lblCapGLGainLoss.Name = "lblCapGLGainLoss";
            this.lblCapGLGainLoss.Size = new System.Drawing.Size(144, 16);
            this.lblCapGLGainLoss.TabIndex = 41;
            this.lblCapGLGainLoss.Text = "Gain Loss GL Code";
            this.lblCapGLGainLoss.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTsfrAccSource
            // 
            this.lblTsfrAccSource.Location = new System.Drawing.Point(258, 184);
            this.lblTsfrAccSource.Name = "lblTsfrAccSource";
            this.lblTsfrAccSource.Size = new System.Drawing.Size(264, 16);
            this.lblTsfrAccSource.TabIndex = 40;

            // 
            // lblTfrAcc
            // 
            this.lblTfrAcc.Location = new System.Drawing.Point(276, 160);
            this.lblTfrAcc.Name = "lblTfrAcc";
            this.lblTfrAcc.Size = new System.Drawing.Size(264, 17);
            this.lblTfrAcc.TabIndex = 39;
            // 
            // lblPettyCash
            // 
            this.lblPettyCash.Location = new System.Drawing.Point(275, 136);
            this.lblPettyCash.Name = "lblPettyCash";
            this.lblPettyCash.Size = new System.Drawing.Size(264, 13);
            this.lblPettyCash.TabIndex = 38;
            // 
            // butTsfrAccSource
            // 
            this.butTsfrAccSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butTsfrAccSource.Location = new System.Drawing.Point(228, 184);
            this.butTsfrAccSource.Name = "butTsfrAccSource";
            this.butTsfrAccSource.Size = new System.Drawing.Size(20, 20);
            this.butTsfrAccSource.TabIndex = 80;
            this.butTsfrAccSource.Click += new System.EventHandler(this.butTsfrAccSource_Click);
            // 
            // butTfrAcc
            // 
            this.butTfrAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butTfrAcc.Location = new System.Drawing.Point(244, 160);
            this.butTfrAcc.Name = "butTfrAcc";
            this.butTfrAcc.Size = new System.Drawing.Size(20, 20);
            this.butTfrAcc.TabIndex = 78;
            this.butTfrAcc.Click += new System.EventHandler(this.butTfrAcc_Click);
            // 
            // butPettyCash
            // 
            this.butPettyCash.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPettyCash.Location = new System.Drawing.Point(244, 136);
            this.butPettyCash.Name = "butPettyCash";
            this.butPettyCash.Size = new System.Drawing.Size(20, 20);
            this.butPettyCash.TabIndex = 76;
            this.butPettyCash.Click += new System.EventHandler(this.butPettyCash_Click);
            // 
            // txtTsfrAccSource
            // 
            this.txtTsfrAccSource.Location = new System.Drawing.Point(160, 184);
            this.txtTsfrAccSource.MaxLength = 3;
            this.txtTsfrAccSource.Name = "txtTsfrAccSource";
            this.txtTsfrAccSource.Size = new System.Drawing.Size(64, 20);
            this.txtTsfrAccSource.TabIndex = 79;
            this.txtTsfrAccSource.TextChanged += new System.EventHandler(this.txtTsfrAccSource_TextChanged);
            // 
            // lblCapGLTsfrAccSource
            // 
            this.lblCapGLTsfrAccSource.Location = new System.Drawing.Point(13, 184);
            this.lblCapGLTsfrAccSource.Name = "lblCapGLTsfrAccSource";
            this.lblCapGLTsfrAccSource.Size = new System.Drawing.Size(144, 16);
            this.lblCapGLTsfrAccSource.TabIndex = 26;
            this.lblCapGLTsfrAccSource.Text = "Transfer Account Source";
            this.lblCapGLTsfrAccSource.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCapGLTsfrAccCode
            // 
            this.lblCapGLTsfrAccCode.Location = new System.Drawing.Point(16, 160);
            this.lblCapGLTsfrAccCode.Name = "lblCapGLTsfrAccCode";
            this.lblCapGLTsfrAccCode.Size = new System.Drawing.Size(144, 16);
            this.lblCapGLTsfrAccCode.TabIndex = 25;
            this.lblCapGLTsfrAccCode.Text = "Transfer Account GL Code";
            this.lblCapGLTsfrAccCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCapGLPettyCash
            // 
            this.lblCapGLPettyCash.Location = new System.Drawing.Point(16, 136);
            this.lblCapGLPettyCash.Name = "lblCapGLPettyCash";
            this.lblCapGLPettyCash.Size = new System.Drawing.Size(144, 16);
            this.lblCapGLPettyCash.TabIndex = 24;
            this.lblCapGLPettyCash.Text = "Petty Cash GL Code";
            this.lblCapGLPettyCash.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add((System.Windows.Forms.Control)(this.gbxGN1));
            this.ultraTabPageControl10.Controls.Add((System.Windows.Forms.Control)(this.label6));
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(676, 538);
            // 
            // gbxGN1
            // 
            this.gbxGN1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxGN1.BackColor = System.Drawing.Color.GhostWhite;
            this.gbxGN1.Controls.Add((System.Windows.Forms.Control)(this.groupBox19));
            this.gbxGN1.Controls.Add((System.Windows.Forms.Control)(this.groupBox16));
            this.gbxGN1.Controls.Add((System.Windows.Forms.Control)(this.groupBox14));
            this.gbxGN1.Controls.Add((System.Windows.Forms.Control)(this.groupBox13));
            this.gbxGN1.Controls.Add((System.Windows.Forms.Control)(this.groupBox12));
            this.gbxGN1.Location = new System.Drawing.Point(11, 32);
            this.gbxGN1.Name = "gbxGN1";
            this.gbxGN1.Size = new System.Drawing.Size(653, 489);
            this.gbxGN1.TabIndex = 34;
            this.gbxGN1.TabStop = false;
            // 
            // groupBox19
            // 
            this.groupBox19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox19.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox19.Controls.Add((System.Windows.Forms.Control)(this.groupBox24));
            this.groupBox19.Controls.Add((System.Windows.Forms.Control)(this.label115));
            this.groupBox19.Controls.Add((System.Windows.Forms.Control)(this.groupBox20));
            this.groupBox19.Controls.Add((System.Windows.Forms.Control)(this.label91));
            this.groupBox19.Controls.Add((System.Windows.Forms.Control)(this.txtGRemark));
            this.groupBox19.Controls.Add((System.Windows.Forms.Control)(this.label94));
            this.groupBox19.Controls.Add((System.Windows.Forms.Control)(this.label97));
            this.groupBox19.Location = new System.Drawing.Point(16, 338);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(624, 110);
            this.groupBox19.TabIndex = 60;
            this.groupBox19.TabStop = false;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add((System.Windows.Forms.Control)(this.rbGPreprintNo));
            this.groupBox24.Controls.Add((System.Windows.Forms.Control)(this.rbGPreprintYes));
            this.groupBox24.Location = new System.Drawing.Point(448, 27);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(104, 32);
            this.groupBox24.TabIndex = 60;
            this.groupBox24.TabStop = false;
            // 
            // rbGPreprintNo
            // 
            this.rbGPreprintNo.Location = new System.Drawing.Point(56, 11);
            this.rbGPreprintNo.Name = "rbGPreprintNo";
            this.rbGPreprintNo.Size = new System.Drawing.Size(44, 16);
            this.rbGPreprintNo.TabIndex = 87;
            this.rbGPreprintNo.Text = "No";
            // 
            // rbGPreprintYes
            // 
            this.rbGPreprintYes.Checked = true;
            this.rbGPreprintYes.Location = new System.Drawing.Point(8, 11);
            this.rbGPreprintYes.Name = "rbGPreprintYes";
            this.rbGPreprintYes.Size = new System.Drawing.Size(48, 16);
            this.rbGPreprintYes.TabIndex = 86;
            this.rbGPreprintYes.TabStop = true;
            this.rbGPreprintYes.Text = "Yes";
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(333, 36);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(104, 16);
            this.label115.TabIndex = 59;
            this.label115.Text = "Use Preprinted No.";
            this.label115.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add((System.Windows.Forms.Control)(this.rbGRemarkNo));
            this.groupBox20.Controls.Add((System.Windows.Forms.Control)(this.rbGRemarkYes));
            this.groupBox20.Location = new System.Drawing.Point(112, 24);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(104, 32);
            this.groupBox20.TabIndex = 58;
            this.groupBox20.TabStop = false;
            // 
            // rbGRemarkNo
            // 
            this.rbGRemarkNo.Location = new System.Drawing.Point(56, 11);
            this.rbGRemarkNo.Name = "rbGRemarkNo";
            this.rbGRemarkNo.Size = new System.Drawing.Size(44, 16);
            this.rbGRemarkNo.TabIndex = 87;
            this.rbGRemarkNo.Text = "No";
            this.rbGRemarkNo.CheckedChanged += new System.EventHandler(this.rbGRemarkNo_CheckedChanged);
            // 
            // rbGRemarkYes
            // 
            this.rbGRemarkYes.Checked = true;
            this.rbGRemarkYes.Location = new System.Drawing.Point(8, 11);
            this.rbGRemarkYes.Name = "rbGRemarkYes";
            this.rbGRemarkYes.Size = new System.Drawing.Size(48, 16);
            this.rbGRemarkYes.TabIndex = 86;
            this.rbGRemarkYes.TabStop = true;
            this.rbGRemarkYes.Text = "Yes";
            this.rbGRemarkYes.CheckedChanged += new System.EventHandler(this.rbGRemarkYes_CheckedChanged);
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(32, 36);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(80, 16);
            this.label91.TabIndex = 57;
            this.label91.Text = "Use Remark";
            this.label91.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGRemark
            // 
            this.txtGRemark.Location = new System.Drawing.Point(112, 64);
            this.txtGRemark.MaxLength = 250;
            this.txtGRemark.Multiline = true;
            this.txtGRemark.Name = "txtGRemark";
            this.txtGRemark.Size = new System.Drawing.Size(448, 38);
            this.txtGRemark.TabIndex = 14;
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(24, 69);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(83, 16);
            this.label94.TabIndex = 56;
            this.label94.Text = "Remark";
            this.label94.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label97
            // 
            this.label97.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label97.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label97.Location = new System.Drawing.Point(5, 8);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(611, 16);
            this.label97.TabIndex = 40;
            this.label97.Text = "Invoice Report Setting";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox16
            // 
            this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox16.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox16.Controls.Add((System.Windows.Forms.Control)(this.label60));
            this.groupBox16.Controls.Add((System.Windows.Forms.Control)(this.txtGDefaultCurr));
            this.groupBox16.Controls.Add((System.Windows.Forms.Control)(this.lblCapGNDefCurr));
            this.groupBox16.Controls.Add((System.Windows.Forms.Control)(this.label13));
            this.groupBox16.Controls.Add((System.Windows.Forms.Control)(this.groupBox1));
            this.groupBox16.Controls.Add((System.Windows.Forms.Control)(this.butGDefaultCurr));
            this.groupBox16.Location = new System.Drawing.Point(352, 8);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(288, 115);
            this.groupBox16.TabIndex = 59;
            this.groupBox16.TabStop = false;
            // 
            // label60
            // 
            this.label60.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label60.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new System.Drawing.Point(6, 8);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(275, 16);
            this.label60.TabIndex = 40;
            this.label60.Text = "Currency";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGDefaultCurr
            // 
            this.txtGDefaultCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGDefaultCurr.Location = new System.Drawing.Point(176, 85);
            this.txtGDefaultCurr.MaxLength = 3;
            this.txtGDefaultCurr.Name = "txtGDefaultCurr";
            this.txtGDefaultCurr.Size = new System.Drawing.Size(72, 20);
            this.txtGDefaultCurr.TabIndex = 6;
            // 
            // lblCapGNDefCurr
            // 
            this.lblCapGNDefCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCapGNDefCurr.Location = new System.Drawing.Point(74, 89);
            this.lblCapGNDefCurr.Name = "lblCapGNDefCurr";
            this.lblCapGNDefCurr.Size = new System.Drawing.Size(96, 16);
            this.lblCapGNDefCurr.TabIndex = 38;
            this.lblCapGNDefCurr.Text = "Default Currency";
            this.lblCapGNDefCurr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Location = new System.Drawing.Point(74, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 16);
            this.label13.TabIndex = 44;
            this.label13.Text = "Single Currency";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)(this.rbGSingleCurrN));
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)(this.rbGSingleCurrY));
            this.groupBox1.Location = new System.Drawing.Point(176, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(104, 32);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            // 
            // rbGSingleCurrN
            // 
            this.rbGSingleCurrN.Location = new System.Drawing.Point(60, 11);
            this.rbGSingleCurrN.Name = "rbGSingleCurrN";
            this.rbGSingleCurrN.Size = new System.Drawing.Size(40, 16);
            this.rbGSingleCurrN.TabIndex = 5;
            this.rbGSingleCurrN.Text = "No";
            // 
            // rbGSingleCurrY
            // 
            this.rbGSingleCurrY.Checked = true;
            this.rbGSingleCurrY.Location = new System.Drawing.Point(13, 11);
            this.rbGSingleCurrY.Name = "rbGSingleCurrY";
            this.rbGSingleCurrY.Size = new System.Drawing.Size(48, 16);
            this.rbGSingleCurrY.TabIndex = 4;
            this.rbGSingleCurrY.TabStop = true;
            this.rbGSingleCurrY.Text = "Yes";
            // 
            // butGDefaultCurr
            // 
            this.butGDefaultCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butGDefaultCurr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butGDefaultCurr.Location = new System.Drawing.Point(256, 84);
            this.butGDefaultCurr.Name = "butGDefaultCurr";
            this.butGDefaultCurr.Size = new System.Drawing.Size(20, 20);
            this.butGDefaultCurr.TabIndex = 7;
            this.butGDefaultCurr.Click += new System.EventHandler(this.butGDefaultCurr_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox14.Controls.Add((System.Windows.Forms.Control)(this.butGDraftSource));
            this.groupBox14.Controls.Add((System.Windows.Forms.Control)(this.lblGDraftSource));
            this.groupBox14.Controls.Add((System.Windows.Forms.Control)(this.txtGDraftSource));
            this.groupBox14.Controls.Add((System.Windows.Forms.Control)(this.label57));
            this.groupBox14.Controls.Add((System.Windows.Forms.Control)(this.label55));
            this.groupBox14.Location = new System.Drawing.Point(16, 282);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(624, 56);
            this.groupBox14.TabIndex = 58;
            this.groupBox14.TabStop = false;
            // 
            // butGDraftSource
            // 
            this.butGDraftSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butGDraftSource.Location = new System.Drawing.Point(176, 29);
            this.butGDraftSource.Name = "butGDraftSource";
            this.butGDraftSource.Size = new System.Drawing.Size(20, 20);
            this.butGDraftSource.TabIndex = 15;
            this.butGDraftSource.Click += new System.EventHandler(this.butGDraftSource_Click);
            // 
            // lblGDraftSource
            // 
            this.lblGDraftSource.Location = new System.Drawing.Point(208, 32);
            this.lblGDraftSource.Name = "lblGDraftSource";
            this.lblGDraftSource.Size = new System.Drawing.Size(344, 16);
            this.lblGDraftSource.TabIndex = 58;

            // 
            // txtGDraftSource
            // 
            this.txtGDraftSource.Location = new System.Drawing.Point(112, 30);
            this.txtGDraftSource.MaxLength = 3;
            this.txtGDraftSource.Name = "txtGDraftSource";
            this.txtGDraftSource.Size = new System.Drawing.Size(56, 20);
            this.txtGDraftSource.TabIndex = 14;
            this.txtGDraftSource.TextChanged += new System.EventHandler(this.txtGDraftSource_TextChanged);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(24, 32);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(80, 16);
            this.label57.TabIndex = 56;
            this.label57.Text = "Default Source";
            this.label57.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label55
            // 
            this.label55.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label55.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(5, 8);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(611, 16);
            this.label55.TabIndex = 40;
            this.label55.Text = "Draft Bill Setting";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox13.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.label51));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.cmbOpLink));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.groupBox15));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.label58));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.label54));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.groupBox7));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.label29));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.label14));
            this.groupBox13.Controls.Add((System.Windows.Forms.Control)(this.groupBox18));
            this.groupBox13.Location = new System.Drawing.Point(352, 124);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(288, 152);
            this.groupBox13.TabIndex = 57;
            this.groupBox13.TabStop = false;
            // 
            // label51
            // 
            this.label51.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label51.Location = new System.Drawing.Point(32, 120);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(78, 16);
            this.label51.TabIndex = 58;
            this.label51.Text = "Operation";
            this.label51.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbOpLink
            // 
            this.cmbOpLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOpLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpLink.Location = new System.Drawing.Point(120, 116);
            this.cmbOpLink.Name = "cmbOpLink";
            this.cmbOpLink.Size = new System.Drawing.Size(160, 21);
            this.cmbOpLink.TabIndex = 57;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.Controls.Add((System.Windows.Forms.Control)(this.rbGJobRelatedN));
            this.groupBox15.Controls.Add((System.Windows.Forms.Control)(this.rbGJobRelatedY));
            this.groupBox15.Location = new System.Drawing.Point(120, 24);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(160, 32);
            this.groupBox15.TabIndex = 56;
            this.groupBox15.TabStop = false;
            // 
            // rbGJobRelatedN
            // 
            this.rbGJobRelatedN.Location = new System.Drawing.Point(72, 11);
            this.rbGJobRelatedN.Name = "rbGJobRelatedN";
            this.rbGJobRelatedN.Size = new System.Drawing.Size(44, 16);
            this.rbGJobRelatedN.TabIndex = 9;
            this.rbGJobRelatedN.Text = "No";
            this.rbGJobRelatedN.CheckedChanged += new System.EventHandler(this.rbGJobRelatedN_CheckedChanged);
            // 
            // rbGJobRelatedY
            // 
            this.rbGJobRelatedY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbGJobRelatedY.Checked = true;
            this.rbGJobRelatedY.Location = new System.Drawing.Point(16, 11);
            this.rbGJobRelatedY.Name = "rbGJobRelatedY";
            this.rbGJobRelatedY.Size = new System.Drawing.Size(48, 16);
            this.rbGJobRelatedY.TabIndex = 8;
            this.rbGJobRelatedY.TabStop = true;
            this.rbGJobRelatedY.Text = "Yes";
            // 
            // label58
            // 
            this.label58.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label58.Location = new System.Drawing.Point(32, 34);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(80, 16);
            this.label58.TabIndex = 55;
            this.label58.Text = "Job Related";
            this.label58.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label54
            // 
            this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label54.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(5, 8);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(275, 16);
            this.label54.TabIndex = 40;
            this.label54.Text = "System Intergration";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add((System.Windows.Forms.Control)(this.rbGSubJobN));
            this.groupBox7.Controls.Add((System.Windows.Forms.Control)(this.rbGSubJobY));
            this.groupBox7.Location = new System.Drawing.Point(120, 52);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(160, 32);
            this.groupBox7.TabIndex = 54;
            this.groupBox7.TabStop = false;
            // 
            // rbGSubJobN
            // 
            this.rbGSubJobN.Checked = true;
            this.rbGSubJobN.Location = new System.Drawing.Point(72, 11);
            this.rbGSubJobN.Name = "rbGSubJobN";
            this.rbGSubJobN.Size = new System.Drawing.Size(44, 16);
            this.rbGSubJobN.TabIndex = 11;
            this.rbGSubJobN.TabStop = true;
            this.rbGSubJobN.Text = "No";
            // 
            // rbGSubJobY
            // 
            this.rbGSubJobY.Location = new System.Drawing.Point(16, 11);
            this.rbGSubJobY.Name = "rbGSubJobY";
            this.rbGSubJobY.Size = new System.Drawing.Size(48, 16);
            this.rbGSubJobY.TabIndex = 10;
            this.rbGSubJobY.Text = "Yes";
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.Location = new System.Drawing.Point(36, 63);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(78, 16);
            this.label29.TabIndex = 53;
            this.label29.Text = "Using Sub Job";
            this.label29.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Location = new System.Drawing.Point(36, 91);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 16);
            this.label14.TabIndex = 44;
            this.label14.Text = "Using Payroll";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox18
            // 
            this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox18.Controls.Add((System.Windows.Forms.Control)(this.rbPayRollN));
            this.groupBox18.Controls.Add((System.Windows.Forms.Control)(this.rbPayRollY));
            this.groupBox18.Location = new System.Drawing.Point(120, 80);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(160, 32);
            this.groupBox18.TabIndex = 45;
            this.groupBox18.TabStop = false;
            // 
            // rbPayRollN
            // 
            this.rbPayRollN.Location = new System.Drawing.Point(72, 11);
            this.rbPayRollN.Name = "rbPayRollN";
            this.rbPayRollN.Size = new System.Drawing.Size(40, 16);
            this.rbPayRollN.TabIndex = 13;
            this.rbPayRollN.Text = "No";
            // 
            // rbPayRollY
            // 
            this.rbPayRollY.Checked = true;
            this.rbPayRollY.Location = new System.Drawing.Point(16, 11);
            this.rbPayRollY.Name = "rbPayRollY";
            this.rbPayRollY.Size = new System.Drawing.Size(48, 16);
            this.rbPayRollY.TabIndex = 12;
            this.rbPayRollY.TabStop = true;
            this.rbPayRollY.Text = "Yes";
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.txtQtyFormat));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.lblQty));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label132));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.txtUnitPriceFormat));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.lblUnitPriceAmt));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label130));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label106));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label103));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.groupBox23));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label21));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.txtSFax));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.txtSTel));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.lblSFax));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.lblSTel));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label79));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label50));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label28));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.txtGDateFormat));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.lblSDate));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.txtGRateFormat));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label12));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.txtGAmtFormat));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.lblSRate));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.lblSAmt));
            this.groupBox12.Controls.Add((System.Windows.Forms.Control)(this.label26));
            this.groupBox12.Location = new System.Drawing.Point(16, 8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(328, 268);
            this.groupBox12.TabIndex = 56;
            this.groupBox12.TabStop = false;
            // 
            // txtQtyFormat
            // 
            this.txtQtyFormat.Location = new System.Drawing.Point(112, 116);
            this.txtQtyFormat.MaxLength = 15;
            this.txtQtyFormat.Name = "txtQtyFormat";
            this.txtQtyFormat.Size = new System.Drawing.Size(120, 20);
            this.txtQtyFormat.TabIndex = 65;
            this.txtQtyFormat.TextChanged += new System.EventHandler(this.txtQtyFormat_TextChanged);
            // 
            // lblQty
            // 
            this.lblQty.ForeColor = System.Drawing.Color.Blue;
            this.lblQty.Location = new System.Drawing.Point(240, 119);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(80, 16);
            this.lblQty.TabIndex = 67;
            this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(16, 116);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(96, 16);
            this.label132.TabIndex = 66;
            this.label132.Text = "Quantity Format";
            this.label132.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUnitPriceFormat
            // 
            this.txtUnitPriceFormat.Location = new System.Drawing.Point(112, 65);
            this.txtUnitPriceFormat.MaxLength = 15;
            this.txtUnitPriceFormat.Name = "txtUnitPriceFormat";
            this.txtUnitPriceFormat.Size = new System.Drawing.Size(120, 20);
            this.txtUnitPriceFormat.TabIndex = 62;
            this.txtUnitPriceFormat.TextChanged += new System.EventHandler(this.txtUnitPriceFormat_TextChanged);
            // 
            // lblUnitPriceAmt
            // 
            this.lblUnitPriceAmt.ForeColor = System.Drawing.Color.Blue;
            this.lblUnitPriceAmt.Location = new System.Drawing.Point(240, 68);
            this.lblUnitPriceAmt.Name = "lblUnitPriceAmt";
            this.lblUnitPriceAmt.Size = new System.Drawing.Size(80, 16);
            this.lblUnitPriceAmt.TabIndex = 64;
            this.lblUnitPriceAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(16, 65);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(96, 16);
            this.label130.TabIndex = 63;
            this.label130.Text = "Unit Price Format";
            this.label130.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label106
            // 
            this.label106.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label106.Location = new System.Drawing.Point(6, 216);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(317, 16);
            this.label106.TabIndex = 61;
            this.label106.Text = "Printing";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(1, 240);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(208, 16);
            this.label103.TabIndex = 59;
            this.label103.Text = "Check Document Printed Before Posting";
            this.label103.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add((System.Windows.Forms.Control)(this.rbChkPrnN));
            this.groupBox23.Controls.Add((System.Windows.Forms.Control)(this.rbChkPrnY));
            this.groupBox23.Location = new System.Drawing.Point(213, 229);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(104, 32);
            this.groupBox23.TabIndex = 60;
            this.groupBox23.TabStop = false;
            // 
            // rbChkPrnN
            // 
            this.rbChkPrnN.Location = new System.Drawing.Point(57, 11);
            this.rbChkPrnN.Name = "rbChkPrnN";
            this.rbChkPrnN.Size = new System.Drawing.Size(40, 16);
            this.rbChkPrnN.TabIndex = 13;
            this.rbChkPrnN.Text = "No";
            // 
            // rbChkPrnY
            // 
            this.rbChkPrnY.Checked = true;
            this.rbChkPrnY.Location = new System.Drawing.Point(12, 11);
            this.rbChkPrnY.Name = "rbChkPrnY";
            this.rbChkPrnY.Size = new System.Drawing.Size(48, 16);
            this.rbChkPrnY.TabIndex = 12;
            this.rbChkPrnY.TabStop = true;
            this.rbChkPrnY.Text = "Yes";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(16, 191);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 16);
            this.label21.TabIndex = 57;
            this.label21.Text = "Fax Format";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSFax
            // 
            this.txtSFax.Location = new System.Drawing.Point(112, 189);
            this.txtSFax.MaxLength = 20;
            this.txtSFax.Name = "txtSFax";
            this.txtSFax.Size = new System.Drawing.Size(120, 20);
            this.txtSFax.TabIndex = 54;
            // 
            // txtSTel
            // 
            this.txtSTel.Location = new System.Drawing.Point(112, 165);
            this.txtSTel.MaxLength = 20;
            this.txtSTel.Name = "txtSTel";
            this.txtSTel.Size = new System.Drawing.Size(120, 20);
            this.txtSTel.TabIndex = 53;
            // 
            // lblSFax
            // 
            this.lblSFax.ForeColor = System.Drawing.Color.Blue;
            this.lblSFax.Location = new System.Drawing.Point(240, 190);
            this.lblSFax.Name = "lblSFax";
            this.lblSFax.Size = new System.Drawing.Size(80, 16);
            this.lblSFax.TabIndex = 58;
            this.lblSFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSTel
            // 
            this.lblSTel.ForeColor = System.Drawing.Color.Blue;
            this.lblSTel.Location = new System.Drawing.Point(240, 173);
            this.lblSTel.Name = "lblSTel";
            this.lblSTel.Size = new System.Drawing.Size(80, 16);
            this.lblSTel.TabIndex = 56;
            this.lblSTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(24, 165);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(88, 16);
            this.label79.TabIndex = 55;
            this.label79.Text = "Tel Format";
            this.label79.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(5, 8);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(317, 16);
            this.label50.TabIndex = 40;
            this.label50.Text = "System Formatting";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(16, 141);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(96, 16);
            this.label28.TabIndex = 50;
            this.label28.Text = "Rate Format";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGDateFormat
            // 
            this.txtGDateFormat.Location = new System.Drawing.Point(112, 40);
            this.txtGDateFormat.MaxLength = 15;
            this.txtGDateFormat.Name = "txtGDateFormat";
            this.txtGDateFormat.Size = new System.Drawing.Size(120, 20);
            this.txtGDateFormat.TabIndex = 1;
            this.txtGDateFormat.TextChanged += new System.EventHandler(this.txtGDateFormat_TextChanged);
            // 
            // lblSDate
            // 
            this.lblSDate.ForeColor = System.Drawing.Color.Blue;
            this.lblSDate.Location = new System.Drawing.Point(240, 43);
            this.lblSDate.Name = "lblSDate";
            this.lblSDate.Size = new System.Drawing.Size(72, 16);
            this.lblSDate.TabIndex = 46;
            this.lblSDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGRateFormat
            // 
            this.txtGRateFormat.Location = new System.Drawing.Point(112, 141);
            this.txtGRateFormat.MaxLength = 15;
            this.txtGRateFormat.Name = "txtGRateFormat";
            this.txtGRateFormat.Size = new System.Drawing.Size(120, 20);
            this.txtGRateFormat.TabIndex = 3;
            this.txtGRateFormat.TextChanged += new System.EventHandler(this.txtGRateFormat_TextChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 16);
            this.label12.TabIndex = 42;
            this.label12.Text = "Date Format";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGAmtFormat
            // 
            this.txtGAmtFormat.Location = new System.Drawing.Point(112, 90);
            this.txtGAmtFormat.MaxLength = 15;
            this.txtGAmtFormat.Name = "txtGAmtFormat";
            this.txtGAmtFormat.Size = new System.Drawing.Size(120, 20);
            this.txtGAmtFormat.TabIndex = 2;
            this.txtGAmtFormat.TextChanged += new System.EventHandler(this.txtGAmtFormat_TextChanged);
            // 
            // lblSRate
            // 
            this.lblSRate.ForeColor = System.Drawing.Color.Blue;
            this.lblSRate.Location = new System.Drawing.Point(240, 143);
            this.lblSRate.Name = "lblSRate";
            this.lblSRate.Size = new System.Drawing.Size(80, 16);
            this.lblSRate.TabIndex = 52;
            this.lblSRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSAmt
            // 
            this.lblSAmt.ForeColor = System.Drawing.Color.Blue;
            this.lblSAmt.Location = new System.Drawing.Point(240, 93);
            this.lblSAmt.Name = "lblSAmt";
            this.lblSAmt.Size = new System.Drawing.Size(80, 16);
            this.lblSAmt.TabIndex = 49;
            this.lblSAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(16, 90);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(96, 16);
            this.label26.TabIndex = 47;
            this.label26.Text = "Amount Format";
            this.label26.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(676, 24);
            this.label6.TabIndex = 35;
            this.label6.Text = "GENERAL SETTING";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add((System.Windows.Forms.Control)(this.label19));
            this.ultraTabPageControl1.Controls.Add((System.Windows.Forms.Control)(this.gbxBL3));
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(676, 538);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(676, 24);
            this.label19.TabIndex = 36;
            this.label19.Text = "BILLING SETTING";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxBL3
            // 
            this.gbxBL3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxBL3.BackColor = System.Drawing.Color.AliceBlue;
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label128));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label134));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.groupBox27));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.cboPostingMethodBL));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label118));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label124));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label123));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblMtStorage));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblLoloSaleCode));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butBloloSales));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butBmtStorage));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtMtstorage));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtLoloSalecode));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblInwSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butInwSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label122));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtInwSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblOtwSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butOtwSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label120));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtOtwSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label100));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label102));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblRefSC));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butRefSC));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtRefSC));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label83));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label89));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblMmrSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butMmrSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label87));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtCNSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblMssvSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butMsSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label90));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtMsSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblExpSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butExpSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label88));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtExpSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblImpSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butImpSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label86));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtImpSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblBSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butBSalesTax));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.butBSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label3));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label96));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.t));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.gbxBL3b));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label23));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label24));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblCapBLTax));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.label7));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtSalesTax));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.lblBSalesTax));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.txtBSource));
            this.gbxBL3.Controls.Add((System.Windows.Forms.Control)(this.groupBox22));
            this.gbxBL3.Location = new System.Drawing.Point(8, 32);
            this.gbxBL3.Name = "gbxBL3";
            this.gbxBL3.Size = new System.Drawing.Size(656, 505);
            this.gbxBL3.TabIndex = 29;
            this.gbxBL3.TabStop = false;
            // 
            // label128
            // 
            this.label128.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label128.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label128.Location = new System.Drawing.Point(7, 374);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(641, 16);
            this.label128.TabIndex = 124;
            this.label128.Text = "Printing Setting";
            this.label128.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(6, 398);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(208, 16);
            this.label134.TabIndex = 122;
            this.label134.Text = "Check Document Printed Before Posting";
            this.label134.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add((System.Windows.Forms.Control)(this.rbBLPreprintNo));
            this.groupBox27.Controls.Add((System.Windows.Forms.Control)(this.rbBLPreprintYes));
            this.groupBox27.Location = new System.Drawing.Point(220, 386);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(137, 32);
            this.groupBox27.TabIndex = 123;
            this.groupBox27.TabStop = false;
            // 
            // rbBLPreprintNo
            // 
            this.rbBLPreprintNo.Checked = true;
            this.rbBLPreprintNo.Location = new System.Drawing.Point(78, 12);
            this.rbBLPreprintNo.Name = "rbBLPreprintNo";
            this.rbBLPreprintNo.Size = new System.Drawing.Size(40, 16);
            this.rbBLPreprintNo.TabIndex = 13;
            this.rbBLPreprintNo.TabStop = true;
            this.rbBLPreprintNo.Text = "No";
            // 
            // rbBLPreprintYes
            // 
            this.rbBLPreprintYes.Location = new System.Drawing.Point(12, 11);
            this.rbBLPreprintYes.Name = "rbBLPreprintYes";
            this.rbBLPreprintYes.Size = new System.Drawing.Size(48, 16);
            this.rbBLPreprintYes.TabIndex = 12;
            this.rbBLPreprintYes.Text = "Yes";
            // 
            // cboPostingMethodBL
            // 
            this.cboPostingMethodBL.FormattingEnabled = true;
            this.cboPostingMethodBL.Items.AddRange(new object[] {
            "Real Time",
            "Batch"});
            this.cboPostingMethodBL.Location = new System.Drawing.Point(440, 444);
            this.cboPostingMethodBL.Name = "cboPostingMethodBL";
            this.cboPostingMethodBL.Size = new System.Drawing.Size(106, 21);
            this.cboPostingMethodBL.TabIndex = 121;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(367, 443);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(57, 13);
            this.label118.TabIndex = 120;
            this.label118.Text = "Posting By";
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(30, 349);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(127, 20);
            this.label124.TabIndex = 119;
            this.label124.Text = "MT Storage";
            this.label124.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(13, 325);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(144, 16);
            this.label123.TabIndex = 118;
            this.label123.Text = "LOLO Sales Code";
            this.label123.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMtStorage
            // 
            this.lblMtStorage.Location = new System.Drawing.Point(256, 353);
            this.lblMtStorage.Name = "lblMtStorage";
            this.lblMtStorage.Size = new System.Drawing.Size(325, 16);
            this.lblMtStorage.TabIndex = 117;
            // 
            // lblLoloSaleCode
            // 
            this.lblLoloSaleCode.Location = new System.Drawing.Point(257, 325);
            this.lblLoloSaleCode.Name = "lblLoloSaleCode";
            this.lblLoloSaleCode.Size = new System.Drawing.Size(325, 16);
            this.lblLoloSaleCode.TabIndex = 116;
            // 
            // butBloloSales
            // 
            this.butBloloSales.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBloloSales.Location = new System.Drawing.Point(231, 323);
            this.butBloloSales.Name = "butBloloSales";
            this.butBloloSales.Size = new System.Drawing.Size(20, 20);
            this.butBloloSales.TabIndex = 115;
            this.butBloloSales.Click += new System.EventHandler(this.butBloloSales_Click);
            // 
            // butBmtStorage
            // 
            this.butBmtStorage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBmtStorage.Location = new System.Drawing.Point(231, 349);
            this.butBmtStorage.Name = "butBmtStorage";
            this.butBmtStorage.Size = new System.Drawing.Size(20, 20);
            this.butBmtStorage.TabIndex = 114;
            this.butBmtStorage.Click += new System.EventHandler(this.butBmtStorage_Click);
            // 
            // txtMtstorage
            // 
            this.txtMtstorage.Location = new System.Drawing.Point(162, 350);
            this.txtMtstorage.MaxLength = 3;
            this.txtMtstorage.Name = "txtMtstorage";
            this.txtMtstorage.Size = new System.Drawing.Size(64, 20);
            this.txtMtstorage.TabIndex = 113;
            this.txtMtstorage.TextChanged += new System.EventHandler(this.txtMtstorage_TextChanged);
            // 
            // txtLoloSalecode
            // 
            this.txtLoloSalecode.Location = new System.Drawing.Point(162, 325);
            this.txtLoloSalecode.MaxLength = 3;
            this.txtLoloSalecode.Name = "txtLoloSalecode";
            this.txtLoloSalecode.Size = new System.Drawing.Size(64, 20);
            this.txtLoloSalecode.TabIndex = 112;
            this.txtLoloSalecode.TextChanged += new System.EventHandler(this.txtLoloSalecode_TextChanged);
            // 
            // lblInwSource
            // 
            this.lblInwSource.Location = new System.Drawing.Point(256, 80);
            this.lblInwSource.Name = "lblInwSource";
            this.lblInwSource.Size = new System.Drawing.Size(336, 16);
            this.lblInwSource.TabIndex = 111;
            // 
            // butInwSource
            // 
            this.butInwSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butInwSource.Location = new System.Drawing.Point(227, 80);
            this.butInwSource.Name = "butInwSource";
            this.butInwSource.Size = new System.Drawing.Size(20, 20);
            this.butInwSource.TabIndex = 109;
            this.butInwSource.Click += new System.EventHandler(this.butInwSource_Click);
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(24, 80);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(120, 16);
            this.label122.TabIndex = 110;
        }
    }
}
