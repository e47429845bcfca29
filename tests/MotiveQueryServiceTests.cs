/*
 * Runs the motive query service end to end through the host's static Run, the way a command line
 * would. Each test writes one structure and a JSON settings file into a temporary folder, runs the
 * service, and then reads the motive files and state.json it produced. xUnit builds a new instance
 * for each test, so each test gets its own folder, and Dispose deletes it with everything in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using MisaZa.MotiveQuery.Service;
using MisaZa.Platform.Services;
using Xunit;

namespace MisaZa.Tests
{
    public class MotiveQueryServiceTests : IDisposable
    {
        private string folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Builds a fixed-column ATOM record. With a three-letter residue and a one-character
        /// chain, the name lands at index 17, the chain at 21 and the right-aligned number at 22 to
        /// 25, which are the columns ReadResidues cuts. For example, Atom("N", "HIS", "A", 2) puts
        /// "HIS" at 17, "A" at 21 and "   2" at 22.
        /// </summary>
        static string Atom(string name, string residue, string chain, int number)
        {
            return String.Format("ATOM      1  {0,-3} {1} {2}{3,4}       0.000   0.000   0.000  1.00  0.00           C", name, residue, chain, number);
        }

        /// <summary>
        /// Writes the structure and the settings, runs the service as Main does and returns the
        /// result folder.
        /// </summary>
        string Run(string[] structure, Dictionary<string, string> queries)
        {
            Directory.CreateDirectory(Path.Combine(folder, "in"));
            // test.pdb is the only file in the input folder, so a single run reads exactly one
            // structure.
            File.WriteAllLines(Path.Combine(folder, "in", "test.pdb"), structure);
            var settings = new MotiveQueryStandaloneServiceSettings() { InputFolder = Path.Combine(folder, "in"), Queries = queries };
            File.WriteAllText(Path.Combine(folder, "settings.json"), JsonSerializer.Serialize(settings));

            var results = Path.Combine(folder, "out");
            // The "out" folder does not exist yet, and Run creates it before the service writes to
            // it.
            ServiceBase<MotiveQueryService, MotiveQueryServiceSettings, MotiveQueryStandaloneServiceSettings, MotiveQueryServiceState>.Run(new[] { Path.Combine(folder, "settings.json"), results });
            return results;
        }

        [Fact]
        public void Run_WritesMotivesAndState()
        {
            // The HEADER and END lines are not ATOM records and are skipped, which leaves GLY 1,
            // HIS 2 with two atoms, ASP 3 and HIS 4.
            var structure = new[] { "HEADER    TEST", Atom("N", "GLY", "A", 1), Atom("N", "HIS", "A", 2), Atom("CA", "HIS", "A", 2), Atom("N", "ASP", "A", 3), Atom("N", "HIS", "A", 4), "END" };

            // The lower-case "his-asp" still matches because names are compared ignoring case. It
            // matches only the HIS 2 and ASP 3 window, so the file is named test_A2.pdb.
            var results = Run(structure, new Dictionary<string, string>() { { "dyad", "his-asp" }, { "none", "TRP-CYS" } });

            Assert.Equal(new[] { structure[2], structure[3], structure[4], "END" }, File.ReadAllLines(Path.Combine(results, "dyad", "test_A2.pdb")));
            Assert.Single(Directory.GetFiles(results, "*.pdb", SearchOption.AllDirectories));
            var state = JsonSerializer.Deserialize<MotiveQueryServiceState>(File.ReadAllText(Path.Combine(results, "state.json")));
            Assert.Equal(1, state.StructureCount);
            // "none" is reported as 0 even though it never matched, because the counts are seeded
            // from every query before the search begins.
            Assert.Equal(new Dictionary<string, int>() { { "dyad", 1 }, { "none", 0 } }, state.MotiveCounts);
        }

        [Fact]
        public void Run_DoesNotMatchAcrossChains()
        {
            // The residue names match the motif, but the chains differ, so the chain check rejects
            // the window.
            var results = Run(new[] { Atom("N", "HIS", "A", 1), Atom("N", "ASP", "B", 1) }, new Dictionary<string, string>() { { "dyad", "HIS-ASP" } });

            Assert.Empty(Directory.GetFiles(results, "*.pdb", SearchOption.AllDirectories));
        }

        [Fact]
        public void Run_WithOneArgument_PrintsUsageAndExitsWithOne()
        {
            var error = new StringWriter();
            var standardError = Console.Error;
            // Captures standard error so the usage text can be checked.
            Console.SetError(error);
            try
            {
                // With one argument, Run stops before reading any file, so settings.json does not
                // need to exist.
                ServiceBase<MotiveQueryService, MotiveQueryServiceSettings, MotiveQueryStandaloneServiceSettings, MotiveQueryServiceState>.Run(new[] { "settings.json" });

                Assert.StartsWith("Usage:", error.ToString());
                Assert.Equal(1, Environment.ExitCode);
            }
            finally
            {
                // Console.Error and ExitCode belong to the whole process, so both are restored.
                // Otherwise later tests would write into the buffer, and the test process would
                // end with code 1.
                Console.SetError(standardError);
                Environment.ExitCode = 0;
            }
        }
    }
}
