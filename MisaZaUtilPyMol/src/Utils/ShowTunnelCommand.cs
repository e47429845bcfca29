/*
 * Command that renders a Python function which builds a chempy Indexed model with one atom per
 * tunnel vertex, bonds consecutive atoms into a chain, and loads the model into PyMOL under the
 * command name. The display part of the body is fixed at construction from the name, color and
 * show type. Changing Name, Color or ShowType afterwards therefore does not alter the loaded
 * object, its color or its style.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace MisaZa.Util.PyMol.Utils
{
    public class ShowTunnelCommand : ICommand
    {
        private List<String> body;
        private HashSet<String> dependencies;

        public string Name { get; set; }

        public string Color { get; set; }

        public ShowTunnelType ShowType { get; set; }


        public IList<String> Body
        {
            get { return body; }
            set { body = value.ToList(); }
        }

        public HashSet<String> Dependencies
        {
            get { return dependencies; }
        }


        public List<TunnelVertex> Tunnel { get; set; }


        public IList<String> GetReprezentation()
        {
            List<String> reprezentation = new List<string>();
            reprezentation.Add("def " + Name + "():");
            reprezentation.AddIndentLine("model = Indexed()");
            if (Tunnel != null)
            {
                List<String> vertices = new List<string>();
                foreach (var item in Tunnel)
                {
                    // Each vertex's list position is passed as a string to build its atom lines.
                    vertices.AddRange(item.VertexToPython(Tunnel.IndexOf(item).ToString()));
                }
                reprezentation.AddIndentLineRange(vertices);
            }
            {
                // This block runs whether or not Tunnel is set. With n atoms it adds n-1 bonds:
                // three vertices give [0,1] and [1,2], and no atoms give none.
                List<String> edges = new List<string>();
                edges.Add("for a in range(len(model.atom)-1):");
                edges.AddIndentLine("bd = Bond()");
                edges.AddIndentLine("bd.index = [a,a+1]");
                edges.AddIndentLine("model.bond.append(bd)");
                reprezentation.AddIndentLineRange(edges);
            }

            reprezentation.AddIndentLineRange(Body);

            return reprezentation;
        }

        public ShowTunnelCommand(string name, string color, ShowTunnelType showType)
        {
            Name = name;
            Color = color;
            ShowType = showType;
            dependencies = new HashSet<string>();
            dependencies.Add("from pymol import cmd");
            dependencies.Add("from chempy.models import Indexed");
            dependencies.Add("from chempy import Bond, Atom");

            body = new List<string>();

            body.Add("cmd.set(\"surface_mode\",1)");
            body.Add("cmd.set(\"sphere_mode\",5)");
            body.Add("cmd.set(\"mesh_mode\",1)");
            body.Add("cmd.load_model(model,\"" + name + "\")");

            // Hiding everything first leaves only the chosen representation visible.
            body.Add("cmd.hide(\"everything\",\"" + name + "\")");

            // Only Surface shows a colored surface; any other value falls through to spheres
            // colored the same way.
            switch (ShowType)
            {
                case ShowTunnelType.Surface:
                    body.Add("cmd.set(\"surface_color\",\""+color+"\",\"" + name + "\")");
                    body.Add("cmd.show(\"surface\",\"" + name + "\")");
                    break;
                default:
                    body.Add("cmd.set(\"sphere_color\",\"" + color + "\",\"" + name + "\")");
                    body.Add("cmd.show(\"spheres\",\"" + name + "\")");
                    break;
            }
        }
    }
}
