#pragma warning disable 1591

namespace SMSPerformer
{
    partial class SendSMSForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ReceiverNumberTextBox = new System.Windows.Forms.TextBox();
            this.MessageTextBox = new System.Windows.Forms.TextBox();
            this.SendButton = new System.Windows.Forms.Button();
            this.сancelButton = new System.Windows.Forms.Button();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.LeftSimbolsLabel = new System.Windows.Forms.Label();
            this.smsGoupBox = new System.Windows.Forms.GroupBox();
            this.topPanel = new System.Windows.Forms.Panel();
            this.phonesChooseFileButton = new System.Windows.Forms.Button();
            this.phonesFileNameTextBox = new System.Windows.Forms.TextBox();
            this.phonesFileNameRadioButton = new System.Windows.Forms.RadioButton();
            this.listRadioButton = new System.Windows.Forms.RadioButton();
            this.numberRadioButton = new System.Windows.Forms.RadioButton();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.encodingComboBox = new System.Windows.Forms.ComboBox();
            this.encodingLabel = new System.Windows.Forms.Label();
            this.wordWrapCheckBox = new System.Windows.Forms.CheckBox();
            this.transLitetareCheckBox = new System.Windows.Forms.CheckBox();
            this.clientPanel = new System.Windows.Forms.Panel();
            this.ReceiversTextSC = new System.Windows.Forms.SplitContainer();
            this.contactsGroupBox = new System.Windows.Forms.GroupBox();
            this.recieverLabel = new System.Windows.Forms.Label();
            this.groupsComboBox = new System.Windows.Forms.ComboBox();
            this.contactsDataGridView = new System.Windows.Forms.DataGridView();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SurName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MiddleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spliterLinePanel = new System.Windows.Forms.Panel();
            this.smsGoupBox.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.clientPanel.SuspendLayout();
            this.ReceiversTextSC.Panel1.SuspendLayout();
            this.ReceiversTextSC.Panel2.SuspendLayout();
            this.ReceiversTextSC.SuspendLayout();
            this.contactsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactsDataGridView)).BeginInit();
            this.contactsContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReceiverNumberTextBox
            // 
            this.ReceiverNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReceiverNumberTextBox.Location = new System.Drawing.Point(17, 26);
            this.ReceiverNumberTextBox.MaxLength = 0;
            this.ReceiverNumberTextBox.Name = "ReceiverNumberTextBox";
            this.ReceiverNumberTextBox.Size = new System.Drawing.Size(503, 20);
            this.ReceiverNumberTextBox.TabIndex = 0;
            // 
            // MessageTextBox
            // 
            this.MessageTextBox.AcceptsReturn = true;
            this.MessageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MessageTextBox.Location = new System.Drawing.Point(6, 23);
            this.MessageTextBox.MaxLength = 0;
            this.MessageTextBox.Multiline = true;
            this.MessageTextBox.Name = "MessageTextBox";
            this.MessageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.MessageTextBox.Size = new System.Drawing.Size(523, 66);
            this.MessageTextBox.TabIndex = 1;
            this.MessageTextBox.WordWrap = false;
            this.MessageTextBox.TextChanged += new System.EventHandler(this.MessageTextBox_TextChanged);
            this.MessageTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageTextBox_KeyDown);
            this.MessageTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MessageTextBox_KeyUp);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(454, 43);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 2;
            this.SendButton.Text = "Отправить";
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // сancelButton
            // 
            this.сancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.сancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.сancelButton.Location = new System.Drawing.Point(8, 473);
            this.сancelButton.Name = "сancelButton";
            this.сancelButton.Size = new System.Drawing.Size(75, 23);
            this.сancelButton.TabIndex = 3;
            this.сancelButton.Text = "Отменить";
            this.сancelButton.UseVisualStyleBackColor = true;
            this.сancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(5, 7);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(65, 13);
            this.MessageLabel.TabIndex = 5;
            this.MessageLabel.Text = "Сообщение";
            // 
            // LeftSimbolsLabel
            // 
            this.LeftSimbolsLabel.AutoSize = true;
            this.LeftSimbolsLabel.Location = new System.Drawing.Point(5, 7);
            this.LeftSimbolsLabel.Name = "LeftSimbolsLabel";
            this.LeftSimbolsLabel.Size = new System.Drawing.Size(124, 13);
            this.LeftSimbolsLabel.TabIndex = 6;
            this.LeftSimbolsLabel.Text = "Осталось символов:70";
            // 
            // smsGoupBox
            // 
            this.smsGoupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smsGoupBox.Controls.Add(this.topPanel);
            this.smsGoupBox.Controls.Add(this.bottomPanel);
            this.smsGoupBox.Controls.Add(this.clientPanel);
            this.smsGoupBox.Location = new System.Drawing.Point(8, 3);
            this.smsGoupBox.Margin = new System.Windows.Forms.Padding(0);
            this.smsGoupBox.Name = "smsGoupBox";
            this.smsGoupBox.Size = new System.Drawing.Size(541, 462);
            this.smsGoupBox.TabIndex = 11;
            this.smsGoupBox.TabStop = false;
            // 
            // topPanel
            // 
            this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topPanel.Controls.Add(this.phonesChooseFileButton);
            this.topPanel.Controls.Add(this.phonesFileNameTextBox);
            this.topPanel.Controls.Add(this.phonesFileNameRadioButton);
            this.topPanel.Controls.Add(this.listRadioButton);
            this.topPanel.Controls.Add(this.ReceiverNumberTextBox);
            this.topPanel.Controls.Add(this.numberRadioButton);
            this.topPanel.Location = new System.Drawing.Point(3, 8);
            this.topPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(535, 116);
            this.topPanel.TabIndex = 16;
            // 
            // phonesChooseFileButton
            // 
            this.phonesChooseFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.phonesChooseFileButton.Enabled = false;
            this.phonesChooseFileButton.Location = new System.Drawing.Point(495, 70);
            this.phonesChooseFileButton.Name = "phonesChooseFileButton";
            this.phonesChooseFileButton.Size = new System.Drawing.Size(25, 23);
            this.phonesChooseFileButton.TabIndex = 18;
            this.phonesChooseFileButton.Text = "...";
            this.phonesChooseFileButton.UseVisualStyleBackColor = true;
            this.phonesChooseFileButton.Click += new System.EventHandler(this.phonesChooseFileButton_Click);
            // 
            // phonesFileNameTextBox
            // 
            this.phonesFileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.phonesFileNameTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.phonesFileNameTextBox.Enabled = false;
            this.phonesFileNameTextBox.Location = new System.Drawing.Point(17, 72);
            this.phonesFileNameTextBox.MaxLength = 0;
            this.phonesFileNameTextBox.Name = "phonesFileNameTextBox";
            this.phonesFileNameTextBox.ReadOnly = true;
            this.phonesFileNameTextBox.Size = new System.Drawing.Size(479, 20);
            this.phonesFileNameTextBox.TabIndex = 16;
            // 
            // phonesFileNameRadioButton
            // 
            this.phonesFileNameRadioButton.AutoSize = true;
            this.phonesFileNameRadioButton.Location = new System.Drawing.Point(8, 52);
            this.phonesFileNameRadioButton.Name = "phonesFileNameRadioButton";
            this.phonesFileNameRadioButton.Size = new System.Drawing.Size(184, 17);
            this.phonesFileNameRadioButton.TabIndex = 17;
            this.phonesFileNameRadioButton.Text = "[Список получателей из файла]";
            this.phonesFileNameRadioButton.UseVisualStyleBackColor = true;
            this.phonesFileNameRadioButton.CheckedChanged += new System.EventHandler(this.phonesFileNameRadioButton_CheckedChanged);
            // 
            // listRadioButton
            // 
            this.listRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.listRadioButton.AutoSize = true;
            this.listRadioButton.Location = new System.Drawing.Point(8, 98);
            this.listRadioButton.Name = "listRadioButton";
            this.listRadioButton.Size = new System.Drawing.Size(134, 17);
            this.listRadioButton.TabIndex = 15;
            this.listRadioButton.Text = "[Список получателей]";
            this.listRadioButton.UseVisualStyleBackColor = true;
            this.listRadioButton.CheckedChanged += new System.EventHandler(this.listRadioButton_CheckedChanged);
            // 
            // numberRadioButton
            // 
            this.numberRadioButton.AutoSize = true;
            this.numberRadioButton.Checked = true;
            this.numberRadioButton.Location = new System.Drawing.Point(8, 6);
            this.numberRadioButton.Name = "numberRadioButton";
            this.numberRadioButton.Size = new System.Drawing.Size(137, 17);
            this.numberRadioButton.TabIndex = 14;
            this.numberRadioButton.TabStop = true;
            this.numberRadioButton.Text = "[Номера получателей]";
            this.numberRadioButton.UseVisualStyleBackColor = true;
            this.numberRadioButton.CheckedChanged += new System.EventHandler(this.numberRadioButton_CheckedChanged);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomPanel.Controls.Add(this.encodingComboBox);
            this.bottomPanel.Controls.Add(this.encodingLabel);
            this.bottomPanel.Controls.Add(this.wordWrapCheckBox);
            this.bottomPanel.Controls.Add(this.LeftSimbolsLabel);
            this.bottomPanel.Controls.Add(this.SendButton);
            this.bottomPanel.Controls.Add(this.transLitetareCheckBox);
            this.bottomPanel.Location = new System.Drawing.Point(3, 387);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(535, 72);
            this.bottomPanel.TabIndex = 17;
            // 
            // encodingComboBox
            // 
            this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encodingComboBox.FormattingEnabled = true;
            this.encodingComboBox.Location = new System.Drawing.Point(8, 44);
            this.encodingComboBox.Name = "encodingComboBox";
            this.encodingComboBox.Size = new System.Drawing.Size(126, 21);
            this.encodingComboBox.TabIndex = 15;
            this.encodingComboBox.SelectedIndexChanged += new System.EventHandler(this.encodingComboBox_SelectedIndexChanged);
            // 
            // encodingLabel
            // 
            this.encodingLabel.Location = new System.Drawing.Point(5, 26);
            this.encodingLabel.Name = "encodingLabel";
            this.encodingLabel.Size = new System.Drawing.Size(124, 13);
            this.encodingLabel.TabIndex = 14;
            this.encodingLabel.Text = "[Кодировка]";
            // 
            // wordWrapCheckBox
            // 
            this.wordWrapCheckBox.AutoSize = true;
            this.wordWrapCheckBox.Location = new System.Drawing.Point(142, 26);
            this.wordWrapCheckBox.Name = "wordWrapCheckBox";
            this.wordWrapCheckBox.Size = new System.Drawing.Size(143, 17);
            this.wordWrapCheckBox.TabIndex = 13;
            this.wordWrapCheckBox.Text = "Переносить по словам";
            this.wordWrapCheckBox.UseVisualStyleBackColor = true;
            this.wordWrapCheckBox.CheckedChanged += new System.EventHandler(this.wordWrapCheckBox_CheckedChanged);
            // 
            // transLitetareCheckBox
            // 
            this.transLitetareCheckBox.AutoSize = true;
            this.transLitetareCheckBox.Location = new System.Drawing.Point(142, 47);
            this.transLitetareCheckBox.Name = "transLitetareCheckBox";
            this.transLitetareCheckBox.Size = new System.Drawing.Size(110, 17);
            this.transLitetareCheckBox.TabIndex = 12;
            this.transLitetareCheckBox.Text = "Транслитерация";
            this.transLitetareCheckBox.UseVisualStyleBackColor = true;
            this.transLitetareCheckBox.CheckedChanged += new System.EventHandler(this.transLitetareCheckBox_CheckedChanged);
            // 
            // clientPanel
            // 
            this.clientPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clientPanel.Controls.Add(this.ReceiversTextSC);
            this.clientPanel.Location = new System.Drawing.Point(3, 82);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(535, 318);
            this.clientPanel.TabIndex = 18;
            // 
            // ReceiversTextSC
            // 
            this.ReceiversTextSC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReceiversTextSC.Location = new System.Drawing.Point(0, 46);
            this.ReceiversTextSC.Name = "ReceiversTextSC";
            this.ReceiversTextSC.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ReceiversTextSC.Panel1
            // 
            this.ReceiversTextSC.Panel1.Controls.Add(this.contactsGroupBox);
            this.ReceiversTextSC.Panel1MinSize = 150;
            // 
            // ReceiversTextSC.Panel2
            // 
            this.ReceiversTextSC.Panel2.Controls.Add(this.spliterLinePanel);
            this.ReceiversTextSC.Panel2.Controls.Add(this.MessageLabel);
            this.ReceiversTextSC.Panel2.Controls.Add(this.MessageTextBox);
            this.ReceiversTextSC.Panel2MinSize = 55;
            this.ReceiversTextSC.Size = new System.Drawing.Size(535, 267);
            this.ReceiversTextSC.SplitterDistance = 166;
            this.ReceiversTextSC.TabIndex = 4;
            this.ReceiversTextSC.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.ReceiversTextSC_SplitterMoved);
            // 
            // contactsGroupBox
            // 
            this.contactsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contactsGroupBox.Controls.Add(this.recieverLabel);
            this.contactsGroupBox.Controls.Add(this.groupsComboBox);
            this.contactsGroupBox.Controls.Add(this.contactsDataGridView);
            this.contactsGroupBox.Location = new System.Drawing.Point(6, -3);
            this.contactsGroupBox.Name = "contactsGroupBox";
            this.contactsGroupBox.Size = new System.Drawing.Size(523, 164);
            this.contactsGroupBox.TabIndex = 12;
            this.contactsGroupBox.TabStop = false;
            // 
            // recieverLabel
            // 
            this.recieverLabel.AutoSize = true;
            this.recieverLabel.Location = new System.Drawing.Point(6, 14);
            this.recieverLabel.Name = "recieverLabel";
            this.recieverLabel.Size = new System.Drawing.Size(123, 13);
            this.recieverLabel.TabIndex = 3;
            this.recieverLabel.Text = "[Выбрать получателей]";
            // 
            // groupsComboBox
            // 
            this.groupsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupsComboBox.FormattingEnabled = true;
            this.groupsComboBox.Location = new System.Drawing.Point(9, 29);
            this.groupsComboBox.Name = "groupsComboBox";
            this.groupsComboBox.Size = new System.Drawing.Size(505, 21);
            this.groupsComboBox.TabIndex = 2;
            this.groupsComboBox.SelectedIndexChanged += new System.EventHandler(this.groupsComboBox_SelectedIndexChanged);
            // 
            // contactsDataGridView
            // 
            this.contactsDataGridView.AllowUserToAddRows = false;
            this.contactsDataGridView.AllowUserToDeleteRows = false;
            this.contactsDataGridView.AllowUserToResizeColumns = false;
            this.contactsDataGridView.AllowUserToResizeRows = false;
            this.contactsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contactsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.contactsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Selected,
            this.Phone,
            this.SurName,
            this.ContactName,
            this.MiddleName});
            this.contactsDataGridView.ContextMenuStrip = this.contactsContextMenuStrip;
            this.contactsDataGridView.Location = new System.Drawing.Point(9, 58);
            this.contactsDataGridView.MultiSelect = false;
            this.contactsDataGridView.Name = "contactsDataGridView";
            this.contactsDataGridView.RowHeadersVisible = false;
            this.contactsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.contactsDataGridView.Size = new System.Drawing.Size(505, 97);
            this.contactsDataGridView.TabIndex = 0;
            this.contactsDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.contactsDataGridView_CellBeginEdit);
            this.contactsDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.contactsDataGridView_CellEndEdit);
            // 
            // Selected
            // 
            this.Selected.HeaderText = "[Selected]";
            this.Selected.Name = "Selected";
            // 
            // Phone
            // 
            this.Phone.HeaderText = "[Phone]";
            this.Phone.Name = "Phone";
            // 
            // SurName
            // 
            this.SurName.HeaderText = "[SurName]";
            this.SurName.Name = "SurName";
            // 
            // ContactName
            // 
            this.ContactName.HeaderText = "[ContactName]";
            this.ContactName.Name = "ContactName";
            // 
            // MiddleName
            // 
            this.MiddleName.HeaderText = "[MiddleName]";
            this.MiddleName.Name = "MiddleName";
            // 
            // contactsContextMenuStrip
            // 
            this.contactsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.selectNoneToolStripMenuItem,
            this.invertSelectionToolStripMenuItem});
            this.contactsContextMenuStrip.Name = "contactsContextMenuStrip";
            this.contactsContextMenuStrip.Size = new System.Drawing.Size(233, 70);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.selectAllToolStripMenuItem.Text = "[Выделить всё]";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // selectNoneToolStripMenuItem
            // 
            this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            this.selectNoneToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.selectNoneToolStripMenuItem.Text = "[Снять всё выделение]";
            this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);
            // 
            // invertSelectionToolStripMenuItem
            // 
            this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
            this.invertSelectionToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.invertSelectionToolStripMenuItem.Text = "[Инвертировать выделение]";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            // 
            // spliterLinePanel
            // 
            this.spliterLinePanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.spliterLinePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.spliterLinePanel.ForeColor = System.Drawing.SystemColors.Control;
            this.spliterLinePanel.Location = new System.Drawing.Point(0, 0);
            this.spliterLinePanel.Margin = new System.Windows.Forms.Padding(0);
            this.spliterLinePanel.Name = "spliterLinePanel";
            this.spliterLinePanel.Size = new System.Drawing.Size(535, 1);
            this.spliterLinePanel.TabIndex = 14;
            // 
            // SendSMSForm
            // 
            this.AcceptButton = this.SendButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.сancelButton;
            this.ClientSize = new System.Drawing.Size(557, 503);
            this.Controls.Add(this.smsGoupBox);
            this.Controls.Add(this.сancelButton);
            this.MinimizeBox = false;
            this.Name = "SendSMSForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отправка СМС сообщения";
            this.Load += new System.EventHandler(this.SendSMSForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendSMSForm_FormClosing);
            this.smsGoupBox.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.clientPanel.ResumeLayout(false);
            this.ReceiversTextSC.Panel1.ResumeLayout(false);
            this.ReceiversTextSC.Panel2.ResumeLayout(false);
            this.ReceiversTextSC.Panel2.PerformLayout();
            this.ReceiversTextSC.ResumeLayout(false);
            this.contactsGroupBox.ResumeLayout(false);
            this.contactsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactsDataGridView)).EndInit();
            this.contactsContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox ReceiverNumberTextBox;
        private System.Windows.Forms.TextBox MessageTextBox;
        private System.Windows.Forms.Button SendButton;
        private System.Windows.Forms.Button сancelButton;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Label LeftSimbolsLabel;
        private System.Windows.Forms.GroupBox smsGoupBox;
        private System.Windows.Forms.CheckBox transLitetareCheckBox;
        private System.Windows.Forms.CheckBox wordWrapCheckBox;
        private System.Windows.Forms.GroupBox contactsGroupBox;
        private System.Windows.Forms.Label recieverLabel;
        private System.Windows.Forms.ComboBox groupsComboBox;
        private System.Windows.Forms.DataGridView contactsDataGridView;
        private System.Windows.Forms.ContextMenuStrip contactsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectNoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertSelectionToolStripMenuItem;
        private System.Windows.Forms.RadioButton listRadioButton;
        private System.Windows.Forms.RadioButton numberRadioButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.SplitContainer ReceiversTextSC;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel clientPanel;
        private System.Windows.Forms.Panel spliterLinePanel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn SurName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MiddleName;
        private System.Windows.Forms.Button phonesChooseFileButton;
        private System.Windows.Forms.TextBox phonesFileNameTextBox;
        private System.Windows.Forms.RadioButton phonesFileNameRadioButton;
        private System.Windows.Forms.ComboBox encodingComboBox;
        private System.Windows.Forms.Label encodingLabel;
    }
}
#pragma warning restore
