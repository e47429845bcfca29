/*
 * Runs the PyMOL example's Main on the tunnels.xml and cavities.xml files placed beside the test
 * assembly, then checks the generated Python text line by line. The expected coordinates,
 * distances and radii come from those sample files. Each test gets its own temporary output
 * folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using MisaZa.Util.PyMol.Example;
using MisaZa.Util.PyMol.Utils;
using Xunit;

namespace MisaZa.Tests
{
    public class PyMOLTests : IDisposable
    {
        private string folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Runs the example on its sample files and returns the lines of the file it wrote.
        /// </summary>
        string[] Write(string file)
        {
            // Main writes both view.py and TunnelProfiles.py on every call, and Write returns only
            // the file that was asked for.
            Program.Main(new[] { Path.Combine(AppContext.BaseDirectory, "tunnels.xml"), Path.Combine(AppContext.BaseDirectory, "cavities.xml"), "1tqn", folder });
            return File.ReadAllLines(Path.Combine(folder, file));
        }

        [Fact]
        public void Script_LoadsEntryTunnelsAndCavities()
        {
            var lines = Write("view.py");

            // The imports are the lines before the first empty line. They are compared after
            // sorting, so their order does not matter, and the next assertion checks that no
            // import appears later in the file.
            var imports = lines.TakeWhile(l => l != "").ToList();
            Assert.Equal(new[] { "from pymol import cmd", "from chempy.models import Indexed", "from chempy import Bond, Atom", "from pymol.cgo import *" }.OrderBy(l => l), imports.OrderBy(l => l));
            Assert.DoesNotContain(lines.Skip(imports.Count), l => l.Contains("import "));

            for (int i = 0; i < lines.Length; i++)
            {
                if (!lines[i].StartsWith("def ")) continue;
                // For each def, this finds the first following line without leading spaces, which
                // ends the body. That line must call the function, so "def Tunnel1():" must be
                // followed by "Tunnel1()".
                var end = Array.FindIndex(lines, i + 1, l => !l.StartsWith(" "));
                Assert.Equal(lines[i].Substring(4).TrimEnd(':'), lines[end]);
            }

            Assert.Contains("   cmd.fetch(pdbCode)", lines);
            // These are the body lines of Tunnel1, from its def up to its call. Each of the four
            // sample vertices gives one at.coord line with four decimals.
            var tunnel = lines.SkipWhile(l => l != "def Tunnel1():").TakeWhile(l => l != "Tunnel1()").ToList();
            Assert.Equal(new[] { "   at.coord = [10.0000, 20.0000, 30.0000]", "   at.coord = [11.0000, 20.5000, 30.5000]", "   at.coord = [12.0000, 21.0000, 31.0000]", "   at.coord = [13.0000, 21.5000, 31.5000]" }, tunnel.Where(l => l.Contains("at.coord")));
            Assert.Contains("   cmd.load_model(model,\"Tunnel1\")", tunnel);

            // The first sample cavity is a MolecularSurface and is left out.
            Assert.Single(lines, l => l.Contains("cmd.load_cgo"));
            // Each facet is three vertices of its own, so the mesh is a list of triangles, not a strip.
            Assert.Equal("   o = [ LINEWIDTH, 10.0, BEGIN, TRIANGLES, COLOR, 255.0, 255.0, 255.0]", lines[Array.IndexOf(lines, "def ShowCavity1():") + 1]);
            // Two facets of three vertices each give six VERTEX lines, written as plain integers.
            Assert.Equal(new[] { "10, 20, 30", "12, 20, 30", "11, 22, 30", "11, 21, 32", "11, 22, 30", "12, 20, 30" }.Select(v => "   o.extend([VERTEX, " + v + "])"), lines.Where(l => l.Contains("o.extend")));
            // load_cgo is the last line of the ShowCavity1 body, directly before the call.
            Assert.Equal("   cmd.load_cgo(o,'ShowCavity1', 1)", lines[Array.IndexOf(lines, "ShowCavity1()") - 1]);
        }

        [Fact]
        public void Plugin_RegistersMenuItemAndPlotsEachTunnel()
        {
            var lines = Write("TunnelProfiles.py");

            var init = Array.IndexOf(lines, "def __init__(self):");
            // __init__ adds the plug-in under the Plugin menu, using the plug-in's name and its
            // label.
            Assert.Equal("   self.menuBar.addmenuitem('Plugin', 'command', 'TunnelProfiles', label = 'Tunnel profiles', command = lambda s=self : main(s))", lines[init + 1]);
            var main = Array.IndexOf(lines, "def main(app):");
            Assert.True(main > init);
            Assert.Equal("   TunnelProfiles = Tk()", lines[main + 1]);
            // Every line after "def main(app):" is indented, so the rest of the file is the body
            // of main, and the file ends with mainloop.
            Assert.All(lines.Skip(main + 1), l => Assert.StartsWith("   ", l));
            Assert.Equal("   TunnelProfiles.mainloop()", lines.Last());

            // The three-space indent places the Tunnel1 handler inside main. Two lines below it is
            // the row of distances, and five lines below it is the row of radii, matching the
            // XValues and YValues that Main sets.
            var handler = Array.IndexOf(lines, "   def Tunnel1():");
            Assert.Equal("         0,1.2,2.5,3.7,", lines[handler + 2]);
            Assert.Equal("         1.8,1.5,1.3,1.6,", lines[handler + 5]);
            var button = Array.IndexOf(lines, "   Button1 = Button(TunnelProfiles,text=u\"Tunnel1\")");
            // The button is created after the handler it is bound to by config.
            Assert.True(handler > main && button > handler);
            Assert.Contains("   Button1.config(command=Tunnel1)", lines.Skip(button));
        }

        [Fact]
        public void Parser_MissingFile_ThrowsArgumentException()
        {
            var missing = Path.Combine(folder, "missing.xml");

            // The ArgumentException message names which kind of file was being parsed.
            Assert.Contains("tunnels", Assert.Throws<ArgumentException>(() => Parser.ParseTunnels(missing)).Message);
            Assert.Contains("cavities", Assert.Throws<ArgumentException>(() => Parser.ParseCavities(missing)).Message);
        }
    }
}
