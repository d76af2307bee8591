// Part of the logger stand-in (see Program.cs): the events it has logged.
namespace LoggerStandIn
{
    public partial class Logger
    {
        private void EraseEvents()
        {
            _syslog.Clear();
        }
    }
}
