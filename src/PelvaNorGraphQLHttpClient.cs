using System.Net.Http;
using GraphQL.Client.Abstractions.Websocket;
using GraphQL.Client.Http;

namespace PelvaNor.Sdk;

/// <summary>
/// The GraphQL HTTP client of one scope, carrying the AppId header and the endpoint of PelvaNorSettings.
/// </summary>
public class PelvaNorGraphQLHttpClient : GraphQLHttpClient
{
    public PelvaNorGraphQLHttpClient(GraphQLHttpClientOptions options, IGraphQLWebsocketJsonSerializer serializer, HttpClient httpClient)
        : base(options, serializer, httpClient)
    {
    }
}
