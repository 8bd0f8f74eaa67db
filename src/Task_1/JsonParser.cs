/*
 * Deserializes a file holding a JSON array of participants. It then overwrites each participant's
 * sender with a fixed label, replacing any DataSender value the file contained.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace Task_1
{
    public class JsonParser : ITextParser
    {
        public IEnumerable<Participant> ParseFrom(string path)
        {
            string jsonStr = File.ReadAllText(path);
            List<Participant> listParticipants = JsonConvert.DeserializeObject<List<Participant>>(jsonStr);
            foreach (var p in listParticipants)
                p.DataSender = "Сервис №1";
            return listParticipants;
        }
    }
}
