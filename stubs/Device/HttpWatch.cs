// Stand-in for the phone's platform part: counts the HTTP requests in flight (from .NET's own
// HttpClient events: a request starts when it is sent and stops once its answer has been read),
// so the main loop waits for the answers before it calls itself quiet.
using System.Diagnostics.Tracing;
using System.Threading;

namespace VelvaTro.Device
{
    public sealed class HttpWatch : EventListener
    {
        private int _pending;

        public int Pending => Volatile.Read(ref _pending);

        protected override void OnEventSourceCreated(EventSource eventSource)
        {
            if (eventSource.Name == "System.Net.Http")
            {
                EnableEvents(eventSource, EventLevel.Informational);
            }
        }

        protected override void OnEventWritten(EventWrittenEventArgs eventData)
        {
            if (eventData.EventName == "RequestStart")
            {
                Interlocked.Increment(ref _pending);
            }
            else if (eventData.EventName == "RequestStop")
            {
                Interlocked.Decrement(ref _pending);
            }
        }
    }
}
