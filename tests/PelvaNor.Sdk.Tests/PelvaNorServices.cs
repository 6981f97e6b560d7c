/*
 * Builds the service provider that the tests use. Two settings singletons are registered before
 * AddPelvaNorClient, the broker being reached on localhost with fixed guest credentials. Logging
 * goes to a caller-given provider when one is passed. Send turns a query builder into an
 * ApiRequest. CapturingLoggerProvider acts as both provider and logger, queuing formatted messages
 * for later assertions. StandInTests gives each test-class instance its own provider and disposes
 * it with the instance.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PelvaNor.Sdk.Extensions;
using PelvaNor.Sdk.Queue;

namespace PelvaNor.Sdk.Tests;

/// <summary>
/// The set-up of a calling program: settings, logging and AddPelvaNorClient, with the queue on the
/// local broker's guest account.
/// </summary>
internal static class PelvaNorServices
{
    /// <summary>
    /// Every call builds a separate container, so tests never share singletons such as the broker
    /// connection.
    /// </summary>
    public static ServiceProvider Create(string? endpoint = null, bool dryRun = false, int brokerPort = 5672, string environment = "Local", ILoggerProvider? loggerProvider = null)
    {
        var settings = new PelvaNorSettings { ApplicationName = "PelvaNor.Sdk.Tests", DryRun = dryRun };
        // Overridden only when given, so a null endpoint keeps whatever default PelvaNorSettings
        // carries.
        if (endpoint != null)
            settings.PelvaNorApiEndpoint = endpoint;

        var services = new ServiceCollection()
            .AddSingleton(settings)
            .AddSingleton(new PelvaNorQueueSettings { HostName = "localhost", Port = brokerPort, UserName = "guest", Password = "guest", Environment = environment })
            .AddLogging(logging =>
            {
                // The capturing provider is added only when passed, so ordinary tests register no
                // extra provider here.
                if (loggerProvider != null)
                    logging.AddProvider(loggerProvider);
            });
        services.AddPelvaNorClient();
        return services.BuildServiceProvider();
    }

    public static Task<ApiResponse<T>> Send<T>(this IPelvaNorGraphQlClient client, string operationName, IGraphQlQueryBuilder query, object? variables = null)
    {
        // The builder is rendered once, in its default compact form, and the operation name and
        // variables pass through unchanged.
        return client.Request<T>(new ApiRequest { OperationName = operationName, Query = query.Build(), Variables = variables });
    }
}

/// <summary>
/// Keeps what is logged.
/// </summary>
internal sealed class CapturingLoggerProvider : ILoggerProvider, ILogger
{
    public ConcurrentQueue<string> Messages { get; } = new();

    /// <summary>
    /// Every category gets this same instance, so all messages end up in one queue.
    /// </summary>
    public ILogger CreateLogger(string categoryName) => this;

    public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;

    public bool IsEnabled(LogLevel logLevel) => true;

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
    {
        // Only the formatted text is kept; the level, the event id and the exception object appear
        // only as far as the formatter renders them.
        Messages.Enqueue(formatter(state, exception));
    }

    public void Dispose()
    {
    }
}

/// <summary>
/// Tests of the operations against the stand-in server that stubs/start.sh starts.
/// </summary>
public abstract class StandInTests : IDisposable
{
    private readonly ServiceProvider _services = PelvaNorServices.Create();

    /// <summary>
    /// Resolved again on each access; how many client instances that yields depends on the lifetime
    /// AddPelvaNorClient registers.
    /// </summary>
    protected IPelvaNorGraphQlClient Client => _services.GetRequiredService<IPelvaNorGraphQlClient>();

    public void Dispose() => _services.Dispose();

    protected static T AllFields<T>() where T : GraphQlQueryBuilder, new()
    {
        var fields = new T();
        // The builder must exist before IncludeAllFields can fill its selection, hence the new()
        // constraint.
        fields.IncludeAllFields();
        return fields;
    }
}
