#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QRun
{
    public partial class SetupForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage manageTab;
        private System.Windows.Forms.TabPage helpTab;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameBox;
        private System.Windows.Forms.Label fileNameOrURLLabel;
        private System.Windows.Forms.TextBox fileNameOrURLBox;
        private System.Windows.Forms.Label workingDirLabel;
        private System.Windows.Forms.TextBox workingDirBox;
        private System.Windows.Forms.Label parametersLabel;
        private System.Windows.Forms.TextBox parametersBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Label helpLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.manageTab = new System.Windows.Forms.TabPage();
            this.helpTab = new System.Windows.Forms.TabPage();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.fileNameOrURLLabel = new System.Windows.Forms.Label();
            this.fileNameOrURLBox = new System.Windows.Forms.TextBox();
            this.workingDirLabel = new System.Windows.Forms.Label();
            this.workingDirBox = new System.Windows.Forms.TextBox();
            this.parametersLabel = new System.Windows.Forms.Label();
            this.parametersBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.helpLabel = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.manageTab.SuspendLayout();
            this.helpTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.manageTab);
            this.tabControl.Controls.Add(this.helpTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(384, 262);
            this.tabControl.TabIndex = 0;
            // 
            // manageTab
            // 
            this.manageTab.Controls.Add(this.nameLabel);
            this.manageTab.Controls.Add(this.nameBox);
            this.manageTab.Controls.Add(this.fileNameOrURLLabel);
            this.manageTab.Controls.Add(this.fileNameOrURLBox);
            this.manageTab.Controls.Add(this.workingDirLabel);
            this.manageTab.Controls.Add(this.workingDirBox);
            this.manageTab.Controls.Add(this.parametersLabel);
            this.manageTab.Controls.Add(this.parametersBox);
            this.manageTab.Controls.Add(this.saveButton);
            this.manageTab.Controls.Add(this.deleteButton);
            this.manageTab.Location = new System.Drawing.Point(4, 22);
            this.manageTab.Name = "manageTab";
            this.manageTab.Padding = new System.Windows.Forms.Padding(3);
            this.manageTab.Size = new System.Drawing.Size(376, 236);
            this.manageTab.TabIndex = 0;
            this.manageTab.Text = "Manage";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(11, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(66, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Magic Word";
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(120, 12);
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(240, 20);
            this.nameBox.TabIndex = 1;
            // 
            // fileNameOrURLLabel
            // 
            this.fileNameOrURLLabel.AutoSize = true;
            this.fileNameOrURLLabel.Location = new System.Drawing.Point(11, 49);
            this.fileNameOrURLLabel.Name = "fileNameOrURLLabel";
            this.fileNameOrURLLabel.Size = new System.Drawing.Size(64, 13);
            this.fileNameOrURLLabel.TabIndex = 2;
            this.fileNameOrURLLabel.Text = "File or URL";
            // 
            // fileNameOrURLBox
            // 
            this.fileNameOrURLBox.Location = new System.Drawing.Point(120, 46);
            this.fileNameOrURLBox.Name = "fileNameOrURLBox";
            this.fileNameOrURLBox.Size = new System.Drawing.Size(240, 20);
            this.fileNameOrURLBox.TabIndex = 3;
            // 
            // workingDirLabel
            // 
            this.workingDirLabel.AutoSize = true;
            this.workingDirLabel.Location = new System.Drawing.Point(11, 83);
            this.workingDirLabel.Name = "workingDirLabel";
            this.workingDirLabel.Size = new System.Drawing.Size(92, 13);
            this.workingDirLabel.TabIndex = 4;
            this.workingDirLabel.Text = "Working directory";
            // 
            // workingDirBox
            // 
            this.workingDirBox.Location = new System.Drawing.Point(120, 80);
            this.workingDirBox.Name = "workingDirBox";
            this.workingDirBox.Size = new System.Drawing.Size(240, 20);
            this.workingDirBox.TabIndex = 5;
            // 
            // parametersLabel
            // 
            this.parametersLabel.AutoSize = true;
            this.parametersLabel.Location = new System.Drawing.Point(11, 117);
            this.parametersLabel.Name = "parametersLabel";
            this.parametersLabel.Size = new System.Drawing.Size(60, 13);
            this.parametersLabel.TabIndex = 6;
            this.parametersLabel.Text = "Parameters";
            // 
            // parametersBox
            // 
            this.parametersBox.Location = new System.Drawing.Point(120, 114);
            this.parametersBox.Name = "parametersBox";
            this.parametersBox.Size = new System.Drawing.Size(240, 20);
            this.parametersBox.TabIndex = 7;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(204, 156);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(285, 156);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 9;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.OnDeleteButtonClick);
            // 
            // helpTab
            // 
            this.helpTab.Controls.Add(this.helpLabel);
            this.helpTab.Location = new System.Drawing.Point(4, 22);
            this.helpTab.Name = "helpTab";
            this.helpTab.Padding = new System.Windows.Forms.Padding(3);
            this.helpTab.Size = new System.Drawing.Size(376, 236);
            this.helpTab.TabIndex = 1;
            this.helpTab.Text = "Help";
            // 
            // helpLabel
            // 
            this.helpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpLabel.Location = new System.Drawing.Point(3, 3);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(370, 230);
            this.helpLabel.TabIndex = 0;
            this.helpLabel.Text = "Type a magic word and press Enter to run it. The words typed after it take the place of $W$ in its file or URL.\n\n"
                + "help : shows this help\n"
                + "setup : opens this window\n"
                + "exit : closes Q-Run\n"
                + "add NAME : adds the magic word NAME\n"
                + "edit NAME : edits the magic word NAME\n\n"
                + "WIN+Q shows Q-Run, WIN+N shows the quick note.";
            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.Controls.Add(this.tabControl);
            this.Name = "SetupForm";
            this.Text = "Q-Run Setup";
            this.Load += new System.EventHandler(this.OnSetupFormLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnSetupFormClosing);
            this.tabControl.ResumeLayout(false);
            this.manageTab.ResumeLayout(false);
            this.manageTab.PerformLayout();
            this.helpTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
