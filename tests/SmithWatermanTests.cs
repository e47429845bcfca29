/*
 * Checks SmithWaterman.Align with skip -1, match 2 and mismatch -1, the same values the example
 * uses. Chains are split on single spaces, and a null in an aligned row is shown as "-".
 */
using System;
using System.Linq;
using MisaZa.Framework.Core;
using MisaZa.Tunnels.Core;
using Xunit;

namespace MisaZa.Tests
{
    public class SmithWatermanTests
    {
        static Tuple<string, string, int> Align(string first, string second)
        {
            Func<string, Residue[]> residues = chain => chain.Split(' ').Select(name => new Residue() { Name = name }).ToArray();
            Func<Residue[], string> row = aligned => String.Join(" ", aligned.Select(r => r == null ? "-" : r.Name));

            var alignment = SmithWaterman.Align(residues(first), residues(second), -1, 2, -1);
            return Tuple.Create(row(alignment.Item1), row(alignment.Item2), alignment.Item3);
        }

        [Fact]
        public void Align_EqualChains_PairsEveryResidue()
        {
            Assert.Equal(Tuple.Create("HIS ASP SER", "HIS ASP SER", 6), Align("HIS ASP SER", "HIS ASP SER"));
        }

        [Fact]
        public void Align_GapsInsideAndResiduesLeftAtBothEnds()
        {
            // Two matches give 4 and the one skip gives -1, for a score of 3. In the second case,
            // three matches give 6, and GLY and TYR at the ends are shown against gaps without
            // costing anything.
            Assert.Equal(Tuple.Create("HIS ASP SER", "HIS - SER", 3), Align("HIS ASP SER", "HIS SER"));
            Assert.Equal(Tuple.Create("GLY HIS ASP SER TYR", "- HIS ASP SER -", 6), Align("GLY HIS ASP SER TYR", "HIS ASP SER"));
        }
    }
}
