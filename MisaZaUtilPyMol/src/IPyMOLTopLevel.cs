using MisaZa.Util.PyMol.Tkinter;
using System.Collections.Generic;

namespace MisaZa.Util.PyMol
{
    /// <summary>
    /// Top level window of the GUI.
    /// </summary>
    public interface IPyMOLTopLevel
    {
        /// <summary>
        /// Builds the window's source lines from Content.
        /// </summary>
        void Compile();
        
        /// <summary>
        /// Should contain all IWidget.Content of objects on the window.
        /// </summary>
        IContainer Content { get; set; }

        /// <summary>
        /// Dependency of source files.
        /// </summary>
        HashSet<string> Dependencies { get; }

        /// <summary>
        /// Source lines of the window.
        /// </summary>
        List<string> Reprezentation { get; }

        /// <summary>
        /// Saves source code in file.
        /// </summary>
        void SaveToFile(string filepath, IEnumerable<string> remarks = null);
    }
}
