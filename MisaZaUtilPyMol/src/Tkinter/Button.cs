/*
 * Tkinter button widget that renders as Python lines which create a Button under its master, pack
 * it, and optionally bind it to a command. When OnClick has a name, that command's function
 * definition is emitted first, so the later config line can refer to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol.Tkinter
{
    public class Button : IWidget
    {
        private HashSet<String> dependencies;

        public IContainer Master { get; set; }

        public string Name { get; set; }

        public HashSet<string> Dependencies
        {
            // Each read merges the click command's imports into the button's own set, so the set
            // grows in place.
            get 
            {
                if (OnClick != null) dependencies.UnionWith(OnClick.Dependencies);
                return dependencies;
            }
        }

        public IList<string> GetReprezentation()
        {
            bool setOnClick = OnClick != null && !String.IsNullOrEmpty(OnClick.Name);

            List<string> reprezentation = new List<string>();

            if (setOnClick) reprezentation.AddRange(OnClick.GetReprezentation());

            // Master must be set first, which containers do before rendering. Name Button1, Master
            // root and Text Go give Button1 = Button(root,text=u"Go").
            reprezentation.Add(Name + " = Button(" + Master.Name + ",text=u\"" + Text + "\")");
            reprezentation.Add(Name + ".pack()");

            if (setOnClick) reprezentation.Add(Name + ".config(command=" + OnClick.Name + ")");

            return reprezentation;
        }

        public string Text { get; set; }

        public ICommand OnClick { get; set; }

        #region Ctor
        public Button()
            : this(null)
        {
        }

        public Button(string name)
            : this(null, name, name)
        {

        }

        public Button(string name, string text)
            : this(null, name, text)
        {

        }

        public Button(IContainer master, string name, string text)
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
