/*
 * Stores an address book of named contact groups as XML. Each contact's phone and name parts
 * become attributes, and each group becomes a repeated ContactGroup element under a ContactList
 * root. Two static methods write a whole book to a file and read one back. The lookup methods
 * search the groups by exact name. The constructors create empty lists, so a new object can be
 * filled or serialized at once.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace SmsPSender
{
    public class Contact
    {
        [XmlAttribute]
        public string Phone { get; set; }

        [XmlAttribute]
        public string SurName { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string MiddleName { get; set; }
    }

    public class ContactGroup
    {
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// XmlElement on a list makes each contact a direct &lt;Contact&gt; child of the group,
        /// with no wrapping list element.
        /// </summary>
        [XmlElement("Contact")]
        public List<Contact> Contacts { get; set; }

        public ContactGroup()
        {
            Contacts = new List<Contact>();
        }

        public ContactGroup(string groupName)
            : this()
        {
            Name = groupName;
        }
    }

    [XmlRoot("ContactList")]
    public class AddressBook
    {
        [XmlElement("ContactGroup")]
        public List<ContactGroup> ContactList { get; set; }

        public AddressBook()
        {
            ContactList = new List<ContactGroup>();
        }

        static public void SaveToXmlFile(string fileName, AddressBook addressBook)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops the serializer from adding the
            // default xsi and xsd declarations to the root.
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
            // FileMode.Open throws if the file does not exist, and the finally block closes the
            // stream whether or not deserialization succeeds.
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

        public ContactGroup FindByGroupName(string groupName)
        {
            foreach (ContactGroup onContactGroup in ContactList)
            {
                // string.Equals compares exactly and case-sensitively; when names repeat the first
                // matching group wins, and a group with a null Name reached before a match throws.
                if (onContactGroup.Name.Equals(groupName))
                    return onContactGroup;
            }

            return null;
        }

        public int IndexOfGroup(string groupName)
        {
            /* Method: Search for element with matching group name and return index */
            int index = 0;
            // The index counts every group visited, so it equals the group's position in
            // ContactList; for groups "A","B","C", searching "C" returns 2, and no match returns
            // -1.
            foreach (ContactGroup onContactGroup in ContactList)
            {
                if (onContactGroup.Name.Equals(groupName))
                    return index;
                index++;
            }

            return -1;
        }
    }
}
