/*
 * Publishes a message to RabbitMQ as UTF-8 JSON through the shared connection, opening a fresh
 * channel per call and disposing it when the call ends. Before publishing it declares a durable
 * queue and marks the message persistent, and it appends "." plus the environment to the queue,
 * exchange and routing key names. Any failure is logged and swallowed, so callers get no
 * exception.
 */
using Microsoft.Extensions.Logging;
using RabbitMQ.Client;
using System;
using System.Text;
using System.Text.Json;

namespace PelvaNor.Sdk.Queue
{
    public class PelvaNorQueueManager : IPelvaNorQueueManager
    {
        private readonly ILogger _logger;
        private readonly PelvaNorQueueSettings _settings;
        private readonly IConnection _connection;

        public PelvaNorQueueManager(
            ILoggerFactory loggerFactory,
            PelvaNorQueueSettings settings,
            IConnection connection)
        {
            _logger = loggerFactory.CreateLogger<PelvaNorQueueManager>();
            _settings = settings;
            _connection = connection;
        }

        public void SendPelvaNorMessage<T>(T message) where T : class
        {
            // A null message is dropped silently, with nothing logged.
            if (message is null) return;

            try
            {
                using var channel = _connection.CreateModel();
                // ensure the queue exists
                channel.QueueDeclare(
                    _settings.Queue + '.' + _settings.Environment,
                    durable: true,
                    exclusive: false,
                    autoDelete: false,
                    arguments: null);

                var props = channel.CreateBasicProperties();
                props.Persistent = true; // durable message

                // Serialize uses the static type T, so with T as a base type only that type's
                // properties are written.
                var json = JsonSerializer.Serialize(message);
                var body = Encoding.UTF8.GetBytes(json);

                channel.BasicPublish(
                    _settings.Exchange + '.' + _settings.Environment,
                    _settings.RoutingKey + '.' + _settings.Environment,
                    props,
                    body);
            }
            catch (Exception ex)
            {
                _logger.LogError("Producer error: " + ex.Message);
            }
        }
    }
}
