/*
 * Builds one participant list from three fixed files in the working directory, choosing a parser
 * from each file's extension. It then reduces each first-name/last-name pair to its earliest
 * registration and sorts the result by date.
 */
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
            // Reset first, so repeated calls do not append to earlier results.
            participants = new List<Participant>();
            ReadFromFile("participants.json");
            ReadFromFile("participants.xml");
            ReadFromFile("participants.csv");
            return DeleteDuplicates();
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
            foreach (var participant in participants)
            {
                var earliest = participant;
                foreach (var p in participants)
                {
                    if (participant.FirstName == p.FirstName && participant.LastName == p.LastName)
                    {
                        if (DateTime.Compare(p.RegistrationDate, earliest.RegistrationDate) <= 0)
                            earliest = p;
                    }
                }
                lst.Add(earliest);
            }
            // Every member of a name group resolves to the same object: the last one in list order
            // that has the minimal date. Distinct compares Participant by reference, so it
            // collapses these repeats. For example, entries registered in March and January under
            // one name both resolve to the January object, which is added twice and kept once.
            return lst.OrderBy(o => o.RegistrationDate).Distinct().ToList();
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
            // Any other extension, including none, is rejected.
            throw new ArgumentException("Invalid file format");
        }
    }
}
