#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QRun
{
    public partial class Item : UserControl
    {        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox iconBox;
        private System.Windows.Forms.Label itemDescription;
        private System.Windows.Forms.Label itemName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.itemDescription = new System.Windows.Forms.Label();
            this.itemName = new System.Windows.Forms.Label();
            this.iconBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // itemDescription
            // 
            this.itemDescription.AutoSize = true;
            this.itemDescription.Location = new System.Drawing.Point(49, 28);
            this.itemDescription.Name = "itemDescription";
            this.itemDescription.Size = new System.Drawing.Size(90, 13);
            this.itemDescription.TabIndex = 1;
            this.itemDescription.Text = "c:\\Temp\\Note.txt";
            // 
            // itemName
            // 
            this.itemName.AutoSize = true;
            this.itemName.Location = new System.Drawing.Point(49, 9);
            this.itemName.Name = "itemName";
            this.itemName.Size = new System.Drawing.Size(62, 13);
            this.itemName.TabIndex = 2;
            this.itemName.Text = "MagicWord";
            // 
            // iconBox
            // 
            this.iconBox.Image = global::QRun.Properties.Resources.magic_magician_icone_5069_32;
            this.iconBox.InitialImage = null;
            this.iconBox.Location = new System.Drawing.Point(11, 9);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(34, 34);
            this.iconBox.TabIndex = 0;
            this.iconBox.TabStop = false;
            // 
            // Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.itemName);
            this.Controls.Add(this.itemDescription);
            this.Controls.Add(this.iconBox);
            this.DoubleBuffered = true;
            this.Name = "Item";
            this.Size = new System.Drawing.Size(350, 52);
            this.Enter += new System.EventHandler(this.Item_Enter);
            this.Leave += new System.EventHandler(this.Item_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
