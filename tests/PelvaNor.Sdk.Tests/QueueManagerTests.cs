using System;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using PelvaNor.Sdk.Queue;
using RabbitMQ.Client;
using Xunit;

namespace PelvaNor.Sdk.Tests;

public class QueueManagerTests
{
    private sealed class Unreadable
    {
        public string Text => throw new InvalidOperationException("unreadable");
    }

    [Fact]
    public void SendPelvaNorMessagePublishesDropsNullAndLogsFailures()
    {
        var logs = new CapturingLoggerProvider();
        using var services = PelvaNorServices.Create(environment: "SdkTest", loggerProvider: logs);
        var settings = services.GetRequiredService<PelvaNorQueueSettings>();
        var queue = settings.Queue + ".SdkTest";
        using var channel = services.GetRequiredService<IConnection>().CreateModel();
        channel.ExchangeDeclare(settings.Exchange + ".SdkTest", ExchangeType.Direct, durable: true);
        channel.QueueDeclare(queue, durable: true, exclusive: false, autoDelete: false);
        channel.QueueBind(queue, settings.Exchange + ".SdkTest", settings.RoutingKey + ".SdkTest");
        channel.QueuePurge(queue);
        var manager = services.GetRequiredService<IPelvaNorQueueManager>();

        manager.SendPelvaNorMessage<object>(null!);
        manager.SendPelvaNorMessage(new { Text = "hello" });
        manager.SendPelvaNorMessage(new Unreadable());

        Assert.Equal("{\"Text\":\"hello\"}", Encoding.UTF8.GetString(channel.BasicGet(queue, autoAck: true).Body.Span));
        Assert.Null(channel.BasicGet(queue, autoAck: true));
        Assert.Contains("Producer error: ", string.Join("\n", logs.Messages));
    }
}
