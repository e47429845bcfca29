/*
 * Builds a plain PyMOL script: the collected import lines, a blank line, then the container's
 * output at top level with no wrapping function. Compile must run before SaveToFile, which
 * prefixes the optional remarks. Reprezentation is rebuilt on each call, while Dependencies keeps
 * growing across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MisaZa.Util.PyMol.Tkinter;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol
{
    public class PyMOLScript : IPyMOLTopLevel
    {
        public HashSet<String> Dependencies { get; private set; }

        public List<string> Reprezentation { get; private set; }

        public IContainer Content { get; set; }

        public string Name { get; set; }

        public PyMOLScript(string name)
        {
            Name = name;
            Dependencies = new HashSet<string>();
            Reprezentation = new List<string>();
        }

        public void Compile()
        {
            Reprezentation.Clear();

            Dependencies.UnionWith(Content.Dependencies);
            Dependencies.UnionWith(Content.Content.Dependencies);

            Reprezentation.AddRange(Dependencies);
            Reprezentation.Add("");

            Reprezentation.AddRange(Content.GetReprezentation());
        }

        public void SaveToFile(string filepath, IEnumerable<string> remarks = null)
        {
            if (remarks == null) remarks = new string[0];
            // Remarks are written verbatim before the script lines, one per file line.
            File.WriteAllLines(filepath, remarks.Concat(Reprezentation).ToArray());
        }
    }
}
