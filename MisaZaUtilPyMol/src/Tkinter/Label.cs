/*
 * Tkinter label widget rendered as two Python lines: one creates a Label under its master with the
 * given text, the other packs it. The single-name constructor uses the name as the text. Master
 * must be set before rendering, which containers do.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MisaZa.Util.PyMol.Tkinter
{
    public class Label : IWidget
    {
        private HashSet<String> dependencies;

        public IContainer Master { get; set; }

        public String Name { get; set; }

        public HashSet<string> Dependencies
        {
            get { return dependencies; }
        }

        public IList<String> GetReprezentation()
        {
            // Name Label1, Master root and Text Hi give Label1 = Label(root,text=u"Hi") followed
            // by Label1.pack().
            return new List<String>() {
                Name +" = Label("+Master.Name+",text=u\""+Text+"\")",
                Name +".pack()",
            };
        }

        public String Text { get; set; }

        #region Ctor
        public Label()
            : this(null)
        {
        }

        public Label(String name)
            : this(null, name, name)
        {

        }

        public Label(String name, string text)
            : this(null, name, text)
        {

        }

        public Label(IContainer master, String name, string text)
        {
            Name = name;
            Master = master;
            Text = text;

            dependencies = new HashSet<string>();
            dependencies.Add("from Tkinter import *");
        }
        #endregion
    }
}
