using System;


using System.ComponentModel;





using System.Windows.Forms;

using SMSPerformer.Classes;

using SmsPSender;

using SmsP_Engine;



namespace SMSPerformer

{
    /// <summary>

    ///     This form is used to work with an electrnic address book. Phones of addresses can be used in

    ///     SMS message editor.

    /// </summary>

    public partial class AddressBookForm : Form

    {

        /// <summary>

        ///     Global definition the Address Book of the SMS Performer application.

        /// </summary>

        public static AddressBook GlobalAddressBook;



        private ResourceTextValue Captions;



        /// <summary>

        ///     This constructor for AddressBookForm class.

        /// </summary>

        /// <param name="captions">Captions for localization</param>

        public AddressBookForm(ResourceTextValue captions)

        {

            InitializeComponent();

            Captions = captions;

            SetLanguageText();



            // Define global address book object.

            try

            {

                // The address book is reloaded from Contacts.xml in the application folder each
                // time this form is constructed. The static field is replaced, so any earlier
                // in-memory book is dropped.
                GlobalAddressBook = AddressBook.LoadFromXmlFile(SmsPCoreConstLocal.ApplicationPath + SmsPCoreConst.ContactsFileName);

            }

            catch (System.IO.FileNotFoundException)

            {

                // Only a missing file starts an empty book. Any other load failure stops the form,
                // so that the book is not saved over a file that could not be read. Nothing is
                // written back until the first save.
                GlobalAddressBook = new AddressBook();

                // The book always gets at least one group here. Row 0 of the group grid is treated
                // as fixed: the edit and delete buttons and menu items are disabled for it, and
                // FillContactsGrid(0) below needs it.
                GlobalAddressBook.ContactList.Add(new ContactGroup(SmsPCoreConst.DefualtGroupName));

            }



            // Fill the groupsDataGridView control method.

            try

            {

                FillGroupGrid();

                // The contacts grid starts on group 0, before any selection sync. This requires
                // ContactList to hold at least one group.
                FillContactsGrid(0);

                // Re-runs the group click logic for the grid's current selection, so the button
                // states and the contacts grid match the selected group.
                SelectionChanged();

            }

            catch (Exception ex)

            {

                // A failure while filling the grids is only reported. The form still opens,
                // possibly with empty grids.
                MessageBox.Show(String.Format(Captions.ResGetString("AnyError"), ex.Message));

            }

        }



        /// <summary>

        ///     Set string output text on the form according by selected language.

        /// </summary>

        private void SetLanguageText()

        {

            cancelButton.Text = Captions.ResGetString("closeFormButton");

            contactsGroupBox.Text = Captions.ResGetString("contactsGroupBox");

            groupsGroupBox.Text = Captions.ResGetString("groupsGroupBox");



            addContactButton.Text = Captions.ResGetString("addButton");

            editContactButton.Text = Captions.ResGetString("propertiesButton");

            deleteContactButton.Text = Captions.ResGetString("deleteButton");



            addGroupButton.Text = Captions.ResGetString("addButton");

            editGroupButton.Text = Captions.ResGetString("propertiesButton");

            deleteGroupButton.Text = Captions.ResGetString("deleteButton");



            addGroupToolStripMenuItem.Text = Captions.ResGetString("addGroup");

            propertiesOfGroupToolStripMenuItem.Text = Captions.ResGetString("propertyGroup");

            deleteGroupToolStripMenuItem.Text = Captions.ResGetString("deleteGroup");



            addContactToolStripMenuItem.Text = Captions.ResGetString("addContact");

            propertiesOfContactToolStripMenuItem.Text = Captions.ResGetString("propertyContact");

            deleteContactToolStripMenuItem.Text = Captions.ResGetString("deleteContact");



            Text = Captions.ResGetString("addressBook");

        }





        //The property is realized to save or cancel Address Book changes.

        public static bool CommitEditOperation { get; set; }



        /// <summary>

        ///     This method defines column names in group grid and its data source.

        /// </summary>

        private void FillGroupGrid()

