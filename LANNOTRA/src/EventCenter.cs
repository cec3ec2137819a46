/*
 * Static events through which any part reports debug, error and link messages, exceptions,
 * protocol changes and activation. Each raiser calls its handlers synchronously on the caller's
 * thread and drops the message when no handler is attached.
 */
using System;

namespace LANNOTRA
{
    // Carries the program's messages from the parts to whoever shows them.
    public class EventCenter
    {
        public delegate void ConfigEventHandler(int grade, string title, string message);
        public delegate void ExceptionHandler(string exceptionSource, string msg);
        public delegate void ProtocolChangedHandler(int protocol);
        public delegate void ActivatedHandler(string ID, IntPtr handle);

        // grade 0 debug, 1 error, 2 info (closes the screen), 3 warning, 4 link, 5 info
        public static event ConfigEventHandler doConfigEvent;
        public static event ExceptionHandler ExceptionEvent;
        public static event ProtocolChangedHandler ProtocolChangedEvent;
        public static event ActivatedHandler Activated;

        public static void Raise(string exceptionSource, string msg)
        {
            // Copying to a local keeps a handler that is removed on another thread, between the
            // null check and the call, from turning into a null call. The other raisers do the
            // same.
            ExceptionHandler handler = ExceptionEvent;
            if (handler != null) handler(exceptionSource, msg);
        }

        public static void ConfigEvent(int grade, string title, string message)
        {
            ConfigEventHandler handler = doConfigEvent;
            if (handler != null) handler(grade, title, message);
        }

        public static void ProtocolChanged(int protocol)
        {
            ProtocolChangedHandler handler = ProtocolChangedEvent;
            if (handler != null) handler(protocol);
        }

        public static void ActivatedEvent(string ID, IntPtr handle)
        {
            ActivatedHandler handler = Activated;
            if (handler != null) handler(ID, handle);
        }
    }
}
