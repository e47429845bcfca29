using System.Collections.Generic;

namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Represents a Pymol command. 
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// The name of command. 
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Body of the command exluding lines such as "cmd.extendto('global.pymolButtons', self)".
        /// </summary>
        IList<string> Body { get; set; }

        /// <summary>
        /// Gets list line of source code.
        /// </summary>
        /// <returns>List of source code lines.</returns>
        IList<string> GetReprezentation();


        /// <summary>
        /// Dependency of command lines.
        /// </summary>
        HashSet<string> Dependencies { get; }
    }
}
