// Stand-in for the phone's platform part: counts the HTTP requests in flight (from .NET's own
// HttpClient diagnostics), so the main loop waits for the answers before it calls itself quiet.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace VelvaTro.Device
{
    public sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        private int _pending;

        public HttpWatch()
        {
            DiagnosticListener.AllListeners.Subscribe(this);
        }

        public int Pending => Volatile.Read(ref _pending);

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
            {
                listener.Subscribe(this);
            }
        }

        public void OnNext(KeyValuePair<string, object> value)
        {
            if (value.Key == "System.Net.Http.HttpRequestOut.Start")
            {
                Interlocked.Increment(ref _pending);
            }
            else if (value.Key == "System.Net.Http.HttpRequestOut.Stop")
            {
                Interlocked.Decrement(ref _pending);
            }
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }
    }
}
