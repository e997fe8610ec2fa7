using System.Drawing;
using System.Windows.Forms;

namespace SMSPerformer
{
    partial class NotificationForm
    {
        private System.ComponentModel.IContainer components;
        private Label phoneLabel;
        internal TextBox phoneTextBox;
        private GroupBox pluginGroupBox;
        private Button сancelButton1;
        private Button OkButton1;
        private Label messageLabel;
        internal TextBox messageTextBox;
        internal ComboBox notificationTypeComboBox;
        private Label eventLabel;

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
            this.phoneLabel = new Label();
            this.phoneTextBox = new TextBox();
            this.pluginGroupBox = new GroupBox();
            this.notificationTypeComboBox = new ComboBox();
            this.eventLabel = new Label();
            this.messageLabel = new Label();
            this.messageTextBox = new TextBox();
            this.сancelButton1 = new Button();
            this.OkButton1 = new Button();
            this.pluginGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new Point(6, 59);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new Size(76, 13);
            this.phoneLabel.TabIndex = 0;
            this.phoneLabel.Text = "[№ телефона]";
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Location = new Point(9, 73);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new Size(136, 20);
            this.phoneTextBox.TabIndex = 1;
            // 
            // pluginGroupBox
            // 
            this.pluginGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pluginGroupBox.Controls.Add(this.notificationTypeComboBox);
            this.pluginGroupBox.Controls.Add(this.eventLabel);
            this.pluginGroupBox.Controls.Add(this.messageLabel);
            this.pluginGroupBox.Controls.Add(this.messageTextBox);
            this.pluginGroupBox.Controls.Add(this.phoneLabel);
            this.pluginGroupBox.Controls.Add(this.phoneTextBox);
            this.pluginGroupBox.Location = new Point(8, 3);
            this.pluginGroupBox.Name = "pluginGroupBox";
            this.pluginGroupBox.Size = new Size(282, 176);
            this.pluginGroupBox.TabIndex = 2;
            this.pluginGroupBox.TabStop = false;
            // 
            // notificationTypeComboBox
            // 
            this.notificationTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.notificationTypeComboBox.FormattingEnabled = true;
            this.notificationTypeComboBox.Location = new Point(9, 31);
            this.notificationTypeComboBox.Name = "notificationTypeComboBox";
            this.notificationTypeComboBox.Size = new Size(136, 21);
            this.notificationTypeComboBox.TabIndex = 5;
            // 
            // eventLabel
            // 
            this.eventLabel.AutoSize = true;
            this.eventLabel.Location = new Point(6, 15);
            this.eventLabel.Name = "eventLabel";
            this.eventLabel.Size = new Size(32, 13);
            this.eventLabel.TabIndex = 4;
            this.eventLabel.Text = "[Тип]";
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new Point(6, 100);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(103, 13);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = "[Текст сообщения]";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.messageTextBox.Location = new Point(9, 114);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ScrollBars = ScrollBars.Both;
            this.messageTextBox.Size = new Size(264, 53);
            this.messageTextBox.TabIndex = 3;
            // 
            // сancelButton1
            // 
            this.сancelButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.сancelButton1.CausesValidation = false;
            this.сancelButton1.DialogResult = DialogResult.Cancel;
            this.сancelButton1.Location = new Point(88, 186);
            this.сancelButton1.Name = "сancelButton1";
            this.сancelButton1.Size = new Size(75, 23);
            this.сancelButton1.TabIndex = 7;
            this.сancelButton1.Text = "Отмена";
            this.сancelButton1.UseVisualStyleBackColor = true;
            this.сancelButton1.Click += new System.EventHandler(this.сancelButton1_Click);
            // 
            // OkButton1
            // 
            this.OkButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.OkButton1.Location = new Point(7, 186);
            this.OkButton1.Name = "OkButton1";
            this.OkButton1.Size = new Size(75, 23);
            this.OkButton1.TabIndex = 6;
            this.OkButton1.Text = "ОК";
            this.OkButton1.UseVisualStyleBackColor = true;
            this.OkButton1.Click += new System.EventHandler(this.OkButton1_Click);
            // 
            // NotificationForm
            // 
            this.AcceptButton = this.OkButton1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.сancelButton1;
            this.ClientSize = new Size(299, 216);
            this.Controls.Add(this.сancelButton1);
            this.Controls.Add(this.OkButton1);
            this.Controls.Add(this.pluginGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "[Уведомление]";
            this.Load += new System.EventHandler(this.PluginForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.PluginForm_FormClosing);
            this.pluginGroupBox.ResumeLayout(false);
            this.pluginGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
