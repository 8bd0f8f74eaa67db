/*
 * Console entry point. Loads the merged participant list once into static fields and prints the
 * help text. Then reads one command per line and passes it to Display until "exit" ends the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Task_1
{
    class Program
    {
        public static List<Participant> participants = new List<Participant>();
        public static Display display = new Display();
        static void Main(string[] args)
        {
            string input = null;
            ListOperationHandler listOpHandler = new ListOperationHandler();
            participants = listOpHandler.FillList();
            display.Help();
            while (input != "exit")
            {
                input = Console.ReadLine();
                TryExecuteCommand(input);
            }
        }
        static void TryExecuteCommand(string input)
        {
            
            string command = null;
            string argument = null;
            if (IsAbleToSplit(input))
            {
                // Only the first two space-separated tokens are used, so "search a b" searches for
                // "a" alone. A trailing space gives an empty argument.
                command = input.Split(' ')[0].ToLower();
                argument = input.Split(' ')[1];
            }
            else
            {
                // A single word other than exit, including "help" itself, falls to the default
                // branch, which prints the error and then the help text.
                command = input.ToLower() == "exit" ? "exit" : "help";
            }
            switch (command)
            {
                case "get-page":
                    display.ShowPage(ConvertedInput(argument), participants);
                    break;
                case "search":
                    display.ShowParticipant(argument, participants);
                    break;
                case "exit":
                    // Ends the process at once, so the loop condition in Main is never checked
                    // after "exit".
                    Environment.Exit(0);
                    break;
                default:
                    Console.WriteLine("Неправильная команда");
                    Console.WriteLine();
                    display.Help();
                    break;
            }
        }
        static bool IsAbleToSplit(string input)
        {
            if (!input.Contains(" ")) { return false; }
            return true;
        }
        static int ConvertedInput(string input)
        {
            // On failure TryParse sets the out value to 0, and ShowPage refuses 0 as a page
            // number.
            int pgTargetValue = -1;
            if (int.TryParse(input, out pgTargetValue))
            {
                return int.Parse(input);
            }
            return pgTargetValue;
        }
    }
}
