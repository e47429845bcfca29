/*
 * Entry point that passes the command-line arguments unchanged to ServiceBase.Run, closed over
 * this service's class, settings and state types.
 */
using MisaZa.Platform.Services;

namespace MisaZa.MotiveQuery.Service
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceBase<MotiveQueryService, MotiveQueryServiceSettings, MotiveQueryStandaloneServiceSettings, MotiveQueryServiceState>.Run(args);
        }
    }
}
