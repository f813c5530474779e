// Stand-in for the host's logging: hands on to log4net, configured for the console unless the
// application configures it.
using log4net;
using log4net.Config;
using log4net.Repository;

namespace Noah.Common
{
    public class NoahLogging
    {
        private static readonly NoahLogging instance = new NoahLogging();

        private readonly ILog _log;

        private NoahLogging()
        {
            ILoggerRepository repository = LogManager.GetRepository(typeof(NoahLogging).Assembly);
            if (!repository.Configured)
                BasicConfigurator.Configure(repository);

            _log = LogManager.GetLogger(typeof(NoahLogging));
        }

        public static NoahLogging GetNoahLogging()
        {
            return instance;
        }

        public void Log(string message)
        {
            _log.Info(message);
        }
    }
}
