using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace PelvaNor.Sdk;

/// <summary>
/// One field of a GraphQL type, as the builders' field tables describe it.
/// </summary>
public class GraphQlFieldMetadata
{
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// A list or an object; an object has a QueryBuilderType for its own fields.
    /// </summary>
    public bool IsComplex { get; set; }

    public bool RequiresParameters { get; set; }

    public Type? QueryBuilderType { get; set; }
}

/// <summary>
/// An argument of a field: its name and its value or variable.
/// </summary>
public class QueryBuilderArgumentInfo
{
    public string ArgumentName { get; set; } = string.Empty;

    public QueryBuilderParameter? ArgumentValue { get; set; }
}

/// <summary>
/// A field of an input object. It is a struct, so a field that was never assigned has a null Name.
/// </summary>
public struct InputPropertyInfo
{
    public string? Name { get; set; }

    public object? Value { get; set; }
}

/// <summary>
/// What an IGraphQlArgumentBuilder is told when it is asked to write itself.
/// </summary>
public class GraphQlArgumentBuilderContext
{
    public Formatting Formatting { get; set; }
}

/// <summary>
/// A variable of the operation: written as $name, and declared with its GraphQL type in the
/// operation's header by WithParameter.
/// </summary>
public class GraphQlQueryParameter<T> : QueryBuilderParameter<T>
{
    public GraphQlQueryParameter(string name, string graphQlTypeName) : base(name, graphQlTypeName)
    {
    }
}

/// <summary>
/// A directive on a field, with its "if" condition.
/// </summary>
public abstract class GraphQlDirective
{
    private readonly string _name;
    private readonly QueryBuilderParameter<bool> _condition;

    protected GraphQlDirective(string name, QueryBuilderParameter<bool> condition)
    {
        _name = name;
        _condition = condition;
    }

    internal string Build(Formatting formatting)
    {
        return "@" + _name + "(if" + GraphQlQueryBuilder.Colon(formatting) + GraphQlQueryBuilder.BuildArgumentValue(_condition, formatting) + ")";
    }
}

/// <summary>
/// @include(if: ...): the field is read only when the condition holds.
/// </summary>
public class IncludeDirective : GraphQlDirective
{
    public IncludeDirective(QueryBuilderParameter<bool> condition) : base("include", condition)
    {
    }
}

/// <summary>
/// @skip(if: ...): the field is left out when the condition holds.
/// </summary>
public class SkipDirective : GraphQlDirective
{
    public SkipDirective(QueryBuilderParameter<bool> condition) : base("skip", condition)
    {
    }
}

/// <summary>
/// Builds the selection set of one GraphQL type, and the whole operation when it is given an
/// operation type.
/// </summary>
public abstract class GraphQlQueryBuilder : IGraphQlQueryBuilder
{
    private sealed class FieldSelection
    {
        public required string FieldName { get; init; }
        public string? Alias { get; init; }
        public GraphQlQueryBuilder? QueryBuilder { get; init; }
        public required GraphQlDirective[] Directives { get; init; }
        public required QueryBuilderArgumentInfo[] Arguments { get; init; }
    }

    private readonly List<FieldSelection> _fields = new();
    private readonly List<QueryBuilderParameter> _parameters = new();
    private readonly string? _operationType;
    private readonly string? _operationName;

    protected abstract string TypeName { get; }

    public abstract IReadOnlyList<GraphQlFieldMetadata> AllFields { get; }

    protected GraphQlQueryBuilder(string? operationType = null, string? operationName = null)
    {
        _operationType = operationType;
        _operationName = operationName;
    }

    public virtual void Clear()
    {
        _fields.Clear();
        _parameters.Clear();
    }

    /// <summary>
    /// Selects every field that needs no arguments; an object field gets a builder of its own with
    /// all of its fields, and is left out when that has none.
    /// </summary>
    public virtual void IncludeAllFields()
    {
        foreach (var field in AllFields.Where(f => !f.RequiresParameters))
        {
            GraphQlQueryBuilder? queryBuilder = null;
            if (field.IsComplex && field.QueryBuilderType != null)
            {
                queryBuilder = (GraphQlQueryBuilder)Activator.CreateInstance(field.QueryBuilderType)!;
                queryBuilder.IncludeAllFields();
                if (queryBuilder._fields.Count == 0)
                    continue;
            }

            IncludeField(field.Name, null, queryBuilder, null, null);
        }
    }

    public string Build(Formatting formatting = Formatting.None, byte indentationSize = 2)
    {
        var builder = new StringBuilder();
        if (_operationType != null)
        {
            builder.Append(_operationType);
            if (_operationName != null)
                builder.Append(' ').Append(_operationName);

            if (_parameters.Count > 0)
                builder.Append('(').AppendJoin(Separator(formatting), _parameters.Select(p => "$" + p.Name + Colon(formatting) + p.GraphQlTypeName)).Append(')');

            if (formatting == Formatting.Indented)
                builder.Append(' ');
        }

        AppendSelectionSet(builder, formatting, 0, indentationSize);
        return builder.ToString();
    }

    protected void IncludeField(string fieldName, string? alias, GraphQlQueryBuilder? queryBuilder, GraphQlDirective?[]? directives, IEnumerable<QueryBuilderArgumentInfo>? queryBuilderArgumentInfos)
    {
        var selection = new FieldSelection
        {
            FieldName = fieldName,
            Alias = alias,
            QueryBuilder = queryBuilder,
            Directives = directives?.OfType<GraphQlDirective>().ToArray() ?? [],
            Arguments = queryBuilderArgumentInfos?.ToArray() ?? [],
        };

        var index = _fields.FindIndex(f => (f.Alias ?? f.FieldName) == (alias ?? fieldName));
        if (index < 0)
            _fields.Add(selection);
        else
            _fields[index] = selection;
    }

