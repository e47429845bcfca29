using System;
using System.Collections.Generic;

namespace MisaZa.Util.PyMol.Tkinter
{
    /// <summary>
    /// Renders itself as Python lines. Name may be null until a Content assigns one.
    /// </summary>
    public interface IWidget
    {
        IContainer Master { get; set; }
        String Name { get; set; }
        HashSet<String> Dependencies { get; }
        IList<String> GetReprezentation();
    }
}
