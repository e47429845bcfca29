/*
 * Contract for elements that render Python lines under a master and list their imports.
 */
using System;
using System.Collections.Generic;

namespace MisaZa.Util.PyMol.Tkinter
{
    public interface IWidget
    {
        IContainer Master { get; set; }

        String Name { get; set; }

        HashSet<String> Dependencies { get; }

        IList<String> GetReprezentation();
    }
}
