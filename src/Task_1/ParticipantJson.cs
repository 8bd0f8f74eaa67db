/*
 * Maps a JSON object whose "participant" key holds a single participant.
 */
using Newtonsoft.Json;

namespace Task_1
{
    public class ParticipantJson
    {
        [JsonProperty("participant")]
        public Participant Participants { get; set; }
    }
}
