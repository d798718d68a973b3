/*
 * Shows a bar and a message while long work runs. SetValue clamps the value to 0 to 100 and
 * repaints at once with Refresh, so the change shows even while the caller keeps the thread busy.
 * AddValue adds to the stored decimal, so fractional steps add up.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace StatProgram
{
    /// <summary>
    /// A small window with a bar (0 to 100) and a message, shown while long work runs.
    /// </summary>
    public class ProgressForm : Form
    {
        private decimal value = 0m;

        public ProgressForm()
        {
            this.InitializeComponent();
        }

        public void SetValue(decimal newValue, string message)
        {
            // For example, 105 becomes 100 and -3 becomes 0.
            this.value = Math.Max(0m, Math.Min(100m, newValue));
            // The cast truncates, so 33.9 shows as 33 while the full value stays in the field.
            this.pfProgressBar.Value = (int)this.value;
            this.pfMessageLbl.Text = message;
            this.Refresh();
        }

        public void AddValue(decimal amount, string message)
        {
            this.SetValue(this.value + amount, message);
        }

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
            this.pfProgressBar = new System.Windows.Forms.ProgressBar();
            this.pfMessageLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pfProgressBar
            // 
            this.pfProgressBar.Location = new System.Drawing.Point(12, 12);
            this.pfProgressBar.Name = "pfProgressBar";
            this.pfProgressBar.Size = new System.Drawing.Size(340, 23);
            this.pfProgressBar.TabIndex = 0;
            // 
            // pfMessageLbl
            // 
            this.pfMessageLbl.Location = new System.Drawing.Point(12, 42);
            this.pfMessageLbl.Name = "pfMessageLbl";
            this.pfMessageLbl.Size = new System.Drawing.Size(340, 40);
            this.pfMessageLbl.TabIndex = 1;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 90);
            this.ControlBox = false;
            this.Controls.Add(this.pfMessageLbl);
            this.Controls.Add(this.pfProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Working...";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private ProgressBar pfProgressBar;
        private Label pfMessageLbl;
    }
}
