namespace RaldaLin
{
    partial class PrintSelections
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFile = new System.Windows.Forms.Label();
            this.labelLoginId = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelReceiverName = new System.Windows.Forms.Label();
            this.labelAddressLine1 = new System.Windows.Forms.Label();
            this.labelAddressLine2 = new System.Windows.Forms.Label();
            this.labelTownCity = new System.Windows.Forms.Label();
            this.labelCountyState = new System.Windows.Forms.Label();
            this.labelPostCode = new System.Windows.Forms.Label();
            this.labelCountryCode = new System.Windows.Forms.Label();
            this.labelPostage = new System.Windows.Forms.Label();
            this.labelPrintType = new System.Windows.Forms.Label();
            this.labelPaper = new System.Windows.Forms.Label();
            this.labelEnvelope = new System.Windows.Forms.Label();
            this.labelExtras = new System.Windows.Forms.Label();
            this.labelServiceChargeCaption = new System.Windows.Forms.Label();
            this.labelTotalCaption = new System.Windows.Forms.Label();
            this.textBoxLoginId = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxReceiverName = new System.Windows.Forms.TextBox();
            this.textBoxAddressLine1 = new System.Windows.Forms.TextBox();
            this.textBoxAddressLine2 = new System.Windows.Forms.TextBox();
            this.textBoxTownCity = new System.Windows.Forms.TextBox();
            this.textBoxCountyState = new System.Windows.Forms.TextBox();
            this.textBoxPostCode = new System.Windows.Forms.TextBox();
            this.numericCountryCode = new System.Windows.Forms.NumericUpDown();
            this.comboBoxPostage = new System.Windows.Forms.ComboBox();
            this.comboBoxPrintType = new System.Windows.Forms.ComboBox();
            this.comboBoxPaper = new System.Windows.Forms.ComboBox();
            this.comboBoxEnvelope = new System.Windows.Forms.ComboBox();
            this.comboBoxExtras = new System.Windows.Forms.ComboBox();
            this.labelServiceCharge = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.buttonSend = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelReply = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericCountryCode)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(12, 15);
            this.labelFile.Name = "labelFile";
            this.labelFile.TabIndex = 0;
            // 
            // labelLoginId
            // 
            this.labelLoginId.AutoSize = true;
            this.labelLoginId.Location = new System.Drawing.Point(12, 48);
            this.labelLoginId.Text = "Login id";
            this.labelLoginId.Name = "labelLoginId";
            this.labelLoginId.TabIndex = 1;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 75);
            this.labelPassword.Text = "Password";
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 2;
            // 
            // labelReceiverName
            // 
            this.labelReceiverName.AutoSize = true;
            this.labelReceiverName.Location = new System.Drawing.Point(12, 113);
            this.labelReceiverName.Text = "Receiver name";
            this.labelReceiverName.Name = "labelReceiverName";
            this.labelReceiverName.TabIndex = 3;
            // 
            // labelAddressLine1
            // 
            this.labelAddressLine1.AutoSize = true;
            this.labelAddressLine1.Location = new System.Drawing.Point(12, 140);
            this.labelAddressLine1.Text = "Address line 1";
            this.labelAddressLine1.Name = "labelAddressLine1";
            this.labelAddressLine1.TabIndex = 4;
            // 
            // labelAddressLine2
            // 
            this.labelAddressLine2.AutoSize = true;
            this.labelAddressLine2.Location = new System.Drawing.Point(12, 167);
            this.labelAddressLine2.Text = "Address line 2";
            this.labelAddressLine2.Name = "labelAddressLine2";
            this.labelAddressLine2.TabIndex = 5;
            // 
            // labelTownCity
            // 
            this.labelTownCity.AutoSize = true;
            this.labelTownCity.Location = new System.Drawing.Point(12, 194);
            this.labelTownCity.Text = "Town or city";
            this.labelTownCity.Name = "labelTownCity";
            this.labelTownCity.TabIndex = 6;
            // 
            // labelCountyState
            // 
            this.labelCountyState.AutoSize = true;
            this.labelCountyState.Location = new System.Drawing.Point(12, 221);
            this.labelCountyState.Text = "County or state";
            this.labelCountyState.Name = "labelCountyState";
            this.labelCountyState.TabIndex = 7;
            // 
            // labelPostCode
            // 
            this.labelPostCode.AutoSize = true;
            this.labelPostCode.Location = new System.Drawing.Point(12, 248);
            this.labelPostCode.Text = "Postcode";
            this.labelPostCode.Name = "labelPostCode";
            this.labelPostCode.TabIndex = 8;
            // 
            // labelCountryCode
            // 
            this.labelCountryCode.AutoSize = true;
            this.labelCountryCode.Location = new System.Drawing.Point(12, 275);
            this.labelCountryCode.Text = "Country code";
            this.labelCountryCode.Name = "labelCountryCode";
            this.labelCountryCode.TabIndex = 9;
            // 
            // labelPostage
            // 
            this.labelPostage.AutoSize = true;
            this.labelPostage.Location = new System.Drawing.Point(330, 48);
            this.labelPostage.Text = "Postage";
            this.labelPostage.Name = "labelPostage";
            this.labelPostage.TabIndex = 10;
            // 
            // labelPrintType
            // 
            this.labelPrintType.AutoSize = true;
            this.labelPrintType.Location = new System.Drawing.Point(330, 75);
            this.labelPrintType.Text = "Print type";
            this.labelPrintType.Name = "labelPrintType";
            this.labelPrintType.TabIndex = 11;
            // 
            // labelPaper
            // 
            this.labelPaper.AutoSize = true;
            this.labelPaper.Location = new System.Drawing.Point(330, 102);
            this.labelPaper.Text = "Paper";
            this.labelPaper.Name = "labelPaper";
            this.labelPaper.TabIndex = 12;
            // 
            // labelEnvelope
            // 
            this.labelEnvelope.AutoSize = true;
            this.labelEnvelope.Location = new System.Drawing.Point(330, 129);
            this.labelEnvelope.Text = "Envelope";
            this.labelEnvelope.Name = "labelEnvelope";
            this.labelEnvelope.TabIndex = 13;
            // 
            // labelExtras
            // 
            this.labelExtras.AutoSize = true;
            this.labelExtras.Location = new System.Drawing.Point(330, 156);
            this.labelExtras.Text = "Extras";
            this.labelExtras.Name = "labelExtras";
            this.labelExtras.TabIndex = 14;
            // 
            // labelServiceChargeCaption
            // 
            this.labelServiceChargeCaption.AutoSize = true;
            this.labelServiceChargeCaption.Location = new System.Drawing.Point(330, 194);
            this.labelServiceChargeCaption.Text = "Service charge";
            this.labelServiceChargeCaption.Name = "labelServiceChargeCaption";
            this.labelServiceChargeCaption.TabIndex = 15;
            // 
            // labelTotalCaption
            // 
            this.labelTotalCaption.AutoSize = true;
            this.labelTotalCaption.Location = new System.Drawing.Point(330, 221);
            this.labelTotalCaption.Text = "Total";
            this.labelTotalCaption.Name = "labelTotalCaption";
            this.labelTotalCaption.TabIndex = 16;
            // 
            // textBoxLoginId
            // 
            this.textBoxLoginId.Location = new System.Drawing.Point(120, 45);
            this.textBoxLoginId.Size = new System.Drawing.Size(190, 20);
            this.textBoxLoginId.Name = "textBoxLoginId";
            this.textBoxLoginId.TabIndex = 17;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(120, 72);
            this.textBoxPassword.Size = new System.Drawing.Size(190, 20);
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.TabIndex = 18;
            // 
            // textBoxReceiverName
            // 
            this.textBoxReceiverName.Location = new System.Drawing.Point(120, 110);
            this.textBoxReceiverName.Size = new System.Drawing.Size(190, 20);
            this.textBoxReceiverName.Name = "textBoxReceiverName";
            this.textBoxReceiverName.TabIndex = 19;
            // 
            // textBoxAddressLine1
            // 
            this.textBoxAddressLine1.Location = new System.Drawing.Point(120, 137);
            this.textBoxAddressLine1.Size = new System.Drawing.Size(190, 20);
            this.textBoxAddressLine1.Name = "textBoxAddressLine1";
            this.textBoxAddressLine1.TabIndex = 20;
            // 
            // textBoxAddressLine2
            // 
            this.textBoxAddressLine2.Location = new System.Drawing.Point(120, 164);
            this.textBoxAddressLine2.Size = new System.Drawing.Size(190, 20);
            this.textBoxAddressLine2.Name = "textBoxAddressLine2";
            this.textBoxAddressLine2.TabIndex = 21;
            // 
            // textBoxTownCity
            // 
            this.textBoxTownCity.Location = new System.Drawing.Point(120, 191);
            this.textBoxTownCity.Size = new System.Drawing.Size(190, 20);
            this.textBoxTownCity.Name = "textBoxTownCity";
            this.textBoxTownCity.TabIndex = 22;
            // 
            // textBoxCountyState
            // 
            this.textBoxCountyState.Location = new System.Drawing.Point(120, 218);
            this.textBoxCountyState.Size = new System.Drawing.Size(190, 20);
            this.textBoxCountyState.Name = "textBoxCountyState";
            this.textBoxCountyState.TabIndex = 23;
            // 
            // textBoxPostCode
            // 
            this.textBoxPostCode.Location = new System.Drawing.Point(120, 245);
            this.textBoxPostCode.Size = new System.Drawing.Size(190, 20);
            this.textBoxPostCode.Name = "textBoxPostCode";
            this.textBoxPostCode.TabIndex = 24;
            // 
            // numericCountryCode
            // 
            this.numericCountryCode.Location = new System.Drawing.Point(120, 272);
            this.numericCountryCode.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericCountryCode.Size = new System.Drawing.Size(80, 20);
            this.numericCountryCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCountryCode.ValueChanged += new System.EventHandler(this.numericCountryCode_ValueChanged);
            this.numericCountryCode.Name = "numericCountryCode";
            this.numericCountryCode.TabIndex = 25;
            // 
            // comboBoxPostage
            // 
            this.comboBoxPostage.DisplayMember = "ZoneName";
            this.comboBoxPostage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPostage.Location = new System.Drawing.Point(430, 45);
            this.comboBoxPostage.Size = new System.Drawing.Size(200, 21);
            this.comboBoxPostage.SelectedIndexChanged += new System.EventHandler(this.comboBoxPostage_SelectedIndexChanged);
            this.comboBoxPostage.Name = "comboBoxPostage";
            this.comboBoxPostage.TabIndex = 26;
            // 
            // comboBoxPrintType
            // 
            this.comboBoxPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrintType.Location = new System.Drawing.Point(430, 72);
            this.comboBoxPrintType.Size = new System.Drawing.Size(200, 21);
            this.comboBoxPrintType.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrintType_SelectedIndexChanged);
            this.comboBoxPrintType.Name = "comboBoxPrintType";
            this.comboBoxPrintType.TabIndex = 27;
            // 
            // comboBoxPaper
            // 
            this.comboBoxPaper.DisplayMember = "Name";
            this.comboBoxPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaper.Location = new System.Drawing.Point(430, 99);
            this.comboBoxPaper.Size = new System.Drawing.Size(200, 21);
            this.comboBoxPaper.SelectedIndexChanged += new System.EventHandler(this.selection_Changed);
            this.comboBoxPaper.Name = "comboBoxPaper";
            this.comboBoxPaper.TabIndex = 28;
            // 
            // comboBoxEnvelope
            // 
            this.comboBoxEnvelope.DisplayMember = "Name";
            this.comboBoxEnvelope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnvelope.Location = new System.Drawing.Point(430, 126);
            this.comboBoxEnvelope.Size = new System.Drawing.Size(200, 21);
            this.comboBoxEnvelope.SelectedIndexChanged += new System.EventHandler(this.selection_Changed);
            this.comboBoxEnvelope.Name = "comboBoxEnvelope";
            this.comboBoxEnvelope.TabIndex = 29;
            // 
            // comboBoxExtras
            // 
            this.comboBoxExtras.DisplayMember = "Name";
            this.comboBoxExtras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExtras.Location = new System.Drawing.Point(430, 153);
            this.comboBoxExtras.Size = new System.Drawing.Size(200, 21);
            this.comboBoxExtras.SelectedIndexChanged += new System.EventHandler(this.selection_Changed);
            this.comboBoxExtras.Name = "comboBoxExtras";
            this.comboBoxExtras.TabIndex = 30;
            // 
            // labelServiceCharge
            // 
            this.labelServiceCharge.AutoSize = true;
            this.labelServiceCharge.Location = new System.Drawing.Point(430, 194);
            this.labelServiceCharge.Name = "labelServiceCharge";
            this.labelServiceCharge.TabIndex = 31;
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new System.Drawing.Point(430, 221);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.TabIndex = 32;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(430, 245);
            this.buttonSend.Size = new System.Drawing.Size(100, 23);
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.TabIndex = 33;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(330, 280);
            this.progressBar.Size = new System.Drawing.Size(300, 16);
            this.progressBar.Name = "progressBar";
            this.progressBar.TabIndex = 34;
            // 
            // labelReply
            // 
            this.labelReply.Location = new System.Drawing.Point(12, 310);
            this.labelReply.Size = new System.Drawing.Size(618, 80);
            this.labelReply.Name = "labelReply";
            this.labelReply.TabIndex = 35;
            // 
            // PrintSelections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 400);
            this.Controls.Add(this.labelReply);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.labelServiceCharge);
            this.Controls.Add(this.comboBoxExtras);
            this.Controls.Add(this.comboBoxEnvelope);
            this.Controls.Add(this.comboBoxPaper);
            this.Controls.Add(this.comboBoxPrintType);
            this.Controls.Add(this.comboBoxPostage);
            this.Controls.Add(this.numericCountryCode);
            this.Controls.Add(this.textBoxPostCode);
            this.Controls.Add(this.textBoxCountyState);
            this.Controls.Add(this.textBoxTownCity);
            this.Controls.Add(this.textBoxAddressLine2);
            this.Controls.Add(this.textBoxAddressLine1);
            this.Controls.Add(this.textBoxReceiverName);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxLoginId);
            this.Controls.Add(this.labelTotalCaption);
            this.Controls.Add(this.labelServiceChargeCaption);
            this.Controls.Add(this.labelExtras);
            this.Controls.Add(this.labelEnvelope);
            this.Controls.Add(this.labelPaper);
            this.Controls.Add(this.labelPrintType);
            this.Controls.Add(this.labelPostage);
            this.Controls.Add(this.labelCountryCode);
            this.Controls.Add(this.labelPostCode);
            this.Controls.Add(this.labelCountyState);
            this.Controls.Add(this.labelTownCity);
            this.Controls.Add(this.labelAddressLine2);
            this.Controls.Add(this.labelAddressLine1);
            this.Controls.Add(this.labelReceiverName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelLoginId);
            this.Controls.Add(this.labelFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PrintSelections";
            this.Text = "Print Selections";
            ((System.ComponentModel.ISupportInitialize)(this.numericCountryCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelLoginId;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelReceiverName;
        private System.Windows.Forms.Label labelAddressLine1;
        private System.Windows.Forms.Label labelAddressLine2;
        private System.Windows.Forms.Label labelTownCity;
        private System.Windows.Forms.Label labelCountyState;
        private System.Windows.Forms.Label labelPostCode;
        private System.Windows.Forms.Label labelCountryCode;
        private System.Windows.Forms.Label labelPostage;
        private System.Windows.Forms.Label labelPrintType;
        private System.Windows.Forms.Label labelPaper;
        private System.Windows.Forms.Label labelEnvelope;
        private System.Windows.Forms.Label labelExtras;
        private System.Windows.Forms.Label labelServiceChargeCaption;
        private System.Windows.Forms.Label labelTotalCaption;
        private System.Windows.Forms.TextBox textBoxLoginId;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxReceiverName;
        private System.Windows.Forms.TextBox textBoxAddressLine1;
        private System.Windows.Forms.TextBox textBoxAddressLine2;
        private System.Windows.Forms.TextBox textBoxTownCity;
        private System.Windows.Forms.TextBox textBoxCountyState;
        private System.Windows.Forms.TextBox textBoxPostCode;
        private System.Windows.Forms.NumericUpDown numericCountryCode;
        private System.Windows.Forms.ComboBox comboBoxPostage;
        private System.Windows.Forms.ComboBox comboBoxPrintType;
        private System.Windows.Forms.ComboBox comboBoxPaper;
        private System.Windows.Forms.ComboBox comboBoxEnvelope;
        private System.Windows.Forms.ComboBox comboBoxExtras;
        private System.Windows.Forms.Label labelServiceCharge;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelReply;
    }
}
