/*
 * Reads a comma-separated file line by line into Participant objects and tags each one with a
 * fixed sender label. There is no header skipping, so every line must hold a first name, a last
 * name and a date.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Task_1
{
    public class CsvParser : ITextParser
    {
        public IEnumerable<Participant> ParseFrom(string path)
        {
            List<Participant> listParticipants = new List<Participant>();
            using (StreamReader sr = new StreamReader(path))
            {
                while (!sr.EndOfStream)
                {
                    Participant p = new Participant();
                    var lineCSV = sr.ReadLine();
                    // Only the first three fields are used and any extra fields are ignored.
                    var values = lineCSV.Split(',');
                    p.FirstName = values[0];
                    p.LastName = values[1];
                    // Convert.ToDateTime parses with the current culture, so the machine's locale
                    // decides which date formats are accepted.
                    p.RegistrationDate = Convert.ToDateTime(values[2]);
                    p.DataSender = "Сервис №3";
                    listParticipants.Add(p);
                }
            }
            return listParticipants;
        }
    }
}
