using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using dPanel.ProtoRPC;
using dPanel.ViewModel.QueryResults;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;
using Xunit;

namespace Tests
{
    public class HistoricQueryTests
    {
        /// <summary>
        /// Sets all three inputs before the click, so the handler reads them together. The
        /// DataSource is cast to DataTable, so a source of another type throws here.
        /// </summary>
        private static DataTable Query(Window window, int type, DateTime start, DateTime end)
        {
            window.Get<DateTimePicker>("HistoricStartPicker").Value = start;
            window.Get<DateTimePicker>("HistoricEndPicker").Value = end;
            window.Get<ComboBox>("HistoricTypeComboBox").SelectedIndex = type;
            window.Click("HistoricQueryButton_Click");
            return (DataTable)window.Get<DataGridView>("HistoricGridView").DataSource;
        }

        [Fact]
        public void ShowsTheLoggersEventsForTheRangeInTheGridAndChart()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                var start = new JavaTime(standIn.Logger.Now).DateTime;
                window.Wait(3500);

                var temperatures = Query(window, 0, start, DateTime.UtcNow);
                Assert.InRange(temperatures.Rows.Count, 3, 6);
                Assert.Equal("Temperature (°C)", temperatures.Columns[2].ColumnName);
                Assert.All(temperatures.Rows.Cast<DataRow>(), row => Assert.InRange((float)row[2], 20.5f, 22.5f));
                // The chart's first series must hold one point per grid row, which ties the graph
                // to the same result as the table.
                Assert.Equal(temperatures.Rows.Count, window.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("HistoricChart").Series[0].Points.Count);

                // Starting a minute earlier lets entries logged before start was read, such as the
                // startup message, fall inside the range.
                var syslog = Query(window, 9, start.AddMinutes(-1), DateTime.UtcNow);
                Assert.Contains(syslog.Rows.Cast<DataRow>(), row => row.ItemArray.Contains("System startup"));
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void ReportsAnEmptyRangeAndAFailedQuery()
        {
            var standIn = new StandIn();
            using (var window = Window.Connected())
            {
                Query(window, 3, DateTime.UtcNow.AddHours(-3), DateTime.UtcNow.AddHours(-2));
                standIn.Dispose();
                Query(window, 0, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);

                Assert.Equal(new[] { "There are no events stored on the logger for that query.", "Transmission errror!" }, window.Messages);
            }
        }

        [Fact]
        public void PagesThroughTheEventsByTickWithinTheRange()
        {
            using (var standIn = new StandIn())
            {
                var comms = new LoggerComs(new TcpPortCommunicationsChannel("127.0.0.1", 8080));
                comms.EnableAuthentication(StandIn.User, StandIn.Password);
                var config = standIn.Logger.Config;
                // Enables the first two capture channels and sends the config, so the relay switch
                // during the sleep logs a capture for each. The start is moved back 1 ms so an
                // event at the starting instant is not left out.
                config.capCfg.cap[0].enable = config.capCfg.cap[1].enable = true;
                comms.VelnoriaCommands.SetConfiguration(config);
                var start = new JavaTime(standIn.Logger.Now).DateTime.AddMilliseconds(-1);
                // Long enough for the relay to switch, which logs a capture for each enabled one.
                System.Threading.Thread.Sleep(6000);
                var end = new JavaTime(standIn.Logger.Now).DateTime;
                Assert.InRange(comms.HistoricQuery.GetHistoricCaptureEvents(start, end).evt.Count, 2, 4);

                var all = comms.HistoricQuery.GetHistoricEbiTrackAnalogueEvents(start, end, 2);
                var first = new AnalogueEventsPresenter(all);
                Assert.Equal(new JavaTime(all.tim).DateTime, first.StartTime);
                Assert.All(first.Events, e => Assert.InRange(e.Time, start, end));

                // The first delegate takes a start and an end time. The second takes a tick to
                // resume from and the end. RunQuery's table must list the same ticks, in the same
                // order, as the single unpaged call.
                var paged = new LoggerQuery<AnalogueEventPresenter>(start, end,
                    (s, t) => new AnalogueEventsPresenter(comms.HistoricQuery.GetHistoricEbiTrackAnalogueEvents(s, t, 2)),
                    (tick, t) => new AnalogueEventsPresenter(comms.HistoricQuery.GetHistoricEbiTrackAnalogueEvents(tick, t, 2)));
                paged.RunQuery();
                Assert.Equal(QueryResult.Success, paged.Result);
                Assert.Equal(first.Events.Select(e => e.Tick), paged.EventTable.Select(e => e.Tick));

                // A query from the first page's last tick must return exactly that one event. A
                // range whose end comes before its start must be rejected in the constructor,
                // before either delegate (both null here) is needed.
                var second = comms.HistoricQuery.GetHistoricEbiTrackAnalogueEvents(first.LastEventTick.Value, end, 2);
                Assert.Equal(first.LastEventTick, second.evt.Single().tick);
                Assert.Throws<Exception>(() => new LoggerQuery<AnalogueEventPresenter>(end, start, null, null));
            }
        }
    }
}
