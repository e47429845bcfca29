using System.Collections.Generic;

namespace MisaZa.MotiveQuery.Service
{
    /// <summary>
    /// State of the motive query service.
    /// </summary>
    public class MotiveQueryServiceState
    {
        /// <summary>
        /// Gets or sets the number of structures read.
        /// </summary>
        public int StructureCount { get; set; }

        /// <summary>
        /// Gets or sets the number of motives found for each query id.
        /// </summary>
        public Dictionary<string, int> MotiveCounts { get; set; }
    }
}
