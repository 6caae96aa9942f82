namespace CyroBex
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rdo_all = new System.Windows.Forms.RadioButton();
            this.rdo_each = new System.Windows.Forms.RadioButton();
            this.pnl_all = new System.Windows.Forms.Panel();
            this.btn_All = new System.Windows.Forms.Button();
            this.pnl_each = new System.Windows.Forms.Panel();
            this.chkImgProcessSoft = new System.Windows.Forms.CheckBox();
            this.btnImgProcessSoft = new System.Windows.Forms.Button();
            this.chkOEM = new System.Windows.Forms.CheckBox();
            this.btnOEM = new System.Windows.Forms.Button();
            this.chkPCSettings = new System.Windows.Forms.CheckBox();
            this.chkHasp = new System.Windows.Forms.CheckBox();
            this.chkCamAdmin = new System.Windows.Forms.CheckBox();
            this.btnPCSettings = new System.Windows.Forms.Button();
            this.btnCamAdmin = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnHasp = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl_all.SuspendLayout();
            this.pnl_each.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // rdo_all
            // 
            resources.ApplyResources(this.rdo_all, "rdo_all");
            this.rdo_all.Checked = true;
            this.rdo_all.Name = "rdo_all";
            this.rdo_all.TabStop = true;
            this.rdo_all.UseVisualStyleBackColor = true;
            this.rdo_all.CheckedChanged += new System.EventHandler(this.rdo_all_CheckedChanged);
            // 
            // rdo_each
            // 
            resources.ApplyResources(this.rdo_each, "rdo_each");
            this.rdo_each.Name = "rdo_each";
            this.rdo_each.UseVisualStyleBackColor = true;
            this.rdo_each.CheckedChanged += new System.EventHandler(this.rdo_all_CheckedChanged);
            // 
            // pnl_all
            // 
            resources.ApplyResources(this.pnl_all, "pnl_all");
            this.pnl_all.Controls.Add(this.btn_All);
            this.pnl_all.Name = "pnl_all";
            // 
            // btn_All
            // 
            resources.ApplyResources(this.btn_All, "btn_All");
            this.btn_All.Name = "btn_All";
            this.btn_All.UseVisualStyleBackColor = false;
            this.btn_All.Click += new System.EventHandler(this.btn_All_Click);
            // 
            // pnl_each
            // 
            resources.ApplyResources(this.pnl_each, "pnl_each");
            this.pnl_each.Controls.Add(this.chkImgProcessSoft);
            this.pnl_each.Controls.Add(this.btnImgProcessSoft);
            this.pnl_each.Controls.Add(this.chkOEM);
            this.pnl_each.Controls.Add(this.btnOEM);
            this.pnl_each.Controls.Add(this.chkPCSettings);
            this.pnl_each.Controls.Add(this.chkHasp);
            this.pnl_each.Controls.Add(this.chkCamAdmin);
            this.pnl_each.Controls.Add(this.btnPCSettings);
            this.pnl_each.Controls.Add(this.btnCamAdmin);
            this.pnl_each.Controls.Add(this.label2);
            this.pnl_each.Controls.Add(this.btnHasp);
            this.pnl_each.Controls.Add(this.label3);
            this.pnl_each.Controls.Add(this.label1);
            this.pnl_each.Name = "pnl_each";
            // 
            // chkImgProcessSoft
            // 
            resources.ApplyResources(this.chkImgProcessSoft, "chkImgProcessSoft");
            this.chkImgProcessSoft.AutoCheck = false;
            this.chkImgProcessSoft.Name = "chkImgProcessSoft";
            this.chkImgProcessSoft.UseVisualStyleBackColor = true;
            // 
            // btnImgProcessSoft
            // 
            resources.ApplyResources(this.btnImgProcessSoft, "btnImgProcessSoft");
            this.btnImgProcessSoft.Name = "btnImgProcessSoft";
            this.btnImgProcessSoft.UseVisualStyleBackColor = false;
            this.btnImgProcessSoft.Click += new System.EventHandler(this.btnImgProcessSoft_Click);
            // 
            // chkOEM
            // 
            resources.ApplyResources(this.chkOEM, "chkOEM");
            this.chkOEM.AutoCheck = false;
            this.chkOEM.Name = "chkOEM";
            this.chkOEM.UseVisualStyleBackColor = true;
            // 
            // btnOEM
            // 
            resources.ApplyResources(this.btnOEM, "btnOEM");
            this.btnOEM.Name = "btnOEM";
            this.btnOEM.UseVisualStyleBackColor = false;
            this.btnOEM.Click += new System.EventHandler(this.btnOEM_Click);
            // 
            // chkPCSettings
            // 
            resources.ApplyResources(this.chkPCSettings, "chkPCSettings");
            this.chkPCSettings.AutoCheck = false;
            this.chkPCSettings.Name = "chkPCSettings";
            this.chkPCSettings.UseVisualStyleBackColor = true;
            // 
            // chkHasp
            // 
            resources.ApplyResources(this.chkHasp, "chkHasp");
            this.chkHasp.AutoCheck = false;
            this.chkHasp.Name = "chkHasp";
            this.chkHasp.UseVisualStyleBackColor = true;
            // 
            // chkCamAdmin
            // 
            resources.ApplyResources(this.chkCamAdmin, "chkCamAdmin");
            this.chkCamAdmin.AutoCheck = false;
            this.chkCamAdmin.Name = "chkCamAdmin";
            this.chkCamAdmin.UseVisualStyleBackColor = true;
            // 
            // btnPCSettings
            // 
            resources.ApplyResources(this.btnPCSettings, "btnPCSettings");
            this.btnPCSettings.Name = "btnPCSettings";
            this.btnPCSettings.UseVisualStyleBackColor = false;
            this.btnPCSettings.Click += new System.EventHandler(this.btnPCSettings_Click);
            // 
            // btnCamAdmin
            // 
            resources.ApplyResources(this.btnCamAdmin, "btnCamAdmin");
            this.btnCamAdmin.Name = "btnCamAdmin";
            this.btnCamAdmin.UseVisualStyleBackColor = false;
            this.btnCamAdmin.Click += new System.EventHandler(this.btnCamAdmin_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnHasp
            // 
            resources.ApplyResources(this.btnHasp, "btnHasp");
            this.btnHasp.Name = "btnHasp";
            this.btnHasp.UseVisualStyleBackColor = false;
            this.btnHasp.Click += new System.EventHandler(this.btnHasp_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.rdo_each);
            this.Controls.Add(this.rdo_all);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnl_each);
            this.Controls.Add(this.pnl_all);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl_all.ResumeLayout(false);
            this.pnl_each.ResumeLayout(false);
            this.pnl_each.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rdo_all;
        private System.Windows.Forms.RadioButton rdo_each;
        private System.Windows.Forms.Panel pnl_all;
        private System.Windows.Forms.Panel pnl_each;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btn_All;
        private System.Windows.Forms.CheckBox chkPCSettings;
        private System.Windows.Forms.CheckBox chkHasp;
        private System.Windows.Forms.CheckBox chkCamAdmin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPCSettings;
        private System.Windows.Forms.Button btnHasp;
        private System.Windows.Forms.Button btnCamAdmin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkOEM;
        private System.Windows.Forms.Button btnOEM;
        private System.Windows.Forms.CheckBox chkImgProcessSoft;
        private System.Windows.Forms.Button btnImgProcessSoft;
    }
}
