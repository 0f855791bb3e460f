/*
 * Checks each of the sixteen providers' DUMMY_EVENT writes against the shared trace session: what
 * events and payloads a running session keeps, and that writes made while it is stopped keep
 * nothing yet still return true. Each test that starts the session stops it before ending, because
 * the next test expects it stopped.
 */
using System;
using System.Diagnostics.Eventing;
using System.Linq;
using CustomEventChannels.DummyEvent;
using Xunit;

namespace CustomEventChannels.Tests {

    /// <summary>
    /// One class, so that its tests run one at a time: the trace session is shared.
    /// </summary>
    public class DummyEventTests {

        /// <summary>
        /// The session keeps events in the order written, so events[0] below comes from WEC_EVENTS,
        /// the first entry here.
        /// </summary>
        private static readonly Func<string, uint, bool>[] s_writes = {
            WEC_EVENTS.EventWriteDUMMY_EVENT, WEC2_EVENTS.EventWriteDUMMY_EVENT, WEC3_EVENTS.EventWriteDUMMY_EVENT, WEC4_EVENTS.EventWriteDUMMY_EVENT,
            WEC5_EVENTS.EventWriteDUMMY_EVENT, WEC6_EVENTS.EventWriteDUMMY_EVENT, WEC7_EVENTS.EventWriteDUMMY_EVENT, WEC8_EVENTS.EventWriteDUMMY_EVENT,
            WEC9_EVENTS.EventWriteDUMMY_EVENT, WEC10_EVENTS.EventWriteDUMMY_EVENT, WEC11_EVENTS.EventWriteDUMMY_EVENT, WEC12_EVENTS.EventWriteDUMMY_EVENT,
            WEC13_EVENTS.EventWriteDUMMY_EVENT, WEC14_EVENTS.EventWriteDUMMY_EVENT, WEC15_EVENTS.EventWriteDUMMY_EVENT, WEC16_EVENTS.EventWriteDUMMY_EVENT,
        };

        [Fact]
        public void EachProviderWritesDummyEventToARunningSession() {
            TraceSession.Start();
            Assert.All(s_writes, write => Assert.True(write("abc", 7)));
            var events = TraceSession.Stop();

            Assert.Equal(16, events.Count);
            // Sixteen distinct GUIDs among sixteen events means no two providers share a provider
            // GUID.
            Assert.Equal(16, events.Select(e => e.ProviderId).Distinct().Count());
            Assert.Equal(new Guid("17a89d9f-61d2-4066-9085-b974fdd1ea00"), events[0].ProviderId);
            // "abc" in UTF-16 with its terminating null, then 7 as 4 little-endian bytes.
            byte[] payload = { (byte)'a', 0, (byte)'b', 0, (byte)'c', 0, 0, 0, 7, 0, 0, 0 };
            Assert.All(events, e => {
                Assert.Equal(100, e.Descriptor.EventId);
                Assert.Equal(0, e.Descriptor.Version);
                Assert.Equal(payload, e.Payload);
            });
        }

        [Fact]
        public void WithoutASessionTheWriteIsSkipped() {
            // With no session the write still returns true; starting and at once stopping a
            // session then shows nothing was kept.
            Assert.True(WEC_EVENTS.EventWriteDUMMY_EVENT("abc", 7));
            TraceSession.Start();
            Assert.Empty(TraceSession.Stop());
        }

        [Fact]
        public void ANullStringThrowsOnlyWithASessionAndAnEventOver64KBIsRefused() {
            // The null string is only read once a running session enables the provider, so here it
            // passes and below it throws.
            Assert.True(WEC2_EVENTS.EventWriteDUMMY_EVENT(null, 7));
            TraceSession.Start();
            try {
                Assert.Throws<NullReferenceException>(() => WEC2_EVENTS.EventWriteDUMMY_EVENT(null, 7));
                // (32768 + 1) * 2 bytes of string and 4 of number: just over 65536.
                Assert.False(WEC2_EVENTS.EventWriteDUMMY_EVENT(new string('x', 32 * 1024), 7));
                // Stopping inside try shows the throwing call and the refused event kept nothing;
                // the finally Stop keeps a failed assertion from leaving the session running.
                Assert.Empty(TraceSession.Stop());
            } finally {
                TraceSession.Stop();
            }
        }
    }
}
