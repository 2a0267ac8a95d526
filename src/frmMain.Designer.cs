namespace LzContacts
{
    partial class frmMain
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
        /// This method is required for Windows Forms designer support.
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblContactTitle = new System.Windows.Forms.Label();
            this.cmbContactNumber = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.eContactMobile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.imgContact = new System.Windows.Forms.PictureBox();
            this.lblImage = new System.Windows.Forms.LinkLabel();
            this.openImage = new System.Windows.Forms.OpenFileDialog();
            this.btnExit = new System.Windows.Forms.Button();
            this.eContactName = new System.Windows.Forms.ComboBox();
            this.lblOutlookId = new System.Windows.Forms.Label();
            this.eContactDomicile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.eContactBureau = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rBureau = new System.Windows.Forms.RadioButton();
            this.rDomicile = new System.Windows.Forms.RadioButton();
            this.rMobile = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblContactTitle
            // 
            this.lblContactTitle.Location = new System.Drawing.Point(3, 20);
            this.lblContactTitle.Name = "lblContactTitle";
            this.lblContactTitle.Size = new System.Drawing.Size(65, 17);
            this.lblContactTitle.Text = "Contact :";
            // 
            // cmbContactNumber
            // 
            this.cmbContactNumber.Location = new System.Drawing.Point(68, 18);
            this.cmbContactNumber.Name = "cmbContactNumber";
            this.cmbContactNumber.Size = new System.Drawing.Size(48, 22);
            this.cmbContactNumber.TabIndex = 1;
            this.cmbContactNumber.SelectedIndexChanged += new System.EventHandler(this.cmbContactNumber_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 19);
            this.label1.Text = "Nom :";
            // 
            // eContactMobile
            // 
            this.eContactMobile.Location = new System.Drawing.Point(68, 74);
            this.eContactMobile.MaxLength = 20;
            this.eContactMobile.Name = "eContactMobile";
            this.eContactMobile.Size = new System.Drawing.Size(131, 21);
            this.eContactMobile.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 19);
            this.label2.Text = "Mobile : ";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(137, 158);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 39);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Appliquer";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imgContact
            // 
            this.imgContact.Location = new System.Drawing.Point(12, 169);
            this.imgContact.Name = "imgContact";
            this.imgContact.Size = new System.Drawing.Size(50, 65);
            this.imgContact.Click += new System.EventHandler(this.lblImage_Click);
            // 
            // lblImage
            // 
            this.lblImage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.lblImage.Location = new System.Drawing.Point(9, 245);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(222, 15);
            this.lblImage.TabIndex = 9;
            this.lblImage.TabStop = false;
            this.lblImage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblImage.Click += new System.EventHandler(this.lblImage_Click);
            // 
            // openImage
            // 
            this.openImage.Filter = "Fichiers JPEG|*.jpg";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(137, 203);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 39);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "Annuler";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // eContactName
            // 
            this.eContactName.Location = new System.Drawing.Point(68, 46);
            this.eContactName.Name = "eContactName";
            this.eContactName.Size = new System.Drawing.Size(163, 22);
            this.eContactName.TabIndex = 15;
            this.eContactName.SelectedIndexChanged += new System.EventHandler(this.eContactName_SelectedIndexChanged);
            // 
            // lblOutlookId
            // 
            this.lblOutlookId.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblOutlookId.ForeColor = System.Drawing.Color.Green;
            this.lblOutlookId.Location = new System.Drawing.Point(12, 152);
            this.lblOutlookId.Name = "lblOutlookId";
            this.lblOutlookId.Size = new System.Drawing.Size(64, 16);
            this.lblOutlookId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblOutlookId.Visible = false;
            // 
            // eContactDomicile
            // 
            this.eContactDomicile.Location = new System.Drawing.Point(68, 101);
            this.eContactDomicile.MaxLength = 20;
            this.eContactDomicile.Name = "eContactDomicile";
            this.eContactDomicile.Size = new System.Drawing.Size(131, 21);
            this.eContactDomicile.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 19);
            this.label3.Text = "Domicile : ";
            // 
            // eContactBureau
            // 
            this.eContactBureau.Location = new System.Drawing.Point(68, 128);
            this.eContactBureau.MaxLength = 20;
            this.eContactBureau.Name = "eContactBureau";
            this.eContactBureau.Size = new System.Drawing.Size(131, 21);
            this.eContactBureau.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 19);
            this.label4.Text = "Bureau : ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rBureau);
            this.panel1.Controls.Add(this.rDomicile);
            this.panel1.Controls.Add(this.rMobile);
            this.panel1.Location = new System.Drawing.Point(205, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(26, 81);
            // 
            // rBureau
            // 
            this.rBureau.Location = new System.Drawing.Point(3, 56);
            this.rBureau.Name = "rBureau";
            this.rBureau.Size = new System.Drawing.Size(19, 20);
            this.rBureau.TabIndex = 2;
            this.rBureau.TabStop = false;
            // 
            // rDomicile
            // 
            this.rDomicile.Location = new System.Drawing.Point(3, 30);
            this.rDomicile.Name = "rDomicile";
            this.rDomicile.Size = new System.Drawing.Size(19, 20);
            this.rDomicile.TabIndex = 1;
            this.rDomicile.TabStop = false;
            // 
            // rMobile
            // 
            this.rMobile.Checked = true;
            this.rMobile.Location = new System.Drawing.Point(3, 5);
            this.rMobile.Name = "rMobile";
            this.rMobile.Size = new System.Drawing.Size(19, 20);
            this.rMobile.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 274);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.eContactBureau);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.eContactDomicile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblOutlookId);
            this.Controls.Add(this.eContactName);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.imgContact);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.eContactMobile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbContactNumber);
            this.Controls.Add(this.lblContactTitle);
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblContactTitle;
        private System.Windows.Forms.ComboBox cmbContactNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox eContactMobile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.PictureBox imgContact;
        private System.Windows.Forms.LinkLabel lblImage;
        private System.Windows.Forms.OpenFileDialog openImage;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox eContactName;
        private System.Windows.Forms.Label lblOutlookId;
        private System.Windows.Forms.TextBox eContactDomicile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox eContactBureau;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rBureau;
        private System.Windows.Forms.RadioButton rDomicile;
        private System.Windows.Forms.RadioButton rMobile;
    }
}
