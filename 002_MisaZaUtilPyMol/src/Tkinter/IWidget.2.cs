using System.Collections.Generic;

namespace MisaZa.Util.PyMol.Tkinter
{
    /// <summary>
    /// Class which represents TKinter widgets.
    /// </summary>
    public interface IWidget
    {
        /// <summary>
        /// Names the generated code needs defined or imported.
        /// </summary>
        HashSet<string> Dependencies { get; }

        /// <summary>
        /// Name used in the generated code.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Container holding this widget.
        /// </summary>
        IContainer Master { get; set; }

        /// <summary>
        /// Returns source lines defining this widget.
        /// </summary>
        IList<string> GetReprezentation();
    }
}
