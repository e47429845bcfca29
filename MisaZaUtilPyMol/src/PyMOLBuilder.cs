/*
 * Fluent front end that turns parsed tunnels, cavities and a PDB code into commands appended to
 * the top-level object's container content, then compiles that object and writes its Python
 * output. Every Show method returns the builder so calls chain, and commands reach the content in
 * call order. TopLevel and its Content must be set before any Show call.
 */
using System;
using System.Collections.Generic;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol
{
    public class PyMOLBuilder
    {
        public IPyMOLTopLevel TopLevel { get; set; }

        public PyMOLBuilder(IPyMOLTopLevel top)
        {
            TopLevel = top;
        }

        public PyMOLBuilder ShowTunnels(string filename)
        {
            return ShowTunnels(Parser.ParseTunnels(filename));
        }

        /// <summary>
        /// Each tunnel gets a color drawn at random from the fixed palette, so two tunnels can
        /// share one. Unnamed tunnels are numbered from one by list position, so the second becomes
        /// "Tunnel2".
        /// </summary>
        public PyMOLBuilder ShowTunnels(IList<Tunnel> tunnels, string name = "Tunnel", ShowTunnelType showType = ShowTunnelType.Surface)
        {
            Random rnd = new Random();
            foreach (var item in tunnels)
            {
                string[] colors = new string[] { "red", "green", "blue", "yellow", "violet", "cyan", "salmon", "lime", "pink", "slate", "magenta", "orange", "marine", "olive", "purple", "teal", 
                    "forest", "firebrick", "chocolate", "wheat","white","grey" };

                TopLevel.Content.Content.Add(new ShowTunnelCommand(String.IsNullOrEmpty(item.CustomName) ? name + (tunnels.IndexOf(item) + 1) : item.CustomName, colors[rnd.Next(colors.Length)], showType)
                {
                    Tunnel = item.Vertices
                }
                );
            }

            return this;
        }

        public PyMOLBuilder ShowCavities(string filename)
        {
            return ShowCavities(Parser.ParseCavities(filename));
        }

        public PyMOLBuilder ShowCavities(IList<Cavity> cavities)
        {
            foreach (var item in cavities)
            {
                // MolecularSurface cavities are skipped. The rest are named by zero-based list
                // position, so skipped ones leave gaps such as ShowCavity0, ShowCavity2.
                if (item.Type == "MolecularSurface") continue;
                TopLevel.Content.Content.Add(new ShowCavityCommand("ShowCavity" + cavities.IndexOf(item)) { PCavity = item });
            }

            return this;
        }

        public PyMOLBuilder ShowPDB(string pdbCode)
        {
            TopLevel.Content.Content.Add(new PdbLoadCommand() { PdbCode = pdbCode });

            return this;
        }

        public void CompileAndSave(string filename, IEnumerable<string> remarks = null)
        {
            TopLevel.Compile();
            TopLevel.SaveToFile(filename, remarks);
        }
    }
}
