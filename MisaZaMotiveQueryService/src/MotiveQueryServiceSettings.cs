using System.Collections.Generic;

namespace MisaZa.MotiveQuery.Service
{
    /// <summary>
    /// Settings of the motive query service.
    /// </summary>
    public class MotiveQueryServiceSettings
    {
        /// <summary>
        /// Gets or sets the queries: query id to motif, a motif being three-letter residue names
        /// joined by '-', e.g. "HIS-ASP".
        /// </summary>
        public Dictionary<string, string> Queries { get; set; }
    }
}
