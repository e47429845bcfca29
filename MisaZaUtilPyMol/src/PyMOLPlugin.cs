/*
 * Builds a PyMOL plugin module as Python lines: the collected import lines, a blank line, an
 * __init__ that registers a Plugin menu entry, and a main(app) function. The body of main(app) is
 * the container's output indented one level. Compile fills Reprezentation from Content and must
 * run before SaveToFile, which writes the optional remarks ahead of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MisaZa.Util.PyMol.Tkinter;
using MisaZa.Util.PyMol.Utils;


namespace MisaZa.Util.PyMol
{
    public class PyMOLPlugin : IPyMOLTopLevel
    {
        public HashSet<String> Dependencies { get; private set; }

        public List<string> Reprezentation { get; private set; }

        public IContainer Content { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public PyMOLPlugin(string name)
            : this(name, name)
        {

        }

        public PyMOLPlugin(string name, string label)
        {
            Name = name;
            Label = label;
            Dependencies = new HashSet<string>();
            Reprezentation = new List<string>();
        }

        IList<string> getReprezentation()
        {
            List<string> reprezentation = new List<string>();

            reprezentation.Add("def __init__(self):");
            reprezentation.AddIndentLine("self.menuBar.addmenuitem('Plugin', 'command', '" + Name + "', label = '" + Label + "', command = lambda s=self : main(s))");
            reprezentation.Add("");
            reprezentation.Add("def main(app):");

            return reprezentation;
        }

        public void Compile()
        {
            Reprezentation.Clear();

            // Dependencies is never cleared, so repeated Compile calls keep imports from earlier
            // content. Both the container's own imports and those gathered from its children are
            // merged here.
            Dependencies.UnionWith(Content.Dependencies);
            Dependencies.UnionWith(Content.Content.Dependencies);

            Reprezentation.AddRange(Dependencies);
            Reprezentation.Add("");

            Reprezentation.AddRange(getReprezentation());
            // Indenting the whole container output places it inside the main(app) definition
            // emitted just above.
            Reprezentation.AddIndentLineRange(Content.GetReprezentation());
        }

        public void SaveToFile(string filepath, IEnumerable<string> remarks = null)
        {
            if (remarks == null) remarks = new string[0];
            File.WriteAllLines(filepath, remarks.Concat(Reprezentation).ToArray());
        }
    }
}
