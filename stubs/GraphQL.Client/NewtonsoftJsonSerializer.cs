// Stand-in for the GraphQL client packages, which the NuGet registry here does not serve.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GraphQL.Client.Abstractions.Websocket;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace GraphQL.Client.Serializer.Newtonsoft
{
    /// <summary>
    /// Json.NET serializer: requests are written with camelCase names, enums as their [EnumMember]
    /// text and no null members; replies are read with dates left as text.
    /// </summary>
    public class NewtonsoftJsonSerializer : IGraphQLWebsocketJsonSerializer
    {
        public JsonSerializerSettings JsonSerializerSettings { get; } = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() },
            Converters = { new StringEnumConverter() },
            NullValueHandling = NullValueHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
        };

        public string SerializeToString(GraphQLRequest request)
        {
            return JsonConvert.SerializeObject(request, JsonSerializerSettings);
        }

        public async Task<GraphQLResponse<TResponse>> DeserializeFromUtf8StreamAsync<TResponse>(Stream stream, CancellationToken cancellationToken)
        {
            using var reader = new StreamReader(stream);
            var text = await reader.ReadToEndAsync(cancellationToken);
            return JsonConvert.DeserializeObject<GraphQLResponse<TResponse>>(text, JsonSerializerSettings)
                ?? throw new JsonSerializationException("The reply holds no GraphQL response.");
        }
    }
}
