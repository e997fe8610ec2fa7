using System.Drawing;
using System.Windows.Forms;

namespace SMSPerformer
{
    partial class USSDForm
    {
        private System.ComponentModel.IContainer components;
        private TextBox USSDRequestTextBox;
        private Button SendButton;
        private Button сancelButton;
        private Label UssdRequestLabel;
        private GroupBox ussdGroupBox;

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
            this.USSDRequestTextBox = new TextBox();
            this.SendButton = new Button();
            this.сancelButton = new Button();
            this.UssdRequestLabel = new Label();
            this.ussdGroupBox = new GroupBox();
            this.ussdGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // USSDRequestTextBox
            // 
            this.USSDRequestTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.USSDRequestTextBox.Location = new Point(9, 28);
            this.USSDRequestTextBox.MaxLength = 20;
            this.USSDRequestTextBox.Name = "USSDRequestTextBox";
            this.USSDRequestTextBox.Size = new Size(224, 20);
            this.USSDRequestTextBox.TabIndex = 0;
            // 
            // SendButton
            // 
            this.SendButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.SendButton.DialogResult = DialogResult.Cancel;
            this.SendButton.Location = new Point(6, 66);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new Size(75, 23);
            this.SendButton.TabIndex = 1;
            this.SendButton.Text = "Отправить";
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // сancelButton
            // 
            this.сancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.сancelButton.DialogResult = DialogResult.Cancel;
            this.сancelButton.Location = new Point(87, 66);
            this.сancelButton.Name = "сancelButton";
            this.сancelButton.Size = new Size(75, 23);
            this.сancelButton.TabIndex = 2;
            this.сancelButton.Text = "Отменить";
            this.сancelButton.UseVisualStyleBackColor = true;
            this.сancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // UssdRequestLabel
            // 
            this.UssdRequestLabel.AutoSize = true;
            this.UssdRequestLabel.Location = new Point(6, 13);
            this.UssdRequestLabel.Name = "UssdRequestLabel";
            this.UssdRequestLabel.Size = new Size(52, 13);
            this.UssdRequestLabel.TabIndex = 3;
            this.UssdRequestLabel.Text = "Команда";
            // 
            // ussdGroupBox
            // 
            this.ussdGroupBox.Controls.Add(this.UssdRequestLabel);
            this.ussdGroupBox.Controls.Add(this.USSDRequestTextBox);
            this.ussdGroupBox.Location = new Point(8, 2);
            this.ussdGroupBox.Name = "ussdGroupBox";
            this.ussdGroupBox.Size = new Size(242, 57);
            this.ussdGroupBox.TabIndex = 4;
            this.ussdGroupBox.TabStop = false;
            // 
            // USSDForm
            // 
            this.AcceptButton = this.SendButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.сancelButton;
            this.ClientSize = new Size(258, 96);
            this.Controls.Add(this.сancelButton);
            this.Controls.Add(this.SendButton);
            this.Controls.Add(this.ussdGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "USSDForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Отправка USSD-сообщения";
            this.Load += new System.EventHandler(this.USSDForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.USSDForm_FormClosing);
            this.ussdGroupBox.ResumeLayout(false);
            this.ussdGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
