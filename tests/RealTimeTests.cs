using System;
using System.Linq;
using System.Windows.Forms;
using dPanel.ProtoRPC;
using dPanel.UI;
using dPanel.Utility;
using dPanel.ViewModel.QueryResults;
using DorbeVan.Utilities;
using Xunit;

namespace Tests
{
    public class RealTimeTests
    {
        private static Window Streaming()
        {
            var window = Window.Connected();
            window.Click("StartStreamingButton_Click");
            window.Wait(1500);
            return window;
        }

        [Fact]
        public void StreamsTheLoggersSamplesIntoTheGraphAndTheEbiTrackControl()
        {
            using (var standIn = new StandIn())
            using (var window = Streaming())
            {
                Assert.True(window.Get<LoggerComs>("_connection").IsStreaming);
                // The set-time button's container stays disabled while streaming. The stop test
                // checks it is enabled again.
                Assert.False(window.Get<Button>("SetTimeButton").Parent.Enabled);
                var graph = (SingleScrollingGraph)((Array)Window.Field(window.Get<ScrollingGraph>("RealTimeGraph"), "Graphs")).GetValue(3);
                var channel = standIn.Logger.Config.anaCfg.aip[3];
                Assert.Equal(channel.name, graph.Title);
                Assert.InRange(graph.ValueCount, 5, 30);
                // InPtr is the next slot to write, so the newest sample sits one slot before it,
                // wrapped around the ring. Adding DataBufferLen - 1 avoids a negative index: with
                // a length of 100 and InPtr 0, this gives 99.
                int last = (graph.InPtr + SingleScrollingGraph.DataBufferLen - 1) % SingleScrollingGraph.DataBufferLen;
                var time = ((ulong[])Window.Field(graph, "Times"))[last];
                Assert.InRange(time, standIn.Logger.Now - 1000, standIn.Logger.Now);
                Assert.Equal(LoggerStandIn.Logger.AnalogueValue(channel, time), graph.Values[last], 3);
                var ebiTrack = window.Get<RealTimeEbiTrackControl>("RealTimeEbiTrack");
                // The supply reading must lie within 0.3 of 24.
                Assert.InRange((float)Window.Field(ebiTrack, "_vpsu"), 23.7f, 24.3f);
                // The receiver status comes before the readings, which keep it connected.
                Assert.Equal(3u, (uint?)Window.Field(ebiTrack, "_conn"));
            }
        }

        [Fact]
        public void StopEndsTheStreamAndTheCommandsComeBack()
        {
            using (new StandIn())
            using (var window = Streaming())
            {
                window.Click("StopStreamingButton_Click");
                window.Wait(1000);

                var connection = window.Get<LoggerComs>("_connection");
                Assert.Equal(new string[0], window.Messages);
                Assert.False(connection.RealTimeStreaming.ThreadRunning);
                Assert.False(connection.IsStreaming);
                Assert.Equal("Connected", window.Text("ConnectionLabel"));
                Assert.True(window.Get<Button>("StartStreamingButton").Enabled);
                Assert.True(window.Get<Button>("SetTimeButton").Parent.Enabled);
            }
        }

        [Fact]
        public void ReportsALostConnection()
        {
            var standIn = new StandIn();
            using (var window = Streaming())
            {
                // Disposed mid-stream. The 2.5 s wait gives the window time to notice, and exactly
                // one message is expected.
                standIn.Dispose();
                window.Wait(2500);

                Assert.Equal("Streaming - Connection lost!", window.Messages.Single());
                Assert.Equal("Disconnected", window.Text("ConnectionLabel"));
                Assert.False(window.Get<LoggerComs>("_connection").IsStreaming);
            }
        }

        [Fact]
        public void TheGraphFollowsItsFirstSamples()
        {
            using (var graph = new ScrollingGraph())
            {
                graph.SetName(0, "Flow");
                // After one sample at time 100, the draw time must not lie beyond that sample.
                graph.SetValue(0, new JavaTime(100), 5);
                Assert.InRange((ulong)Window.Field(graph, "DrawTime"), 0ul, 100ul);
            }
        }

        [Fact]
        public void DecodesSampleChannelsAndTimes()
        {
            // The combined value must decode as EbiTrack, error report, unit 3 and code 7, with
            // the unit shifted to bit 10 and the code in the low bits.
            var ebiTrackError = new ChannelDecoder(0xA000 | 0x200 | (3 << 10) | 7);
            Assert.Equal(EventType.EbiTrack, ebiTrackError.EventType);
            Assert.Equal(EbiTrackFunctionCode.ErrorReport, ebiTrackError.EbiTrackFunctionCode);
            Assert.Equal(3u, ebiTrackError.EbiTrackUnitNumber);
            Assert.Equal(7u, ebiTrackError.EbiTrackErrorCode);
            // This value must decode as an active capture on channel 5, taken from 0x85. A value
            // of 0xE000 alone must decode as Unknown.
            var capture = new ChannelDecoder(0x4000 | 0x100 | 0x85);
            Assert.Equal(EventType.Capture, capture.EventType);
            Assert.True(capture.CaptureActive);
            Assert.Equal(5u, capture.ChannelNumber);
            Assert.Equal(EventType.Unknown, new ChannelDecoder(0xE000).EventType);

            // Eight bytes: the float sample, a 16-bit time word, then the channel word. The time
            // word replaces the low 16 bits of the reference time, so 0x123456789 with 0xABCD
            // gives 0x12345ABCD. 0x2004 must decode as analogue channel 4.
            var bytes = BitConverter.GetBytes(12.5f).Concat(BitConverter.GetBytes((ushort)0xABCD)).Concat(BitConverter.GetBytes((ushort)0x2004)).ToArray();
            var sample = new SlaveSamplePresenter(bytes, new JavaTime(0x123456789));
            Assert.Equal(12.5f, sample.SampleAsFloat);
            Assert.Equal(new JavaTime(0x12345ABCD).DateTime, sample.Timestamp);
            Assert.Equal(EventType.Analogue, sample.Channel.EventType);
            Assert.Equal(4u, sample.Channel.ChannelNumber);
        }
    }
}
