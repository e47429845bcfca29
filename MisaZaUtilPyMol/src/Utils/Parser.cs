/*
 * Reads two XML result files into model objects: tunnels, each with profile points and
 * residue-triplet layers, and cavities, each with vertices and triangular facets. Both methods
 * check that the file exists, load the whole document and then turn each child of the root into
 * one object, kept in document order. Coordinates, distances, radii and volumes are parsed with
 * the invariant culture, so "1.5" reads as 1.5 whatever the machine's locale. A missing element or
 * attribute makes the `.Value` access throw rather than yield a partial result.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;
using System.Collections.Generic;

namespace MisaZa.Util.PyMol.Utils
{
    /// <summary>
    /// Parses results of Tunnel and Cavity finding.
    /// </summary>
    public static class Parser
    {
        /// <summary>
        /// Parse xml file with tunnels and returns a list.
        /// </summary>
        /// <exception cref="System.ArgumentException">The file does not exist.</exception>
        /// <returns>List of Tunnels.</returns>
        public static List<Tunnel> ParseTunnels(string filename)
        {
            // The check comes before loading, so a missing path raises ArgumentException instead
            // of the loader's own exception.
            if (!File.Exists(filename))
                throw new ArgumentException("Such xml file with tunnels does not exists.");

            var xml = XDocument.Load(filename);
            var result = new List<Tunnel>();
            List<TunnelVertex> vertices;
            List<Tuple<string, string, string>> layers;

            // Every direct child of the root counts as a tunnel, whatever its element name.
            foreach (var tunnel in xml.Root.Elements())
            {
                // Profile children become vertices in the order they appear in the file.
                vertices = tunnel.Element("Profile").Elements().Select(
                    e => new TunnelVertex()
                    {
                        X = double.Parse(e.Attribute("X").Value,      System.Globalization.CultureInfo.InvariantCulture),
                        Y = double.Parse(e.Attribute("Y").Value,      System.Globalization.CultureInfo.InvariantCulture),
                        Z = double.Parse(e.Attribute("Z").Value,      System.Globalization.CultureInfo.InvariantCulture),
                        Distance = double.Parse(e.Attribute("Distance").Value,   System.Globalization.CultureInfo.InvariantCulture),
                        Radius = double.Parse(e.Attribute("Radius").Value,     System.Globalization.CultureInfo.InvariantCulture)
                    }
                ).ToList();

                // Residue names are kept as raw strings, one three-item tuple per Layers child.
                layers = tunnel.Element("Layers").Elements().Select(
                    e => Tuple.Create(e.Attribute("Residue1").Value, e.Attribute("Residue2").Value, e.Attribute("Residue3").Value)
                ).ToList();

                // CustomName is left null here.
                result.Add(new Tunnel() { Vertices = vertices, Layers = layers });
            }

            return result;
        }

        /// <summary>
        /// Parses cavities from an xml file.
        /// </summary>
        public static List<Cavity> ParseCavities(string filename)
        {
            if (!File.Exists(filename))
                throw new ArgumentException("Such xml file with cavities does not exists.");

            var xml = XDocument.Load(filename);
            var result = new List<Cavity>();

            Cavity cavity;
            List<CavityVertex> vertices;
            List<Tuple<int, int, int>> facets;

            //Parse cavities
            foreach (var xcavity in xml.Root.Elements())
            {
                // Each cavity element gets a new Cavity, so no objects are shared between results.
                cavity = new Cavity();
                cavity.Type = xcavity.Attribute("Type").Value;
                cavity.Volume = double.Parse(xcavity.Attribute("Volume").Value, CultureInfo.InvariantCulture);
                // Depth is parsed with the current culture, while Volume uses the invariant
                // culture.
                cavity.Depth = int.Parse(xcavity.Attribute("Depth").Value);

                //Parse vertieces
                vertices = (
                    from e in xcavity.Element("Vertices").Elements()
                    select new CavityVertex
                    {
                        // The Id comes from the file's attribute, not from the vertex's position
                        // in the list.
                        X = double.Parse(e.Attribute("X").Value, CultureInfo.InvariantCulture),
                        Y = double.Parse(e.Attribute("Y").Value, CultureInfo.InvariantCulture),
                        Z = double.Parse(e.Attribute("Z").Value, CultureInfo.InvariantCulture),
                        Id = int.Parse(e.Attribute("Id").Value, CultureInfo.InvariantCulture)
                    }
                ).ToList();

                //Parse facets
                facets = (
                    from e in xcavity.Element("Facets").Elements()
                    select Tuple.Create(int.Parse(e.Attribute("V1").Value), int.Parse(e.Attribute("V2").Value), int.Parse(e.Attribute("V3").Value))
                ).ToList();

                // Facet integers are stored as read, and nothing here ties them to the vertex Ids.
                cavity.Vertices = vertices;
                cavity.Facets = facets;

                result.Add(cavity);
            }

            // A root with no children gives an empty list.
            return result;
        }
    }
}
