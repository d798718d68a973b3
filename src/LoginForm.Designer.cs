namespace StatProgram
{
    partial class LoginForm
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
            this.lfLoginBtn = new System.Windows.Forms.Button();
            this.lfUsernameTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lfPasswordTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lfStatFileTB = new System.Windows.Forms.TextBox();
            this.lfLaunchBtn = new System.Windows.Forms.Button();
            this.lfDBCB = new System.Windows.Forms.CheckBox();
            this.lfDBTB = new System.Windows.Forms.TextBox();
            this.DatabaseGrp = new System.Windows.Forms.GroupBox();
            this.lfCreateBtn = new System.Windows.Forms.Button();
            this.lfOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.DatabaseGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lfLoginBtn
            // 
            this.lfLoginBtn.Location = new System.Drawing.Point(273, 181);
            this.lfLoginBtn.Name = "lfLoginBtn";
            this.lfLoginBtn.Size = new System.Drawing.Size(75, 23);
            this.lfLoginBtn.TabIndex = 5;
            this.lfLoginBtn.Text = "Login";
            this.lfLoginBtn.UseVisualStyleBackColor = true;
            this.lfLoginBtn.Click += new System.EventHandler(this.loginBtn_Click);
            // 
            // lfUsernameTB
            // 
            this.lfUsernameTB.Location = new System.Drawing.Point(69, 128);
            this.lfUsernameTB.Name = "lfUsernameTB";
            this.lfUsernameTB.Size = new System.Drawing.Size(95, 20);
            this.lfUsernameTB.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Username";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Password";
            // 
            // lfPasswordTB
            // 
            this.lfPasswordTB.Enabled = false;
            this.lfPasswordTB.Location = new System.Drawing.Point(247, 128);
            this.lfPasswordTB.Name = "lfPasswordTB";
            this.lfPasswordTB.PasswordChar = '*';
            this.lfPasswordTB.Size = new System.Drawing.Size(95, 20);
            this.lfPasswordTB.TabIndex = 3;
            this.lfPasswordTB.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Stat File";
            // 
            // lfStatFileTB
            // 
            this.lfStatFileTB.Location = new System.Drawing.Point(54, 12);
            this.lfStatFileTB.Name = "lfStatFileTB";
            this.lfStatFileTB.Size = new System.Drawing.Size(252, 20);
            this.lfStatFileTB.TabIndex = 6;
            // 
            // lfLaunchBtn
            // 
            this.lfLaunchBtn.Location = new System.Drawing.Point(313, 12);
            this.lfLaunchBtn.Name = "lfLaunchBtn";
            this.lfLaunchBtn.Size = new System.Drawing.Size(35, 20);
            this.lfLaunchBtn.TabIndex = 8;
            this.lfLaunchBtn.Text = "...";
            this.lfLaunchBtn.UseVisualStyleBackColor = true;
            this.lfLaunchBtn.Click += new System.EventHandler(this.lfLaunchBtn_Click);
            // 
            // lfDBCB
            // 
            this.lfDBCB.AutoSize = true;
            this.lfDBCB.Location = new System.Drawing.Point(6, 18);
            this.lfDBCB.Name = "lfDBCB";
            this.lfDBCB.Size = new System.Drawing.Size(204, 17);
            this.lfDBCB.TabIndex = 9;
            this.lfDBCB.Text = "Connect Straight to Database Instead";
            this.lfDBCB.UseVisualStyleBackColor = true;
            this.lfDBCB.CheckedChanged += new System.EventHandler(this.lfDBCB_CheckedChanged);
            // 
            // lfDBTB
            // 
            this.lfDBTB.Enabled = false;
            this.lfDBTB.Location = new System.Drawing.Point(6, 41);
            this.lfDBTB.Name = "lfDBTB";
            this.lfDBTB.Size = new System.Drawing.Size(330, 20);
            this.lfDBTB.TabIndex = 10;
            // 
            // DatabaseGrp
            // 
            this.DatabaseGrp.Controls.Add(this.lfDBCB);
            this.DatabaseGrp.Controls.Add(this.lfDBTB);
            this.DatabaseGrp.Location = new System.Drawing.Point(6, 38);
            this.DatabaseGrp.Name = "DatabaseGrp";
            this.DatabaseGrp.Size = new System.Drawing.Size(342, 68);
            this.DatabaseGrp.TabIndex = 11;
            this.DatabaseGrp.TabStop = false;
            this.DatabaseGrp.Text = "Database";
            // 
            // lfCreateBtn
            // 
            this.lfCreateBtn.Location = new System.Drawing.Point(6, 181);
            this.lfCreateBtn.Name = "lfCreateBtn";
            this.lfCreateBtn.Size = new System.Drawing.Size(125, 23);
            this.lfCreateBtn.TabIndex = 12;
            this.lfCreateBtn.Text = "Create New Stat File";
            this.lfCreateBtn.UseVisualStyleBackColor = true;
            this.lfCreateBtn.Click += new System.EventHandler(this.lfCreateBtn_Click);
            // 
            // lfOpenDialog
            // 
            this.lfOpenDialog.FileName = "openFileDialog1";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.lfLoginBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(355, 207);
            this.Controls.Add(this.lfCreateBtn);
            this.Controls.Add(this.lfLaunchBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lfStatFileTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lfPasswordTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lfUsernameTB);
            this.Controls.Add(this.lfLoginBtn);
            this.Controls.Add(this.DatabaseGrp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Expansion Stats Login";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.DatabaseGrp.ResumeLayout(false);
            this.DatabaseGrp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button lfLoginBtn;
        private System.Windows.Forms.TextBox lfUsernameTB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lfPasswordTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox lfStatFileTB;
        private System.Windows.Forms.Button lfLaunchBtn;
        private System.Windows.Forms.CheckBox lfDBCB;
        private System.Windows.Forms.TextBox lfDBTB;
        private System.Windows.Forms.GroupBox DatabaseGrp;
        private System.Windows.Forms.Button lfCreateBtn;
        private System.Windows.Forms.OpenFileDialog lfOpenDialog;
    }
}
