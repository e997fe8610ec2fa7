using System.Drawing;
using System.Windows.Forms;

namespace SMSPerformer
{
    partial class GroupForm
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupGroupBox;
        private Label groupNameLabel;
        private TextBox groupNameTextBox;
        private Button okButton;
        private Button cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupGroupBox = new GroupBox();
            this.groupNameLabel = new Label();
            this.groupNameTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.groupGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGroupBox
            // 
            this.groupGroupBox.Controls.Add(this.groupNameLabel);
            this.groupGroupBox.Controls.Add(this.groupNameTextBox);
            this.groupGroupBox.Location = new Point(8, 3);
            this.groupGroupBox.Name = "groupGroupBox";
            this.groupGroupBox.Size = new Size(286, 64);
            this.groupGroupBox.TabIndex = 0;
            this.groupGroupBox.TabStop = false;
            this.groupGroupBox.Text = "Свойства группы";
            // 
            // groupNameLabel
            // 
            this.groupNameLabel.AutoSize = true;
            this.groupNameLabel.Location = new Point(6, 16);
            this.groupNameLabel.Name = "groupNameLabel";
            this.groupNameLabel.Size = new Size(70, 13);
            this.groupNameLabel.TabIndex = 0;
            this.groupNameLabel.Text = "Имя группы:";
            // 
            // groupNameTextBox
            // 
            this.groupNameTextBox.Location = new Point(9, 32);
            this.groupNameTextBox.Name = "groupNameTextBox";
            this.groupNameTextBox.Size = new Size(268, 20);
            this.groupNameTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(138, 75);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(219, 75);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // GroupForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(302, 106);
            this.Controls.Add(this.groupGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "группы";
            this.Load += new System.EventHandler(this.GroupForm_Load);
            this.groupGroupBox.ResumeLayout(false);
            this.groupGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
