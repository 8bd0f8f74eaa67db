/*
 * Writes participant data to the console in three forms: the command help text, pages of five
 * rows, and the results of a case-insensitive name search. Each table uses the same column widths,
 * so header and rows line up.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Task_1
{
    public class Display
    {
        public void Help()
        {
            Console.WriteLine("Доступные команды:");
            Console.WriteLine("get-page (p) \t p - номер страницы");
            Console.WriteLine("search (n) \t n - имя или фамилия участника");
            Console.WriteLine("exit");
            Console.WriteLine();
        }
        public void ShowPage(int pg, List<Participant> participantsList)
        {
            Console.WriteLine();
            int pageIndex;
            // Pages are numbered from 1, and any number outside 1..LastPage prints a not-found
            // message instead of a table.
            if (pg > 0 && pg <= LastPage(participantsList))
            {
                pageIndex = (pg - 1);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine("Страницы не существует");
                Console.WriteLine();
                return;
            }
            Console.WriteLine("{0,-12} {1,-12} {2,-15} {3,10}", "Имя", "Фамилия", "Дата регистрации", "Поставщик");
            // Page pg covers indices (pg-1)*5 through (pg-1)*5+4. With 12 participants, page 3
            // starts at index 10, and the break stops the loop after index 11.
            for (int i = pageIndex * 5; i < pageIndex * 5 + 5; i++)
            {
                if (i >= participantsList.Count())
                {
                    break;
                }
                PrintParticipant(participantsList[i]);
            }
            Console.WriteLine();
        }

        public void ShowParticipant(string name, List<Participant> participantsList)
        {
            Console.WriteLine();
            // Matches keep the order they have in the list.
            List<Participant> participantsTarget = participantsList.Where(x => IsMatch(x, name)).ToList();
            if (participantsTarget.Any())
            {
                Console.WriteLine("{0,-12} {1,-12} {2,-15} {3,10}", "Имя", "Фамилия", "Дата регистрации", "Поставщик");
                participantsTarget.ForEach(x => PrintParticipant(x));
            }
            else
            {
                Console.WriteLine("Участник не найден");
            }
            Console.WriteLine();
        }
        private int LastPage(List<Participant> participantsList)
        {
            // Rounds up so a partial last page counts: 12 participants give ceil(2.4) = 3. An
            // empty list gives 0, so every page number is refused.
            return (int)Math.Ceiling(participantsList.Count() / 5d);
        }
        private bool IsMatch(Participant participant, string name)
        {
            // An empty search text is contained in every name, so it matches all participants.
            string partName = name.ToLower();
            return participant.FirstName.ToLower().Contains(partName)
                || participant.LastName.ToLower().Contains(partName);
        }

        private void PrintParticipant(Participant participant)
        {
            // In a custom format, "/" is replaced by the current culture's date separator, and HH
            // gives 24-hour time.
            string dateTime = participant.RegistrationDate.ToString("dd/MM/yyyy HH:mm");
            Console.WriteLine($"{participant.FirstName,-12} {participant.LastName,-12} {dateTime,-15} {participant.DataSender,10}");
        }
    }
}
