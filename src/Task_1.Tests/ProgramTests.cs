/*
 * Runs the console program end to end: it starts the compiled assembly in a temporary folder
 * holding three participant files (JSON, XML, CSV), pipes commands to standard input, and checks
 * the printed text and exit code. Run appends an exit command so the process ends and its output
 * can be read in full. The tests cover merging people found in several sources, date order,
 * paging, case-insensitive search and unknown commands.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace Task_1.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Ivan Petrov and Anna Smirnova also appear in the XML and CSV data with different dates,
        /// so the tests can check which registration is kept.
        /// </summary>
        private const string Json = "[{\"FirstName\":\"Ivan\",\"LastName\":\"Petrov\",\"RegistrationDate\":\"2026-03-01T10:00:00\"},"
            + "{\"FirstName\":\"Anna\",\"LastName\":\"Smirnova\",\"RegistrationDate\":\"2026-02-15T09:30:00\"}]";
        private const string Xml = "<Participants>"
            + "<Participant><Name>Maria</Name><Surname>Ivanova</Surname><RegisterDate>2026-01-20 14:00</RegisterDate></Participant>"
            + "<Participant><Name>Ivan</Name><Surname>Petrov</Surname><RegisterDate>2026-02-05 11:15</RegisterDate></Participant>"
            + "<Participant><Name>Sergei</Name><Surname>Volkov</Surname><RegisterDate>2026-03-12 08:00</RegisterDate></Participant>"
            + "</Participants>";
        /// <summary>
        /// Across all sources there are six distinct people, so page 1 holds five rows and page 2
        /// holds only Popov, whose date is latest.
        /// </summary>
        private const string Csv = "Olga,Sokolova,2026-01-05 16:20\nAnna,Smirnova,2026-03-03 12:00\nDmitri,Popov,2026-05-07 10:10\n";

        private static (string Output, int ExitCode) Run(params string[] commands)
        {
            // A random folder per call stops tests from sharing files, and the finally block
            // deletes it even if starting the process fails.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "participants.json"), Json);
                File.WriteAllText(Path.Combine(dir, "participants.xml"), Xml);
                File.WriteAllText(Path.Combine(dir, "participants.csv"), Csv);
                var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Task_1.dll"))
                {
                    WorkingDirectory = dir,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = Encoding.UTF8
                };
                using (var process = Process.Start(info))
                {
                    // The trailing exit ends the program's command loop, and closing input
                    // afterwards stops it from waiting for more lines.
                    process.StandardInput.Write(string.Join("\n", commands) + "\nexit\n");
                    process.StandardInput.Close();
                    // Output is read to the end before WaitForExit, because waiting first can
                    // block once the output pipe buffer fills.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return (output, process.ExitCode);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        private static int Count(string text, string part)
        {
            // Splitting "a,b,a" on "a" gives three pieces, so the count is 2.
            return text.Split(part).Length - 1;
        }

        [Fact]
        public void StartMergesKeepsEarliestAndSortsByDate()
        {
            string output = Run("get-page 1", "get-page 2").Output;
            Assert.StartsWith("Доступные команды:", output);
            Assert.Equal(1, Count(output, "Petrov"));
            Assert.Equal(1, Count(output, "Smirnova"));
            // Petrov's XML date of 2026-02-05 is earlier than his JSON date, so that row is kept
            // and tagged with the second source.
            Assert.Contains("Ivan         Petrov       05/02/2026 11:15  Сервис №2", output);
            Assert.Contains("Anna         Smirnova     15/02/2026 09:30  Сервис №1", output);
            Assert.Contains("Olga         Sokolova     05/01/2026 16:20  Сервис №3", output);
            string[] order = { "Sokolova", "Ivanova", "Petrov", "Smirnova", "Volkov", "Popov" };
            for (int i = 1; i < order.Length; i++)
            {
                Assert.True(output.IndexOf(order[i - 1]) < output.IndexOf(order[i]), order[i - 1] + " before " + order[i]);
            }
        }

        [Fact]
        public void GetPageShowsFiveRowsAPageAndRejectsMissingPages()
        {
            string output = Run("get-page 2").Output;
            Assert.Contains("Popov", output);
            Assert.DoesNotContain("Volkov", output);
            // Each printed row contains "/2026 " once, so this counts the rows on page 1.
            Assert.Equal(5, Count(Run("get-page 1").Output, "/2026 "));
            // Zero, a page past the end and a non-number must all give the same message and print
            // no rows.
            foreach (string page in new[] { "0", "3", "two" })
            {
                string missing = Run("get-page " + page).Output;
                Assert.Contains("Страницы не существует", missing);
                Assert.DoesNotContain("/2026 ", missing);
            }
        }

        [Fact]
        public void SearchMatchesPartOfFirstOrLastNameInAnyCase()
        {
            // "IVA" matches the surname Ivanova and the first name Ivan regardless of case.
            string output = Run("search IVA").Output;
            Assert.Contains("Maria", output);
            Assert.Contains("Ivan         Petrov", output);
            Assert.DoesNotContain("Smirnova", output);
            Assert.Contains("Popov", Run("search pop").Output);
            Assert.Contains("Участник не найден", Run("search zzz").Output);
        }

        [Fact]
        public void UnknownCommandPrintsHelpAgainAndExitEndsWithZero()
        {
            var (output, exitCode) = Run("list", "get-page");
            Assert.Equal(2, Count(output, "Неправильная команда"));
            // Help is printed at start and again after each of the two rejected commands, so it
            // appears three times; "get-page" with no number counts as rejected.
            Assert.Equal(3, Count(output, "Доступные команды:"));
            Assert.Equal(0, exitCode);
        }
    }
}
