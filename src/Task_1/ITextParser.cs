/*
 * Shared contract that lets callers read participants from any supported file format.
 */
using System.Collections.Generic;

namespace Task_1
{
    public interface ITextParser
    {
         IEnumerable<Participant> ParseFrom(string pathToFile);
    }
}
