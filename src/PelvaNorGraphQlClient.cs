/*
 * Sends GraphQL operations either as an HTTP post, whose reply is turned into an ApiResponse, or
 * as a message handed to a queue manager, with no reply awaited. Each call opens its own scope and
 * checks DryRun before it resolves anything else.
 */
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using GraphQL;
using GraphQL.Client.Serializer.Newtonsoft;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelvaNor.Sdk.Extensions;
using PelvaNor.Sdk.Queue;

namespace PelvaNor.Sdk;

/// <summary>
/// Sends requests to PelvaNor over HTTP or through the queue. It is a singleton, so each call takes
/// the scoped HTTP client, or the scoped queue message and the queue manager, from a scope of its own.
/// </summary>
public class PelvaNorGraphQlClient : IPelvaNorGraphQlClient
{
    /// <summary>
    /// These are the settings that the HTTP serializer uses: camelCase names, string enums and no
    /// null members. Using them makes queued variables look like posted ones.
    /// </summary>
    private static readonly JsonSerializerSettings VariablesSettings = new NewtonsoftJsonSerializer().JsonSerializerSettings;

    private readonly IServiceScopeFactory _scopeFactory;

    public PelvaNorGraphQlClient(IServiceScopeFactory scopeFactory)
    {
        _scopeFactory = scopeFactory;
    }

    public async Task<ApiResponse<T>> Request<T>(ApiRequest apiRequest)
    {
        using var scope = _scopeFactory.CreateScope();
        // On a dry run nothing is sent, and only an OK code is returned.
        if (scope.ServiceProvider.GetRequiredService<PelvaNorSettings>().DryRun)
            return new ApiResponse<T> { Code = HttpStatusCode.OK };

        var client = scope.ServiceProvider.GetRequiredService<PelvaNorGraphQLHttpClient>();
        GraphQLResponse<JObject>? response = null;
        try
        {
            response = await client.SendQueryAsync<JObject>(new GraphQLRequest
            {
                Query = apiRequest.Query,
                Variables = apiRequest.Variables,
                OperationName = apiRequest.OperationName,
            });
        }
        catch (HttpRequestException)
        {
            // No reply could be had: GetResponse answers a null reply.
        }

        // response is still null when an HttpRequestException was caught; apiRequest is passed so
        // that its OperationName can pick the reply field.
        return response!.GetResponse<T>(apiRequest);
    }

    public Task<QueueResponse> Request(QueueRequest queueRequest)
    {
        using var scope = _scopeFactory.CreateScope();
        if (scope.ServiceProvider.GetRequiredService<PelvaNorSettings>().DryRun)
            return Task.FromResult(new QueueResponse { Code = HttpStatusCode.OK });

        var message = scope.ServiceProvider.GetRequiredService<PelvaNorQueueMessage>();
        message.OperationName = queueRequest.OperationName;
        message.Query = queueRequest.Query;
        // The variables pass through Json.NET with those settings, and the resulting JSON text is
        // parsed into a System.Text.Json document for the message.
        message.Variables = queueRequest.Variables == null
            ? null
            : JsonDocument.Parse(JsonConvert.SerializeObject(queueRequest.Variables, VariablesSettings));

        scope.ServiceProvider.GetRequiredService<IPelvaNorQueueManager>().SendPelvaNorMessage(message);
        // Accepted only means that the message was handed off. The scope, and with it the scoped
        // message, is disposed as this method returns.
        return Task.FromResult(new QueueResponse { Code = HttpStatusCode.Accepted, Message = "The message was handed to the queue." });
    }
}
