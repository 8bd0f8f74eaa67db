/*
 * Holds one participant. The JSON attributes bind file fields by name, while DataSender has no
 * attribute and each parser sets it after reading.
 */
using Newtonsoft.Json;
using System;

namespace Task_1
{
    public class Participant
    {
        [JsonProperty("FirstName")]
        public string FirstName { get; set; }
        [JsonProperty("LastName")]
        public string LastName { get; set; }
        [JsonProperty("RegistrationDate")]
        public DateTime RegistrationDate { get; set; }
        public string DataSender { get; set; }
    }
}
