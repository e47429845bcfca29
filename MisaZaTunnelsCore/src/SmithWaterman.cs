/*
 * Computes a local alignment of two residue sequences, comparing residues by Name, and returns
 * both sequences padded with null gaps to one common length, plus the best score. Align first
 * fills a scoring table, then walks back from the best cell, adding pairs or gaps. Finally it pads
 * unaligned prefixes and suffixes with nulls.
 */
namespace MisaZa.Tunnels.Core
{
    using MisaZa.Framework.Core;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class SmithWaterman
    {
        public static Tuple<Residue[], Residue[], int> Align(IEnumerable<Residue> first, IEnumerable<Residue> second, int skip, int match, int mismatch)
        {
            var a = first.ToArray();
            var b = second.ToArray();

            int n = a.Length;
            int m = b.Length;

            // Row 0 and column 0 stay zero, so cell i, j scores the prefixes a[0..i-1] and
            // b[0..j-1].
            var d = new int[n + 1, m + 1];
            int i1 = 0, j1 = 0, bestScore = 0;

            //Auffuellung der Tabelle d
            for (int i = 1; i <= n; i++)
                for (int j = 1; j <= m; j++)
                {
                    // Starting at zero keeps every cell non-negative. For example, with match 2
                    // and skip -1, a diagonal of 3 against neighbours 1 and 4 gives 5, 0 and 3, so
                    // the cell becomes 5.
                    int aktwert = 0, wert;

                    wert = d[i - 1, j - 1] + (a[i - 1].Name == b[j - 1].Name ? match : mismatch);
                    if (wert > aktwert)
                        aktwert = wert;
                    wert = d[i - 1, j] + skip;
                    if (wert > aktwert)
                        aktwert = wert;
                    wert = d[i, j - 1] + skip;
                    if (wert > aktwert)
                        aktwert = wert;
                    d[i, j] = aktwert;
                    // Using >= lets later cells win ties, so if all scores are zero the best cell
                    // is d[n, m].
                    if (aktwert >= bestScore)
                    {
                        i1 = i;
                        j1 = j;
                        bestScore = aktwert;
                    }
                }

            var firstElements = new List<Residue>();
            var secondElements = new List<Residue>();

            // Turns the best table cell into the array indices of its residue pair.
            i1--;
            j1--;
            // Collects b's residues after the best pair, last first, because both lists are
            // reversed at the end; the next loop does the same for a.
            for (int i = 1; i < m - j1; i++)
            {
                firstElements.Add(null);
                secondElements.Add(b[m - i]);
            }

            for (int i = 1; i < n - i1; i++)
            {
                firstElements.Add(a[n - i]);
                secondElements.Add(null);
            }

            // With an empty chain there is no best cell (both indices are -1) and nothing to pair.
            if (i1 >= 0 && j1 >= 0)
            {
                firstElements.Add(a[i1]);
                secondElements.Add(b[j1]);
            }

            // Moves to the pair before the best one, whose cell's three upper and left neighbours
            // the walk compares.
            i1--; j1--;

            // i1 and j1 are array indices, so the table cell of the pair a[i1], b[j1] is d[i1 + 1, j1 + 1].
            while (i1 >= 0 && j1 >= 0)
            {
                int dl = d[i1 + 1, j1];
                int dii = d[i1, j1];
                int di = d[i1, j1 + 1];
                // Ties favour the diagonal pair, then a gap in the second sequence.
                if (dii >= dl && dii >= di)
                {
                    firstElements.Add(a[i1]);
                    secondElements.Add(b[j1]);
                    i1--; j1--;
                }
                else if (di >= dl) // Insertion
                {
                    firstElements.Add(a[i1]);
                    secondElements.Add(null);
                    i1--;
                }
                else // Deletion
                {
                    firstElements.Add(null);
                    secondElements.Add(b[j1]);
                    j1--;
                }
            }

            // Any prefix of either sequence that the walk did not reach is paired with null gaps.
            for (int i = i1; i >= 0; i--)
            {
                firstElements.Add(a[i]);
                secondElements.Add(null);
            }

            for (int j = j1; j >= 0; j--)
            {
                firstElements.Add(null);
                secondElements.Add(b[j]);
            }

            // Restores front-to-back order; both lists have equal length since every step adds one
            // item to each.
            firstElements.Reverse();
            secondElements.Reverse();

            return Tuple.Create(firstElements.ToArray(), secondElements.ToArray(), bestScore);
        }
    }
}
