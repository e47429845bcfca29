namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Defines shape in which tunnnel in cavityplot will be plotted.
    /// </summary>
    public enum ShowTunnelType
    {
        /// <summary>
        /// Draws the tunnel as a surface.
        /// </summary>
        Surface,
        /// <summary>
        /// Draws the tunnel as spheres.
        /// </summary>
        Sphere
    }
}
