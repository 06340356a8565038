namespace ra.ce.fin.finMaster
{
    public partial class frmSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the rest of the billing page and the receivables and payables pages.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.label122.Text = "BL Default Inward Source";
            this.label122.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtInwSource
            // 
            this.txtInwSource.Location = new System.Drawing.Point(150, 80);
            this.txtInwSource.Name = "txtInwSource";
            this.txtInwSource.Size = new System.Drawing.Size(72, 20);
            this.txtInwSource.TabIndex = 3;
            this.txtInwSource.TextChanged += new System.EventHandler(this.txtInwSource_TextChanged);
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(10, 34);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(135, 16);
            this.label120.TabIndex = 201;
            this.label120.Text = "BL Default Outward Source";
            this.label120.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtOtwSource
            // 
            this.txtOtwSource.Location = new System.Drawing.Point(150, 32);
            this.txtOtwSource.Name = "txtOtwSource";
            this.txtOtwSource.Size = new System.Drawing.Size(72, 20);
            this.txtOtwSource.TabIndex = 202;
            this.txtOtwSource.TextChanged += new System.EventHandler(this.txtOtwSource_TextChanged);
            // 
            // butOtwSource
            // 
            this.butOtwSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butOtwSource.Location = new System.Drawing.Point(227, 32);
            this.butOtwSource.Name = "butOtwSource";
            this.butOtwSource.Size = new System.Drawing.Size(20, 20);
            this.butOtwSource.TabIndex = 203;
            this.butOtwSource.Click += new System.EventHandler(this.butOtwSource_Click);
            // 
            // lblOtwSource
            // 
            this.lblOtwSource.Location = new System.Drawing.Point(252, 34);
            this.lblOtwSource.Name = "lblOtwSource";
            this.lblOtwSource.Size = new System.Drawing.Size(300, 16);
            this.lblOtwSource.TabIndex = 204;
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(10, 58);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(135, 16);
            this.label83.TabIndex = 205;
            this.label83.Text = "BL Ref No Source";
            this.label83.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRefSC
            // 
            this.txtRefSC.Location = new System.Drawing.Point(150, 56);
            this.txtRefSC.Name = "txtRefSC";
            this.txtRefSC.Size = new System.Drawing.Size(72, 20);
            this.txtRefSC.TabIndex = 206;
            this.txtRefSC.TextChanged += new System.EventHandler(this.txtRefSC_TextChanged);
            // 
            // butRefSC
            // 
            this.butRefSC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRefSC.Location = new System.Drawing.Point(227, 56);
            this.butRefSC.Name = "butRefSC";
            this.butRefSC.Size = new System.Drawing.Size(20, 20);
            this.butRefSC.TabIndex = 207;
            this.butRefSC.Click += new System.EventHandler(this.butRefSC_Click);
            // 
            // lblRefSC
            // 
            this.lblRefSC.Location = new System.Drawing.Point(252, 58);
            this.lblRefSC.Name = "lblRefSC";
            this.lblRefSC.Size = new System.Drawing.Size(300, 16);
            this.lblRefSC.TabIndex = 208;
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(10, 106);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(135, 16);
            this.label87.TabIndex = 209;
            this.label87.Text = "BL Default MMR Source";
            this.label87.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCNSource
            // 
            this.txtCNSource.Location = new System.Drawing.Point(150, 104);
            this.txtCNSource.Name = "txtCNSource";
            this.txtCNSource.Size = new System.Drawing.Size(72, 20);
            this.txtCNSource.TabIndex = 210;
            this.txtCNSource.TextChanged += new System.EventHandler(this.txtMmrSource_TextChanged);
            // 
            // butMmrSource
            // 
            this.butMmrSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butMmrSource.Location = new System.Drawing.Point(227, 104);
            this.butMmrSource.Name = "butMmrSource";
            this.butMmrSource.Size = new System.Drawing.Size(20, 20);
            this.butMmrSource.TabIndex = 211;
            this.butMmrSource.Click += new System.EventHandler(this.butMmrSource_Click);
            // 
            // lblMmrSource
            // 
            this.lblMmrSource.Location = new System.Drawing.Point(252, 106);
            this.lblMmrSource.Name = "lblMmrSource";
            this.lblMmrSource.Size = new System.Drawing.Size(300, 16);
            this.lblMmrSource.TabIndex = 212;
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(10, 130);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(135, 16);
            this.label90.TabIndex = 213;
            this.label90.Text = "BL Default Mssv Source";
            this.label90.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMsSource
            // 
            this.txtMsSource.Location = new System.Drawing.Point(150, 128);
            this.txtMsSource.Name = "txtMsSource";
            this.txtMsSource.Size = new System.Drawing.Size(72, 20);
            this.txtMsSource.TabIndex = 214;
            this.txtMsSource.TextChanged += new System.EventHandler(this.txtMsSource_TextChanged);
            // 
            // butMsSource
            // 
            this.butMsSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butMsSource.Location = new System.Drawing.Point(227, 128);
            this.butMsSource.Name = "butMsSource";
            this.butMsSource.Size = new System.Drawing.Size(20, 20);
            this.butMsSource.TabIndex = 215;
            this.butMsSource.Click += new System.EventHandler(this.butMsSource_Click);
            // 
            // lblMssvSource
            // 
            this.lblMssvSource.Location = new System.Drawing.Point(252, 130);
            this.lblMssvSource.Name = "lblMssvSource";
            this.lblMssvSource.Size = new System.Drawing.Size(300, 16);
            this.lblMssvSource.TabIndex = 216;
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(10, 154);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(135, 16);
            this.label88.TabIndex = 217;
            this.label88.Text = "BL Default Export Source";
            this.label88.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtExpSource
            // 
            this.txtExpSource.Location = new System.Drawing.Point(150, 152);
            this.txtExpSource.Name = "txtExpSource";
            this.txtExpSource.Size = new System.Drawing.Size(72, 20);
            this.txtExpSource.TabIndex = 218;
            this.txtExpSource.TextChanged += new System.EventHandler(this.txtExpSource_TextChanged);
            // 
            // butExpSource
            // 
            this.butExpSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExpSource.Location = new System.Drawing.Point(227, 152);
            this.butExpSource.Name = "butExpSource";
            this.butExpSource.Size = new System.Drawing.Size(20, 20);
            this.butExpSource.TabIndex = 219;
            this.butExpSource.Click += new System.EventHandler(this.butExpSource_Click);
            // 
            // lblExpSource
            // 
            this.lblExpSource.Location = new System.Drawing.Point(252, 154);
            this.lblExpSource.Name = "lblExpSource";
            this.lblExpSource.Size = new System.Drawing.Size(300, 16);
            this.lblExpSource.TabIndex = 220;
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(10, 178);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(135, 16);
            this.label86.TabIndex = 221;
            this.label86.Text = "BL Default Import Source";
            this.label86.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtImpSource
            // 
            this.txtImpSource.Location = new System.Drawing.Point(150, 176);
            this.txtImpSource.Name = "txtImpSource";
            this.txtImpSource.Size = new System.Drawing.Size(72, 20);
            this.txtImpSource.TabIndex = 222;
            this.txtImpSource.TextChanged += new System.EventHandler(this.txtImpSource_TextChanged);
            // 
            // butImpSource
            // 
            this.butImpSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butImpSource.Location = new System.Drawing.Point(227, 176);
            this.butImpSource.Name = "butImpSource";
            this.butImpSource.Size = new System.Drawing.Size(20, 20);
            this.butImpSource.TabIndex = 223;
            this.butImpSource.Click += new System.EventHandler(this.butImpSource_Click);
            // 
            // lblImpSource
            // 
            this.lblImpSource.Location = new System.Drawing.Point(252, 178);
            this.lblImpSource.Name = "lblImpSource";
            this.lblImpSource.Size = new System.Drawing.Size(300, 16);
            this.lblImpSource.TabIndex = 224;
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(10, 202);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(135, 16);
            this.label96.TabIndex = 225;
            this.label96.Text = "BL Show Qty";
            this.label96.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // t
            // 
            this.t.Controls.Add(this.rbBShowQtyN);
            this.t.Controls.Add(this.rbBShowQtyY);
            this.t.Location = new System.Drawing.Point(150, 194);
            this.t.Name = "t";
            this.t.Size = new System.Drawing.Size(137, 28);
            this.t.TabIndex = 226;
            this.t.TabStop = false;
            // 
            // rbBShowQtyY
            // 
            this.rbBShowQtyY.Location = new System.Drawing.Point(8, 9);
            this.rbBShowQtyY.Name = "rbBShowQtyY";
            this.rbBShowQtyY.Size = new System.Drawing.Size(56, 16);
            this.rbBShowQtyY.TabIndex = 0;
            this.rbBShowQtyY.Text = "Yes";
            // 
            // rbBShowQtyN
            // 
            this.rbBShowQtyN.Location = new System.Drawing.Point(72, 9);
            this.rbBShowQtyN.Name = "rbBShowQtyN";
            this.rbBShowQtyN.Size = new System.Drawing.Size(56, 16);
            this.rbBShowQtyN.TabIndex = 1;
            this.rbBShowQtyN.Text = "No";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 226);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(135, 16);
            this.label23.TabIndex = 227;
            this.label23.Text = "BL Show Tax";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbxBL3b
            // 
            this.gbxBL3b.Controls.Add(this.rbBShowTaxN);
            this.gbxBL3b.Controls.Add(this.rbBShowTaxY);
            this.gbxBL3b.Location = new System.Drawing.Point(150, 218);
            this.gbxBL3b.Name = "gbxBL3b";
            this.gbxBL3b.Size = new System.Drawing.Size(137, 28);
            this.gbxBL3b.TabIndex = 228;
            this.gbxBL3b.TabStop = false;
            // 
            // rbBShowTaxY
            // 
            this.rbBShowTaxY.Location = new System.Drawing.Point(8, 9);
            this.rbBShowTaxY.Name = "rbBShowTaxY";
            this.rbBShowTaxY.Size = new System.Drawing.Size(56, 16);
            this.rbBShowTaxY.TabIndex = 0;
            this.rbBShowTaxY.Text = "Yes";
            // 
            // rbBShowTaxN
            // 
            this.rbBShowTaxN.Location = new System.Drawing.Point(72, 9);
            this.rbBShowTaxN.Name = "rbBShowTaxN";
            this.rbBShowTaxN.Size = new System.Drawing.Size(56, 16);
            this.rbBShowTaxN.TabIndex = 1;
            this.rbBShowTaxN.Text = "No";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 250);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 16);
            this.label7.TabIndex = 229;
            this.label7.Text = "BL Service Tax";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSalesTax
            // 
            this.txtSalesTax.Location = new System.Drawing.Point(150, 248);
            this.txtSalesTax.Name = "txtSalesTax";
            this.txtSalesTax.Size = new System.Drawing.Size(72, 20);
            this.txtSalesTax.TabIndex = 230;
            this.txtSalesTax.TextChanged += new System.EventHandler(this.txtSalesTax_TextChanged);
            // 
            // butBSalesTax
            // 
            this.butBSalesTax.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBSalesTax.Location = new System.Drawing.Point(227, 248);
            this.butBSalesTax.Name = "butBSalesTax";
            this.butBSalesTax.Size = new System.Drawing.Size(20, 20);
            this.butBSalesTax.TabIndex = 231;
            this.butBSalesTax.Click += new System.EventHandler(this.butBSalesTax_Click);
            // 
            // lblBSalesTax
            // 
            this.lblBSalesTax.Location = new System.Drawing.Point(252, 250);
            this.lblBSalesTax.Name = "lblBSalesTax";
            this.lblBSalesTax.Size = new System.Drawing.Size(300, 16);
            this.lblBSalesTax.TabIndex = 232;
            // 
            // lblCapBLTax
            // 
            this.lblCapBLTax.Location = new System.Drawing.Point(10, 274);
            this.lblCapBLTax.Name = "lblCapBLTax";
            this.lblCapBLTax.Size = new System.Drawing.Size(135, 16);
            this.lblCapBLTax.TabIndex = 233;
            this.lblCapBLTax.Text = "BL Default Source";
            this.lblCapBLTax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtBSource
            // 
            this.txtBSource.Location = new System.Drawing.Point(150, 272);
            this.txtBSource.Name = "txtBSource";
            this.txtBSource.Size = new System.Drawing.Size(72, 20);
            this.txtBSource.TabIndex = 234;
            this.txtBSource.TextChanged += new System.EventHandler(this.txtBSource_TextChanged);
            // 
            // butBSource
            // 
            this.butBSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBSource.Location = new System.Drawing.Point(227, 272);
            this.butBSource.Name = "butBSource";
            this.butBSource.Size = new System.Drawing.Size(20, 20);
            this.butBSource.TabIndex = 235;
            this.butBSource.Click += new System.EventHandler(this.butBSource_Click);
            // 
            // lblBSource
            // 
            this.lblBSource.Location = new System.Drawing.Point(252, 274);
            this.lblBSource.Name = "lblBSource";
            this.lblBSource.Size = new System.Drawing.Size(300, 16);
            this.lblBSource.TabIndex = 236;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 298);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(135, 16);
            this.label24.TabIndex = 237;
            this.label24.Text = "Billing Auto Post";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.rbBLAutoN);
            this.groupBox22.Controls.Add(this.rbBLAutoY);
            this.groupBox22.Location = new System.Drawing.Point(150, 290);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(137, 28);
            this.groupBox22.TabIndex = 238;
            this.groupBox22.TabStop = false;
            // 
            // rbBLAutoY
            // 
            this.rbBLAutoY.Location = new System.Drawing.Point(8, 9);
            this.rbBLAutoY.Name = "rbBLAutoY";
            this.rbBLAutoY.Size = new System.Drawing.Size(56, 16);
            this.rbBLAutoY.TabIndex = 0;
            this.rbBLAutoY.Text = "Yes";
            // 
            // rbBLAutoN
            // 
            this.rbBLAutoN.Location = new System.Drawing.Point(72, 9);
            this.rbBLAutoN.Name = "rbBLAutoN";
            this.rbBLAutoN.Size = new System.Drawing.Size(56, 16);
            this.rbBLAutoN.TabIndex = 1;
            this.rbBLAutoN.Text = "No";
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(10, 322);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(0, 0);
            this.label100.TabIndex = 239;
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(10, 322);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(0, 0);
            this.label102.TabIndex = 240;
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(10, 322);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(0, 0);
            this.label89.TabIndex = 241;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 322);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 0);
            this.label3.TabIndex = 242;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.label59);
            this.ultraTabPageControl3.Controls.Add(this.gbxAR1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(676, 538);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 8);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(640, 20);
            this.label59.TabIndex = 201;
            this.label59.Text = "Receivables (AR)";
            // 
            // gbxAR1
            // 
            this.gbxAR1.Controls.Add(this.chkARTightDoc);
            this.gbxAR1.Controls.Add(this.label136);
            this.gbxAR1.Controls.Add(this.groupBox28);
            this.gbxAR1.Controls.Add(this.label135);
            this.gbxAR1.Controls.Add(this.cboPostingMethodAR);
            this.gbxAR1.Controls.Add(this.label121);
            this.gbxAR1.Controls.Add(this.lblARAdjCode);
            this.gbxAR1.Controls.Add(this.butARAdjCode);
            this.gbxAR1.Controls.Add(this.umeARAdj);
            this.gbxAR1.Controls.Add(this.label72);
            this.gbxAR1.Controls.Add(this.label71);
            this.gbxAR1.Controls.Add(this.label64);
            this.gbxAR1.Controls.Add(this.label56);
            this.gbxAR1.Controls.Add(this.txt150Days);
            this.gbxAR1.Controls.Add(this.txt120Days);
            this.gbxAR1.Controls.Add(this.txt90Days);
            this.gbxAR1.Controls.Add(this.txt60Days);
            this.gbxAR1.Controls.Add(this.label49);
            this.gbxAR1.Controls.Add(this.label48);
            this.gbxAR1.Controls.Add(this.label44);
            this.gbxAR1.Controls.Add(this.label32);
            this.gbxAR1.Controls.Add(this.label35);
            this.gbxAR1.Controls.Add(this.label33);
            this.gbxAR1.Controls.Add(this.txt30Days);
            this.gbxAR1.Controls.Add(this.label31);
            this.gbxAR1.Controls.Add(this.label20);
            this.gbxAR1.Controls.Add(this.lblARAdjSC);
            this.gbxAR1.Controls.Add(this.butARAdjSC);
            this.gbxAR1.Controls.Add(this.txtARAdjSC);
            this.gbxAR1.Controls.Add(this.label17);
            this.gbxAR1.Controls.Add(this.label8);
            this.gbxAR1.Controls.Add(this.label67);
            this.gbxAR1.Controls.Add(this.butROpenBal);
            this.gbxAR1.Controls.Add(this.label65);
            this.gbxAR1.Controls.Add(this.label9);
            this.gbxAR1.Controls.Add(this.lblRSource);
            this.gbxAR1.Controls.Add(this.butRSource);
            this.gbxAR1.Controls.Add(this.label66);
            this.gbxAR1.Controls.Add(this.txtRSource);
            this.gbxAR1.Controls.Add(this.groupBox3);
            this.gbxAR1.Controls.Add(this.label10);
            this.gbxAR1.Controls.Add(this.lblCapAROPSource);
            this.gbxAR1.Controls.Add(this.txtROpenBal);
            this.gbxAR1.Controls.Add(this.lblROpenBal);
            this.gbxAR1.Location = new System.Drawing.Point(8, 32);
            this.gbxAR1.Name = "gbxAR1";
            this.gbxAR1.Size = new System.Drawing.Size(656, 342);
            this.gbxAR1.TabIndex = 202;
            this.gbxAR1.TabStop = false;
            // 
            // chkARTightDoc
            // 
            this.chkARTightDoc.Location = new System.Drawing.Point(150, 20);
            this.chkARTightDoc.Name = "chkARTightDoc";
            this.chkARTightDoc.Size = new System.Drawing.Size(400, 20);
            this.chkARTightDoc.TabIndex = 201;
            this.chkARTightDoc.Text = "AR Tied Note Doc Before Post";
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(10, 46);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(135, 16);
            this.label136.TabIndex = 202;
            this.label136.Text = "AR Print Doc Before Posting";
            this.label136.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.rbARPreprintNo);
            this.groupBox28.Controls.Add(this.rbARPreprintYes);
            this.groupBox28.Location = new System.Drawing.Point(150, 38);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(137, 28);
            this.groupBox28.TabIndex = 203;
            this.groupBox28.TabStop = false;
            // 
            // rbARPreprintYes
            // 
            this.rbARPreprintYes.Location = new System.Drawing.Point(8, 9);
            this.rbARPreprintYes.Name = "rbARPreprintYes";
            this.rbARPreprintYes.Size = new System.Drawing.Size(56, 16);
            this.rbARPreprintYes.TabIndex = 0;
            this.rbARPreprintYes.Text = "Yes";
            // 
            // rbARPreprintNo
            // 
            this.rbARPreprintNo.Location = new System.Drawing.Point(72, 9);
            this.rbARPreprintNo.Name = "rbARPreprintNo";
            this.rbARPreprintNo.Size = new System.Drawing.Size(56, 16);
            this.rbARPreprintNo.TabIndex = 1;
            this.rbARPreprintNo.Text = "No";
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(10, 70);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(135, 16);
            this.label135.TabIndex = 204;
            this.label135.Text = "AR Posting Method";
            this.label135.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboPostingMethodAR
            // 
            this.cboPostingMethodAR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPostingMethodAR.Items.AddRange(new object[] {
            "Real Time",
            "Batch"});
            this.cboPostingMethodAR.Location = new System.Drawing.Point(150, 68);
            this.cboPostingMethodAR.Name = "cboPostingMethodAR";
            this.cboPostingMethodAR.Size = new System.Drawing.Size(106, 20);
            this.cboPostingMethodAR.TabIndex = 205;
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(10, 94);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(135, 16);
            this.label72.TabIndex = 206;
            this.label72.Text = "AR Default Adj Code";
            this.label72.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeARAdj
            // 
            this.umeARAdj.Location = new System.Drawing.Point(150, 92);
            this.umeARAdj.Name = "umeARAdj";
            this.umeARAdj.Size = new System.Drawing.Size(120, 20);
            this.umeARAdj.TabIndex = 207;
            this.umeARAdj.TextChanged += new System.EventHandler(this.umeARAdj_TextChanged);
            // 
            // butARAdjCode
            // 
            this.butARAdjCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butARAdjCode.Location = new System.Drawing.Point(275, 92);
            this.butARAdjCode.Name = "butARAdjCode";
            this.butARAdjCode.Size = new System.Drawing.Size(20, 20);
            this.butARAdjCode.TabIndex = 208;
            this.butARAdjCode.Click += new System.EventHandler(this.butARAdjCode_Click);
            // 
            // lblARAdjCode
            // 
            this.lblARAdjCode.Location = new System.Drawing.Point(300, 94);
            this.lblARAdjCode.Name = "lblARAdjCode";
            this.lblARAdjCode.Size = new System.Drawing.Size(300, 16);
            this.lblARAdjCode.TabIndex = 209;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(10, 118);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(135, 16);
            this.label56.TabIndex = 210;
            this.label56.Text = "Bad Debt 150 Days (%)";
            this.label56.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt150Days
            // 
            this.txt150Days.Location = new System.Drawing.Point(150, 116);
            this.txt150Days.Name = "txt150Days";
            this.txt150Days.Size = new System.Drawing.Size(72, 20);
            this.txt150Days.TabIndex = 211;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(10, 142);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(135, 16);
            this.label64.TabIndex = 212;
            this.label64.Text = "Bad Debt 120 Days (%)";
            this.label64.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt120Days
            // 
            this.txt120Days.Location = new System.Drawing.Point(150, 140);
            this.txt120Days.Name = "txt120Days";
            this.txt120Days.Size = new System.Drawing.Size(72, 20);
            this.txt120Days.TabIndex = 213;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(10, 166);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(135, 16);
            this.label49.TabIndex = 214;
            this.label49.Text = "Bad Debt 90 Days (%)";
            this.label49.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt90Days
            // 
            this.txt90Days.Location = new System.Drawing.Point(150, 164);
            this.txt90Days.Name = "txt90Days";
            this.txt90Days.Size = new System.Drawing.Size(72, 20);
            this.txt90Days.TabIndex = 215;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(10, 190);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(135, 16);
            this.label48.TabIndex = 216;
            this.label48.Text = "Bad Debt 60 Days (%)";
            this.label48.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt60Days
            // 
            this.txt60Days.Location = new System.Drawing.Point(150, 188);
            this.txt60Days.Name = "txt60Days";
            this.txt60Days.Size = new System.Drawing.Size(72, 20);
            this.txt60Days.TabIndex = 217;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(10, 214);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(135, 16);
            this.label33.TabIndex = 218;
            this.label33.Text = "Bad Debt 30 Days (%)";
            this.label33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt30Days
            // 
            this.txt30Days.Location = new System.Drawing.Point(150, 212);
            this.txt30Days.Name = "txt30Days";
            this.txt30Days.Size = new System.Drawing.Size(72, 20);
            this.txt30Days.TabIndex = 219;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 238);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(135, 16);
            this.label17.TabIndex = 220;
            this.label17.Text = "AR Default Adj Source";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtARAdjSC
            // 
            this.txtARAdjSC.Location = new System.Drawing.Point(150, 236);
            this.txtARAdjSC.Name = "txtARAdjSC";
            this.txtARAdjSC.Size = new System.Drawing.Size(72, 20);
            this.txtARAdjSC.TabIndex = 221;
            this.txtARAdjSC.TextChanged += new System.EventHandler(this.txtARAdjSC_TextChanged);
            // 
            // butARAdjSC
            // 
            this.butARAdjSC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butARAdjSC.Location = new System.Drawing.Point(227, 236);
            this.butARAdjSC.Name = "butARAdjSC";
            this.butARAdjSC.Size = new System.Drawing.Size(20, 20);
            this.butARAdjSC.TabIndex = 222;
            this.butARAdjSC.Click += new System.EventHandler(this.butARAdjSC_Click);
            // 
            // lblARAdjSC
            // 
            this.lblARAdjSC.Location = new System.Drawing.Point(252, 238);
            this.lblARAdjSC.Name = "lblARAdjSC";
            this.lblARAdjSC.Size = new System.Drawing.Size(300, 16);
            this.lblARAdjSC.TabIndex = 223;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(10, 262);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(135, 16);
            this.label66.TabIndex = 224;
            this.label66.Text = "AR Default Source";
            this.label66.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRSource
            // 
            this.txtRSource.Location = new System.Drawing.Point(150, 260);
            this.txtRSource.Name = "txtRSource";
            this.txtRSource.Size = new System.Drawing.Size(72, 20);
            this.txtRSource.TabIndex = 225;
            this.txtRSource.TextChanged += new System.EventHandler(this.txtRSource_TextChanged);
            // 
            // butRSource
            // 
            this.butRSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRSource.Location = new System.Drawing.Point(227, 260);
            this.butRSource.Name = "butRSource";
            this.butRSource.Size = new System.Drawing.Size(20, 20);
            this.butRSource.TabIndex = 226;
            this.butRSource.Click += new System.EventHandler(this.butRSource_Click);
            // 
            // lblRSource
            // 
            this.lblRSource.Location = new System.Drawing.Point(252, 262);
            this.lblRSource.Name = "lblRSource";
            this.lblRSource.Size = new System.Drawing.Size(300, 16);
            this.lblRSource.TabIndex = 227;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 286);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 16);
            this.label10.TabIndex = 228;
            this.label10.Text = "AR Auto Post GL";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbRAutoGLN);
            this.groupBox3.Controls.Add(this.rbRAutoGLY);
            this.groupBox3.Location = new System.Drawing.Point(150, 278);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(137, 28);
            this.groupBox3.TabIndex = 229;
            this.groupBox3.TabStop = false;
            // 
            // rbRAutoGLY
            // 
            this.rbRAutoGLY.Location = new System.Drawing.Point(8, 9);
            this.rbRAutoGLY.Name = "rbRAutoGLY";
            this.rbRAutoGLY.Size = new System.Drawing.Size(56, 16);
            this.rbRAutoGLY.TabIndex = 0;
            this.rbRAutoGLY.Text = "Yes";
            // 
            // rbRAutoGLN
            // 
            this.rbRAutoGLN.Location = new System.Drawing.Point(72, 9);
            this.rbRAutoGLN.Name = "rbRAutoGLN";
            this.rbRAutoGLN.Size = new System.Drawing.Size(56, 16);
            this.rbRAutoGLN.TabIndex = 1;
            this.rbRAutoGLN.Text = "No";
            // 
            // lblCapAROPSource
            // 
            this.lblCapAROPSource.Location = new System.Drawing.Point(10, 310);
            this.lblCapAROPSource.Name = "lblCapAROPSource";
            this.lblCapAROPSource.Size = new System.Drawing.Size(135, 16);
            this.lblCapAROPSource.TabIndex = 230;
            this.lblCapAROPSource.Text = "AR Open Bal Source";
            this.lblCapAROPSource.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtROpenBal
            // 
            this.txtROpenBal.Location = new System.Drawing.Point(150, 308);
            this.txtROpenBal.Name = "txtROpenBal";
            this.txtROpenBal.Size = new System.Drawing.Size(72, 20);
            this.txtROpenBal.TabIndex = 231;
            this.txtROpenBal.TextChanged += new System.EventHandler(this.txtROpenBal_TextChanged);
            // 
            // butROpenBal
            // 
            this.butROpenBal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butROpenBal.Location = new System.Drawing.Point(227, 308);
            this.butROpenBal.Name = "butROpenBal";
            this.butROpenBal.Size = new System.Drawing.Size(20, 20);
            this.butROpenBal.TabIndex = 232;
            this.butROpenBal.Click += new System.EventHandler(this.butROpenBal_Click);
            // 
            // lblROpenBal
            // 
            this.lblROpenBal.Location = new System.Drawing.Point(252, 310);
            this.lblROpenBal.Name = "lblROpenBal";
            this.lblROpenBal.Size = new System.Drawing.Size(300, 16);
            this.lblROpenBal.TabIndex = 233;
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(10, 334);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(0, 0);
            this.label121.TabIndex = 234;
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(10, 334);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(0, 0);
            this.label71.TabIndex = 235;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(10, 334);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(0, 0);
            this.label44.TabIndex = 236;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 334);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(0, 0);
            this.label32.TabIndex = 237;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 334);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(0, 0);
            this.label35.TabIndex = 238;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 334);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(0, 0);
            this.label31.TabIndex = 239;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 334);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0, 0);
            this.label20.TabIndex = 240;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 334);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 0);
            this.label8.TabIndex = 241;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(10, 334);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(0, 0);
            this.label67.TabIndex = 242;
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(10, 334);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(0, 0);
            this.label65.TabIndex = 243;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 334);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 0);
            this.label9.TabIndex = 244;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.groupBox2);
            this.ultraTabPageControl4.Controls.Add(this.gbxAP4);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(676, 538);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboPostingMethodAP);
            this.groupBox2.Controls.Add(this.label125);
            this.groupBox2.Controls.Add(this.lblAPAdjCode);
            this.groupBox2.Controls.Add(this.butAPAdjCode);
            this.groupBox2.Controls.Add(this.umeAPAdj);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.lblAPAdjSC);
            this.groupBox2.Controls.Add(this.butAPAdjSC);
            this.groupBox2.Controls.Add(this.txtAPAdjSC);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label68);
            this.groupBox2.Controls.Add(this.butPOpenBal);
            this.groupBox2.Controls.Add(this.label69);
            this.groupBox2.Controls.Add(this.label70);
            this.groupBox2.Controls.Add(this.lblPSource);
            this.groupBox2.Controls.Add(this.butPSource);
            this.groupBox2.Controls.Add(this.label73);
            this.groupBox2.Controls.Add(this.txtPSource);
            this.groupBox2.Controls.Add(this.groupBox17);
            this.groupBox2.Controls.Add(this.label74);
            this.groupBox2.Controls.Add(this.label75);
            this.groupBox2.Controls.Add(this.txtPOpenBal);
            this.groupBox2.Controls.Add(this.lblPOpenBal);
            this.groupBox2.Location = new System.Drawing.Point(8, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(656, 174);
            this.groupBox2.TabIndex = 201;
            this.groupBox2.TabStop = false;
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(10, 22);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(135, 16);
            this.label125.TabIndex = 201;
            this.label125.Text = "AP Posting Method";
            this.label125.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboPostingMethodAP
            // 
            this.cboPostingMethodAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPostingMethodAP.Items.AddRange(new object[] {
            "Real Time",
            "Batch"});
            this.cboPostingMethodAP.Location = new System.Drawing.Point(150, 20);
            this.cboPostingMethodAP.Name = "cboPostingMethodAP";
            this.cboPostingMethodAP.Size = new System.Drawing.Size(106, 20);
            this.cboPostingMethodAP.TabIndex = 202;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(10, 46);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(135, 16);
            this.label41.TabIndex = 203;
            this.label41.Text = "AP Defailt Adj Code";
            this.label41.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeAPAdj
            // 
            this.umeAPAdj.Location = new System.Drawing.Point(150, 44);
            this.umeAPAdj.Name = "umeAPAdj";
            this.umeAPAdj.Size = new System.Drawing.Size(120, 20);
            this.umeAPAdj.TabIndex = 204;
            this.umeAPAdj.TextChanged += new System.EventHandler(this.umeAPAdj_TextChanged);
            // 
            // butAPAdjCode
            // 
            this.butAPAdjCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butAPAdjCode.Location = new System.Drawing.Point(275, 44);
            this.butAPAdjCode.Name = "butAPAdjCode";
            this.butAPAdjCode.Size = new System.Drawing.Size(20, 20);
            this.butAPAdjCode.TabIndex = 205;
            this.butAPAdjCode.Click += new System.EventHandler(this.butAPAdjCode_Click);
            // 
            // lblAPAdjCode
            // 
            this.lblAPAdjCode.Location = new System.Drawing.Point(300, 46);
            this.lblAPAdjCode.Name = "lblAPAdjCode";
            this.lblAPAdjCode.Size = new System.Drawing.Size(300, 16);
            this.lblAPAdjCode.TabIndex = 206;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 70);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(135, 16);
            this.label37.TabIndex = 207;
            this.label37.Text = "AP Default Adj Source";
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAPAdjSC
            // 
            this.txtAPAdjSC.Location = new System.Drawing.Point(150, 68);
            this.txtAPAdjSC.Name = "txtAPAdjSC";
            this.txtAPAdjSC.Size = new System.Drawing.Size(72, 20);
            this.txtAPAdjSC.TabIndex = 208;
            this.txtAPAdjSC.TextChanged += new System.EventHandler(this.txtAPAdjSC_TextChanged);
            // 
            // butAPAdjSC
            // 
            this.butAPAdjSC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butAPAdjSC.Location = new System.Drawing.Point(227, 68);
            this.butAPAdjSC.Name = "butAPAdjSC";
            this.butAPAdjSC.Size = new System.Drawing.Size(20, 20);
            this.butAPAdjSC.TabIndex = 209;
            this.butAPAdjSC.Click += new System.EventHandler(this.butAPAdjSC_Click);
            // 
            // lblAPAdjSC
            // 
            this.lblAPAdjSC.Location = new System.Drawing.Point(252, 70);
            this.lblAPAdjSC.Name = "lblAPAdjSC";
            this.lblAPAdjSC.Size = new System.Drawing.Size(300, 16);
            this.lblAPAdjSC.TabIndex = 210;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(10, 94);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(135, 16);
            this.label73.TabIndex = 211;
            this.label73.Text = "AP Default Source";
            this.label73.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPSource
            // 
            this.txtPSource.Location = new System.Drawing.Point(150, 92);
            this.txtPSource.Name = "txtPSource";
            this.txtPSource.Size = new System.Drawing.Size(72, 20);
            this.txtPSource.TabIndex = 212;
            this.txtPSource.TextChanged += new System.EventHandler(this.txtPSource_TextChanged);
            // 
            // butPSource
            // 
            this.butPSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPSource.Location = new System.Drawing.Point(227, 92);
            this.butPSource.Name = "butPSource";
            this.butPSource.Size = new System.Drawing.Size(20, 20);
            this.butPSource.TabIndex = 213;
            this.butPSource.Click += new System.EventHandler(this.butPSource_Click);
            // 
            // lblPSource
            // 
            this.lblPSource.Location = new System.Drawing.Point(252, 94);
            this.lblPSource.Name = "lblPSource";
            this.lblPSource.Size = new System.Drawing.Size(300, 16);
            this.lblPSource.TabIndex = 214;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(10, 118);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(135, 16);
            this.label74.TabIndex = 215;
            this.label74.Text = "AP Auto Post";
            this.label74.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.rbPAutoGLN);
            this.groupBox17.Controls.Add(this.rbPAutoGLY);
            this.groupBox17.Location = new System.Drawing.Point(150, 110);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(137, 28);
            this.groupBox17.TabIndex = 216;
            this.groupBox17.TabStop = false;
            // 
            // rbPAutoGLY
            // 
            this.rbPAutoGLY.Location = new System.Drawing.Point(8, 9);
            this.rbPAutoGLY.Name = "rbPAutoGLY";
            this.rbPAutoGLY.Size = new System.Drawing.Size(56, 16);
            this.rbPAutoGLY.TabIndex = 0;
            this.rbPAutoGLY.Text = "Yes";
            // 
            // rbPAutoGLN
            // 
            this.rbPAutoGLN.Location = new System.Drawing.Point(72, 9);
            this.rbPAutoGLN.Name = "rbPAutoGLN";
            this.rbPAutoGLN.Size = new System.Drawing.Size(56, 16);
            this.rbPAutoGLN.TabIndex = 1;
            this.rbPAutoGLN.Text = "No";
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(10, 142);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(135, 16);
            this.label75.TabIndex = 217;
            this.label75.Text = "AP Open Bal Source";
            this.label75.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPOpenBal
            // 
            this.txtPOpenBal.Location = new System.Drawing.Point(150, 140);
            this.txtPOpenBal.Name = "txtPOpenBal";
            this.txtPOpenBal.Size = new System.Drawing.Size(72, 20);
            this.txtPOpenBal.TabIndex = 218;
            this.txtPOpenBal.TextChanged += new System.EventHandler(this.txtPOpenBal_TextChanged);
            // 
            // butPOpenBal
            // 
            this.butPOpenBal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPOpenBal.Location = new System.Drawing.Point(227, 140);
            this.butPOpenBal.Name = "butPOpenBal";
            this.butPOpenBal.Size = new System.Drawing.Size(20, 20);
            this.butPOpenBal.TabIndex = 219;
            this.butPOpenBal.Click += new System.EventHandler(this.butPOpenBal_Click);
            // 
            // lblPOpenBal
            // 
            this.lblPOpenBal.Location = new System.Drawing.Point(252, 142);
            this.lblPOpenBal.Name = "lblPOpenBal";
            this.lblPOpenBal.Size = new System.Drawing.Size(300, 16);
            this.lblPOpenBal.TabIndex = 220;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 166);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(0, 0);
            this.label36.TabIndex = 221;
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(10, 166);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(0, 0);
            this.label68.TabIndex = 222;
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(10, 166);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(0, 0);
            this.label69.TabIndex = 223;
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(10, 166);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(0, 0);
            this.label70.TabIndex = 224;
            // 
            // gbxAP4
            // 
            this.gbxAP4.Controls.Add(this.lblAPIRNSc);
            this.gbxAP4.Controls.Add(this.butIRNSource);
            this.gbxAP4.Controls.Add(this.label53);
            this.gbxAP4.Controls.Add(this.chkPIrn);
            this.gbxAP4.Controls.Add(this.gbxAP4a);
            this.gbxAP4.Controls.Add(this.label52);
            this.gbxAP4.Controls.Add(this.txtPIrnPrefix);
            this.gbxAP4.Controls.Add(this.label105);
            this.gbxAP4.Controls.Add(this.label61);
            this.gbxAP4.Location = new System.Drawing.Point(8, 214);
            this.gbxAP4.Name = "gbxAP4";
            this.gbxAP4.Size = new System.Drawing.Size(656, 102);
            this.gbxAP4.TabIndex = 202;
            this.gbxAP4.TabStop = false;
            // 
            // chkPIrn
            // 
            this.chkPIrn.Location = new System.Drawing.Point(150, 20);
            this.chkPIrn.Name = "chkPIrn";
            this.chkPIrn.Size = new System.Drawing.Size(400, 20);
            this.chkPIrn.TabIndex = 201;
            this.chkPIrn.Text = "Use IRN";
            this.chkPIrn.CheckedChanged += new System.EventHandler(this.chkPIrn_CheckedChanged);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(10, 46);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(135, 16);
            this.label53.TabIndex = 202;
            this.label53.Text = "IRN Auto Number";
            this.label53.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbxAP4a
            // 
            this.gbxAP4a.Controls.Add(this.rbPIrnN);
            this.gbxAP4a.Controls.Add(this.rbPIrnY);
            this.gbxAP4a.Location = new System.Drawing.Point(150, 38);
            this.gbxAP4a.Name = "gbxAP4a";
            this.gbxAP4a.Size = new System.Drawing.Size(137, 28);
            this.gbxAP4a.TabIndex = 203;
            this.gbxAP4a.TabStop = false;
            // 
            // rbPIrnY
            // 
            this.rbPIrnY.Location = new System.Drawing.Point(8, 9);
            this.rbPIrnY.Name = "rbPIrnY";
            this.rbPIrnY.Size = new System.Drawing.Size(56, 16);
            this.rbPIrnY.TabIndex = 0;
            this.rbPIrnY.Text = "Yes";
            // 
            // rbPIrnN
            // 
            this.rbPIrnN.Location = new System.Drawing.Point(72, 9);
            this.rbPIrnN.Name = "rbPIrnN";
            this.rbPIrnN.Size = new System.Drawing.Size(56, 16);
            this.rbPIrnN.TabIndex = 1;
            this.rbPIrnN.Text = "No";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(10, 70);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(135, 16);
            this.label52.TabIndex = 204;
            this.label52.Text = "IRN Source";
            this.label52.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPIrnPrefix
            // 
            this.txtPIrnPrefix.Location = new System.Drawing.Point(150, 68);
            this.txtPIrnPrefix.Name = "txtPIrnPrefix";
            this.txtPIrnPrefix.Size = new System.Drawing.Size(72, 20);
            this.txtPIrnPrefix.TabIndex = 205;
            this.txtPIrnPrefix.TextChanged += new System.EventHandler(this.txtPIrnPrefix_TextChanged);
            // 
            // butIRNSource
            // 
            this.butIRNSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butIRNSource.Location = new System.Drawing.Point(227, 68);
            this.butIRNSource.Name = "butIRNSource";
            this.butIRNSource.Size = new System.Drawing.Size(20, 20);
            this.butIRNSource.TabIndex = 206;
            this.butIRNSource.Click += new System.EventHandler(this.butIRNSource_Click);
            // 
            // lblAPIRNSc
            // 
            this.lblAPIRNSc.Location = new System.Drawing.Point(252, 70);
            this.lblAPIRNSc.Name = "lblAPIRNSc";
            this.lblAPIRNSc.Size = new System.Drawing.Size(300, 16);
            this.lblAPIRNSc.TabIndex = 207;
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(10, 94);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(0, 0);
            this.label105.TabIndex = 208;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(10, 94);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(0, 0);
            this.label61.TabIndex = 209;
        }

        /// <summary>
        /// Lays out the purchase, cash-book, ledger and asset pages, the setting tab control with its
        /// tabs, the buttons and the form itself.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabCB1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabCB2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabCB3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.groupBox25);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(676, 538);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.lblAPPoSc);
            this.groupBox25.Controls.Add(this.butAPPoSc);
            this.groupBox25.Controls.Add(this.label25);
            this.groupBox25.Controls.Add(this.txtAPPoSc);
            this.groupBox25.Controls.Add(this.label119);
            this.groupBox25.Controls.Add(this.lblPRsc);
            this.groupBox25.Controls.Add(this.butPRsc);
            this.groupBox25.Controls.Add(this.label116);
            this.groupBox25.Controls.Add(this.label117);
            this.groupBox25.Controls.Add(this.txtPRsc);
            this.groupBox25.Location = new System.Drawing.Point(8, 32);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(656, 78);
            this.groupBox25.TabIndex = 201;
            this.groupBox25.TabStop = false;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(135, 16);
            this.label25.TabIndex = 201;
            this.label25.Text = "AP PO Default Source";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAPPoSc
            // 
            this.txtAPPoSc.Location = new System.Drawing.Point(150, 20);
            this.txtAPPoSc.Name = "txtAPPoSc";
            this.txtAPPoSc.Size = new System.Drawing.Size(72, 20);
            this.txtAPPoSc.TabIndex = 202;
            this.txtAPPoSc.TextChanged += new System.EventHandler(this.txtAPPoSc_TextChanged);
            // 
            // butAPPoSc
            // 
            this.butAPPoSc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butAPPoSc.Location = new System.Drawing.Point(227, 20);
            this.butAPPoSc.Name = "butAPPoSc";
            this.butAPPoSc.Size = new System.Drawing.Size(20, 20);
            this.butAPPoSc.TabIndex = 203;
            this.butAPPoSc.Click += new System.EventHandler(this.butAPPoSc_Click);
            // 
            // lblAPPoSc
            // 
            this.lblAPPoSc.Location = new System.Drawing.Point(252, 22);
            this.lblAPPoSc.Name = "lblAPPoSc";
            this.lblAPPoSc.Size = new System.Drawing.Size(300, 16);
            this.lblAPPoSc.TabIndex = 204;
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(10, 46);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(135, 16);
            this.label117.TabIndex = 205;
            this.label117.Text = "AP PR Default Source";
            this.label117.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPRsc
            // 
            this.txtPRsc.Location = new System.Drawing.Point(150, 44);
            this.txtPRsc.Name = "txtPRsc";
            this.txtPRsc.Size = new System.Drawing.Size(72, 20);
            this.txtPRsc.TabIndex = 206;
            this.txtPRsc.TextChanged += new System.EventHandler(this.txtPRsc_TextChanged);
            // 
            // butPRsc
            // 
            this.butPRsc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPRsc.Location = new System.Drawing.Point(227, 44);
            this.butPRsc.Name = "butPRsc";
            this.butPRsc.Size = new System.Drawing.Size(20, 20);
            this.butPRsc.TabIndex = 207;
            this.butPRsc.Click += new System.EventHandler(this.butPRsc_Click);
            // 
            // lblPRsc
            // 
            this.lblPRsc.Location = new System.Drawing.Point(252, 46);
            this.lblPRsc.Name = "lblPRsc";
            this.lblPRsc.Size = new System.Drawing.Size(300, 16);
            this.lblPRsc.TabIndex = 208;
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(10, 70);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(0, 0);
            this.label119.TabIndex = 209;
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(10, 70);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(0, 0);
            this.label116.TabIndex = 210;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.label63);
            this.ultraTabPageControl5.Controls.Add(this.gbxGL1);
            this.ultraTabPageControl5.Controls.Add(this.gbxGL3);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(676, 538);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(8, 8);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(640, 20);
            this.label63.TabIndex = 201;
            this.label63.Text = "General Ledger (GL)";
            // 
            // gbxGL1
            // 
            this.gbxGL1.Controls.Add(this.cboPostingMethodGL);
            this.gbxGL1.Controls.Add(this.label127);
            this.gbxGL1.Controls.Add(this.lblDepreciation);
            this.gbxGL1.Controls.Add(this.label111);
            this.gbxGL1.Controls.Add(this.butDepreciation);
            this.gbxGL1.Controls.Add(this.umeDepreciation);
            this.gbxGL1.Controls.Add(this.label110);
            this.gbxGL1.Controls.Add(this.butBankCharges);
            this.gbxGL1.Controls.Add(this.umeBankCharges);
            this.gbxGL1.Controls.Add(this.lblInterests);
            this.gbxGL1.Controls.Add(this.label107);
            this.gbxGL1.Controls.Add(this.butIntersts);
            this.gbxGL1.Controls.Add(this.umeInterests);
            this.gbxGL1.Controls.Add(this.butUp);
            this.gbxGL1.Controls.Add(this.ugSetting);
            this.gbxGL1.Controls.Add(this.umeDividend);
            this.gbxGL1.Controls.Add(this.butDividend);
            this.gbxGL1.Controls.Add(this.lblDividend);
            this.gbxGL1.Controls.Add(this.label98);
            this.gbxGL1.Controls.Add(this.umeRE);
            this.gbxGL1.Controls.Add(this.butRE);
            this.gbxGL1.Controls.Add(this.lblRE);
            this.gbxGL1.Controls.Add(this.label95);
            this.gbxGL1.Controls.Add(this.umeIncSum);
            this.gbxGL1.Controls.Add(this.butIncSum);
            this.gbxGL1.Controls.Add(this.lblIncSum);
            this.gbxGL1.Controls.Add(this.label93);
            this.gbxGL1.Controls.Add(this.label92);
            this.gbxGL1.Controls.Add(this.lblGLOpenSC);
            this.gbxGL1.Controls.Add(this.butGLOpenSC);
            this.gbxGL1.Controls.Add(this.txtGLOpenSC);
            this.gbxGL1.Controls.Add(this.label78);
            this.gbxGL1.Controls.Add(this.label77);
            this.gbxGL1.Controls.Add(this.label46);
            this.gbxGL1.Controls.Add(this.label11);
            this.gbxGL1.Controls.Add(this.lblGLSource);
            this.gbxGL1.Controls.Add(this.butGLSource);
            this.gbxGL1.Controls.Add(this.label45);
            this.gbxGL1.Controls.Add(this.txtGLSource);
            this.gbxGL1.Controls.Add(this.groupBox5);
            this.gbxGL1.Controls.Add(this.label15);
            this.gbxGL1.Controls.Add(this.label5);
            this.gbxGL1.Controls.Add(this.txtGLFormat);
            this.gbxGL1.Controls.Add(this.label4);
            this.gbxGL1.Controls.Add(this.butDown);
            this.gbxGL1.Controls.Add(this.lblBankCharges);
            this.gbxGL1.Location = new System.Drawing.Point(8, 32);
            this.gbxGL1.Name = "gbxGL1";
            this.gbxGL1.Size = new System.Drawing.Size(656, 448);
            this.gbxGL1.TabIndex = 202;
            this.gbxGL1.TabStop = false;
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(10, 22);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(135, 16);
            this.label127.TabIndex = 201;
            this.label127.Text = "GL Posting Method";
            this.label127.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboPostingMethodGL
            // 
            this.cboPostingMethodGL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPostingMethodGL.Items.AddRange(new object[] {
            "Real Time",
            "Batch"});
            this.cboPostingMethodGL.Location = new System.Drawing.Point(150, 20);
            this.cboPostingMethodGL.Name = "cboPostingMethodGL";
            this.cboPostingMethodGL.Size = new System.Drawing.Size(106, 20);
            this.cboPostingMethodGL.TabIndex = 202;
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(10, 46);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(135, 16);
            this.label110.TabIndex = 203;
            this.label110.Text = "GL Depreciation";
            this.label110.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeDepreciation
            // 
            this.umeDepreciation.Location = new System.Drawing.Point(150, 44);
            this.umeDepreciation.Name = "umeDepreciation";
            this.umeDepreciation.Size = new System.Drawing.Size(120, 20);
            this.umeDepreciation.TabIndex = 204;
            this.umeDepreciation.TextChanged += new System.EventHandler(this.umeDepreciation_TextChanged);
            // 
            // butDepreciation
            // 
            this.butDepreciation.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDepreciation.Location = new System.Drawing.Point(275, 44);
            this.butDepreciation.Name = "butDepreciation";
            this.butDepreciation.Size = new System.Drawing.Size(20, 20);
            this.butDepreciation.TabIndex = 205;
            this.butDepreciation.Click += new System.EventHandler(this.butDepreciation_Click);
            // 
            // lblDepreciation
            // 
            this.lblDepreciation.Location = new System.Drawing.Point(300, 46);
            this.lblDepreciation.Name = "lblDepreciation";
            this.lblDepreciation.Size = new System.Drawing.Size(300, 16);
            this.lblDepreciation.TabIndex = 206;
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(10, 70);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(135, 16);
            this.label107.TabIndex = 207;
            this.label107.Text = "GL Bank Charges";
            this.label107.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeBankCharges
            // 
            this.umeBankCharges.Location = new System.Drawing.Point(150, 68);
            this.umeBankCharges.Name = "umeBankCharges";
            this.umeBankCharges.Size = new System.Drawing.Size(120, 20);
            this.umeBankCharges.TabIndex = 208;
            this.umeBankCharges.TextChanged += new System.EventHandler(this.umeBankCharges_TextChanged);
            // 
            // butBankCharges
            // 
            this.butBankCharges.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBankCharges.Location = new System.Drawing.Point(275, 68);
            this.butBankCharges.Name = "butBankCharges";
            this.butBankCharges.Size = new System.Drawing.Size(20, 20);
            this.butBankCharges.TabIndex = 209;
            this.butBankCharges.Click += new System.EventHandler(this.butBankCharges_Click);
            // 
            // lblBankCharges
            // 
            this.lblBankCharges.Location = new System.Drawing.Point(300, 70);
            this.lblBankCharges.Name = "lblBankCharges";
            this.lblBankCharges.Size = new System.Drawing.Size(300, 16);
            this.lblBankCharges.TabIndex = 210;
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(10, 94);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(135, 16);
            this.label98.TabIndex = 211;
            this.label98.Text = "GL Interests";
            this.label98.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeInterests
            // 
            this.umeInterests.Location = new System.Drawing.Point(150, 92);
            this.umeInterests.Name = "umeInterests";
            this.umeInterests.Size = new System.Drawing.Size(120, 20);
            this.umeInterests.TabIndex = 212;
            this.umeInterests.TextChanged += new System.EventHandler(this.umeInterest_TextChanged);
            // 
            // butIntersts
            // 
            this.butIntersts.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butIntersts.Location = new System.Drawing.Point(275, 92);
            this.butIntersts.Name = "butIntersts";
            this.butIntersts.Size = new System.Drawing.Size(20, 20);
            this.butIntersts.TabIndex = 213;
            this.butIntersts.Click += new System.EventHandler(this.butIntersts_Click);
            // 
            // lblInterests
            // 
            this.lblInterests.Location = new System.Drawing.Point(300, 94);
            this.lblInterests.Name = "lblInterests";
            this.lblInterests.Size = new System.Drawing.Size(300, 16);
            this.lblInterests.TabIndex = 214;
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(10, 118);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(135, 16);
            this.label95.TabIndex = 215;
            this.label95.Text = "GL Report Groups";
            this.label95.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ugSetting
            // 
            this.ugSetting.Location = new System.Drawing.Point(150, 116);
            this.ugSetting.Name = "ugSetting";
            this.ugSetting.Size = new System.Drawing.Size(380, 150);
            this.ugSetting.TabIndex = 216;
            this.ugSetting.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugSetting_InitializeLayout);
            // 
            // butUp
            // 
            this.butUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butUp.Location = new System.Drawing.Point(535, 116);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(24, 24);
            this.butUp.TabIndex = 217;
            this.butUp.Click += new System.EventHandler(this.butUp_Click);
            // 
            // butDown
            // 
            this.butDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDown.Location = new System.Drawing.Point(535, 146);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(24, 24);
            this.butDown.TabIndex = 218;
            this.butDown.Click += new System.EventHandler(this.butDown_Click);
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(10, 272);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(135, 16);
            this.label93.TabIndex = 219;
            this.label93.Text = "GL Dividend";
            this.label93.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeDividend
            // 
            this.umeDividend.Location = new System.Drawing.Point(150, 270);
            this.umeDividend.Name = "umeDividend";
            this.umeDividend.Size = new System.Drawing.Size(120, 20);
            this.umeDividend.TabIndex = 220;
            this.umeDividend.TextChanged += new System.EventHandler(this.umeDividend_TextChanged);
            // 
            // butDividend
            // 
            this.butDividend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDividend.Location = new System.Drawing.Point(275, 270);
            this.butDividend.Name = "butDividend";
            this.butDividend.Size = new System.Drawing.Size(20, 20);
            this.butDividend.TabIndex = 221;
            this.butDividend.Click += new System.EventHandler(this.butDividend_Click);
            // 
            // lblDividend
            // 
            this.lblDividend.Location = new System.Drawing.Point(300, 272);
            this.lblDividend.Name = "lblDividend";
            this.lblDividend.Size = new System.Drawing.Size(300, 16);
            this.lblDividend.TabIndex = 222;
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(10, 296);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(135, 16);
            this.label92.TabIndex = 223;
            this.label92.Text = "GL Retained Earn";
            this.label92.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeRE
            // 
            this.umeRE.Location = new System.Drawing.Point(150, 294);
            this.umeRE.Name = "umeRE";
            this.umeRE.Size = new System.Drawing.Size(120, 20);
            this.umeRE.TabIndex = 224;
            this.umeRE.TextChanged += new System.EventHandler(this.umeRE_TextChanged);
            // 
            // butRE
            // 
            this.butRE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRE.Location = new System.Drawing.Point(275, 294);
            this.butRE.Name = "butRE";
            this.butRE.Size = new System.Drawing.Size(20, 20);
            this.butRE.TabIndex = 225;
            this.butRE.Click += new System.EventHandler(this.butRE_Click);
            // 
            // lblRE
            // 
            this.lblRE.Location = new System.Drawing.Point(300, 296);
            this.lblRE.Name = "lblRE";
            this.lblRE.Size = new System.Drawing.Size(300, 16);
            this.lblRE.TabIndex = 226;
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(10, 320);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(135, 16);
            this.label78.TabIndex = 227;
            this.label78.Text = "GL Income Sum";
            this.label78.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // umeIncSum
            // 
            this.umeIncSum.Location = new System.Drawing.Point(150, 318);
            this.umeIncSum.Name = "umeIncSum";
            this.umeIncSum.Size = new System.Drawing.Size(120, 20);
            this.umeIncSum.TabIndex = 228;
            this.umeIncSum.TextChanged += new System.EventHandler(this.umeIncSum_TextChanged);
            // 
            // butIncSum
            // 
            this.butIncSum.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butIncSum.Location = new System.Drawing.Point(275, 318);
            this.butIncSum.Name = "butIncSum";
            this.butIncSum.Size = new System.Drawing.Size(20, 20);
            this.butIncSum.TabIndex = 229;
            this.butIncSum.Click += new System.EventHandler(this.butIncSum_Click);
            // 
            // lblIncSum
            // 
            this.lblIncSum.Location = new System.Drawing.Point(300, 320);
            this.lblIncSum.Name = "lblIncSum";
            this.lblIncSum.Size = new System.Drawing.Size(300, 16);
            this.lblIncSum.TabIndex = 230;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(10, 344);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(135, 16);
            this.label77.TabIndex = 231;
            this.label77.Text = "GL Open Bal Source";
            this.label77.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGLOpenSC
            // 
            this.txtGLOpenSC.Location = new System.Drawing.Point(150, 342);
            this.txtGLOpenSC.Name = "txtGLOpenSC";
            this.txtGLOpenSC.Size = new System.Drawing.Size(72, 20);
            this.txtGLOpenSC.TabIndex = 232;
            this.txtGLOpenSC.TextChanged += new System.EventHandler(this.txtGLOpenSC_TextChanged);
            // 
            // butGLOpenSC
            // 
            this.butGLOpenSC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butGLOpenSC.Location = new System.Drawing.Point(227, 342);
            this.butGLOpenSC.Name = "butGLOpenSC";
            this.butGLOpenSC.Size = new System.Drawing.Size(20, 20);
            this.butGLOpenSC.TabIndex = 233;
            this.butGLOpenSC.Click += new System.EventHandler(this.butGLOpenSC_Click);
            // 
            // lblGLOpenSC
            // 
            this.lblGLOpenSC.Location = new System.Drawing.Point(252, 344);
            this.lblGLOpenSC.Name = "lblGLOpenSC";
            this.lblGLOpenSC.Size = new System.Drawing.Size(300, 16);
            this.lblGLOpenSC.TabIndex = 234;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 368);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(135, 16);
            this.label45.TabIndex = 235;
            this.label45.Text = "GL Default Source";
            this.label45.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGLSource
            // 
            this.txtGLSource.Location = new System.Drawing.Point(150, 366);
            this.txtGLSource.Name = "txtGLSource";
            this.txtGLSource.Size = new System.Drawing.Size(72, 20);
            this.txtGLSource.TabIndex = 236;
            this.txtGLSource.TextChanged += new System.EventHandler(this.txtGLSource_TextChanged);
            // 
            // butGLSource
            // 
            this.butGLSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butGLSource.Location = new System.Drawing.Point(227, 366);
            this.butGLSource.Name = "butGLSource";
            this.butGLSource.Size = new System.Drawing.Size(20, 20);
            this.butGLSource.TabIndex = 237;
            this.butGLSource.Click += new System.EventHandler(this.butGLSource_Click);
            // 
            // lblGLSource
            // 
            this.lblGLSource.Location = new System.Drawing.Point(252, 368);
            this.lblGLSource.Name = "lblGLSource";
            this.lblGLSource.Size = new System.Drawing.Size(300, 16);
            this.lblGLSource.TabIndex = 238;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 392);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(135, 16);
            this.label15.TabIndex = 239;
            this.label15.Text = "System Auto Post";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbGLAutoN);
            this.groupBox5.Controls.Add(this.rbGLAutoY);
            this.groupBox5.Location = new System.Drawing.Point(150, 384);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(137, 28);
            this.groupBox5.TabIndex = 240;
            this.groupBox5.TabStop = false;
            // 
            // rbGLAutoY
            // 
            this.rbGLAutoY.Location = new System.Drawing.Point(8, 9);
            this.rbGLAutoY.Name = "rbGLAutoY";
            this.rbGLAutoY.Size = new System.Drawing.Size(56, 16);
            this.rbGLAutoY.TabIndex = 0;
            this.rbGLAutoY.Text = "Yes";
            // 
            // rbGLAutoN
            // 
            this.rbGLAutoN.Location = new System.Drawing.Point(72, 9);
            this.rbGLAutoN.Name = "rbGLAutoN";
            this.rbGLAutoN.Size = new System.Drawing.Size(56, 16);
            this.rbGLAutoN.TabIndex = 1;
            this.rbGLAutoN.Text = "No";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 416);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 16);
            this.label5.TabIndex = 241;
            this.label5.Text = "GL Chart Format";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGLFormat
            // 
            this.txtGLFormat.Location = new System.Drawing.Point(150, 414);
            this.txtGLFormat.Name = "txtGLFormat";
            this.txtGLFormat.Size = new System.Drawing.Size(72, 20);
            this.txtGLFormat.TabIndex = 242;
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(10, 440);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(0, 0);
            this.label111.TabIndex = 243;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(10, 440);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(0, 0);
            this.label46.TabIndex = 244;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 440);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 0);
            this.label11.TabIndex = 245;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 440);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 0);
            this.label4.TabIndex = 246;
            // 
            // gbxGL3
            // 
            this.gbxGL3.Controls.Add(this.label112);
            this.gbxGL3.Controls.Add(this.gbxGL2a);
            this.gbxGL3.Controls.Add(this.label76);
            this.gbxGL3.Controls.Add(this.cbPrintAllGLCode);
            this.gbxGL3.Location = new System.Drawing.Point(8, 488);
            this.gbxGL3.Name = "gbxGL3";
            this.gbxGL3.Size = new System.Drawing.Size(656, 78);
            this.gbxGL3.TabIndex = 203;
            this.gbxGL3.TabStop = false;
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(10, 22);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(135, 16);
            this.label112.TabIndex = 201;
            this.label112.Text = "GL Post Summary";
            this.label112.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbxGL2a
            // 
            this.gbxGL2a.Controls.Add(this.rbGLSumN);
            this.gbxGL2a.Controls.Add(this.rbGLSumY);
            this.gbxGL2a.Location = new System.Drawing.Point(150, 14);
            this.gbxGL2a.Name = "gbxGL2a";
            this.gbxGL2a.Size = new System.Drawing.Size(137, 28);
            this.gbxGL2a.TabIndex = 202;
            this.gbxGL2a.TabStop = false;
            // 
            // rbGLSumY
            // 
            this.rbGLSumY.Location = new System.Drawing.Point(8, 9);
            this.rbGLSumY.Name = "rbGLSumY";
            this.rbGLSumY.Size = new System.Drawing.Size(56, 16);
            this.rbGLSumY.TabIndex = 0;
            this.rbGLSumY.Text = "Yes";
            // 
            // rbGLSumN
            // 
            this.rbGLSumN.Location = new System.Drawing.Point(72, 9);
            this.rbGLSumN.Name = "rbGLSumN";
            this.rbGLSumN.Size = new System.Drawing.Size(56, 16);
            this.rbGLSumN.TabIndex = 1;
            this.rbGLSumN.Text = "No";
            // 
            // cbPrintAllGLCode
            // 
            this.cbPrintAllGLCode.Location = new System.Drawing.Point(150, 44);
            this.cbPrintAllGLCode.Name = "cbPrintAllGLCode";
            this.cbPrintAllGLCode.Size = new System.Drawing.Size(400, 20);
            this.cbPrintAllGLCode.TabIndex = 203;
            this.cbPrintAllGLCode.Text = "GL Print All Glcode";
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(10, 70);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(0, 0);
            this.label76.TabIndex = 204;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.groupBox4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(676, 538);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblAMSc);
            this.groupBox4.Controls.Add(this.butAMSc);
            this.groupBox4.Controls.Add(this.label104);
            this.groupBox4.Controls.Add(this.label114);
            this.groupBox4.Controls.Add(this.txtAMSc);
            this.groupBox4.Location = new System.Drawing.Point(8, 32);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(656, 54);
            this.groupBox4.TabIndex = 201;
            this.groupBox4.TabStop = false;
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(10, 22);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(135, 16);
            this.label114.TabIndex = 201;
            this.label114.Text = "AM Default Source";
            this.label114.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAMSc
            // 
            this.txtAMSc.Location = new System.Drawing.Point(150, 20);
            this.txtAMSc.Name = "txtAMSc";
            this.txtAMSc.Size = new System.Drawing.Size(72, 20);
            this.txtAMSc.TabIndex = 202;
            this.txtAMSc.TextChanged += new System.EventHandler(this.txtAMSc_TextChanged);
            // 
            // butAMSc
            // 
            this.butAMSc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butAMSc.Location = new System.Drawing.Point(227, 20);
            this.butAMSc.Name = "butAMSc";
            this.butAMSc.Size = new System.Drawing.Size(20, 20);
            this.butAMSc.TabIndex = 203;
            this.butAMSc.Click += new System.EventHandler(this.butAMSc_Click);
            // 
            // lblAMSc
            // 
            this.lblAMSc.Location = new System.Drawing.Point(252, 22);
            this.lblAMSc.Name = "lblAMSc";
            this.lblAMSc.Size = new System.Drawing.Size(300, 16);
            this.lblAMSc.TabIndex = 204;
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(10, 46);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(0, 0);
            this.label104.TabIndex = 205;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.label62);
            this.ultraTabPageControl7.Controls.Add(this.ultraTabControl1);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(676, 538);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 8);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(640, 20);
            this.label62.TabIndex = 0;
            this.label62.Text = "Cash Book (CB)";
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(656, 560);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl11);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl12);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl13);
            this.ultraTabControl1.Location = new System.Drawing.Point(8, 32);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl1.Size = new System.Drawing.Size(660, 526);
            this.ultraTabControl1.TabIndex = 1;
            ultraTabCB1.Key = "Receipt";
            ultraTabCB1.TabPage = this.ultraTabPageControl11;
            ultraTabCB1.Text = "Receipt";
            ultraTabCB2.Key = "Payment";
            ultraTabCB2.TabPage = this.ultraTabPageControl12;
            ultraTabCB2.Text = "Payment";
            ultraTabCB3.Key = "Others";
            ultraTabCB3.TabPage = this.ultraTabPageControl13;
            ultraTabCB3.Text = "Others";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTabCB1,
            ultraTabCB2,
            ultraTabCB3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(676, 554);
            // 
            // uTabSetting
            // 
            this.uTabSetting.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl10);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl1);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl3);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl4);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl6);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl7);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl5);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl2);
            this.uTabSetting.Location = new System.Drawing.Point(8, 32);
            this.uTabSetting.Name = "uTabSetting";
            this.uTabSetting.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTabSetting.Size = new System.Drawing.Size(690, 580);
            this.uTabSetting.TabIndex = 1;
            this.uTabSetting.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTabSetting_SelectedTabChanged);
            ultraTab1.Key = "Page10";
            ultraTab1.TabPage = this.ultraTabPageControl10;
            ultraTab1.Text = "General";
            ultraTab2.Key = "Page1";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Billing";
            ultraTab3.Key = "Page3";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Receivables (AR)";
            ultraTab4.Key = "Page4";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Payables (AP)";
            ultraTab5.Key = "Page6";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Purchase (AP)";
            ultraTab6.Key = "Page7";
            ultraTab6.TabPage = this.ultraTabPageControl7;
            ultraTab6.Text = "Cash Book";
            ultraTab7.Key = "Page5";
            ultraTab7.TabPage = this.ultraTabPageControl5;
            ultraTab7.Text = "General Ledger";
            ultraTab8.Key = "Page2";
            ultraTab8.TabPage = this.ultraTabPageControl2;
            ultraTab8.Text = "Asset Management";
            this.uTabSetting.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            // 
            // gbxGeneral
            // 
            this.gbxGeneral.Controls.Add(this.butSave);
            this.gbxGeneral.Controls.Add(this.butRefresh);
            this.gbxGeneral.Controls.Add(this.butExit);
            this.gbxGeneral.Location = new System.Drawing.Point(8, 616);
            this.gbxGeneral.Name = "gbxGeneral";
            this.gbxGeneral.Size = new System.Drawing.Size(690, 56);
            this.gbxGeneral.TabIndex = 2;
            this.gbxGeneral.TabStop = false;
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(8, 12);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(90, 36);
            this.butSave.TabIndex = 0;
            this.butSave.Text = "&Save";
            this.butSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butRefresh
            // 
            this.butRefresh.Location = new System.Drawing.Point(104, 12);
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Size = new System.Drawing.Size(90, 36);
            this.butRefresh.TabIndex = 1;
            this.butRefresh.Text = "&Refresh";
            this.butRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butRefresh.Click += new System.EventHandler(this.butRefresh_Click);
            // 
            // butExit
            // 
            this.butExit.Location = new System.Drawing.Point(592, 12);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(90, 36);
            this.butExit.TabIndex = 2;
            this.butExit.Text = "E&xit";
            this.butExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 20);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "System Settings";
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(420, 6);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(278, 20);
            this.lblUser.TabIndex = 4;
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(706, 678);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.gbxGeneral);
            this.Controls.Add(this.uTabSetting);
            this.Name = "frmSetting";
            this.Text = "System Settings";
            this.Load += new System.EventHandler(this.frmSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTabSetting)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            this.gbxCB2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ultraTabPageControl12.ResumeLayout(false);
            this.gbxCB3.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.ultraTabPageControl13.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.gbxGL4.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.ultraTabPageControl10.ResumeLayout(false);
            this.gbxGN1.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gbxBL3.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.t.ResumeLayout(false);
            this.gbxBL3b.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gbxAR1.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.gbxAP4.ResumeLayout(false);
            this.gbxAP4a.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.gbxGL1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.gbxGL3.ResumeLayout(false);
            this.gbxGL2a.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.gbxGeneral.ResumeLayout(false);
            this.uTabSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
