namespace DataTest
{
    partial class Settings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.lbldevicename = new System.Windows.Forms.Label();
            this.txtdevicename = new System.Windows.Forms.TextBox();
            this.lblstartdate = new System.Windows.Forms.Label();
            this.txtstartdate = new System.Windows.Forms.TextBox();
            this.lblstarttime = new System.Windows.Forms.Label();
            this.txtstarttime = new System.Windows.Forms.TextBox();
            this.lblinterval = new System.Windows.Forms.Label();
            this.txtinterval = new System.Windows.Forms.TextBox();
            this.lblerase = new System.Windows.Forms.Label();
            this.cboerase = new System.Windows.Forms.ComboBox();
            this.lblunit = new System.Windows.Forms.Label();
            this.cbounit = new System.Windows.Forms.ComboBox();
            this.lbllanguage = new System.Windows.Forms.Label();
            this.cbolanguage = new System.Windows.Forms.ComboBox();
            this.lblcycle = new System.Windows.Forms.Label();
            this.cbocycle = new System.Windows.Forms.ComboBox();
            this.lblhalarm = new System.Windows.Forms.Label();
            this.txthalarm = new System.Windows.Forms.TextBox();
            this.txthhysteretic = new System.Windows.Forms.TextBox();
            this.lbllalarm = new System.Windows.Forms.Label();
            this.txtlalarm = new System.Windows.Forms.TextBox();
            this.txtlhysteretic = new System.Windows.Forms.TextBox();
            this.lblincalibration = new System.Windows.Forms.Label();
            this.txtintemp = new System.Windows.Forms.TextBox();
            this.txtinhumi = new System.Windows.Forms.TextBox();
            this.lblsoftlanguage = new System.Windows.Forms.Label();
            this.cbosoftlanguage = new System.Windows.Forms.ComboBox();
            this.lblprobeindex = new System.Windows.Forms.Label();
            this.txtprobeindex = new System.Windows.Forms.TextBox();
            this.lblouter = new System.Windows.Forms.Label();
            this.dgvouter = new System.Windows.Forms.DataGridView();
            this.colprobe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coltemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colhumi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnsave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvouter)).BeginInit();
            this.SuspendLayout();
            // 
            // lbldevicename
            // 
            resources.ApplyResources(this.lbldevicename, "lbldevicename");
            this.lbldevicename.Name = "lbldevicename";
            // 
            // txtdevicename
            // 
            resources.ApplyResources(this.txtdevicename, "txtdevicename");
            this.txtdevicename.Name = "txtdevicename";
            this.txtdevicename.ReadOnly = true;
            // 
            // lblstartdate
            // 
            resources.ApplyResources(this.lblstartdate, "lblstartdate");
            this.lblstartdate.Name = "lblstartdate";
            // 
            // txtstartdate
            // 
            resources.ApplyResources(this.txtstartdate, "txtstartdate");
            this.txtstartdate.Name = "txtstartdate";
            // 
            // lblstarttime
            // 
            resources.ApplyResources(this.lblstarttime, "lblstarttime");
            this.lblstarttime.Name = "lblstarttime";
            // 
            // txtstarttime
            // 
            resources.ApplyResources(this.txtstarttime, "txtstarttime");
            this.txtstarttime.Name = "txtstarttime";
            // 
            // lblinterval
            // 
            resources.ApplyResources(this.lblinterval, "lblinterval");
            this.lblinterval.Name = "lblinterval";
            // 
            // txtinterval
            // 
            resources.ApplyResources(this.txtinterval, "txtinterval");
            this.txtinterval.Name = "txtinterval";
            // 
            // lblerase
            // 
            resources.ApplyResources(this.lblerase, "lblerase");
            this.lblerase.Name = "lblerase";
            // 
            // cboerase
            // 
            resources.ApplyResources(this.cboerase, "cboerase");
            this.cboerase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboerase.FormattingEnabled = true;
            this.cboerase.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.cboerase.Name = "cboerase";
            // 
            // lblunit
            // 
            resources.ApplyResources(this.lblunit, "lblunit");
            this.lblunit.Name = "lblunit";
            // 
            // cbounit
            // 
            resources.ApplyResources(this.cbounit, "cbounit");
            this.cbounit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbounit.FormattingEnabled = true;
            this.cbounit.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbounit.Name = "cbounit";
            // 
            // lbllanguage
            // 
            resources.ApplyResources(this.lbllanguage, "lbllanguage");
            this.lbllanguage.Name = "lbllanguage";
            // 
            // cbolanguage
            // 
            resources.ApplyResources(this.cbolanguage, "cbolanguage");
            this.cbolanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbolanguage.FormattingEnabled = true;
            this.cbolanguage.Items.AddRange(new object[] {
            "E",
            "C"});
            this.cbolanguage.Name = "cbolanguage";
            // 
            // lblcycle
            // 
            resources.ApplyResources(this.lblcycle, "lblcycle");
            this.lblcycle.Name = "lblcycle";
            // 
            // cbocycle
            // 
            resources.ApplyResources(this.cbocycle, "cbocycle");
            this.cbocycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbocycle.FormattingEnabled = true;
            this.cbocycle.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.cbocycle.Name = "cbocycle";
            // 
            // lblhalarm
            // 
            resources.ApplyResources(this.lblhalarm, "lblhalarm");
            this.lblhalarm.Name = "lblhalarm";
            // 
            // txthalarm
            // 
            resources.ApplyResources(this.txthalarm, "txthalarm");
            this.txthalarm.Name = "txthalarm";
            // 
            // txthhysteretic
            // 
            resources.ApplyResources(this.txthhysteretic, "txthhysteretic");
            this.txthhysteretic.Name = "txthhysteretic";
            // 
            // lbllalarm
            // 
            resources.ApplyResources(this.lbllalarm, "lbllalarm");
            this.lbllalarm.Name = "lbllalarm";
            // 
            // txtlalarm
            // 
            resources.ApplyResources(this.txtlalarm, "txtlalarm");
            this.txtlalarm.Name = "txtlalarm";
            // 
            // txtlhysteretic
            // 
            resources.ApplyResources(this.txtlhysteretic, "txtlhysteretic");
            this.txtlhysteretic.Name = "txtlhysteretic";
            // 
            // lblincalibration
            // 
            resources.ApplyResources(this.lblincalibration, "lblincalibration");
            this.lblincalibration.Name = "lblincalibration";
            // 
            // txtintemp
            // 
            resources.ApplyResources(this.txtintemp, "txtintemp");
            this.txtintemp.Name = "txtintemp";
            // 
            // txtinhumi
            // 
            resources.ApplyResources(this.txtinhumi, "txtinhumi");
            this.txtinhumi.Name = "txtinhumi";
            // 
            // lblsoftlanguage
            // 
            resources.ApplyResources(this.lblsoftlanguage, "lblsoftlanguage");
            this.lblsoftlanguage.Name = "lblsoftlanguage";
            // 
            // cbosoftlanguage
            // 
            resources.ApplyResources(this.cbosoftlanguage, "cbosoftlanguage");
            this.cbosoftlanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosoftlanguage.FormattingEnabled = true;
            this.cbosoftlanguage.Items.AddRange(new object[] {
            "English",
            "中文"});
            this.cbosoftlanguage.Name = "cbosoftlanguage";
            // 
            // lblprobeindex
            // 
            resources.ApplyResources(this.lblprobeindex, "lblprobeindex");
            this.lblprobeindex.Name = "lblprobeindex";
            // 
            // txtprobeindex
            // 
            resources.ApplyResources(this.txtprobeindex, "txtprobeindex");
            this.txtprobeindex.Name = "txtprobeindex";
            // 
            // lblouter
            // 
            resources.ApplyResources(this.lblouter, "lblouter");
            this.lblouter.Name = "lblouter";
            // 
            // dgvouter
            // 
            resources.ApplyResources(this.dgvouter, "dgvouter");
            this.dgvouter.AllowUserToAddRows = false;
            this.dgvouter.AllowUserToDeleteRows = false;
            this.dgvouter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvouter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colprobe,
            this.coltemp,
            this.colhumi});
            this.dgvouter.Name = "dgvouter";
            // 
            // colprobe
            // 
            resources.ApplyResources(this.colprobe, "colprobe");
            this.colprobe.Name = "colprobe";
            this.colprobe.ReadOnly = true;
            // 
            // coltemp
            // 
            resources.ApplyResources(this.coltemp, "coltemp");
            this.coltemp.Name = "coltemp";
            // 
            // colhumi
            // 
            resources.ApplyResources(this.colhumi, "colhumi");
            this.colhumi.Name = "colhumi";
            // 
            // btnsave
            // 
            resources.ApplyResources(this.btnsave, "btnsave");
            this.btnsave.Name = "btnsave";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // Settings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.dgvouter);
            this.Controls.Add(this.lblouter);
            this.Controls.Add(this.txtprobeindex);
            this.Controls.Add(this.lblprobeindex);
            this.Controls.Add(this.cbosoftlanguage);
            this.Controls.Add(this.lblsoftlanguage);
            this.Controls.Add(this.txtinhumi);
            this.Controls.Add(this.txtintemp);
            this.Controls.Add(this.lblincalibration);
            this.Controls.Add(this.txtlhysteretic);
            this.Controls.Add(this.txtlalarm);
            this.Controls.Add(this.lbllalarm);
            this.Controls.Add(this.txthhysteretic);
            this.Controls.Add(this.txthalarm);
            this.Controls.Add(this.lblhalarm);
            this.Controls.Add(this.cbocycle);
            this.Controls.Add(this.lblcycle);
            this.Controls.Add(this.cbolanguage);
            this.Controls.Add(this.lbllanguage);
            this.Controls.Add(this.cbounit);
            this.Controls.Add(this.lblunit);
            this.Controls.Add(this.cboerase);
            this.Controls.Add(this.lblerase);
            this.Controls.Add(this.txtinterval);
            this.Controls.Add(this.lblinterval);
            this.Controls.Add(this.txtstarttime);
            this.Controls.Add(this.lblstarttime);
            this.Controls.Add(this.txtstartdate);
            this.Controls.Add(this.lblstartdate);
            this.Controls.Add(this.txtdevicename);
            this.Controls.Add(this.lbldevicename);
            this.Name = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvouter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbldevicename;
        private System.Windows.Forms.TextBox txtdevicename;
        private System.Windows.Forms.Label lblstartdate;
        private System.Windows.Forms.TextBox txtstartdate;
        private System.Windows.Forms.Label lblstarttime;
        private System.Windows.Forms.TextBox txtstarttime;
        private System.Windows.Forms.Label lblinterval;
        private System.Windows.Forms.TextBox txtinterval;
        private System.Windows.Forms.Label lblerase;
        private System.Windows.Forms.ComboBox cboerase;
        private System.Windows.Forms.Label lblunit;
        private System.Windows.Forms.ComboBox cbounit;
        private System.Windows.Forms.Label lbllanguage;
        private System.Windows.Forms.ComboBox cbolanguage;
        private System.Windows.Forms.Label lblcycle;
        private System.Windows.Forms.ComboBox cbocycle;
        private System.Windows.Forms.Label lblhalarm;
        private System.Windows.Forms.TextBox txthalarm;
        private System.Windows.Forms.TextBox txthhysteretic;
        private System.Windows.Forms.Label lbllalarm;
        private System.Windows.Forms.TextBox txtlalarm;
        private System.Windows.Forms.TextBox txtlhysteretic;
        private System.Windows.Forms.Label lblincalibration;
        private System.Windows.Forms.TextBox txtintemp;
        private System.Windows.Forms.TextBox txtinhumi;
        private System.Windows.Forms.Label lblsoftlanguage;
        private System.Windows.Forms.ComboBox cbosoftlanguage;
        private System.Windows.Forms.Label lblprobeindex;
        private System.Windows.Forms.TextBox txtprobeindex;
        private System.Windows.Forms.Label lblouter;
        private System.Windows.Forms.DataGridView dgvouter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colprobe;
        private System.Windows.Forms.DataGridViewTextBoxColumn coltemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colhumi;
        private System.Windows.Forms.Button btnsave;
    }
}
