// Stand-in for Event Tracing for Windows (ETW), which runs only on Windows, and for the two
// .NET Framework types over it that the library uses, System.Diagnostics.Eventing.EventProvider
// and EventDescriptor. It holds only what the library calls, plus TraceSession: one in-process
// trace session that enables every provider while it runs and keeps each event written, so a
// caller can read it back. Nothing leaves the process.
using System.Collections.Generic;

namespace System.Diagnostics.Eventing {

    /// <summary>
    /// Describes one event. Readers match an event by provider GUID, EventId and Version; the
    /// provider filters on Level and Keywords. Channel, opcode and task are taken and not kept.
    /// </summary>
    public struct EventDescriptor {

        public EventDescriptor(int id, byte version, byte channel, byte level, byte opcode, int task, long keywords) {
            EventId = id;
            Version = version;
            Level = level;
            Keywords = keywords;
        }

        public int EventId { get; }

        public byte Version { get; }

        public byte Level { get; }

        public long Keywords { get; }
    }

    /// <summary>
    /// One event provider, known to sessions by its GUID.
    /// </summary>
    public class EventProvider {

        /// <summary>
        /// ETW refuses an event whose payload is larger than 64 KB.
        /// </summary>
        private const int MaxEventSize = 64 * 1024;

        private readonly Guid m_providerId;

        public EventProvider(Guid providerGuid) {
            m_providerId = providerGuid;
        }

        public bool IsEnabled() {
            return TraceSession.IsRunning;
        }

        public bool IsEnabled(byte level, long keywords) {
            return TraceSession.IsRunning;
        }

        /// <summary>
        /// Reads dataCount event data descriptors of 16 bytes each at data (an 8-byte pointer, a
        /// 4-byte size, 4 reserved bytes) and hands the bytes they point at, in order, to the
        /// session as one payload. Returns false, and writes nothing, for an event over 64 KB.
        /// </summary>
        public unsafe bool WriteEvent(ref EventDescriptor eventDescriptor, int dataCount, IntPtr data) {
            byte* descriptors = (byte*)data;
            long size = 0;
            for (int i = 0; i < dataCount; i++) {
                size += *(uint*)(descriptors + i * 16 + 8);
            }
            if (size > MaxEventSize) {
                return false;
            }
            byte[] payload = new byte[size];
            int offset = 0;
            for (int i = 0; i < dataCount; i++) {
                byte* pointer = (byte*)*(ulong*)(descriptors + i * 16);
                int length = (int)*(uint*)(descriptors + i * 16 + 8);
                new ReadOnlySpan<byte>(pointer, length).CopyTo(payload.AsSpan(offset));
                offset += length;
            }
            TraceSession.Keep(new TraceEvent(m_providerId, eventDescriptor, payload));
            return true;
        }
    }

    /// <summary>
    /// One event as the session received it.
    /// </summary>
    public sealed record TraceEvent(Guid ProviderId, EventDescriptor Descriptor, byte[] Payload);

    /// <summary>
    /// The one in-process trace session. While it runs, every provider is enabled at all levels
    /// and keywords and each event written is kept; while it is stopped, nothing is.
    /// </summary>
    public static class TraceSession {

        private static readonly object s_lock = new object();

        private static List<TraceEvent> s_events;

        internal static bool IsRunning {
            get { lock (s_lock) { return s_events != null; } }
        }

        public static void Start() {
            lock (s_lock) {
                s_events = new List<TraceEvent>();
            }
        }

        /// <summary>
        /// Stops the session and returns the events it received, in the order they were written.
        /// </summary>
        public static IReadOnlyList<TraceEvent> Stop() {
            lock (s_lock) {
                List<TraceEvent> events = s_events ?? new List<TraceEvent>();
                s_events = null;
                return events;
            }
        }

        internal static void Keep(TraceEvent traceEvent) {
            lock (s_lock) {
                s_events?.Add(traceEvent);
            }
        }
    }
}
