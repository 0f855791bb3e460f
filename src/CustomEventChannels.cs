/*
 * Sixteen static classes log one event, id 0x64 (100) with all other descriptor fields zero, each
 * through its own ETW provider registered under a distinct GUID. A caller invokes a class's
 * EventWriteDUMMY_EVENT with a string and a 32-bit unsigned value. The method returns true at once
 * when no session listens to that provider; otherwise it hands the shared descriptor and both
 * values to EventProviderVersionTwo.TemplateDUMMY_TEMPLATE. That method packs the two values into
 * native data descriptors on the stack and calls EventProvider.WriteEvent. Each class's provider
 * is created lazily by its static constructor on first use of that class and is never disposed
 * here.
 */
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Logs one event through its own provider; the other fifteen classes repeat this shape and
    /// differ only in the provider GUID, so any change to the payload must be made in all of them
    /// and in TemplateDUMMY_TEMPLATE.
    /// </summary>
    public static class WEC_EVENTS {
        
        /// <summary>
        /// Internal rather than private, so other code in the assembly can reach this provider;
        /// assigned once by the static constructor and shared by every call from every thread.
        /// </summary>
        internal static EventProviderVersionTwo m_provider;
        
        /// <summary>
        /// Runs before the first access to any member, so EventWriteDUMMY_EVENT always finds
        /// m_provider set; the GUID is the identity ETW sessions use to enable this provider.
        /// </summary>
        static WEC_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("17a89d9f-61d2-4066-9085-b974fdd1ea00") );
        }
        
        /// <summary>
        /// Arguments follow the EventDescriptor constructor order: id 0x64 (100), then version,
        /// channel, level, opcode, task and keywords, all zero. Kept in a static field so it can be
        /// passed by ref without building a new descriptor per call.
        /// </summary>
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        /// <summary>
        /// Returns true both when nothing is listening and when the write succeeds; false comes
        /// only from WriteEvent failing. Callers therefore cannot tell a skipped event from a
        /// logged one.
        /// </summary>
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            // Cheap check on the provider as a whole; skipping here avoids the stack allocation
            // and pinning done in the template when no session is attached.
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            // The descriptor is passed by ref to match the template's signature, so no copy of the
            // struct is made for the call.
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same event and payload as WEC_EVENTS, written through a separately registered provider.
    /// </summary>
    public static class WEC2_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC2_EVENTS() {
            // Distinct GUID, so sessions enable this provider independently of the other fifteen.
            m_provider = new EventProviderVersionTwo( new System.Guid("c743ae12-c221-452c-a48c-fef1ee6882c0") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger as WEC_EVENTS under its own provider id.
    /// </summary>
    public static class WEC3_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC3_EVENTS() {
            // Provider identity for WEC3_EVENTS only.
            m_provider = new EventProviderVersionTwo( new System.Guid("1e66e2d0-4835-4cc9-aa1d-fe12f0f4b509") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a fourth provider id.
    /// </summary>
    public static class WEC4_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC4_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("b16a2012-947a-424a-987c-b89d6d364faa") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a fifth provider id.
    /// </summary>
    public static class WEC5_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC5_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("87d435a6-ed4f-45bc-b602-a0d882f2d60c") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a sixth provider id.
    /// </summary>
    public static class WEC6_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC6_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("2aa88f33-bb49-4af4-b502-faf88523361e") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a seventh provider id.
    /// </summary>
    public static class WEC7_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC7_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("0593175a-3838-4f4e-abf2-bb9dd7e1d4b2") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under an eighth provider id.
    /// </summary>
    public static class WEC8_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC8_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("37e559a5-3e9d-44ce-b8f8-43031416238d") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a ninth provider id.
    /// </summary>
    public static class WEC9_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC9_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("e98b5624-2666-4110-bb76-3fc6f0101c59") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a tenth provider id.
    /// </summary>
    public static class WEC10_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC10_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("77bd886f-c107-4331-9db8-b32a1d0b67ed") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under an eleventh provider id.
    /// </summary>
    public static class WEC11_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC11_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("16198c10-2a57-4843-a710-1d4e00b871a3") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a twelfth provider id.
    /// </summary>
    public static class WEC12_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC12_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("a0fba27d-117c-4e09-a199-b28718e898d2") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a thirteenth provider id.
    /// </summary>
    public static class WEC13_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC13_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("6844df0c-9f46-4293-960a-4d7ddb2fdff3") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a fourteenth provider id.
    /// </summary>
    public static class WEC14_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC14_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("0a648014-75bd-4ce4-9258-acce11abb985") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a fifteenth provider id.
    /// </summary>
    public static class WEC15_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC15_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("27156411-2f96-486c-83a4-a43958654c70") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Same single-event logger under a sixteenth provider id; the event descriptor matches the
    /// other fifteen, so only the provider distinguishes their output.
    /// </summary>
    public static class WEC16_EVENTS {
        
        internal static EventProviderVersionTwo m_provider;
        
        static WEC16_EVENTS() {
            m_provider = new EventProviderVersionTwo( new System.Guid("27265cb0-6637-40b4-8842-e25210d38660") );
        }
        
        private static System.Diagnostics.Eventing.EventDescriptor DUMMY_EVENT = new System.Diagnostics.Eventing.EventDescriptor(
            0x64,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0,
            0x0);
        
        public static bool EventWriteDUMMY_EVENT(string Prop_UnicodeString, uint PropUInt32) {
            if ((m_provider.IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateDUMMY_TEMPLATE(ref DUMMY_EVENT, Prop_UnicodeString, PropUInt32);
        }
    }
}
namespace CustomEventChannels.DummyEvent {
    
    /// <summary>
    /// Adds one typed write method to the base EventProvider; every WECn_EVENTS class owns one
    /// instance and routes its only event through it.
    /// </summary>
    internal class EventProviderVersionTwo : System.Diagnostics.Eventing.EventProvider {
        
        internal EventProviderVersionTwo(System.Guid id) : 
                base(id) { }
        
        /// <summary>
        /// Builds a two-entry payload, string first and then the unsigned value, so the order here
        /// must match the order the event's consumer expects. Returns true when filtered out and
        /// otherwise WriteEvent's result.
        /// </summary>
        internal unsafe bool TemplateDUMMY_TEMPLATE(ref System.Diagnostics.Eventing.EventDescriptor eventDescriptor, string Prop_UnicodeString, uint PropUInt32) {
            // Number of payload fields; it sizes the stack buffer and is also the count passed to
            // WriteEvent, so both stay in step.
            const int EventDataCount = 2;
            bool status = true;
            // Finer check than the caller's: it filters on this descriptor's level and keywords,
            // both zero here, so a session can be attached to the provider and still exclude this
            // event.
            if (IsEnabled(eventDescriptor.Level, eventDescriptor.Keywords)) {
                // Two 16-byte descriptors, 32 bytes in all, on the stack; they live only for this
                // call, which is enough because WriteEvent uses them before returning.
                byte* userData = stackalloc byte[sizeof(EventData) * EventDataCount];
                EventData* userDataPtr = ((EventData*)(userData));
                // Byte count of the UTF-16 text plus its terminating null: for "abc" that is (3 +
                // 1) * 2 = 8. A null string throws NullReferenceException here, but only when the
                // event is enabled.
                userDataPtr->Size = (uint)((Prop_UnicodeString.Length + 1) * 2);
                // Points at the parameter itself; a parameter lives in the method's frame and is
                // not moved by the garbage collector, so no pinning is needed for it.
                userDataPtr[1].DataPointer = ((ulong)(&PropUInt32));
                // Four bytes, the size of a uint.
                userDataPtr[1].Size = 4;
                // Pins the string so its characters cannot move while the native side reads them;
                // the pointer addresses the first character, and .NET strings carry a trailing
                // null, which the size above includes.
                fixed (char* var_Prop_UnicodeString = Prop_UnicodeString) {
                    // Assigned only inside the fixed block because the address is valid only while
                    // the string is pinned.
                    userDataPtr->DataPointer = ((ulong)(var_Prop_UnicodeString));
                    // Must run inside the fixed block; after it ends the string may be relocated
                    // and the stored pointer would no longer be valid.
                    status = WriteEvent(ref eventDescriptor, EventDataCount, ((System.IntPtr)(userData)));
                }
            }
            return status;
        }
        /// <summary>
        /// Explicit 16-byte layout matching the native ETW event data descriptor: a 64-bit pointer,
        /// a 32-bit size and a 32-bit reserved field, so an array of these can be passed to
        /// WriteEvent as raw memory.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size=16)]
        private struct EventData {
            
            /// <summary>
            /// Address of the field's bytes, held as a 64-bit integer so the layout is the same in
            /// 32-bit and 64-bit processes.
            /// </summary>
            [System.Runtime.InteropServices.FieldOffset(0)]
            internal ulong DataPointer;
            
            /// <summary>
            /// Length in bytes of the data at DataPointer.
            /// </summary>
            [System.Runtime.InteropServices.FieldOffset(8)]
            internal uint Size;
            
            /// <summary>
            /// Pads the struct to 16 bytes; the template never assigns it.
            /// </summary>
            [System.Runtime.InteropServices.FieldOffset(12)]
            internal int Reserved;
        }
    }
}
