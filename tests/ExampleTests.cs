/*
 * Runs the LoggerInfo example's Main against the StandIn logger, first with the right password and
 * then with a wrong one. Console output is captured to check the printed site name and the
 * refusal, and the exit codes 0 and 1.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        [Fact]
        public void LoggerInfoPrintsTheLoggersSiteOrThatItRefused()
        {
            // Both console streams go to one writer and are restored in finally, so a failed
            // assert cannot leave later tests writing into it.
            var (stdout, stderr) = (Console.Out, Console.Error);
            var output = new StringWriter();
            Console.SetOut(output);
            Console.SetError(output);
            try
            {
                using (var standIn = new StandIn())
                {
                    Assert.Equal(0, LoggerInfo.Program.Main(new[] { "127.0.0.1", "8080", StandIn.User, StandIn.Password }));
                    Assert.Contains("Site name:     " + standIn.Logger.Config.unitCfg.siteName, output.ToString());
                    Assert.Equal(1, LoggerInfo.Program.Main(new[] { "127.0.0.1", "8080", StandIn.User, "wrong" }));
                    Assert.Contains("refused", output.ToString());
                }
            }
            finally
            {
                Console.SetOut(stdout);
                Console.SetError(stderr);
            }
        }
    }
}
