using System;

namespace Delphi.Tools {
    /// <summary>
    /// A report of a fault: how urgent it is, what kind of fault, the exception and a subject.
    /// </summary>
    public class NotificationMessage {
        public NotificationMessage(NotificationPriority priority, Type type, Exception exception, string subject) {
            Priority = priority;
            Type = type;
            Exception = exception;
            Subject = subject;
        }

        public NotificationPriority Priority { get; private set; }
        public Type Type { get; private set; }
        public Exception Exception { get; private set; }
        public string Subject { get; private set; }
    }
}
