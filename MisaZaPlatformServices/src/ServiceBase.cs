using System;
using System.IO;
using System.Text.Json;

namespace MisaZa.Platform.Services
{
    /// <summary>
    /// Shared host of a service. A standalone run reads the settings from a JSON file, runs the
    /// service once and writes its state to state.json in the result folder.
    /// </summary>
    /// <typeparam name="TService">The service itself.</typeparam>
    /// <typeparam name="TSettings">Settings of the service.</typeparam>
    /// <typeparam name="TStandaloneSettings">The service's settings plus what a standalone run must be told.</typeparam>
    /// <typeparam name="TState">State of the service, written when it finishes.</typeparam>
    public abstract class ServiceBase<TService, TSettings, TStandaloneSettings, TState>
        where TService : ServiceBase<TService, TSettings, TStandaloneSettings, TState>, new()
        where TStandaloneSettings : TSettings
        where TState : new()
    {
        /// <summary>
        /// Gets or sets the folder the service writes its results to.
        /// </summary>
        protected string ResultFolder { get; set; }

        /// <summary>
        /// Gets or sets the state of the service.
        /// </summary>
        protected TState State { get; set; }

        /// <summary>
        /// Runs the service once with the given settings.
        /// </summary>
        protected abstract void RunStandalone(TStandaloneSettings settings);

        /// <summary>
        /// Runs the service standalone; args are the settings file and the result folder.
        /// </summary>
        public static void Run(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: " + typeof(TService).Name + " <settings.json> <result folder>");
                Environment.ExitCode = 1;
                return;
            }

            var settings = JsonSerializer.Deserialize<TStandaloneSettings>(File.ReadAllText(args[0]));

            Directory.CreateDirectory(args[1]);
            var service = new TService() { ResultFolder = args[1], State = new TState() };
            service.RunStandalone(settings);

            File.WriteAllText(Path.Combine(args[1], "state.json"), JsonSerializer.Serialize(service.State, new JsonSerializerOptions() { WriteIndented = true }));
        }
    }
}
