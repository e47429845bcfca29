/*
 * List helpers for building indented Python source, plus conversion of a double array into a
 * Python list literal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MisaZa.Util.PyMol.Utils
{
    public static class ExtensionMethods
    {
        public static void AddIndentLine(this List<String> list, String line)
        {
            list.Add(PythonEnvironment.INDENT + line);
        }

        public static void AddIndentLineRange(this List<String> list, IEnumerable<String> collection)
        {
            foreach (var item in collection)
            {
                list.AddIndentLine(item);
            }
        }

        public static List<String> ToPython(this double[] array, string name)
        {
            StringBuilder sb = new StringBuilder();

            List<String> reprezentation = new List<string>();
            reprezentation.Add(name + " = [");

            for (int i = 0; i < array.Length; i++)
            {
                // Invariant culture keeps the decimal point a dot whatever the machine locale.
                // Every value keeps a trailing comma, which Python lists accept.
                sb.Append(array[i].ToString(System.Globalization.CultureInfo.InvariantCulture) + ",");

                if ((i + 1) % 5 == 0)
                {
                    reprezentation.AddIndentLine(sb.ToString());
                    sb.Clear();
                }
            }
            // Flushes the remainder: seven values give one line of five and one of two. A multiple
            // of five leaves a final line that holds only the indent.
            reprezentation.AddIndentLine(sb.ToString());

            reprezentation.Add("]");

            return reprezentation;
        }
    }
}
