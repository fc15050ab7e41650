#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QRun.UserControls
{
    public partial class ResultList : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel resultPanel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label selectedItemLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.resultPanel = new System.Windows.Forms.Panel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.selectedItemLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultPanel
            // 
            this.resultPanel.AutoScroll = true;
            this.resultPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.resultPanel.Location = new System.Drawing.Point(3, 17);
            this.resultPanel.Name = "resultPanel";
            this.resultPanel.Size = new System.Drawing.Size(344, 213);
            this.resultPanel.TabIndex = 0;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.DimGray;
            this.headerPanel.Controls.Add(this.selectedItemLabel);
            this.headerPanel.Controls.Add(this.totalLabel);
            this.headerPanel.Controls.Add(this.countLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(350, 14);
            this.headerPanel.TabIndex = 2;
            // 
            // selectedItemLabel
            // 
            this.selectedItemLabel.AutoSize = true;
            this.selectedItemLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.selectedItemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedItemLabel.ForeColor = System.Drawing.Color.LightGray;
            this.selectedItemLabel.Location = new System.Drawing.Point(350, 0);
            this.selectedItemLabel.Name = "selectedItemLabel";
            this.selectedItemLabel.Size = new System.Drawing.Size(0, 12);
            this.selectedItemLabel.TabIndex = 2;
            this.selectedItemLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // totalLabel
            // 
            this.totalLabel.AutoSize = true;
            this.totalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalLabel.ForeColor = System.Drawing.Color.LightGray;
            this.totalLabel.Location = new System.Drawing.Point(5, 0);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(25, 12);
            this.totalLabel.TabIndex = 1;
            this.totalLabel.Text = "Total";
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.countLabel.ForeColor = System.Drawing.Color.LightGray;
            this.countLabel.Location = new System.Drawing.Point(32, 0);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(23, 12);
            this.countLabel.TabIndex = 0;
            this.countLabel.Text = "1/50";
            // 
            // ResultList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.resultPanel);
            this.DoubleBuffered = true;
            this.Name = "ResultList";
            this.Size = new System.Drawing.Size(350, 236);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
