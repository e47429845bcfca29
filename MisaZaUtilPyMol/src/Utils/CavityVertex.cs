using System.Globalization;

namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Represents a vertex of a cavity.
    /// </summary>
    public class CavityVertex
    {
        /// <summary>
        /// Gets or sets X coordinate. 
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets Y coordinate.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets Z coordinate.
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// Gets or sets Id of vertex.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Constructs python representation of the vertex.
        /// </summary>
        /// <returns>Vertex entry in the form [VERTEX, x, y, z].</returns>
        public string VertexToPython()
        {
            // Unlike tunnel vertices these are written at full precision with no fixed format;
            // VERTEX must be defined in the Python scope using the entry.
            return "[VERTEX, " + X.ToString(CultureInfo.InvariantCulture) + ", " + Y.ToString(CultureInfo.InvariantCulture) + ", " + Z.ToString(CultureInfo.InvariantCulture) + "]";
        }
    }
}
