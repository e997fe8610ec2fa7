using System;
using System.Windows.Forms;
using SmsPSender;
using SmsP_Engine;

namespace SMSPerformer
{
    /// <summary>
    ///     Dialog to add a contact group to the address book or rename one.
    /// </summary>
    public partial class GroupForm : Form
    {
        private ResourceTextValue Captions;

        /// <summary>
        ///     Index of the group to edit; -1 adds a new group.
        /// </summary>
        public int EditGroupIndex { get; set; }

        /// <summary>
        ///     Address book the group belongs to.
        /// </summary>
        public AddressBook EditAddressBook { get; set; }

        /// <summary>
        ///     This constructor for GroupForm class.
        /// </summary>
        /// <param name="captions">Captions for localization</param>
        public GroupForm(ResourceTextValue captions)
        {
            InitializeComponent();

            EditGroupIndex = -1;
            Captions = captions;
            SetLanguageText();
        }

        private void SetLanguageText()
        {
            groupGroupBox.Text = Captions.ResGetString("groupGroupBox");
            groupNameLabel.Text = Captions.ResGetString("groupNameLabel");
            okButton.Text = Captions.ResGetString("OkButton");
            // The resource key begins with a Cyrillic letter.
            cancelButton.Text = Captions.ResGetString("сancelButton");
        }

        private void GroupForm_Load(object sender, EventArgs e)
        {
            // The properties are set after construction, so the edited name is shown here.
            if (EditGroupIndex != -1)
            {
                groupNameTextBox.Text = EditAddressBook.ContactList[EditGroupIndex].Name;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string name = groupNameTextBox.Text.Trim();

            // A new group goes to the end of the list, where AddressBookForm selects it.
            if (EditGroupIndex == -1)
            {
                EditAddressBook.ContactList.Add(new ContactGroup(name));
            }
            else
            {
                EditAddressBook.ContactList[EditGroupIndex].Name = name;
            }

            AddressBookForm.CommitEditOperation = true;
            DialogResult = DialogResult.OK;
        }
    }
}