    protected void ExcludeField(string fieldName)
    {
        _fields.RemoveAll(f => f.FieldName == fieldName);
    }

    protected void AddParameter(QueryBuilderParameter parameter)
    {
        _parameters.RemoveAll(p => p.Name == parameter.Name);
        _parameters.Add(parameter);
    }

    private void AppendSelectionSet(StringBuilder builder, Formatting formatting, int level, byte indentationSize)
    {
        var indented = formatting == Formatting.Indented;
        builder.Append('{');
        for (var i = 0; i < _fields.Count; i++)
        {
            var field = _fields[i];
            if (indented)
                builder.Append('\n').Append(' ', (level + 1) * indentationSize);
            else if (i > 0)
                builder.Append(' ');

            if (field.Alias != null)
                builder.Append(field.Alias).Append(Colon(formatting));

            builder.Append(field.FieldName);
            if (field.Arguments.Length > 0)
                builder.Append('(').AppendJoin(Separator(formatting), field.Arguments.Select(a => a.ArgumentName + Colon(formatting) + BuildArgumentValue(a.ArgumentValue, formatting))).Append(')');

            foreach (var directive in field.Directives)
                builder.Append(indented ? " " : "").Append(directive.Build(formatting));

            if (field.QueryBuilder != null)
            {
                if (indented)
                    builder.Append(' ');
                field.QueryBuilder.AppendSelectionSet(builder, formatting, level + 1, indentationSize);
            }
        }

        if (indented)
            builder.Append('\n').Append(' ', level * indentationSize);
        builder.Append('}');
    }

    internal static string Colon(Formatting formatting) => formatting == Formatting.Indented ? ": " : ":";

    private static string Separator(Formatting formatting) => formatting == Formatting.Indented ? ", " : ",";

    /// <summary>
    /// Writes a value as a GraphQL literal: a variable as $name, strings quoted and escaped, numbers
    /// in invariant culture, enums as their [EnumMember] value, dates as quoted ISO 8601 text, lists
    /// as [...] and input objects as {name:value,...} with only their assigned fields.
    /// </summary>
    internal static string BuildArgumentValue(object? value, Formatting formatting)
    {
        switch (value)
        {
            case null:
                return "null";
            case IGraphQlArgumentBuilder argumentBuilder when argumentBuilder.TryBuild(new GraphQlArgumentBuilderContext { Formatting = formatting }, out var graphQlString):
                return graphQlString;
            case QueryBuilderParameter parameter:
                return parameter.Name != null ? "$" + parameter.Name : BuildArgumentValue(parameter.Value, formatting);
            case string text:
                return JsonConvert.ToString(text);
            case bool flag:
                return flag ? "true" : "false";
            case Enum enumValue:
                var name = enumValue.ToString();
                return enumValue.GetType().GetField(name)?.GetCustomAttribute<EnumMemberAttribute>()?.Value ?? name;
            case DateTime dateTime:
                return "\"" + dateTime.ToString("O", CultureInfo.InvariantCulture) + "\"";
            case DateTimeOffset dateTimeOffset:
                return "\"" + dateTimeOffset.ToString("O", CultureInfo.InvariantCulture) + "\"";
            case sbyte or byte or short or ushort or int or uint or long or ulong or float or double or decimal:
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            case IGraphQlInputObject inputObject:
                return "{" + string.Join(Separator(formatting), inputObject.GetPropertyValues().Select(p => p.Name + Colon(formatting) + BuildArgumentValue(p.Value, formatting))) + "}";
            case IEnumerable items:
                return "[" + string.Join(Separator(formatting), items.Cast<object?>().Select(i => BuildArgumentValue(i, formatting))) + "]";
            default:
                return JsonConvert.ToString(value.ToString());
        }
    }
}

/// <summary>
/// The typed builder that the generated builders derive from: each call returns the builder itself.
/// </summary>
public abstract class GraphQlQueryBuilder<TQueryBuilder> : GraphQlQueryBuilder where TQueryBuilder : GraphQlQueryBuilder<TQueryBuilder>
{
    protected GraphQlQueryBuilder(string? operationType = null, string? operationName = null) : base(operationType, operationName)
    {
    }

    protected TQueryBuilder WithScalarField(string fieldName, string? alias, GraphQlDirective?[]? directives, IEnumerable<QueryBuilderArgumentInfo>? queryBuilderArgumentInfos = null)
    {
        IncludeField(fieldName, alias, null, directives, queryBuilderArgumentInfos);
        return (TQueryBuilder)this;
    }

    protected TQueryBuilder WithObjectField(string fieldName, string? alias, GraphQlQueryBuilder queryBuilder, GraphQlDirective?[]? directives, IEnumerable<QueryBuilderArgumentInfo>? queryBuilderArgumentInfos = null)
    {
        IncludeField(fieldName, alias, queryBuilder, directives, queryBuilderArgumentInfos);
        return (TQueryBuilder)this;
    }

    protected TQueryBuilder ExceptField(string fieldName)
    {
        ExcludeField(fieldName);
        return (TQueryBuilder)this;
    }

    protected TQueryBuilder WithParameterInternal<T>(GraphQlQueryParameter<T> parameter)
    {
        AddParameter(parameter);
        return (TQueryBuilder)this;
    }
}
