/*
 * Registry of a container's child widgets and commands, each keyed by name, which also gathers
 * their import lines as they are added. Unnamed items get a name built from their type name and a
 * counter shared by widgets and commands. The ForEach overloads let containers walk each kind in
 * dictionary order.
 */
using System;
using System.Collections.Generic;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol.Tkinter
{
    public class Content
    {
        private Dictionary<string, ICommand> commands;
        private Dictionary<string, IWidget> widgets;
        private Dictionary<string, int> types;
        private HashSet<string> dependencies;

        public HashSet<string> Dependencies
        {
            get { return dependencies; }
        }
        
        public Content()
        {
            widgets = new Dictionary<string, IWidget>();
            commands = new Dictionary<string, ICommand>();
            types = new Dictionary<string, int>();

            dependencies = new HashSet<string>();
        }

        public bool Add(IWidget widget)
        {
            if (String.IsNullOrEmpty(widget.Name))
            {
                string type = widget.GetType().Name;

                // Counting starts at one, so two unnamed Buttons become Button1 and Button2. The
                // generated name is written back onto the widget.
                if (types.ContainsKey(type)) types[type]++;
                else types.Add(type, 1);

                widget.Name = type + types[type];
            }

            // A name already present is rejected with false and the item is not stored. This
            // includes a generated name that clashes with an explicit one.
            if (!widgets.ContainsKey(widget.Name))
            {
                widgets.Add(widget.Name, widget);
                // Imports are copied when the widget is added, so later changes to the widget's
                // set are not seen here.
                dependencies.UnionWith(widget.Dependencies);
                return true;
            }

            return false;
        }

        public bool Add(ICommand command)
        {
            if (String.IsNullOrEmpty(command.Name))
            {
                string type = command.GetType().Name;

                if (types.ContainsKey(type)) types[type]++;
                else types.Add(type, 1);

                command.Name = type + types[type];
            }

            if (!commands.ContainsKey(command.Name))
            {
                commands.Add(command.Name, command);
                dependencies.UnionWith(command.Dependencies);
                return true;
            }

            return false;
        }

        public void ForEach(Action<IWidget> action)
        {
            foreach (IWidget widget in widgets.Values)
            {
                action(widget);
            }
        }

        public void ForEach(Action<ICommand> action)
        {
            foreach (ICommand command in commands.Values)
            {
                action(command); 
            }
        }
    }
}
