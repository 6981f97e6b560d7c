/*
 * Publishes through the SDK's queue manager and client and reads the result back from the broker.
 * Each test builds services for its own environment. It declares and binds that environment's
 * exchange and queue, then purges the queue, so BasicGet sees only what the test published.
 * Logging is captured so failed publishes can be asserted.
 */
using System;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PelvaNor.Sdk.Queue;
using RabbitMQ.Client;
using Xunit;

namespace PelvaNor.Sdk.Tests;

/// <summary>
/// Publishing on the local broker, to a queue of an environment of the tests' own that the stand-in
/// server does not consume.
/// </summary>
public class QueueManagerTests : IDisposable
{
    private const string Environment = "SdkTest";

    private readonly CapturingLoggerProvider _logs = new();
    private readonly ServiceProvider _services;
    private readonly IModel _channel;
    private readonly string _queue;

    public QueueManagerTests()
    {
        _services = PelvaNorServices.Create(environment: Environment, loggerProvider: _logs);
        var settings = _services.GetRequiredService<PelvaNorQueueSettings>();
        // Queue, exchange and routing key are each suffixed with ".SdkTest", matching the
        // environment passed to the services.
        _queue = settings.Queue + "." + Environment;
        _channel = _services.GetRequiredService<IConnection>().CreateModel();
        _channel.ExchangeDeclare(settings.Exchange + "." + Environment, ExchangeType.Direct, durable: true);
        _channel.QueueDeclare(_queue, durable: true, exclusive: false, autoDelete: false);
        _channel.QueueBind(_queue, settings.Exchange + "." + Environment, settings.RoutingKey + "." + Environment);
        // Purged after declaring so that messages left by earlier runs do not reach the BasicGet
        // calls.
        _channel.QueuePurge(_queue);
    }

    public void Dispose()
    {
        // The channel is closed first because it was opened on the connection that the provider
        // owns.
        _channel.Dispose();
        _services.Dispose();
    }

    [Fact]
    public async Task QueueRequestPublishesItsOperationVariablesAndAppIdHeader()
    {
        var response = await _services.GetRequiredService<IPelvaNorGraphQlClient>().Request(new QueueRequest
        {
            OperationName = "CreateLog",
            Query = "mutation CreateLog($input:CreateLog!){log{createLog(createInput:$input){identifier}}}",
            Variables = new { input = new CreateLog { LogType = LogType.Info, Message = "queued" } },
        });

        // With autoAck the message is removed as it is read; this throws if nothing was published,
        // since BasicGet then returns null.
        var message = JsonDocument.Parse(_channel.BasicGet(_queue, autoAck: true).Body).RootElement;
        // A queued request yields Accepted rather than a GraphQL result.
        Assert.Equal(HttpStatusCode.Accepted, response.Code);
        Assert.Equal("CreateLog", message.GetProperty("OperationName").GetString());
        // Variables are serialised with camelCase property names and the enum written as its
        // uppercase name.
        Assert.Equal("{\"input\":{\"logType\":\"INFO\",\"message\":\"queued\"}}", message.GetProperty("Variables").GetRawText());
        // AppId comes from ApplicationName in PelvaNorSettings.
        Assert.Equal("PelvaNor.Sdk.Tests", message.GetProperty("Headers").GetProperty("AppId").GetString());
    }

    [Fact]
    public void SendPelvaNorMessagePublishesDropsNullAndLogsFailures()
    {
        var manager = _services.GetRequiredService<IPelvaNorQueueManager>();

        manager.SendPelvaNorMessage<object>(null!);
        manager.SendPelvaNorMessage(new { Text = "hello" });
        // Reading Text throws while the message is being serialised; the manager logs "Producer
        // error: " instead of letting the exception escape.
        manager.SendPelvaNorMessage(new Unreadable());

        Assert.Equal("{\"Text\":\"hello\"}", Encoding.UTF8.GetString(_channel.BasicGet(_queue, autoAck: true).Body.Span));
        // A second read returning null shows that neither the null message nor the unreadable one
        // reached the queue.
        Assert.Null(_channel.BasicGet(_queue, autoAck: true));
        Assert.Contains("Producer error: ", string.Join("\n", _logs.Messages));
    }

    private sealed class Unreadable
    {
        public string Text => throw new InvalidOperationException("unreadable");
    }
}
