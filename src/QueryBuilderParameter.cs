using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace GraphQL.Query.Builder
{
    /// <summary>
    /// A value given to a GraphQL argument or input field, or a variable that stands in its place.
    /// </summary>
    public abstract class QueryBuilderParameter
    {
        protected QueryBuilderParameter(string name, string graphQlTypeName)
        {
            Name = name;
            GraphQlTypeName = graphQlTypeName;
        }

        protected QueryBuilderParameter(object? value)
        {
            Value = value;
        }

        /// <summary>
        /// The variable's name, written as $name; null for a plain value.
        /// </summary>
        internal string? Name { get; }

        /// <summary>
        /// The variable's GraphQL type, declared in the operation's header.
        /// </summary>
        internal string? GraphQlTypeName { get; }

        internal object? Value { get; }
    }

    /// <summary>
    /// A typed value or variable. Any value of the type converts to it implicitly.
    /// </summary>
    public class QueryBuilderParameter<T> : QueryBuilderParameter
    {
        protected QueryBuilderParameter(string name, string graphQlTypeName) : base(name, graphQlTypeName)
        {
        }

        private QueryBuilderParameter([AllowNull] T value) : base(value)
        {
        }

        public static implicit operator QueryBuilderParameter<T>([AllowNull] T value) => new QueryBuilderParameter<T>(value);
    }

    /// <summary>
    /// Writes a parameter as the value that it wraps, and reads a value back into a parameter.
    /// </summary>
    public class QueryBuilderParameterConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(QueryBuilderParameter).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, ((QueryBuilderParameter?)value)?.Value);
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            return reader.TokenType == JsonToken.Null ? null : (QueryBuilderParameter<T>)serializer.Deserialize<T>(reader)!;
        }
    }
}