        {

            // The column is mapped to the Name property before the data source is set, so the grid
            // binds the existing designer column.
            groupsDataGridView.Columns[SmsPCoreConst.GroupColumnName].DataPropertyName = SmsPCoreConst.XmlColumnName;

            groupsDataGridView.DataSource = GlobalAddressBook.ContactList;

            groupsDataGridView.Columns[SmsPCoreConst.GroupColumnName].HeaderText = Captions.ResGetString("groupNameLabel");

        }



        /// <summary>

        ///     This method defines columns names in contact grid and its data source

        /// </summary>

        /// <param name="groupIndex">Index of the group to show in the form</param>

        private void FillContactsGrid(int groupIndex)

        {

            contactsDataGridView.Columns[SmsPCoreConst.ContactColumnName].DataPropertyName = SmsPCoreConst.ContactXmlName;

            contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSurName].DataPropertyName = "SurName";

            contactsDataGridView.Columns[SmsPCoreConst.ContactColumnMiddleName].DataPropertyName = "MiddleName";

            contactsDataGridView.Columns[SmsPCoreConst.ContactColumnPhone].DataPropertyName = "Phone";

            // Binds the group's Contacts list directly, so a contact's row index equals its index
            // in that list. GetSelectedContactIndex and the delete and edit paths rely on this.
            contactsDataGridView.DataSource = GlobalAddressBook.ContactList[groupIndex].Contacts;



            SetColumnsHeaders();



            EditDeleteButtonsState(groupIndex);

        }



        /// <summary>

        ///     This method defines delete and edit buttons states (enabled or disabled) before forms opens.

        /// </summary>

        /// <param name="groupIndex">Index of the group to show in the form</param>

        private void EditDeleteButtonsState(int groupIndex)

        {

            // Edit and delete are disabled for an empty group, so they only act on existing rows.
            editContactButton.Enabled = GlobalAddressBook.ContactList[groupIndex].Contacts.Count > 0;

            deleteContactButton.Enabled = GlobalAddressBook.ContactList[groupIndex].Contacts.Count > 0;

        }



        /// <summary>

        ///     This method fill grid column titles.

        /// </summary>

        private void SetColumnsHeaders()

