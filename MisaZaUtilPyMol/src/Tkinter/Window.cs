/*
 * Tk root window container rendered as Name = Tk(), then each child widget's lines with Master set
 * to this window, then Name.mainloop(). Only widgets are emitted; commands in its content are not
 * rendered here. Setting Master before rendering lets children use the window's name in their
 * constructor lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol.Tkinter
{
    public class Window : IContainer
    {
        private HashSet<String> dependencies;

        public Window()
            : this(null)
        {

        }

        public Window(string name)
        {
            Name = name;
            Content = new Content();
            dependencies = new HashSet<string>();
            dependencies.Add("from Tkinter import *");
        }

        public Content Content { get; set; }


        public String Name { get; set; }

        public IContainer Master { get; set; }

        public HashSet<string> Dependencies
        {
            get { return dependencies; }
        }

        public IList<String> GetReprezentation()
        {
            
            List<String> reprezentation = new List<string>();

            reprezentation.Add(Name + " = Tk()");

            Content.ForEach(w => { w.Master = this; reprezentation.AddRange(w.GetReprezentation()); });

            reprezentation.Add(Name + ".mainloop()");

            return reprezentation;
        }
    }
}
