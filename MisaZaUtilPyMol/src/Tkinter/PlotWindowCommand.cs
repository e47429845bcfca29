/*
 * Command that renders a Python function opening a Tk Toplevel with a matplotlib figure that plots
 * yvalues against xvalues, titled with the command name. Its imports include the TkAgg backend
 * selection and the canvas classes. The data arrays are embedded as list literals at the start of
 * the function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MisaZa.Util.PyMol.Utils;

namespace MisaZa.Util.PyMol.Tkinter
{
    public class PlotWindowCommand : ICommand
    {
        private HashSet<String> dependencies;
        private List<String> body;

        public PlotWindowCommand(string name)
        {
            Name = name;
            dependencies = new HashSet<string>();
            dependencies.Add("from Tkinter import *");
            dependencies.Add("import matplotlib");
            dependencies.Add("matplotlib.use('TkAgg')");
            dependencies.Add("from matplotlib.backends.backend_tkagg import FigureCanvasTkAgg");
            dependencies.Add("from matplotlib.figure import Figure");

            body = new List<string>();
            body.Add("top = Toplevel()");
            body.Add("top.focus_set()");
            body.Add("f = Figure(figsize=(5,5), dpi=100)");
            // The title takes Name as it is at construction. Renaming the command later changes
            // the def line but not this title.
            body.Add("a = f.add_subplot(111, xlabel='Distance', ylabel='Radius', title='"+Name+"')");
            body.Add("a.plot(xvalues, yvalues)");
            body.Add("canvas = FigureCanvasTkAgg(f, master=top)");
            body.Add("canvas.show()");
            body.Add("canvas.get_tk_widget().pack(side=TOP, fill=BOTH, expand=1)");
        }

        public HashSet<String> Dependencies
        {
            get { return dependencies; }
        }

        public string Name { get; set; }


        public IList<String> Body
        {
            get { return body; }
            // Assigning copies the given lines into a new list.
            set { body = value.ToList(); }
        }


        public double[] XValues { get; set; }

        public double[] YValues { get; set; }

        public IList<string> GetReprezentation()
        {
            List<String> reprezentation = new List<String>();

           
            reprezentation.Add("def " + Name + "():");

            // The data lists are emitted only when both arrays are set. XValues {0, 1} adds
            // xvalues = [, an indented 0,1, line, and ].
            if (XValues != null && YValues != null)
            {
                reprezentation.AddIndentLineRange(XValues.ToPython("xvalues"));
                reprezentation.AddIndentLineRange(YValues.ToPython("yvalues"));
            }

            reprezentation.AddIndentLineRange(Body);

            return reprezentation;
        }
    }
}
