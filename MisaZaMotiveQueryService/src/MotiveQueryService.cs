using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MisaZa.Framework.Core;
using MisaZa.Platform.Services;

namespace MisaZa.MotiveQuery.Service
{
    /// <summary>
    /// Finds motives, runs of consecutive residues of one chain whose names equal a query's motif,
    /// in PDB structures.
    /// </summary>
    public class MotiveQueryService : ServiceBase<MotiveQueryService, MotiveQueryServiceSettings, MotiveQueryStandaloneServiceSettings, MotiveQueryServiceState>
    {
        /// <summary>
        /// Searches each *.pdb file of the input folder in name order. Each motive is written to
        /// "query id/file name_chain number.pdb" in the result folder, named by its first residue.
        /// </summary>
        protected override void RunStandalone(MotiveQueryStandaloneServiceSettings settings)
        {
            State.MotiveCounts = settings.Queries.ToDictionary(q => q.Key, q => 0);

            foreach (var file in Directory.GetFiles(settings.InputFolder, "*.pdb").OrderBy(f => f, StringComparer.Ordinal))
            {
                var residues = ReadResidues(file);
                State.StructureCount++;

                foreach (var query in settings.Queries)
                {
                    var motif = query.Value.Split('-');
                    for (int i = 0; i + motif.Length <= residues.Count; i++)
                    {
                        var motive = residues.GetRange(i, motif.Length);
                        if (motive.Any(r => r.ChainIdentifier != motive[0].ChainIdentifier)
                            || !motive.Select(r => r.Name).SequenceEqual(motif, StringComparer.OrdinalIgnoreCase))
                            continue;

                        var folder = Path.Combine(ResultFolder, query.Key);
                        Directory.CreateDirectory(folder);
                        File.WriteAllLines(Path.Combine(folder, Path.GetFileNameWithoutExtension(file) + "_" + motive[0].ChainIdentifier + motive[0].Number + ".pdb"),
                            motive.SelectMany(r => r.Atoms).Concat(new[] { "END" }));
                        State.MotiveCounts[query.Key]++;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the ATOM records of a PDB file, in file order, into residues: consecutive records
        /// with the same residue name, chain and number (columns 18 to 27) form one residue.
        /// </summary>
        static List<Residue> ReadResidues(string file)
        {
            var residues = new List<Residue>();
            string key = null;

            foreach (var line in File.ReadLines(file).Where(l => l.StartsWith("ATOM  ")))
            {
                if (line.Substring(17, 10) != key)
                {
                    key = line.Substring(17, 10);
                    residues.Add(new Residue() { Name = line.Substring(17, 3).Trim(), ChainIdentifier = line.Substring(21, 1), Number = int.Parse(line.Substring(22, 4)), Atoms = new List<string>() });
                }
                residues[residues.Count - 1].Atoms.Add(line);
            }

            return residues;
        }
    }
}
