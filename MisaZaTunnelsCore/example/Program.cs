using System;
using System.Linq;
using MisaZa.Framework.Core;

namespace MisaZa.Tunnels.Core.Example
{
    /// <summary>
    /// Aligns two residue chains, e.g. "GLY HIS ASP SER TYR" "HIS ASP SER", with skip -1, match 2
    /// and mismatch -1, and prints the two aligned rows (a gap as -) and the score.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: MisaZaTunnelsCore.Example \"<residues>\" \"<residues>\"");
                Environment.ExitCode = 1;
                return;
            }

            var alignment = SmithWaterman.Align(ToResidues(args[0]), ToResidues(args[1]), -1, 2, -1);

            Console.WriteLine(ToRow(alignment.Item1));
            Console.WriteLine(ToRow(alignment.Item2));
            Console.WriteLine("Score: " + alignment.Item3);
        }

        static Residue[] ToResidues(string chain)
        {
            return chain.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(name => new Residue() { Name = name }).ToArray();
        }

        static string ToRow(Residue[] row)
        {
            return String.Join(" ", row.Select(r => r == null ? "-" : r.Name));
        }
    }
}
