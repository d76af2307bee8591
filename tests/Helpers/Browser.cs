using System;
using System.IO;
using System.Threading;

namespace Tests
{
    /// <summary>Puts the browser stand-in (stubs/Browser/xdg-open) first on PATH, logging to a new file.</summary>
    static class Browser
    {
        public static string Start()
        {
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            Environment.SetEnvironmentVariable("BROWSER_LOGIN", null);
            var browser = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Browser"));
            var path = Environment.GetEnvironmentVariable("PATH");
            if (!path.StartsWith(browser))
                Environment.SetEnvironmentVariable("PATH", browser + ":" + path);
            return log;
        }

        /// <summary>What the browser was asked to open and loaded, once it has loaded a page (or after a minute).</summary>
        public static string Loaded(string log, Action<int> wait = null)
        {
            for (int i = 0; i < 600 && !File.ReadAllText(log).Contains("LOADED"); i++)
                (wait ?? Thread.Sleep)(100);
            return File.ReadAllText(log);
        }
    }
}
