/*
 * Container that emits no window of its own. It renders its child widgets, each with Master set to
 * itself, followed by every command as its function definition plus an immediate call. Widgets
 * always come before commands, so a command named PdbLoadCommand yields def PdbLoadCommand(): ...
 * then PdbLoadCommand().
 */
using System;
using System.Collections.Generic;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol.Tkinter
{
    public class NullContainer : IContainer
    {
        private HashSet<String> dependencies;

        public NullContainer()
        {
            Name = "NullContainer";
            Content = new Content();
            dependencies = new HashSet<string>();
        }

        public IContainer Master { get; set; }

        public string Name { get; set; }

        public Content Content { get; set; }

        public HashSet<string> Dependencies
        {
            get { return dependencies; }
        }

        public IList<string> GetReprezentation()
        {
            List<String> reprezentation = new List<string>();
            Content.ForEach(w => { w.Master = this; reprezentation.AddRange(w.GetReprezentation()); });

            Action<ICommand> action = c =>
            {
                reprezentation.AddRange(c.GetReprezentation());
                reprezentation.Add(c.Name + "()");
            };
            Content.ForEach(action);


            return reprezentation;
        }
    }
}
