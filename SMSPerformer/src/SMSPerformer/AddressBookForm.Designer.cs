namespace SMSPerformer
{
    partial class AddressBookForm
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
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
        ///     Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookForm));
            this.groupsGroupBox = new System.Windows.Forms.GroupBox();
            this.deleteGroupButton = new System.Windows.Forms.Button();
            this.editGroupButton = new System.Windows.Forms.Button();
            this.addGroupButton = new System.Windows.Forms.Button();
            this.groupsDataGridView = new System.Windows.Forms.DataGridView();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesOfGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactsGroupBox = new System.Windows.Forms.GroupBox();
            this.deleteContactButton = new System.Windows.Forms.Button();
            this.contactsDataGridView = new System.Windows.Forms.DataGridView();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SurName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MiddleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesOfContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editContactButton = new System.Windows.Forms.Button();
            this.addContactButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsDataGridView)).BeginInit();
            this.groupsContextMenuStrip.SuspendLayout();
            this.contactsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactsDataGridView)).BeginInit();
            this.contactContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupsGroupBox
            // 
            this.groupsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupsGroupBox.Controls.Add(this.deleteGroupButton);
            this.groupsGroupBox.Controls.Add(this.editGroupButton);
            this.groupsGroupBox.Controls.Add(this.addGroupButton);
            this.groupsGroupBox.Controls.Add(this.groupsDataGridView);
            this.groupsGroupBox.Location = new System.Drawing.Point(8, 3);
            this.groupsGroupBox.Name = "groupsGroupBox";
            this.groupsGroupBox.Size = new System.Drawing.Size(255, 384);
            this.groupsGroupBox.TabIndex = 0;
            this.groupsGroupBox.TabStop = false;
            this.groupsGroupBox.Text = "[Группы]";
            // 
            // deleteGroupButton
            // 
            this.deleteGroupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteGroupButton.Location = new System.Drawing.Point(89, 353);
            this.deleteGroupButton.Name = "deleteGroupButton";
            this.deleteGroupButton.Size = new System.Drawing.Size(75, 23);
            this.deleteGroupButton.TabIndex = 3;
            this.deleteGroupButton.Text = "[Удалить]";
            this.deleteGroupButton.UseVisualStyleBackColor = true;
            this.deleteGroupButton.Click += new System.EventHandler(this.deleteGroupButton_Click);
            // 
            // editGroupButton
            // 
            this.editGroupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editGroupButton.Location = new System.Drawing.Point(170, 353);
            this.editGroupButton.Name = "editGroupButton";
            this.editGroupButton.Size = new System.Drawing.Size(75, 23);
            this.editGroupButton.TabIndex = 4;
            this.editGroupButton.Text = "[Изменить]";
            this.editGroupButton.UseVisualStyleBackColor = true;
            this.editGroupButton.Click += new System.EventHandler(this.editGroupButton_Click);
            // 
            // addGroupButton
            // 
            this.addGroupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addGroupButton.Location = new System.Drawing.Point(8, 353);
            this.addGroupButton.Name = "addGroupButton";
            this.addGroupButton.Size = new System.Drawing.Size(75, 23);
            this.addGroupButton.TabIndex = 2;
            this.addGroupButton.Text = "[Добавить]";
            this.addGroupButton.UseVisualStyleBackColor = true;
            this.addGroupButton.Click += new System.EventHandler(this.addGroupButton_Click);
            // 
            // groupsDataGridView
            // 
            this.groupsDataGridView.AllowUserToAddRows = false;
            this.groupsDataGridView.AllowUserToDeleteRows = false;
            this.groupsDataGridView.AllowUserToResizeColumns = false;
            this.groupsDataGridView.AllowUserToResizeRows = false;
            this.groupsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.groupsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GroupName});
            this.groupsDataGridView.ContextMenuStrip = this.groupsContextMenuStrip;
            this.groupsDataGridView.Location = new System.Drawing.Point(9, 21);
            this.groupsDataGridView.MultiSelect = false;
            this.groupsDataGridView.Name = "groupsDataGridView";
            this.groupsDataGridView.ReadOnly = true;
            this.groupsDataGridView.RowHeadersVisible = false;
            this.groupsDataGridView.Size = new System.Drawing.Size(236, 325);
            this.groupsDataGridView.TabIndex = 0;
            this.groupsDataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.groupsDataGridView_CellMouseUp);
            this.groupsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.groupsDataGridView_CellDoubleClick);
            this.groupsDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.groupsDataGridView_CellMouseDown);
            this.groupsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.groupsDataGridView_CellClick);
            this.groupsDataGridView.SelectionChanged += new System.EventHandler(this.groupsDataGridView_SelectionChanged);
            // 
            // GroupName
            // 
            this.GroupName.HeaderText = "[Группы]";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.Width = 230;
            // 
            // groupsContextMenuStrip
            // 
            this.groupsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupToolStripMenuItem,
            this.deleteGroupToolStripMenuItem,
            this.propertiesOfGroupToolStripMenuItem});
            this.groupsContextMenuStrip.Name = "groupsContextMenuStrip";
            this.groupsContextMenuStrip.Size = new System.Drawing.Size(184, 70);
            this.groupsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.groupsContextMenuStrip_Opening);
            // 
            // addGroupToolStripMenuItem
            // 
            this.addGroupToolStripMenuItem.Name = "addGroupToolStripMenuItem";
            this.addGroupToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.addGroupToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.addGroupToolStripMenuItem.Text = "[AddGroup]";
            this.addGroupToolStripMenuItem.Click += new System.EventHandler(this.addGroupToolStripMenuItem_Click);
            // 
            // deleteGroupToolStripMenuItem
            // 
            this.deleteGroupToolStripMenuItem.Name = "deleteGroupToolStripMenuItem";
            this.deleteGroupToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteGroupToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.deleteGroupToolStripMenuItem.Text = "[DeleteGroup]";
            this.deleteGroupToolStripMenuItem.Click += new System.EventHandler(this.deleteGroupToolStripMenuItem_Click);
            // 
            // propertiesOfGroupToolStripMenuItem
            // 
            this.propertiesOfGroupToolStripMenuItem.Name = "propertiesOfGroupToolStripMenuItem";
            this.propertiesOfGroupToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.propertiesOfGroupToolStripMenuItem.Text = "[PropertiesOfGroup]";
            this.propertiesOfGroupToolStripMenuItem.Click += new System.EventHandler(this.propertiesOfGroupToolStripMenuItem_Click);
            // 
            // contactsGroupBox
            // 
            this.contactsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contactsGroupBox.Controls.Add(this.deleteContactButton);
            this.contactsGroupBox.Controls.Add(this.contactsDataGridView);
            this.contactsGroupBox.Controls.Add(this.editContactButton);
            this.contactsGroupBox.Controls.Add(this.addContactButton);
            this.contactsGroupBox.Location = new System.Drawing.Point(271, 3);
            this.contactsGroupBox.Name = "contactsGroupBox";
            this.contactsGroupBox.Size = new System.Drawing.Size(431, 384);
            this.contactsGroupBox.TabIndex = 1;
            this.contactsGroupBox.TabStop = false;
            this.contactsGroupBox.Text = "[Контакты]";
            // 
            // deleteContactButton
            // 
            this.deleteContactButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.deleteContactButton.Location = new System.Drawing.Point(89, 353);
            this.deleteContactButton.Name = "deleteContactButton";
            this.deleteContactButton.Size = new System.Drawing.Size(75, 23);
            this.deleteContactButton.TabIndex = 6;
            this.deleteContactButton.Text = "[Удалить]";
            this.deleteContactButton.UseVisualStyleBackColor = true;
            this.deleteContactButton.Click += new System.EventHandler(this.deteleContactButton_Click);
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
            this.Phone,
            this.SurName,
            this.ContactName,
            this.MiddleName});
            this.contactsDataGridView.ContextMenuStrip = this.contactContextMenuStrip;
            this.contactsDataGridView.Location = new System.Drawing.Point(9, 21);
            this.contactsDataGridView.MultiSelect = false;
            this.contactsDataGridView.Name = "contactsDataGridView";
            this.contactsDataGridView.ReadOnly = true;
            this.contactsDataGridView.RowHeadersVisible = false;
            this.contactsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.contactsDataGridView.Size = new System.Drawing.Size(413, 325);
            this.contactsDataGridView.TabIndex = 1;
            this.contactsDataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.contactsDataGridView_CellMouseUp);
            this.contactsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.contactsDataGridView_CellDoubleClick);
            this.contactsDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.contactsDataGridView_CellMouseDown);
            // 
            // Phone
            // 
            this.Phone.HeaderText = "[Phone]";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            // 
            // SurName
            // 
            this.SurName.HeaderText = "[SurName]";
            this.SurName.Name = "SurName";
            this.SurName.ReadOnly = true;
            // 
            // ContactName
            // 
            this.ContactName.HeaderText = "[ContactName]";
            this.ContactName.Name = "ContactName";
            this.ContactName.ReadOnly = true;
            // 
            // MiddleName
            // 
            this.MiddleName.HeaderText = "[MiddleName]";
            this.MiddleName.Name = "MiddleName";
            this.MiddleName.ReadOnly = true;
            // 
            // contactContextMenuStrip
            // 
            this.contactContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addContactToolStripMenuItem,
            this.deleteContactToolStripMenuItem,
            this.propertiesOfContactToolStripMenuItem});
            this.contactContextMenuStrip.Name = "contactContextMenuStrip";
            this.contactContextMenuStrip.Size = new System.Drawing.Size(193, 92);
            this.contactContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contactContextMenuStrip_Opening);
            // 
            // addContactToolStripMenuItem
            // 
            this.addContactToolStripMenuItem.Name = "addContactToolStripMenuItem";
            this.addContactToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.addContactToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.addContactToolStripMenuItem.Text = "[AddContact]";
            this.addContactToolStripMenuItem.Click += new System.EventHandler(this.addContactToolStripMenuItem_Click);
            // 
            // deleteContactToolStripMenuItem
            // 
            this.deleteContactToolStripMenuItem.Name = "deleteContactToolStripMenuItem";
            this.deleteContactToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteContactToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.deleteContactToolStripMenuItem.Text = "[DeleteContact]";
            this.deleteContactToolStripMenuItem.Click += new System.EventHandler(this.deleteContactToolStripMenuItem_Click);
            // 
            // propertiesOfContactToolStripMenuItem
            // 
            this.propertiesOfContactToolStripMenuItem.Name = "propertiesOfContactToolStripMenuItem";
            this.propertiesOfContactToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.propertiesOfContactToolStripMenuItem.Text = "[PropertiesOfContact]";
            this.propertiesOfContactToolStripMenuItem.Click += new System.EventHandler(this.propertiesOfToolStripMenuItem_Click);
            // 
            // editContactButton
            // 
            this.editContactButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editContactButton.Location = new System.Drawing.Point(170, 353);
            this.editContactButton.Name = "editContactButton";
            this.editContactButton.Size = new System.Drawing.Size(75, 23);
            this.editContactButton.TabIndex = 7;
            this.editContactButton.Text = "[Изменить]";
            this.editContactButton.UseVisualStyleBackColor = true;
            this.editContactButton.Click += new System.EventHandler(this.editContactButton_Click);
            // 
            // addContactButton
            // 
            this.addContactButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addContactButton.Location = new System.Drawing.Point(8, 353);
            this.addContactButton.Name = "addContactButton";
            this.addContactButton.Size = new System.Drawing.Size(75, 23);
            this.addContactButton.TabIndex = 5;
            this.addContactButton.Text = "[Добавить]";
            this.addContactButton.UseVisualStyleBackColor = true;
            this.addContactButton.Click += new System.EventHandler(this.addContactButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(8, 394);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "[Отмена]";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // AddressBookForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(710, 424);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.contactsGroupBox);
            this.Controls.Add(this.groupsGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "AddressBookForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddressBookForm";
            this.Load += new System.EventHandler(this.AddressBookForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddressBookForm_FormClosing);
            this.groupsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupsDataGridView)).EndInit();
            this.groupsContextMenuStrip.ResumeLayout(false);
            this.contactsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contactsDataGridView)).EndInit();
            this.contactContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupsGroupBox;
        private System.Windows.Forms.Button editGroupButton;
        private System.Windows.Forms.Button addGroupButton;
        private System.Windows.Forms.DataGridView groupsDataGridView;
        private System.Windows.Forms.GroupBox contactsGroupBox;
        private System.Windows.Forms.DataGridView contactsDataGridView;
        private System.Windows.Forms.Button deleteGroupButton;
        private System.Windows.Forms.Button deleteContactButton;
        private System.Windows.Forms.Button editContactButton;
        private System.Windows.Forms.Button addContactButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ContextMenuStrip groupsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesOfGroupToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contactContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addContactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesOfContactToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn SurName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MiddleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
    }
}
