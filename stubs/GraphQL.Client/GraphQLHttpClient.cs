// Stand-in for the GraphQL client packages, which the NuGet registry here does not serve.
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GraphQL.Client.Abstractions.Websocket;

namespace GraphQL.Client.Http
{
    public class GraphQLHttpClientOptions
    {
        public Uri? EndPoint { get; set; }
    }

    /// <summary>
    /// Posts GraphQL requests as JSON to the endpoint of its options through the HttpClient it is given.
    /// </summary>
    public class GraphQLHttpClient
    {
        private readonly GraphQLHttpClientOptions _options;
        private readonly IGraphQLWebsocketJsonSerializer _serializer;
        private readonly HttpClient _httpClient;

        public GraphQLHttpClient(GraphQLHttpClientOptions options, IGraphQLWebsocketJsonSerializer serializer, HttpClient httpClient)
        {
            _options = options;
            _serializer = serializer;
            _httpClient = httpClient;
        }

        /// <summary>
        /// Sends the request and reads the GraphQL reply, which a server may send with an error
        /// status too. A reply that is no JSON throws HttpRequestException, as does an endpoint that
        /// can't be reached.
        /// </summary>
        public async Task<GraphQLResponse<TResponse>> SendQueryAsync<TResponse>(GraphQLRequest request, CancellationToken cancellationToken = default)
        {
            using var content = new StringContent(_serializer.SerializeToString(request), Encoding.UTF8, "application/json");
            using var reply = await _httpClient.PostAsync(_options.EndPoint, content, cancellationToken);

            if (reply.Content.Headers.ContentType?.MediaType?.EndsWith("json") != true)
                throw new HttpRequestException($"The server answered {(int)reply.StatusCode} with no GraphQL response.", null, reply.StatusCode);

            using var stream = await reply.Content.ReadAsStreamAsync(cancellationToken);
            return await _serializer.DeserializeFromUtf8StreamAsync<TResponse>(stream, cancellationToken);
        }
    }
}
