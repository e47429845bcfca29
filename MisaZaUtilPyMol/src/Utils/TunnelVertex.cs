using System.Collections.Generic;
using System.Globalization;

namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Represents a point in tunnel.
    /// </summary>
    public class TunnelVertex
    {
        /// <summary>
        /// Gets or sets X coordinate
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets Y coordinate
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets Z coordinate
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// Gets or sets distance from enterace 
        /// </summary>
        public double Distance { get; set; }

        /// <summary>
        /// Gets or sets radius in the point
        /// </summary>
        public double Radius { get; set; }

        /// <summary>
        /// Write vertex to python as virtual atom object.
        /// </summary>
        /// <param name="name">Virtual atom name to be visible in pymol.</param>
        /// <returns>Python code to write vertex as virtual atom object.</returns>
        public List<string> VertexToPython(string name)
        {
            // Each vertex becomes five Python lines that expect Atom and a variable named model to
            // exist in the caller's script.
            var result = new List<string>();
            result.Add("at = Atom()");
            // The name is inserted between double quotes without escaping, so it must not contain
            // a quote or backslash.
            result.Add("at.name = \"" + name + "\"");
            // Radius is written as the atom's van der Waals radius, so the viewer draws the sphere
            // at the tunnel width, e.g. 1.23456 becomes 1.2346.
            result.Add("at.vdw = " + Radius.ToString("0.0000", CultureInfo.InvariantCulture));
            // Fixed four decimals with invariant culture keep Python list syntax; a comma
            // separator would split one number into two.
            result.Add("at.coord = [" + X.ToString("0.0000", CultureInfo.InvariantCulture) + ", " + Y.ToString("0.0000", CultureInfo.InvariantCulture) + ", " + Z.ToString("0.0000", CultureInfo.InvariantCulture) + "]");
            result.Add("model.atom.append(at)");
            return result;
        }
    }

}
