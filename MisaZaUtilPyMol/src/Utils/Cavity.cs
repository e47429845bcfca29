using System;
using System.Collections.Generic;

namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Represents a cavity.
    /// </summary>
    public class Cavity
    {
        /// <summary>
        /// Gets or sets the type of cavity.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets volume of cavity.
        /// </summary>
        public double Volume { get; set; }

        /// <summary>
        /// Gets or sets depth of cavity.
        /// </summary>
        public int Depth { get; set; }

        /// <summary>
        /// Gets or sets the vertices forming the cavity.
        /// </summary>
        public List<CavityVertex> Vertices { get; set; }

        /// <summary>
        /// Gets or sets the facets of the cavity.
        /// </summary>
        public List<Tuple<int, int, int>> Facets { get; set; }
    }
}
