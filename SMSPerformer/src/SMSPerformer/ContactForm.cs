using System;
using System.Windows.Forms;
using SmsPSender;
using SmsP_Engine;

namespace SMSPerformer
{
    /// <summary>
    ///     Dialog to add a contact to a group of the address book or edit one.
    /// </summary>
    public partial class ContactForm : Form
    {
        private ResourceTextValue Captions;

        /// <summary>
        ///     Index of the contact to edit in its group; -1 adds a new contact.
        /// </summary>
        public int EditContactIndex { get; set; }

        /// <summary>
        ///     Address book the contact belongs to.
        /// </summary>
        public AddressBook EditAddressBook { get; set; }

        /// <summary>
        ///     Index of the contact's group in the address book.
        /// </summary>
        public int GroupIndex { get; set; }

        /// <summary>
        ///     This constructor for ContactForm class.
        /// </summary>
        /// <param name="captions">Captions for localization</param>
        public ContactForm(ResourceTextValue captions)
        {
            InitializeComponent();

            EditContactIndex = -1;
            Captions = captions;
            SetLanguageText();
        }

        private void SetLanguageText()
        {
            contactGroupBox.Text = Captions.ResGetString("contactGroupBox");
            surNameLabel.Text = Captions.ResGetString("contactSurName");
            nameLabel.Text = Captions.ResGetString("contactName");
            middleNameLabel.Text = Captions.ResGetString("contactMiddleName");
            phoneLabel.Text = Captions.ResGetString("contactPhone");
            okButton.Text = Captions.ResGetString("OkButton");
            // The resource key begins with a Cyrillic letter.
            cancelButton.Text = Captions.ResGetString("сancelButton");
        }

        private void ContactForm_Load(object sender, EventArgs e)
        {
            // The properties are set after construction, so the edited contact is shown here.
            if (EditContactIndex != -1)
            {
                Contact contact = EditAddressBook.ContactList[GroupIndex].Contacts[EditContactIndex];
                surNameTextBox.Text = contact.SurName;
                nameTextBox.Text = contact.Name;
                middleNameTextBox.Text = contact.MiddleName;
                phoneTextBox.Text = contact.Phone;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string phone = phoneTextBox.Text.Trim();
            string error = string.Empty;

            // A wrong number keeps the dialog open so it can be corrected.
            if (!EncodingChecks.IsCorrectPhoneNumber(phone, ref error))
            {
                MessageBox.Show(error, Captions.ResGetString("ErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                phoneTextBox.Focus();
                return;
            }

            var contacts = EditAddressBook.ContactList[GroupIndex].Contacts;
            Contact contact;

            // A new contact goes to the end of the group, where AddressBookForm selects it.
            if (EditContactIndex == -1)
            {
                contact = new Contact();
                contacts.Add(contact);
            }
            else
            {
                contact = contacts[EditContactIndex];
            }

            contact.SurName = surNameTextBox.Text.Trim();
            contact.Name = nameTextBox.Text.Trim();
            contact.MiddleName = middleNameTextBox.Text.Trim();
            contact.Phone = phone;

            AddressBookForm.CommitEditOperation = true;
            DialogResult = DialogResult.OK;
        }
    }
}
