namespace MisaZa.Framework.Core
{
    /// <summary>
    /// Represents a residue of a structure.
    /// </summary>
    public class Residue
    {
        /// <summary>
        /// Gets or sets the three-letter name of the residue, e.g. HIS.
        /// </summary>
        public string Name { get; set; }
    }
}
