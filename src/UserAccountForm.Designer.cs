namespace OutlookAddon
{
    partial class UserAccountForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label UserNameLabel;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Label ResultsPerLoadLabel;
        internal System.Windows.Forms.TextBox UserNameBox;
        internal System.Windows.Forms.TextBox PasswordBox;
        internal System.Windows.Forms.ComboBox ResultsPerLoadList;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelDialogButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.ResultsPerLoadLabel = new System.Windows.Forms.Label();
            this.UserNameBox = new System.Windows.Forms.TextBox();
            this.PasswordBox = new System.Windows.Forms.TextBox();
            this.ResultsPerLoadList = new System.Windows.Forms.ComboBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelDialogButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.Location = new System.Drawing.Point(12, 15);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(110, 20);
            this.UserNameLabel.Text = "E-mail:";
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(12, 45);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(110, 20);
            this.PasswordLabel.Text = "Password:";
            // 
            // ResultsPerLoadLabel
            // 
            this.ResultsPerLoadLabel.Location = new System.Drawing.Point(12, 75);
            this.ResultsPerLoadLabel.Name = "ResultsPerLoadLabel";
            this.ResultsPerLoadLabel.Size = new System.Drawing.Size(110, 20);
            this.ResultsPerLoadLabel.Text = "Results per load:";
            // 
            // UserNameBox
            // 
            this.UserNameBox.Location = new System.Drawing.Point(128, 12);
            this.UserNameBox.Name = "UserNameBox";
            this.UserNameBox.Size = new System.Drawing.Size(220, 20);
            this.UserNameBox.TabIndex = 0;
            // 
            // PasswordBox
            // 
            this.PasswordBox.Location = new System.Drawing.Point(128, 42);
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.Size = new System.Drawing.Size(220, 20);
            this.PasswordBox.TabIndex = 1;
            this.PasswordBox.UseSystemPasswordChar = true;
            // 
            // ResultsPerLoadList
            // 
            this.ResultsPerLoadList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResultsPerLoadList.Items.AddRange(new object[] {"10", "25", "50", "100"});
            this.ResultsPerLoadList.Location = new System.Drawing.Point(128, 72);
            this.ResultsPerLoadList.Name = "ResultsPerLoadList";
            this.ResultsPerLoadList.Size = new System.Drawing.Size(80, 21);
            this.ResultsPerLoadList.TabIndex = 2;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(192, 110);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelDialogButton.Location = new System.Drawing.Point(273, 110);
            this.CancelDialogButton.Name = "CancelDialogButton";
            this.CancelDialogButton.Size = new System.Drawing.Size(75, 23);
            this.CancelDialogButton.TabIndex = 4;
            this.CancelDialogButton.Text = "Cancel";
            // 
            // UserAccountForm
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.CancelDialogButton;
            this.ClientSize = new System.Drawing.Size(360, 145);
            this.Controls.Add(this.UserNameLabel);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.ResultsPerLoadLabel);
            this.Controls.Add(this.UserNameBox);
            this.Controls.Add(this.PasswordBox);
            this.Controls.Add(this.ResultsPerLoadList);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelDialogButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAccountForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Account Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
