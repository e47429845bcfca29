using System;
using System.Collections.Generic;

namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Represents a tunnel with amino acids which take part on lining it.
    /// </summary>
    public class Tunnel
    {
        /// <summary>
        /// List of points in tunnel.
        /// </summary>
        public List<TunnelVertex> Vertices { get; set; }

        /// <summary>
        /// List of sequential triplets of residues on lining it.
        /// </summary>
        public List<Tuple<string, string, string>> Layers { get; set; }

        /// <summary>
        /// Optional custom name of tunnel.
        /// </summary>
        public string CustomName { get; set; }
    }
}