        {

            // The headers are set only when the columns exist, so a grid without columns is left
            // as it is.
            if (contactsDataGridView.Columns.Count > 0)

            {

                contactsDataGridView.Columns[SmsPCoreConst.ContactColumnName].HeaderText = Captions.ResGetString("contactName");

                contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSurName].HeaderText = Captions.ResGetString("contactSurName");

                contactsDataGridView.Columns[SmsPCoreConst.ContactColumnMiddleName].HeaderText = Captions.ResGetString("contactMiddleName");

                contactsDataGridView.Columns[SmsPCoreConst.ContactColumnPhone].HeaderText = Captions.ResGetString("contactPhone");

            }

        }



        /// <summary>

        ///     This method binds data of the contact group with displayed contact grid in the

        ///     Address Book form.

        /// </summary>

        /// <param name="groupIndex">Index of the group to show in the form</param>

        private void ContactsBind(int groupIndex)

        {

            // A new BindingSource makes the grid rebuild its rows from the list's current contents
            // after an item is added or removed.
            var bindSource = new BindingSource();



            bindSource.DataSource = GlobalAddressBook.ContactList[groupIndex].Contacts;



            contactsDataGridView.DataSource = bindSource;



            EditDeleteButtonsState(groupIndex);

        }



        /// <summary>

        ///     This method binds data of the contact groups with displayed group grid in the

        ///     Address Book form.

        /// </summary>

        private void GroupsBind()

        {

            var bindSource = new BindingSource();



            bindSource.DataSource = GlobalAddressBook.ContactList;



            groupsDataGridView.DataSource = bindSource;

        }



        /// <summary>

        ///     This method defines selected rows state in the Contact grid in the Address Book form.

        /// </summary>

        /// <param name="rowIndex">Index of the row to select in the grid</param>

        private void SelectContact(int rowIndex)

        {

            // Out-of-range indexes, including -1 from an emptied grid, are ignored. Callers can
            // therefore pass Math.Min(...) results without checking them.
            if (rowIndex < contactsDataGridView.Rows.Count && rowIndex > -1)

            {

                contactsDataGridView[SmsPCoreConst.ContactColumnPhone, rowIndex].Selected = true;

            }

        }





        /// <summary>

        ///     This method defines selected rows state in the Group grid in the Address Book form.

        /// </summary>

        /// <param name="rowIndex">Index of the row to select in the grid</param>

        private void SelectGroup(int rowIndex)

        {

            if (rowIndex < groupsDataGridView.Rows.Count && rowIndex > -1)

            {

                groupsDataGridView[SmsPCoreConst.GroupColumnName, rowIndex].Selected = true;

            }

        }





        /// <summary>

        ///     This method allows user to create new or edit existing group of contacts.

        /// </summary>

        /// <param name="isEdit">Determine is it the new or editable group</param>

        /// <param name="index">Index of the group to edit</param>

        private void GroupEditFormShow(bool isEdit, int index)

        {

            // The dialog receives the shared book and the index. It works on GlobalAddressBook
            // directly, not on a copy made here.
            var form = new GroupForm(Captions);

            form.EditGroupIndex = index;

            form.EditAddressBook = GlobalAddressBook;



            if (isEdit)

            {

                form.Text = Captions.ResGetString("propertyGroup");

            }

            else

            {

                form.Text = Captions.ResGetString("addGroup");

            }

            // The flag is cleared before the modal dialog opens. Only a commit made during this
            // dialog then counts, not one left from an earlier dialog.
            CommitEditOperation = false;



            form.ShowDialog(this);



            // An edit changes an existing group, so repainting is enough. An add changes the list
            // length, so the grid is rebound.
            if (isEdit)

            {

                groupsDataGridView.Refresh();

            }

            else if (CommitEditOperation == true)

            {

                var bindSource = new BindingSource();



                bindSource.DataSource = GlobalAddressBook.ContactList;

                groupsDataGridView.DataSource = bindSource;

                // The last row is selected, on the assumption that a new group is appended at the
                // end of ContactList.
                int lastRow = groupsDataGridView.Rows.Count;

                if (lastRow > 0)

                {

                    SelectGroup(lastRow - 1);

                }

            }



            // The book is saved after every dialog, whether it was committed or cancelled.
            SaveContacts();

        }



        /// <summary>

        ///     This method allows user to create new or edit existing contact in the table of addresses.

        /// </summary>

        /// <param name="isEdit">Determine is it the new or editable contact</param>

        /// <param name="index">Index of the contact to edit</param>

        private void ContactEditFormShow(bool isEdit, int index)

        {

            var form = new ContactForm(Captions);

            form.EditContactIndex = index;

            form.EditAddressBook = GlobalAddressBook;



            // The contact dialog targets the selected group. This is -1 when no group cell is
            // selected.
            int groupIndex = GetSelectedGroupIndex();

            form.GroupIndex = groupIndex;



            if (isEdit)

            {

                form.Text = Captions.ResGetString("propertyContact");

            }

            else

            {

                form.Text = Captions.ResGetString("addContact");

            }

            CommitEditOperation = false;





            form.ShowDialog(this);

            if (isEdit)

            {

                contactsDataGridView.Refresh();

            }

            else if (CommitEditOperation == true)

            {

                // The grid is rebound to the same group the dialog was given, so the new row
                // appears before it is selected.
                ContactsBind(groupIndex);

                int lastRow = contactsDataGridView.Rows.Count;

                if (lastRow > 0)

                {

                    SelectContact(lastRow - 1);

                }

            }



            // The book is saved whether or not the dialog committed.
            SaveContacts();

        }



        /// <summary>

        ///     This method gets index of selected group in the address book form.

        /// </summary>

        /// <returns>Group index</returns>

        private int GetSelectedGroupIndex()

        {

            int result = -1;



            var selectedCells = groupsDataGridView.SelectedCells;



            if (selectedCells.Count > 0)

            {

                // The grid is bound to the group list, so the row of the first selected cell is
                // the group's index, also when two groups share a name.
                result = selectedCells[0].RowIndex;

            }



            return result;

        }



        /// <summary>

        ///     This method gets index of seleceted contact in the addreess book form.

        /// </summary>

        /// <returns>Contact index</returns>

        private int GetSelectedContactIndex()

        {

            int result = -1;

            var selectedRows = contactsDataGridView.SelectedRows;



            if (selectedRows.Count > 0)

            {

                // With FullRowSelect and MultiSelect off, at most one row is selected. Its
                // position is the contact's index in the bound list.
                result = contactsDataGridView.Rows.IndexOf(selectedRows[0]);

            }



            return result;

        }



        /// <summary>

        ///     This method allows to save contacts in the xml file.

        /// </summary>

        private void SaveContacts()

        {

            try

            {

                AddressBook.SaveToXmlFile(SmsPCoreConstLocal.ApplicationPath + SmsPCoreConst.ContactsFileName, GlobalAddressBook);

            }

            catch (Exception ex)

            {

                MessageBox.Show(String.Format(Captions.ResGetString("AnyError"), ex.Message));

            }

        }



        /// <summary>

        ///     Event handler for the addGroupButton control.

        /// </summary>

        private void addGroupButton_Click(object sender, EventArgs e)

        {

            GroupEditFormShow(false, -1);

        }



        /// <summary>

        ///     Event handler for the editGroupButton control.

        /// </summary>

        private void editGroupButton_Click(object sender, EventArgs e)

        {

            int index = GetSelectedGroupIndex();

            // -1 means no group is selected, and the edit dialog is not opened.
            if (index != -1)

            {

                GroupEditFormShow(true, index);

            }

        }



        /// <summary>

        ///     This method deletes selected row in the group grid.

        /// </summary>

        private void DeleteGroup()

        {

            int index = GetSelectedGroupIndex();

            // -1 means no group is selected, and nothing is deleted.
            if (index == -1)

            {

                return;

            }

            var result = MessageBox.Show(

                String.Format(Captions.ResGetString("AreYouSureGroup"), GlobalAddressBook.ContactList[index].Name),

                Captions.ResGetString("Confim"),

                MessageBoxButtons.YesNo,

                MessageBoxIcon.Question);



            if (result == DialogResult.Yes)

            {

                try

                {

                    // The group is removed together with all of its contacts.
                    GlobalAddressBook.ContactList.RemoveAt(index);

                    GroupsBind();

                    // The selection stays at the same position, clamped to the new last row. For
                    // example, deleting index 3 of 4 groups leaves 3 rows, and min(3, 2) = 2 is
                    // selected. When no rows remain, the result is -1, which SelectGroup ignores.
                    int newSelectedIndex = Math.Min(index, groupsDataGridView.Rows.Count - 1);

                    SelectGroup(newSelectedIndex);

                }

                catch (Exception ex)

                {

                    MessageBox.Show(ex.Message);

                }

            }

            // The book is saved whether or not the user confirmed.
            SaveContacts();

        }



        /// <summary>

        ///     Event handler for the deleteGroupButton control.

        /// </summary>

        private void deleteGroupButton_Click(object sender, EventArgs e)

        {

            DeleteGroup();

        }



        /// <summary>

        ///     This method deselects all rows in the group grid.

        /// </summary>

        private void UnSelectAllGroups()

        {

            foreach (DataGridViewRow row in groupsDataGridView.Rows)

            {

                row.Selected = false;

            }

        }





        /// <summary>

        ///     Event handler for the addContactButton control.

        /// </summary>

        private void addContactButton_Click(object sender, EventArgs e)

        {

            ContactEditFormShow(false, -1);

        }



        /// <summary>

        ///     Event handler for the editContactButton control.

        /// </summary>

        private void editContactButton_Click(object sender, EventArgs e)

        {

            int index = GetSelectedContactIndex();



            if (index != -1)

            {

                ContactEditFormShow(true, index);

            }

        }



        /// <summary>

        ///     This method deletes selected row in the contact grid.

        /// </summary>

        private void DeleteContact()

        {

            int groupIndex = GetSelectedGroupIndex();

            int contactIndex = GetSelectedContactIndex();



            // The method does nothing unless both a group and a contact are selected. The contact
            // index is relative to the selected group's list.
            if (groupIndex == -1 || contactIndex == -1)

            {

                return;

            }



            var result = MessageBox.Show(

                String.Format(Captions.ResGetString("AreYouSureContact"),

                    GlobalAddressBook.ContactList[groupIndex].Contacts[contactIndex].Phone),

                Captions.ResGetString("Confim"),

                MessageBoxButtons.YesNo,

                MessageBoxIcon.Question);



            if (result == DialogResult.Yes)

            {

                try

                {

                    GlobalAddressBook.ContactList[groupIndex].Contacts.RemoveAt(contactIndex);

                    ContactsBind(groupIndex);

                    // Same clamping as for groups. Deleting the only contact gives min(0, -1) =
                    // -1, which selects nothing.
                    int newSelectedIndex = Math.Min(

                        contactIndex, contactsDataGridView.Rows.Count - 1);

                    SelectContact(newSelectedIndex);

                    // Unlike group deletion, this saves only after a confirmed delete succeeds.
                    SaveContacts();

                }

                catch (Exception ex)

                {

                    MessageBox.Show(ex.Message);

                }

            }

        }



        /// <summary>

        ///     Event handler for the deteleContactButton control.

        /// </summary>

        private void deteleContactButton_Click(object sender, EventArgs e)

        {

            DeleteContact();

        }



        /// <summary>

        ///     This method deseceted all rows in conatcts grid.

        /// </summary>

        private void UnSelectAllContacts()

        {

            foreach (DataGridViewRow row in contactsDataGridView.Rows)

            {

                row.Selected = false;

            }

        }



        /// <summary>

        ///     Event hanlder for the cancelButton control.

        /// </summary>

        private void cancelButton_Click(object sender, EventArgs e)

        {

            // Close form.

            Close();

        }



        /// <summary>

        ///     Event handler for the contactsDataGridView control.

        /// </summary>

        private void contactsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)

        {

            int index = GetSelectedContactIndex();

            ContactEditFormShow(true, index);

        }



        /// <summary>

        ///     Event handler for the groupsDataGridView control.

        /// </summary>

        private void groupsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)

        {

            // Row 0 is the fixed first group, so its edit and delete buttons are disabled. A
            // header click (-1) leaves them as they are, as it leaves the selection.
            if (e.RowIndex == 0)

            {

                editGroupButton.Enabled = false;

                deleteGroupButton.Enabled = false;

            }

            else if (e.RowIndex > 0)

            {

                editGroupButton.Enabled = true;

                deleteGroupButton.Enabled = true;

            }



            // Header clicks report -1 and leave the contacts grid unchanged.
            if (e.RowIndex >= 0)

            {

                FillContactsGrid(e.RowIndex);

            }

        }



        /// <summary>

        ///     Event handler for the groupsDataGridView control.

        /// </summary>

        private void groupsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)

        {

            int index = GetSelectedGroupIndex();

            if (index != -1)

            {

                GroupEditFormShow(true, index);

            }

        }



        /// <summary>

        ///     Event handler for the fill grids when selection changes.

        /// </summary>

        private void SelectionChanged()

        {

            if (groupsDataGridView.SelectedCells.Count > 0)

            {

                // The row is read from the selection rather than from a click, so keyboard and
                // programmatic selection changes also update the contacts grid.
                int selectedGroupIndex = groupsDataGridView.SelectedCells[0].RowIndex;

                // Raises a synthetic click on column 0 so one path handles both clicks and
                // selection changes.
                groupsDataGridView_CellClick(

                    this,

                    new DataGridViewCellEventArgs(0, selectedGroupIndex));

            }

        }



        /// <summary>

        ///     Event handler for the groupsDataGridView control.

        /// </summary>

        private void groupsDataGridView_SelectionChanged(object sender, EventArgs e)

        {

            SelectionChanged();

        }



        /// <summary>

        ///     Event handler for the groupsDataGridView control.

        /// </summary>        

        private void groupsDataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)

        {

        }



        /// <summary>

        ///     Event hanler for the groupsDataGridView control.

        /// </summary>

        private void groupsDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)

        {

            // A right click first moves the selection to the clicked row. The context menu and
            // GetSelectedGroupIndex then act on that row, not on the one selected before.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)

            {

                UnSelectAllGroups();

                groupsDataGridView.Rows[e.RowIndex].Selected = true;

                // Called explicitly so the contacts grid and buttons follow the right-clicked
                // group straight away.
                SelectionChanged();

            }

        }



        /// <summary>

        ///     Event handler for the contactsDataGridView control.

        /// </summary>

        private void contactsDataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)

        {

        }



        /// <summary>

        ///     Event handler for the contactsDataGridView control.

        /// </summary>

        private void contactsDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)

        {

            // As with groups, a right click selects the clicked row so the menu commands target
            // it.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)

            {

                UnSelectAllContacts();

                contactsDataGridView.Rows[e.RowIndex].Selected = true;

            }

        }





        /// <summary>

        ///     Event handler for the AddressBookForm control.

        /// </summary>

        private void AddressBookForm_FormClosing(object sender, FormClosingEventArgs e)

        {

            try

            {

                // The form is registered before its settings are saved, so the stored position
                // belongs to this window.
                FormOptions.FormPosition = this;

                FormOptions.SaveFormSettings();

            }

            catch (Exception ex)

            {

                MessageBox.Show(String.Format(Captions.ResGetString("AnyError"), ex.Message));

            }

        }



        /// <summary>

        ///     Event handler for the AddressBookForm control.

        /// </summary>

        private void AddressBookForm_Load(object sender, EventArgs e)

        {

            try

            {

                // The form is registered before the saved settings are applied. This runs in Load,
                // before the form is first shown.
                FormOptions.FormPosition = this;

                FormOptions.LoadFormSettings();



                // Both properties items get Ctrl+Enter. Each belongs to a different context menu.
                propertiesOfContactToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Enter;

                propertiesOfGroupToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Enter;

            }

            catch (Exception ex)

            {

                MessageBox.Show(String.Format(Captions.ResGetString("AnyError"), ex.Message));

            }



        }





        /// <summary>

        ///     Event handler for the addGroupToolStripMenuItem control.

        /// </summary>

        private void addGroupToolStripMenuItem_Click(object sender, EventArgs e)

        {

            addGroupButton_Click(sender, e);

        }



        /// <summary>

        ///     Event handler for the deleteGroupToolStripMenuItem control.

        /// </summary>

        private void deleteGroupToolStripMenuItem_Click(object sender, EventArgs e)

        {

            DeleteGroup();

        }



        /// <summary>

        ///     Event handler for the propertiesOfGroupToolStripMenuItem control.

        /// </summary>

        private void propertiesOfGroupToolStripMenuItem_Click(object sender, EventArgs e)

        {

            int index = GetSelectedGroupIndex();



            if (index != -1)

            {

                GroupEditFormShow(true, index);

            }

        }



        /// <summary>

        ///     Event handler for the groupsContextMenuStrip control.

        /// </summary>

        private void groupsContextMenuStrip_Opening(object sender, CancelEventArgs e)

        {

            // The fixed first group cannot be deleted or edited from the menu. This reads Rows[0],
            // so it needs at least one group in the grid.
            deleteGroupToolStripMenuItem.Enabled = 
                groupsDataGridView.Rows[0].Selected == false;

            propertiesOfGroupToolStripMenuItem.Enabled =
                groupsDataGridView.Rows[0].Selected == false;

        }





        /// <summary>

        ///     Event handler for the addContactToolStripMenuItem control.

        /// </summary>

        private void addContactToolStripMenuItem_Click(object sender, EventArgs e)

        {

            addContactButton_Click(sender, e);

        }



        /// <summary>

        ///     Event handler for the deleteContactToolStripMenuItem control.

        /// </summary>

        private void deleteContactToolStripMenuItem_Click(object sender, EventArgs e)

        {

            DeleteContact();

        }



        /// <summary>

        ///     Event handler for the propertiesOfToolStripMenuItem control.

        /// </summary>

        private void propertiesOfToolStripMenuItem_Click(object sender, EventArgs e)

        {

            int index = GetSelectedContactIndex();



            if (index != -1)

            {

                ContactEditFormShow(true, index);

            }

        }



        /// <summary>

        ///     Event handler for the contactContextMenuStrip control.

        /// </summary>

        private void contactContextMenuStrip_Opening(object sender, CancelEventArgs e)

        {

            // Delete and properties are available only when the current group has contacts.
            deleteContactToolStripMenuItem.Enabled = contactsDataGridView.Rows.Count > 0;

            propertiesOfContactToolStripMenuItem.Enabled = contactsDataGridView.Rows.Count > 0;

        }



    }

}
