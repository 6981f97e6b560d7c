/*
 * Registers the PelvaNor client's services for dependency injection: a GraphQL client and queue
 * manager as singletons, one shared RabbitMQ connection built from PelvaNorQueueSettings, and
 * per-scope GraphQL HTTP clients and queue message templates built from PelvaNorSettings. Both
 * settings types must be registered separately, because each factory reads them with GetService
 * and uses the result without a null check. The factories run when their service is first
 * resolved, not when AddPelvaNorClient is called.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using GraphQL.Client.Abstractions.Websocket;
using GraphQL.Client.Serializer.Newtonsoft;
using Microsoft.Extensions.DependencyInjection;
using RabbitMQ.Client;
using PelvaNor.Sdk.Queue;

namespace PelvaNor.Sdk.Extensions;

/// <summary>
/// Extensions to ease IoC set up
/// </summary>
public static class IocExtensions
{
    /// <summary>
    /// Sets up the IoC container for the PelvaNor client
    /// </summary>
    /// <param name="services">The service collection to install services in to</param> 
    /// <returns>The service collection passed in to allow chaining</returns>
    public static IServiceCollection AddPelvaNorClient(this IServiceCollection services)
    {
        services.AddHttpClient<IPelvaNorGraphQlClient, PelvaNorGraphQlClient>("PelvaNor");
        // This registration comes after the typed-client one, so resolving a single
        // IPelvaNorGraphQlClient returns this singleton.
        services.AddSingleton<IPelvaNorGraphQlClient, PelvaNorGraphQlClient>();
        services.AddSingleton<IPelvaNorQueueManager, PelvaNorQueueManager>();
        // One connection is opened on first resolution and shared by the whole application;
        // automatic and topology recovery reconnect it and restore its declarations after a
        // network failure.
        services.AddSingleton<IConnection>(provider =>
        {
            var connectionSettings = provider.GetService<PelvaNorQueueSettings>();
            // PelvaNorQueueSettings must already be registered, since GetService returns null
            // when it is missing and the property reads below would then throw.
            var factory = new ConnectionFactory()
            {
                HostName = connectionSettings.HostName,
                Port = connectionSettings.Port,
                UserName = connectionSettings.UserName,
                Password = connectionSettings.Password,
                VirtualHost = connectionSettings.VirtualHost,
                AutomaticRecoveryEnabled = true,
                TopologyRecoveryEnabled = true,
                RequestedConnectionTimeout = TimeSpan.FromMilliseconds(60000),
                RequestedHeartbeat = TimeSpan.FromSeconds(60),
                DispatchConsumersAsync = true,
            };
            return factory.CreateConnection();
        });
        services.AddScoped(provider =>
        {
            var configuration = provider.GetService<PelvaNorSettings>();
            var factory = provider.GetService<IHttpClientFactory>();

            // The name must match the one given to AddHttpClient above so the client gets that
            // configuration.
            var client = factory.CreateClient("PelvaNor");
            client.DefaultRequestHeaders.Add("AppId",configuration.ApplicationName );

            var options = new GraphQL.Client.Http.GraphQLHttpClientOptions
            {
                EndPoint = new Uri(configuration.PelvaNorApiEndpoint),
            };

            return new PelvaNorGraphQLHttpClient(
                options,
                new NewtonsoftJsonSerializer(), 
                client);
        });
        services.AddScoped(provider =>
        {
            var configuration = provider.GetService<PelvaNorSettings>();
            var message = new PelvaNorQueueMessage
            {
                Headers = new Dictionary<string, string>(),
            };

            // The AppId header is added only when ApplicationName is non-empty; an empty name
            // leaves Headers as an empty dictionary.
            if (!string.IsNullOrEmpty(configuration.ApplicationName))
                message.Headers.Add("AppId", configuration.ApplicationName);
            
            return message;
        });
        return services;
    }
}
