using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.Json;

namespace PelvaNor.Sdk.Queue
{
    /// <summary>
    /// Request envelope sent over the queue.
    /// </summary>
    public class PelvaNorQueueMessage : IDisposable
    {
        public string? OperationName { get; set; }
        public string? Query { get; set; }
        public JsonDocument? Variables { get; set; }

        public IDictionary<string, string>? Headers { get; set; }

        /// <summary>
        /// Disposes the variables document and clears the references. The object can still be used
        /// afterwards, with every field null.
        /// </summary>
        public void Dispose()
        {
            OperationName = null;
            Query = null;
            Variables?.Dispose();
            Variables = null;
            Headers = null;
        }
    }
}
