/*
 * Builds a selectable copy of an address book, in which each group and contact is copied into a
 * parallel type that carries a Selected flag. Construction runs from
 * AddressBookSelection(AddressBook) to ContactGroupSelection(ContactGroup) to
 * ContactSelection(Contact) and keeps the group and contact order. The contacts are new objects,
 * so changing Selected leaves the source book untouched. The save and load methods read and write
 * plain AddressBook data in the same XML layout as AddressBook. The group lookups match names the
 * same way AddressBook does.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace SmsPSender
{
    public class ContactSelection : Contact
    {
        public Boolean Selected { get; set; }

        /// <summary>
        /// Copies the four contact fields into a new object and marks it selected, so every contact
        /// in a freshly built selection starts chosen.
        /// </summary>
        public ContactSelection(Contact contact)
            : base()
        {
            Selected = true;
            Name = contact.Name;
            SurName = contact.SurName;
            MiddleName = contact.MiddleName;
            Phone = contact.Phone;
        }
    }

    public class ContactGroupSelection
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Contact")]
        public List<ContactSelection> Contacts { get; set; }

        public ContactGroupSelection()
        {
            Contacts = new List<ContactSelection>();
        }

        public ContactGroupSelection(string groupName)
            : this()
        {
            Name = groupName;
        }

        public ContactGroupSelection(ContactGroup contactGroup)
            : this()
        {
            Name = contactGroup.Name;
            // Contacts are copied in list order, one ContactSelection per Contact, so index i in
            // both lists refers to the same entry.
            for (int i = 0; i < contactGroup.Contacts.Count; i++)
            {
                Contacts.Add(new ContactSelection(contactGroup.Contacts[i]));
            }
        }
    }

    [XmlRoot("ContactList")]
    public class AddressBookSelection
    {
        [XmlElement("ContactGroup")]
        public List<ContactGroupSelection> ContactList { get; set; }

        public AddressBookSelection()
        {
            ContactList = new List<ContactGroupSelection>();
        }

        /// <summary>
        /// Takes and writes a plain AddressBook, so no Selected flags are stored; the output has
        /// the same form as AddressBook.SaveToXmlFile.
        /// </summary>
        static public void SaveToXmlFile(string fileName, AddressBook addressBook)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            XmlSerializer sl = new XmlSerializer(typeof(AddressBook));
            TextWriter tw = new StreamWriter(fileName);
            sl.Serialize(tw, addressBook, ns);
            tw.Close();
        }

        static public AddressBook LoadFromXmlFile(string fileName)
        {
            AddressBook addressBook = new AddressBook();
            XmlSerializer sl = new XmlSerializer(typeof(AddressBook));
            // A missing file throws here, before the try block, and the stream is closed even if
            // deserialization fails.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                addressBook = (AddressBook)sl.Deserialize(fs);
            }
            finally
            {
                fs.Close();
            }
            return addressBook;
        }

        public ContactGroupSelection FindByGroupName(string groupName)
        {
            foreach (ContactGroupSelection onContactGroup in ContactList)
            {
                // The first group whose name matches exactly, with case counted, is returned; a
                // group with a null Name reached before a match throws.
                if (onContactGroup.Name.Equals(groupName))
                    return onContactGroup;
            }

            return null;
        }

        public int IndexOfGroup(string groupName)
        {
            /* Method: Search for element with matching group name and return index */
            int index = 0;
            foreach (ContactGroupSelection onContactGroup in ContactList)
            {
                if (onContactGroup.Name.Equals(groupName))
                    return index;
                index++;
            }

            return -1;
        }

        public AddressBookSelection(AddressBook addressBook)
            : this()
        {
            // Each group is wrapped in order, so a group's index here equals the index
            // IndexOfGroup returns for it on the source book.
            for (int i = 0; i < addressBook.ContactList.Count; i++)
            {
                ContactList.Add(new ContactGroupSelection(addressBook.ContactList[i]));
            }
        }

    }
}
