// Stand-in for the PelvaNor API's queue side: declares the exchange, the queue and their binding as
// PelvaNorQueueSettings names them, and runs each PelvaNorQueueMessage against the schema.
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using GraphQL;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using PelvaNor.Sdk.Queue;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using RabbitMQ.Client.Exceptions;

namespace PelvaNor.Server;

public class QueueConsumer : BackgroundService
{
    private readonly PelvaNorQueueSettings _settings;
    private readonly PelvaNorSchema _schema;
    private readonly IDocumentExecuter _executer;
    private readonly IGraphQLTextSerializer _serializer;
    private readonly ILogger<QueueConsumer> _logger;

    public QueueConsumer(PelvaNorQueueSettings settings, PelvaNorSchema schema, IDocumentExecuter executer, IGraphQLTextSerializer serializer, ILogger<QueueConsumer> logger)
    {
        _settings = settings;
        _schema = schema;
        _executer = executer;
        _serializer = serializer;
        _logger = logger;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        var factory = new ConnectionFactory
        {
            HostName = _settings.HostName,
            Port = _settings.Port,
            UserName = _settings.UserName,
            Password = _settings.Password,
            VirtualHost = _settings.VirtualHost,
            DispatchConsumersAsync = true,
        };

        IConnection? connection = null;
        while (connection == null)
        {
            try
            {
                connection = factory.CreateConnection();
            }
            catch (BrokerUnreachableException)
            {
                _logger.LogWarning("Broker at {Host}:{Port} not reachable yet", _settings.HostName, _settings.Port);
                await Task.Delay(TimeSpan.FromSeconds(2), stoppingToken);
            }
        }

        using (connection)
        using (var channel = connection.CreateModel())
        {
            var exchange = _settings.Exchange + '.' + _settings.Environment;
            var queue = _settings.Queue + '.' + _settings.Environment;
            channel.ExchangeDeclare(exchange, ExchangeType.Direct, durable: true);
            channel.QueueDeclare(queue, durable: true, exclusive: false, autoDelete: false, arguments: null);
            channel.QueueBind(queue, exchange, _settings.RoutingKey + '.' + _settings.Environment);

            var consumer = new AsyncEventingBasicConsumer(channel);
            consumer.Received += async (_, delivery) =>
            {
                await Execute(delivery.Body);
                channel.BasicAck(delivery.DeliveryTag, multiple: false);
            };
            channel.BasicConsume(queue, autoAck: false, consumer);
            _logger.LogInformation("Consuming {Queue}", queue);

            await Task.Delay(Timeout.Infinite, stoppingToken).ContinueWith(_ => { });
        }
    }

    private async Task Execute(ReadOnlyMemory<byte> body)
    {
        try
        {
            var message = JsonSerializer.Deserialize<PelvaNorQueueMessage>(body.Span)!;
            var result = await _executer.ExecuteAsync(options =>
            {
                options.Schema = _schema;
                options.Query = message.Query;
                options.OperationName = message.OperationName;
                options.Variables = message.Variables == null ? null : _serializer.Deserialize<Inputs>(message.Variables.RootElement.GetRawText());
            });
            _logger.LogInformation("Queue message {Operation} from {AppId}: {Result}", message.OperationName,
                message.Headers?.TryGetValue("AppId", out var appId) == true ? appId : null, _serializer.Serialize(result));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Queue message could not be run");
        }
    }
}
