/*
 * Default connection details and names used by the queue manager.
 */
using System;

namespace PelvaNor.Sdk.Queue
{
    public class PelvaNorQueueSettings
    {
        public string HostName { get; set; } = "rabbitmq.messaging.example";
        public int Port { get; set; } = 5672;
        public string UserName { get; set; } = "admin";
        public string Password { get; set; } = "<rabbitmq-password>";
        public string VirtualHost { get; set; } = "/";
        public string Exchange { get; set; } = "qo.pelvanor.exchange";
        public string Queue { get; set; } = "qo.pelvanor.queue";
        public string RoutingKey { get; set; } = "ec8cce37-49b7-458b-a5d0-31b89a182670";
        /// <summary>
        /// Appended after a dot to Exchange, Queue and RoutingKey at use, so the default exchange
        /// becomes "qo.pelvanor.exchange.Local".
        /// </summary>
        public string Environment { get; set; } = "Local";
    }
}
