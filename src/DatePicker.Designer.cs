namespace OutlookAddon
{
    partial class DatePicker
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.MonthCalendar Month_Calendar;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton_;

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
            this.Month_Calendar = new System.Windows.Forms.MonthCalendar();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton_ = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Month_Calendar
            // 
            this.Month_Calendar.Location = new System.Drawing.Point(9, 9);
            this.Month_Calendar.Name = "Month_Calendar";
            this.Month_Calendar.TabIndex = 0;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(9, 180);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            // 
            // CancelButton_
            // 
            this.CancelButton_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton_.Location = new System.Drawing.Point(90, 180);
            this.CancelButton_.Name = "CancelButton_";
            this.CancelButton_.Size = new System.Drawing.Size(75, 23);
            this.CancelButton_.TabIndex = 2;
            this.CancelButton_.Text = "Cancel";
            // 
            // DatePicker
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.CancelButton_;
            this.ClientSize = new System.Drawing.Size(250, 212);
            this.Controls.Add(this.Month_Calendar);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelButton_);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DatePicker";
            this.Text = "Select Date";
            this.ResumeLayout(false);
        }
    }
}
