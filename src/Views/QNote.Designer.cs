#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QRun
{
    public partial class QNote : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox noteBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.noteBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // noteBox
            // 
            this.noteBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteBox.Location = new System.Drawing.Point(0, 0);
            this.noteBox.Multiline = true;
            this.noteBox.Name = "noteBox";
            this.noteBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.noteBox.Size = new System.Drawing.Size(284, 262);
            this.noteBox.TabIndex = 0;
            // 
            // QNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.noteBox);
            this.Name = "QNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Quick Note";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnQNoteClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
