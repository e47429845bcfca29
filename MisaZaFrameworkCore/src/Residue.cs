using System.Collections.Generic;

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

        /// <summary>
        /// Gets or sets the identifier of the chain the residue belongs to.
        /// </summary>
        public string ChainIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the sequence number of the residue.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets the ATOM records of the residue, as read.
        /// </summary>
        public List<string> Atoms { get; set; }
    }
}
