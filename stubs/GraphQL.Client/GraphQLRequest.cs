// Stand-in for the GraphQL client packages, which the NuGet registry here does not serve.
using System.Collections.Generic;

namespace GraphQL
{
    /// <summary>
    /// A GraphQL request as it is posted: the document, its variables and the operation to run.
    /// </summary>
    public class GraphQLRequest
    {
        public string? Query { get; set; }

        public object? Variables { get; set; }

        public string? OperationName { get; set; }
    }

    /// <summary>
    /// A GraphQL reply: the data of the operation and the errors that it raised.
    /// </summary>
    public class GraphQLResponse<T>
    {
        public T? Data { get; set; }

        public GraphQLError[]? Errors { get; set; }
    }

    /// <summary>
    /// One error of a GraphQL reply, with its extensions as name/value pairs.
    /// </summary>
    public class GraphQLError
    {
        public string? Message { get; set; }

        public Dictionary<string, object?>? Extensions { get; set; }
    }
}
