using System;
using System.IO;
using System.Linq;
using MisaZa.Util.PyMol.Tkinter;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol.Example
{
    /// <summary>
    /// Writes view.py, a PyMOL script that loads a PDB entry and shows the tunnels and cavities of
    /// two XML files, and TunnelProfiles.py, a PyMOL plug-in whose window has a button for each
    /// tunnel that plots its radius against distance.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("Usage: MisaZaUtilPyMol.Example <tunnels.xml> <cavities.xml> <PDB code> <output folder>");
                Environment.ExitCode = 1;
                return;
            }

            Directory.CreateDirectory(args[3]);

            var script = new PyMOLScript("view") { Content = new NullContainer() };
            new PyMOLBuilder(script).ShowPDB(args[2]).ShowTunnels(args[0]).ShowCavities(args[1]).CompileAndSave(Path.Combine(args[3], "view.py"));

            var window = new Window("TunnelProfiles");
            window.Content.Add(new Label(null, "Tunnels of " + args[2]));
            var tunnels = Parser.ParseTunnels(args[0]);
            for (int i = 0; i < tunnels.Count; i++)
            {
                var plot = new PlotWindowCommand("Tunnel" + (i + 1))
                {
                    XValues = tunnels[i].Vertices.Select(v => v.Distance).ToArray(),
                    YValues = tunnels[i].Vertices.Select(v => v.Radius).ToArray()
                };
                window.Content.Add(new Button(null, plot.Name) { OnClick = plot });
            }

            var plugin = new PyMOLPlugin("TunnelProfiles", "Tunnel profiles") { Content = window };
            new PyMOLBuilder(plugin).CompileAndSave(Path.Combine(args[3], "TunnelProfiles.py"));
        }
    }
}
