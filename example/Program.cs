// Writes DUMMY_EVENT with TEXT and NUMBER through each of the sixteen providers and prints each
// call's result. With --session it first starts the stand-in ETW session, and afterwards prints
// each event that the session received.
using System;
using System.Buffers.Binary;
using System.Diagnostics.Eventing;
using System.Runtime.InteropServices;
using CustomEventChannels.DummyEvent;

if (args.Length < 2 || !uint.TryParse(args[1], out uint number)) {
    Console.Error.WriteLine("usage: dotnet run --project example -- TEXT NUMBER [--session]");
    return 2;
}
bool session = Array.IndexOf(args, "--session", 2) >= 0;
if (session) {
    TraceSession.Start();
}
Func<string, uint, bool>[] writes = {
    WEC_EVENTS.EventWriteDUMMY_EVENT, WEC2_EVENTS.EventWriteDUMMY_EVENT, WEC3_EVENTS.EventWriteDUMMY_EVENT, WEC4_EVENTS.EventWriteDUMMY_EVENT,
    WEC5_EVENTS.EventWriteDUMMY_EVENT, WEC6_EVENTS.EventWriteDUMMY_EVENT, WEC7_EVENTS.EventWriteDUMMY_EVENT, WEC8_EVENTS.EventWriteDUMMY_EVENT,
    WEC9_EVENTS.EventWriteDUMMY_EVENT, WEC10_EVENTS.EventWriteDUMMY_EVENT, WEC11_EVENTS.EventWriteDUMMY_EVENT, WEC12_EVENTS.EventWriteDUMMY_EVENT,
    WEC13_EVENTS.EventWriteDUMMY_EVENT, WEC14_EVENTS.EventWriteDUMMY_EVENT, WEC15_EVENTS.EventWriteDUMMY_EVENT, WEC16_EVENTS.EventWriteDUMMY_EVENT,
};
foreach (var write in writes) {
    Console.WriteLine($"{write.Method.DeclaringType.Name}: {write(args[0], number)}");
}
if (session) {
    foreach (TraceEvent traceEvent in TraceSession.Stop()) {
        // A reader decodes DUMMY_TEMPLATE by position: the UTF-16 string up to its null, then
        // the 32-bit number.
        ReadOnlySpan<char> chars = MemoryMarshal.Cast<byte, char>(traceEvent.Payload);
        int end = chars.IndexOf('\0');
        uint value = BinaryPrimitives.ReadUInt32LittleEndian(traceEvent.Payload.AsSpan((end + 1) * 2));
        Console.WriteLine($"{traceEvent.ProviderId} event {traceEvent.Descriptor.EventId} version {traceEvent.Descriptor.Version}: \"{chars[..end]}\" {value}");
    }
}
return 0;
