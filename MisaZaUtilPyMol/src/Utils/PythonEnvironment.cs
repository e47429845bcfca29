using MisaZa.Util.PyMol;
using MisaZa.Util.PyMol.Tkinter;

namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Represents Python environment.
    /// </summary>
    class PythonEnvironment
    {
        /// <summary>
        /// Three spaces per indent level in generated Python; mixing widths breaks Python block
        /// structure.
        /// </summary>
        public const string INDENT = "   ";
    }
}
