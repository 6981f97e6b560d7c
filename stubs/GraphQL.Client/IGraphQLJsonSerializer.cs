// Stand-in for the GraphQL client packages, which the NuGet registry here does not serve.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace GraphQL.Client.Abstractions
{
    /// <summary>
    /// Writes GraphQL requests and reads GraphQL replies.
    /// </summary>
    public interface IGraphQLJsonSerializer
    {
        string SerializeToString(GraphQLRequest request);

        Task<GraphQLResponse<TResponse>> DeserializeFromUtf8StreamAsync<TResponse>(Stream stream, CancellationToken cancellationToken);
    }
}

namespace GraphQL.Client.Abstractions.Websocket
{
    /// <summary>
    /// The serializer that the HTTP client takes.
    /// </summary>
    public interface IGraphQLWebsocketJsonSerializer : IGraphQLJsonSerializer
    {
    }
}
