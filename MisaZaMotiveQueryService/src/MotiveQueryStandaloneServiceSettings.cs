namespace MisaZa.MotiveQuery.Service
{
    /// <summary>
    /// Settings of a standalone run of the motive query service.
    /// </summary>
    public class MotiveQueryStandaloneServiceSettings : MotiveQueryServiceSettings
    {
        /// <summary>
        /// Gets or sets the folder whose *.pdb files are searched.
        /// </summary>
        public string InputFolder { get; set; }
    }
}
