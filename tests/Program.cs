// The test runner's entry point. ConsoleRunner.Run starts a timer on the thread pool as it returns,
// and Mono, shutting down at that moment, can abort the process (SIGABRT) after all tests passed;
// EntryPoint runs the same tests without that timer.
namespace ExportDataInExcel.Tests {
    static class Program {
        static int Main(string[] args) {
            return new Xunit.Runner.InProc.SystemConsole.ConsoleRunner(args).EntryPoint().GetAwaiter().GetResult();
        }
    }
}
