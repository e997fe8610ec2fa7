using System.Drawing;
using System.Windows.Forms;

namespace SMSPerformer
{
    partial class ContactForm
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox contactGroupBox;
        private Label surNameLabel;
        private TextBox surNameTextBox;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label middleNameLabel;
        private TextBox middleNameTextBox;
        private Label phoneLabel;
        private TextBox phoneTextBox;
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
            this.contactGroupBox = new GroupBox();
            this.surNameLabel = new Label();
            this.surNameTextBox = new TextBox();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.middleNameLabel = new Label();
            this.middleNameTextBox = new TextBox();
            this.phoneLabel = new Label();
            this.phoneTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.contactGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // contactGroupBox
            // 
            this.contactGroupBox.Controls.Add(this.surNameLabel);
            this.contactGroupBox.Controls.Add(this.surNameTextBox);
            this.contactGroupBox.Controls.Add(this.nameLabel);
            this.contactGroupBox.Controls.Add(this.nameTextBox);
            this.contactGroupBox.Controls.Add(this.middleNameLabel);
            this.contactGroupBox.Controls.Add(this.middleNameTextBox);
            this.contactGroupBox.Controls.Add(this.phoneLabel);
            this.contactGroupBox.Controls.Add(this.phoneTextBox);
            this.contactGroupBox.Location = new Point(8, 3);
            this.contactGroupBox.Name = "contactGroupBox";
            this.contactGroupBox.Size = new Size(310, 128);
            this.contactGroupBox.TabIndex = 0;
            this.contactGroupBox.TabStop = false;
            this.contactGroupBox.Text = "Контактная информация";
            // 
            // surNameLabel
            // 
            this.surNameLabel.AutoSize = true;
            this.surNameLabel.Location = new Point(6, 25);
            this.surNameLabel.Name = "surNameLabel";
            this.surNameLabel.TabIndex = 0;
            this.surNameLabel.Text = "Фамилия:";
            // 
            // surNameTextBox
            // 
            this.surNameTextBox.Location = new Point(110, 22);
            this.surNameTextBox.Name = "surNameTextBox";
            this.surNameTextBox.Size = new Size(190, 20);
            this.surNameTextBox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(6, 51);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.TabIndex = 2;
            this.nameLabel.Text = "Имя:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new Point(110, 48);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new Size(190, 20);
            this.nameTextBox.TabIndex = 3;
            // 
            // middleNameLabel
            // 
            this.middleNameLabel.AutoSize = true;
            this.middleNameLabel.Location = new Point(6, 77);
            this.middleNameLabel.Name = "middleNameLabel";
            this.middleNameLabel.TabIndex = 4;
            this.middleNameLabel.Text = "Отчество:";
            // 
            // middleNameTextBox
            // 
            this.middleNameTextBox.Location = new Point(110, 74);
            this.middleNameTextBox.Name = "middleNameTextBox";
            this.middleNameTextBox.Size = new Size(190, 20);
            this.middleNameTextBox.TabIndex = 5;
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new Point(6, 103);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.TabIndex = 6;
            this.phoneLabel.Text = "Номер телефона:";
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Location = new Point(110, 100);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new Size(190, 20);
            this.phoneTextBox.TabIndex = 7;
            // 
            // okButton
            // 
            this.okButton.Location = new Point(162, 139);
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
            this.cancelButton.Location = new Point(243, 139);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ContactForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(326, 170);
            this.Controls.Add(this.contactGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "контакта";
            this.Load += new System.EventHandler(this.ContactForm_Load);
            this.contactGroupBox.ResumeLayout(false);
            this.contactGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
