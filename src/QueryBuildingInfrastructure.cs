using System.Collections.Generic;
using GraphQL.Client.Serializer.Newtonsoft;
using Newtonsoft.Json;

namespace PelvaNor.Sdk;

/// <summary>
/// Enum representing text formatting style
/// </summary>
public enum Formatting
{
    /// <summary>
    /// Output the text in a condensed format
    /// </summary>
    None,
    
    /// <summary>
    /// Output the text in an indented, easy to read format
    /// </summary>
    Indented
}

/// <summary>
/// Represents the interface for a GraphQL query builder.
/// </summary>
public interface IGraphQlQueryBuilder
{
    /// <summary>
    /// Clears the query builder from selected output fields, and any selections made.
    /// </summary>
    void Clear();

    /// <summary>
    /// Selects all fields available for output.
    /// </summary>
    void IncludeAllFields();

    /// <summary>
    /// Builds the GraphQL query string based on the provided formatting and indentation size.
    /// </summary>
    /// <param name="formatting">The formatting style for the query string. Default is <see cref="Formatting.None"/>.</param>
    /// <param name="indentationSize">The number of spaces to use for indentation. Default is 2.</param>
    /// <returns>The GraphQL query string.</returns>
    string Build(Formatting formatting = Formatting.None, byte indentationSize = 2);
}

/// <summary>
/// Represents an interface for building GraphQL arguments.
/// </summary>
public interface IGraphQlArgumentBuilder
{
    /// <summary>
    /// Attempts to build a GraphQL string using the provided context.
    /// </summary>
    /// <param name="context">The context used for building the GraphQL string.</param>
    /// <param name="graphQlString">The resulting GraphQL string.</param>
    /// <returns>True if the GraphQL string was successfully built, false otherwise.</returns>
    public bool TryBuild
    (
        GraphQlArgumentBuilderContext context, 
        out string graphQlString
    );
}

/// <summary>
/// Kept internal so only types inside this assembly can act as GraphQL input objects; it is not
/// part of the public surface the builders expose to callers.
/// </summary>
internal interface IGraphQlInputObject
{
    /// <summary>
    /// Returns the input object's property values as InputPropertyInfo items, one per property, for
    /// use when GraphQL argument text is produced from the object.
    /// </summary>
    IEnumerable<InputPropertyInfo> GetPropertyValues();
}
