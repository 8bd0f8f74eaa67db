/*
 * Loads an XML document and turns each child element of the root into a participant by reading its
 * Name, Surname and RegisterDate children. Other child names are ignored, and a missing child
 * leaves that property at its default.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Task_1
{
    public class XmlParser : ITextParser
    {
        public IEnumerable<Participant> ParseFrom(string path)
        {
            List<Participant> listParticipants = new List<Participant>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            XmlElement root = xmlDoc.DocumentElement;
            foreach (XmlElement element in root)
            {
                Participant p = new Participant();
                foreach (XmlNode node in element.ChildNodes)
                {
                    if (node.Name == "Name")
                    {
                        p.FirstName = node.InnerText;
                    }
                    if (node.Name == "Surname")
                    {
                        p.LastName = node.InnerText;
                    }
                    if (node.Name == "RegisterDate")
                    {
                        p.RegistrationDate = Convert.ToDateTime(node.InnerText);
                    }
                    // The sender label is set inside the child loop, so an element with no child
                    // nodes keeps a null DataSender.
                    p.DataSender = "Сервис №2";
                }
                listParticipants.Add(p);
            }
            return listParticipants;
        }
    }
}
