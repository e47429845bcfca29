/*
 * Command that renders a Python function which builds a PyMOL CGO triangle list from a cavity mesh
 * and loads it as a CGO object. Each facet holds three vertex ids. Each id is resolved to its
 * vertex's coordinates, which go into the list between the BEGIN, TRIANGLES header and END.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MisaZa.Util.PyMol.Utils
{
    public class ShowCavityCommand : ICommand
    {
        private List<String> body;
        private HashSet<String> dependencies;

        public ShowCavityCommand(string name)
        {
            Name = name;

            dependencies = new HashSet<string>();
            dependencies.Add("from pymol.cgo import *");
            dependencies.Add("from pymol import cmd");

            body = new List<string>();
            // The object name is fixed here at construction, so renaming later changes only the
            // def line.
            body.Add("cmd.load_cgo(o,'"+name+"', 1)");
        }

        public string Name { get; set; }


        public IList<String> Body
        {
            get { return body; }
            set { body = value.ToList(); }
        }

        public HashSet<String> Dependencies
        {
            get
            {
                return dependencies;
            }
        }

        public Cavity PCavity { get; set; }

        public IList<String> GetReprezentation()
        {
            List<String> reprezentation = new List<string>();
            reprezentation.Add("def " + Name + "():");

            reprezentation.AddIndentLine("o = [ LINEWIDTH, 10.0, BEGIN, TRIANGLES, COLOR, 255.0, 255.0, 255.0]");

            // With no cavity, the list holds only the header and END.
            if (PCavity != null)
            {
                // Sorts the cavity's own Vertices list in place, so the caller sees the new order.
                PCavity.Vertices.Sort((v1, v2) => v1.Id.CompareTo(v2.Id));

                List<String> facesReprezentation = new List<string>();
                foreach (var item in PCavity.Facets)
                {
                    // First throws InvalidOperationException when a facet refers to an id absent
                    // from Vertices.
                    facesReprezentation.Add("o.extend(" + PCavity.Vertices.First(c => c.Id == item.Item1).VertexToPython() + ")");
                    facesReprezentation.Add("o.extend(" + PCavity.Vertices.First(c => c.Id == item.Item2).VertexToPython() + ")");
                    facesReprezentation.Add("o.extend(" + PCavity.Vertices.First(c => c.Id == item.Item3).VertexToPython() + ")");
                }
                reprezentation.AddIndentLineRange(facesReprezentation);
            }

            reprezentation.AddIndentLine("o.append(END)");
            reprezentation.AddIndentLineRange(Body);

            return reprezentation;
        }
    }
}
