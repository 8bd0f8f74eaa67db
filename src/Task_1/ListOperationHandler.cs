using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Task_1
{
    public class ListOperationHandler
    {
        private List<Participant> participants;
        public List<Participant> FillList()
        {
            List<Participant> lst = new List<Participant>();
            participants = new List<Participant>();
            ReadFromFile("participants.json");
            ReadFromFile("participants.xml");
            ReadFromFile("participants.csv");
            lst = DeleteDuplicates();
            return lst;
        }
        private void ReadFromFile(string path)
        {
            var parser = GetParserFor(path);
            foreach (var participant in parser.ParseFrom(path))
                participants.Add(participant);
        }
        private List<Participant> DeleteDuplicates()
        {
            List<Participant> lst = new List<Participant>();
            var buffer = participants;
            foreach (var participant in participants)
            {
                var earliest = participant;
                foreach (var p in buffer)
                {
                    if (participant.FirstName == p.FirstName && participant.LastName == p.LastName)
                    {
                        if (DateTime.Compare(p.RegistrationDate, earliest.RegistrationDate) <= 0)
                            earliest = p;
                    }
                }
                lst.Add(earliest);
            }
            lst = lst.OrderBy(o => o.RegistrationDate).Distinct().ToList();
            var output = lst;
            return output;
        }
        private ITextParser GetParserFor(string path)
        {
            var extension = Path.GetExtension(path);
            if (string.Equals(".xml", extension, System.StringComparison.OrdinalIgnoreCase))
                return new XmlParser();
            if (string.Equals(".csv", extension, System.StringComparison.OrdinalIgnoreCase))
                return new CsvParser();
            if (string.Equals(".json", extension, System.StringComparison.OrdinalIgnoreCase))
                return new JsonParser();
            throw new ArgumentException("Invalid file format");
        }
    }
}
