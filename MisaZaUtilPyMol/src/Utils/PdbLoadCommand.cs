/*
 * Command that renders a Python function which assigns the PDB code, upper-cases it and fetches it
 * with PyMOL's cmd.fetch. Body can be replaced, and its setter copies the lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MisaZa.Util.PyMol.Utils
{
    public class PdbLoadCommand : ICommand
    {
        private List<String> body;
        private HashSet<String> dependencies;

        public String Name { get; set; }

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


        public String PdbCode { get; set; }


        public IList<String> GetReprezentation()
        {
            List<String> reprezentation = new List<string>();

            reprezentation.Add("def " + Name + "():");
            // The code goes inside single quotes as given and is upper-cased only in the generated
            // Python.
            reprezentation.AddIndentLine("pdbCode = '" + PdbCode + "'");
            reprezentation.AddIndentLineRange(Body);

            return reprezentation;
        }

        /// <summary>
        /// The default name is fixed, so a second default-constructed instance added to the same
        /// Content is rejected as a duplicate rather than renamed.
        /// </summary>
        public PdbLoadCommand()
            : this("PdbLoadCommand")
        {

        }

        public PdbLoadCommand(string name)
        {
            Name = name;

            dependencies = new HashSet<string>();
            dependencies.Add("from pymol import cmd");

            body = new List<string>();

            body.Add("pdbCode = pdbCode.upper()");
            body.Add("cmd.fetch(pdbCode)");
        }
    }
}
