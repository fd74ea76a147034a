namespace DataTest
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.selectTheDeviceLetterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblmaxhumitime = new System.Windows.Forms.Label();
            this.lblminhumitime = new System.Windows.Forms.Label();
            this.lblmaxhumitext = new System.Windows.Forms.Label();
            this.lblminhumi = new System.Windows.Forms.Label();
            this.lblminhumitext = new System.Windows.Forms.Label();
            this.lblavghumitext = new System.Windows.Forms.Label();
            this.lblmaxhumi = new System.Windows.Forms.Label();
            this.lblavghumi = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblshowtext = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblunittext = new System.Windows.Forms.Label();
            this.lblcount = new System.Windows.Forms.Label();
            this.lblrecordcounttext = new System.Windows.Forms.Label();
            this.lblendtime = new System.Windows.Forms.Label();
            this.lblbegintime = new System.Windows.Forms.Label();
            this.lblendtimetext = new System.Windows.Forms.Label();
            this.lblbegintimetext = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblmaxtemptime = new System.Windows.Forms.Label();
            this.lblmaxtemp = new System.Windows.Forms.Label();
            this.lblmaxtemptext = new System.Windows.Forms.Label();
            this.lblmintemptext = new System.Windows.Forms.Label();
            this.lblavgtemptext = new System.Windows.Forms.Label();
            this.lblmintemp = new System.Windows.Forms.Label();
            this.lblmintemptime = new System.Windows.Forms.Label();
            this.lblavgtemp = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectTheDeviceLetterToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.dataLogToolStripMenuItem,
            this.dataCurveToolStripMenuItem,
            this.deviceInfoToolStripMenuItem,
            this.updateDeviceToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // selectTheDeviceLetterToolStripMenuItem
            // 
            resources.ApplyResources(this.selectTheDeviceLetterToolStripMenuItem, "selectTheDeviceLetterToolStripMenuItem");
            this.selectTheDeviceLetterToolStripMenuItem.Name = "selectTheDeviceLetterToolStripMenuItem";
            this.selectTheDeviceLetterToolStripMenuItem.Click += new System.EventHandler(this.selectTheDeviceLetterToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // dataLogToolStripMenuItem
            // 
            resources.ApplyResources(this.dataLogToolStripMenuItem, "dataLogToolStripMenuItem");
            this.dataLogToolStripMenuItem.Name = "dataLogToolStripMenuItem";
            this.dataLogToolStripMenuItem.Click += new System.EventHandler(this.dataLogToolStripMenuItem_Click);
            // 
            // dataCurveToolStripMenuItem
            // 
            resources.ApplyResources(this.dataCurveToolStripMenuItem, "dataCurveToolStripMenuItem");
            this.dataCurveToolStripMenuItem.Name = "dataCurveToolStripMenuItem";
            this.dataCurveToolStripMenuItem.Click += new System.EventHandler(this.dataCurveToolStripMenuItem_Click);
            // 
            // deviceInfoToolStripMenuItem
            // 
            resources.ApplyResources(this.deviceInfoToolStripMenuItem, "deviceInfoToolStripMenuItem");
            this.deviceInfoToolStripMenuItem.Name = "deviceInfoToolStripMenuItem";
            this.deviceInfoToolStripMenuItem.Click += new System.EventHandler(this.deviceInfoToolStripMenuItem_Click);
            // 
            // updateDeviceToolStripMenuItem
            // 
            resources.ApplyResources(this.updateDeviceToolStripMenuItem, "updateDeviceToolStripMenuItem");
            this.updateDeviceToolStripMenuItem.Name = "updateDeviceToolStripMenuItem";
            this.updateDeviceToolStripMenuItem.Click += new System.EventHandler(this.updateDeviceToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Name = "panel1";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.lblmaxhumitime);
            this.panel5.Controls.Add(this.lblminhumitime);
            this.panel5.Controls.Add(this.lblmaxhumitext);
            this.panel5.Controls.Add(this.lblminhumi);
            this.panel5.Controls.Add(this.lblminhumitext);
            this.panel5.Controls.Add(this.lblavghumitext);
            this.panel5.Controls.Add(this.lblmaxhumi);
            this.panel5.Controls.Add(this.lblavghumi);
            this.panel5.Name = "panel5";
            // 
            // lblmaxhumitime
            // 
            resources.ApplyResources(this.lblmaxhumitime, "lblmaxhumitime");
            this.lblmaxhumitime.ForeColor = System.Drawing.Color.Green;
            this.lblmaxhumitime.Name = "lblmaxhumitime";
            // 
            // lblminhumitime
            // 
            resources.ApplyResources(this.lblminhumitime, "lblminhumitime");
            this.lblminhumitime.ForeColor = System.Drawing.Color.Green;
            this.lblminhumitime.Name = "lblminhumitime";
            // 
            // lblmaxhumitext
            // 
            resources.ApplyResources(this.lblmaxhumitext, "lblmaxhumitext");
            this.lblmaxhumitext.Name = "lblmaxhumitext";
            // 
            // lblminhumi
            // 
            resources.ApplyResources(this.lblminhumi, "lblminhumi");
            this.lblminhumi.ForeColor = System.Drawing.Color.Red;
            this.lblminhumi.Name = "lblminhumi";
            // 
            // lblminhumitext
            // 
            resources.ApplyResources(this.lblminhumitext, "lblminhumitext");
            this.lblminhumitext.Name = "lblminhumitext";
            // 
            // lblavghumitext
            // 
            resources.ApplyResources(this.lblavghumitext, "lblavghumitext");
            this.lblavghumitext.Name = "lblavghumitext";
            // 
            // lblmaxhumi
            // 
            resources.ApplyResources(this.lblmaxhumi, "lblmaxhumi");
            this.lblmaxhumi.ForeColor = System.Drawing.Color.Red;
            this.lblmaxhumi.Name = "lblmaxhumi";
            // 
            // lblavghumi
            // 
            resources.ApplyResources(this.lblavghumi, "lblavghumi");
            this.lblavghumi.ForeColor = System.Drawing.Color.Red;
            this.lblavghumi.Name = "lblavghumi";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblshowtext);
            this.panel4.Name = "panel4";
            // 
            // lblshowtext
            // 
            resources.ApplyResources(this.lblshowtext, "lblshowtext");
            this.lblshowtext.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblshowtext.Name = "lblshowtext";
            this.lblshowtext.ReadOnly = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblUnit);
            this.panel2.Controls.Add(this.lblunittext);
            this.panel2.Controls.Add(this.lblcount);
            this.panel2.Controls.Add(this.lblrecordcounttext);
            this.panel2.Controls.Add(this.lblendtime);
            this.panel2.Controls.Add(this.lblbegintime);
            this.panel2.Controls.Add(this.lblendtimetext);
            this.panel2.Controls.Add(this.lblbegintimetext);
            this.panel2.Name = "panel2";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // lblunittext
            // 
            resources.ApplyResources(this.lblunittext, "lblunittext");
            this.lblunittext.Name = "lblunittext";
            // 
            // lblcount
            // 
            resources.ApplyResources(this.lblcount, "lblcount");
            this.lblcount.Name = "lblcount";
            // 
            // lblrecordcounttext
            // 
            resources.ApplyResources(this.lblrecordcounttext, "lblrecordcounttext");
            this.lblrecordcounttext.Name = "lblrecordcounttext";
            // 
            // lblendtime
            // 
            resources.ApplyResources(this.lblendtime, "lblendtime");
            this.lblendtime.ForeColor = System.Drawing.Color.Green;
            this.lblendtime.Name = "lblendtime";
            // 
            // lblbegintime
            // 
            resources.ApplyResources(this.lblbegintime, "lblbegintime");
            this.lblbegintime.ForeColor = System.Drawing.Color.Green;
            this.lblbegintime.Name = "lblbegintime";
            // 
            // lblendtimetext
            // 
            resources.ApplyResources(this.lblendtimetext, "lblendtimetext");
            this.lblendtimetext.Name = "lblendtimetext";
            // 
            // lblbegintimetext
            // 
            resources.ApplyResources(this.lblbegintimetext, "lblbegintimetext");
            this.lblbegintimetext.Name = "lblbegintimetext";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.lblmaxtemptime);
            this.panel3.Controls.Add(this.lblmaxtemp);
            this.panel3.Controls.Add(this.lblmaxtemptext);
            this.panel3.Controls.Add(this.lblmintemptext);
            this.panel3.Controls.Add(this.lblavgtemptext);
            this.panel3.Controls.Add(this.lblmintemp);
            this.panel3.Controls.Add(this.lblmintemptime);
            this.panel3.Controls.Add(this.lblavgtemp);
            this.panel3.Name = "panel3";
            // 
            // lblmaxtemptime
            // 
            resources.ApplyResources(this.lblmaxtemptime, "lblmaxtemptime");
            this.lblmaxtemptime.ForeColor = System.Drawing.Color.Green;
            this.lblmaxtemptime.Name = "lblmaxtemptime";
            // 
            // lblmaxtemp
            // 
            resources.ApplyResources(this.lblmaxtemp, "lblmaxtemp");
            this.lblmaxtemp.ForeColor = System.Drawing.Color.Red;
            this.lblmaxtemp.Name = "lblmaxtemp";
            // 
            // lblmaxtemptext
            // 
            resources.ApplyResources(this.lblmaxtemptext, "lblmaxtemptext");
            this.lblmaxtemptext.Name = "lblmaxtemptext";
            // 
            // lblmintemptext
            // 
            resources.ApplyResources(this.lblmintemptext, "lblmintemptext");
            this.lblmintemptext.Name = "lblmintemptext";
            // 
            // lblavgtemptext
            // 
            resources.ApplyResources(this.lblavgtemptext, "lblavgtemptext");
            this.lblavgtemptext.Name = "lblavgtemptext";
            // 
            // lblmintemp
            // 
            resources.ApplyResources(this.lblmintemp, "lblmintemp");
            this.lblmintemp.ForeColor = System.Drawing.Color.Red;
            this.lblmintemp.Name = "lblmintemp";
            // 
            // lblmintemptime
            // 
            resources.ApplyResources(this.lblmintemptime, "lblmintemptime");
            this.lblmintemptime.ForeColor = System.Drawing.Color.Green;
            this.lblmintemptime.Name = "lblmintemptime";
            // 
            // lblavgtemp
            // 
            resources.ApplyResources(this.lblavgtemp, "lblavgtemp");
            this.lblavgtemp.ForeColor = System.Drawing.Color.Red;
            this.lblavgtemp.Name = "lblavgtemp";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem selectTheDeviceLetterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataCurveToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblavghumitext;
        private System.Windows.Forms.Label lblminhumitext;
        private System.Windows.Forms.Label lblmaxhumitext;
        private System.Windows.Forms.Label lblavgtemptext;
        private System.Windows.Forms.Label lblmintemptext;
        private System.Windows.Forms.Label lblmaxtemptext;
        public System.Windows.Forms.Label lblavghumi;
        public System.Windows.Forms.Label lblminhumi;
        public System.Windows.Forms.Label lblmaxhumi;
        public System.Windows.Forms.Label lblavgtemp;
        public System.Windows.Forms.Label lblmintemp;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem deviceInfoToolStripMenuItem;
        private System.Windows.Forms.Timer timer1; 
        public System.Windows.Forms.Label lblminhumitime;
        public System.Windows.Forms.Label lblmintemptime;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblbegintimetext;
        private System.Windows.Forms.Label lblendtimetext;
        public System.Windows.Forms.Label lblendtime;
        public System.Windows.Forms.Label lblbegintime;
        private System.Windows.Forms.Label lblrecordcounttext;
        public System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.ToolStripMenuItem updateDeviceToolStripMenuItem;
        private System.Windows.Forms.Label lblunittext;
        public System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        public System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.RichTextBox lblshowtext;
        public System.Windows.Forms.Label lblmaxtemp;
        public System.Windows.Forms.Label lblmaxtemptime;
        public System.Windows.Forms.Label lblmaxhumitime;
       
     }
}
