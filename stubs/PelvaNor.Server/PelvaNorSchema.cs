// Stand-in for the PelvaNor GraphQL API: the schema that the library's builders send, with logs and
// assets kept in memory. Its types are made from the library's result and input classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using GraphQL;
using GraphQL.Query.Builder;
using GraphQL.Resolvers;
using GraphQL.Types;
using PelvaNor.Sdk;
using PelvaNor.Sdk.Queue;

namespace PelvaNor.Server;

public class PelvaNorSchema : Schema
{
    private static readonly Uri Bucket = new("http://localhost:6510/s3/");

    private readonly Dictionary<Type, IGraphType> _types = new();
    private readonly List<Log> _logs = new();
    private readonly List<Asset> _assets = new();

    public PelvaNorSchema(IServiceProvider services, PelvaNorQueueSettings settings) : base(services)
    {
        Query = Object("Queries",
            Field("pelvaNorEnvironment", typeof(string), _ => settings.Environment),
            Field("asset", Object("AssetQueries",
                Field("getAsset", typeof(Asset), ctx => Find(_assets, Input(ctx, "getInput")), Arg<GetAsset>("getInput")),
                Field("getAssetList", typeof(ICollection<Asset>), ctx => Order(Filter(_assets, Input(ctx, "getInput")), Input(ctx, "orderInput")),
                    Arg<GetAssetList>("getInput"), Arg<OrderInput>("orderInput", false)),
                Field("searchAssets", typeof(AssetTypeResultSet), ctx => Page<AssetTypeResultSet, Asset>(Order(Filter(_assets, Input(ctx, "searchInput")), Input(ctx, "orderInput")), Input(ctx, "paginationInput")),
                    Arg<SearchAssets>("searchInput"), Arg<PaginationInput>("paginationInput", false), Arg<OrderInput>("orderInput", false)))),
            Field("log", Object("LogQueries",
                Field("getLog", typeof(Log), ctx => Find(_logs, Input(ctx, "getInput")), Arg<GetLog>("getInput")),
                Field("getLogList", typeof(ICollection<Log>), ctx => Order(Filter(_logs, Input(ctx, "getInput")), Input(ctx, "orderInput")),
                    Arg<GetLogList>("getInput"), Arg<OrderInput>("orderInput", false)),
                Field("searchLogs", typeof(LogTypeResultSet), ctx => Page<LogTypeResultSet, Log>(Order(Filter(_logs, Input(ctx, "searchInput")), Input(ctx, "orderInput")), Input(ctx, "paginationInput")),
                    Arg<SearchLogs>("searchInput"), Arg<PaginationInput>("paginationInput", false), Arg<OrderInput>("orderInput", false)))));

        Mutation = Object("Mutations",
            Field("asset", Object("AssetMutations",
                Field("createAsset", typeof(Asset), ctx => CreateAsset(Input(ctx, "createInput")!), Arg<CreateAsset>("createInput")),
                Field("updateAsset", typeof(Asset), ctx => Update(FindAsset(Input(ctx, "updateInput")!), Input(ctx, "updateInput")!, "identifier"), Arg<UpdateAsset>("updateInput")),
                Field("updateAssetStatus", typeof(Asset), ctx => Update(FindAsset(Input(ctx, "updateInput")!), Input(ctx, "updateInput")!, "identifier", "externalId", "assetType"), Arg<UpdateAssetStatus>("updateInput")))),
            Field("log", Object("LogMutations",
                Field("createLog", typeof(Log), ctx => CreateLog(Input(ctx, "createInput")!), Arg<CreateLog>("createInput")),
                Field("updateLogStatus", typeof(Log), ctx => UpdateLogStatus(Input(ctx, "updateInput")!), Arg<UpdateLogStatus>("updateInput")))));
    }

    private Log CreateLog(IReadOnlyDictionary<string, object?> input)
    {
        var log = new Log();
        Assign(log, input);
        log.Identifier ??= Guid.NewGuid().ToString();
        log.LogStatus = LogStatus.Logged;
        log.CreatedUtc = DateTime.UtcNow;
        _logs.Add(log);
        return log;
    }

    private Log UpdateLogStatus(IReadOnlyDictionary<string, object?> input)
    {
        var log = Find(_logs, input.Where(i => i.Key != "logStatus").ToDictionary());
        log.LogStatus = (LogStatus?)input.GetValueOrDefault("logStatus");
        log.LastUpdateUtc = DateTime.UtcNow;
        return log;
    }

    private Asset CreateAsset(IReadOnlyDictionary<string, object?> input)
    {
        var asset = new Asset();
        Assign(asset, input);
        asset.Identifier = Guid.NewGuid().ToString();
        asset.Status = AssetStatus.Presigned;
        asset.CreatedUtc = DateTime.UtcNow;
        asset.S3Key = $"{asset.AssetType}/{asset.Identifier}/{asset.FileName}";
        var expires = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
        asset.PresignedUploadUrl = new Uri(Bucket, asset.S3Key + "?method=PUT&expires=" + expires).AbsoluteUri;
        asset.PresignedGetUrl = new Uri(Bucket, asset.S3Key + "?method=GET&expires=" + expires).AbsoluteUri;
        _assets.Add(asset);
        return asset;
    }

    /// <summary>
    /// The asset named by identifier, or else by external id.
    /// </summary>
    private Asset FindAsset(IReadOnlyDictionary<string, object?> input)
    {
        var key = input.GetValueOrDefault("identifier") != null ? "identifier" : "externalId";
        return Find(_assets, new Dictionary<string, object?> { [key] = input.GetValueOrDefault(key) });
    }

    private static Asset Update(Asset asset, IReadOnlyDictionary<string, object?> input, params string[] kept)
    {
        Assign(asset, input.Where(i => !kept.Contains(i.Key)).ToDictionary());
        asset.LastUpdateUtc = DateTime.UtcNow;
        return asset;
    }

    private static T Find<T>(IEnumerable<T> records, IReadOnlyDictionary<string, object?>? filters)
    {
        return Filter(records, filters).FirstOrDefault()
            ?? throw new ExecutionError($"{typeof(T).Name} not found.") { Code = "404" };
    }

    /// <summary>
    /// The records that match every filter given: a list filter matches any of its values, and a
    /// name ending in From or To is an inclusive bound of the field before it.
    /// </summary>
    private static IEnumerable<T> Filter<T>(IEnumerable<T> records, IReadOnlyDictionary<string, object?>? filters)
    {
        return records.Where(record => filters == null || filters.All(filter => filter.Value == null || Matches(record!, filter.Key, filter.Value)));
    }

    private static bool Matches(object record, string name, object wanted)
    {
        var bound = name.EndsWith("From") ? 1 : name.EndsWith("To") ? -1 : 0;
        name = bound == 1 ? name[..^4] : bound == -1 ? name[..^2] : name;
        var value = (Property(record.GetType(), name) ?? Property(record.GetType(), name.TrimEnd('s')))!.GetValue(record);

        if (bound != 0)
            return value != null && Comparer<object>.Default.Compare(value, wanted) * bound >= 0;
        if (wanted is IEnumerable values and not string)
            return (value is IEnumerable own and not string ? own.Cast<object>() : [value]).Any(v => values.Cast<object>().Contains(v));
        return Equals(value, wanted);
    }

    private static IEnumerable<T> Order<T>(IEnumerable<T> records, IReadOnlyDictionary<string, object?>? order)
    {
        if (order?.GetValueOrDefault("orderBy") is not string orderBy)
            return records;

        var property = Property(typeof(T), orderBy) ?? throw new ExecutionError($"{typeof(T).Name} has no field {orderBy}.") { Code = "400" };
        return Equals(order.GetValueOrDefault("orderType"), SearchOrderType.Descending)
            ? records.OrderByDescending(r => property.GetValue(r))
            : records.OrderBy(r => property.GetValue(r));
    }

    private static TResultSet Page<TResultSet, T>(IEnumerable<T> records, IReadOnlyDictionary<string, object?>? pagination) where TResultSet : new()
    {
        var rows = records.ToList();
        var page = pagination?.GetValueOrDefault("page") as int? ?? 1;
        var pageSize = pagination?.GetValueOrDefault("pageSize") as int? ?? 10;
        var skipped = (page - 1) * pageSize;
        var resultSet = new TResultSet();
        Assign(resultSet, new Dictionary<string, object?>
        {
            ["currentPage"] = page,
            ["pageCount"] = (rows.Count + pageSize - 1) / pageSize,
            ["pageSize"] = pageSize,
            ["rowCount"] = rows.Count,
            ["firstRowOnPage"] = Math.Min(skipped + 1, rows.Count),
            ["lastRowOnPage"] = Math.Min(skipped + pageSize, rows.Count),
            ["results"] = rows.Skip(skipped).Take(pageSize),
        });
        return resultSet;
    }

    private static void Assign(object record, IReadOnlyDictionary<string, object?> values)
    {
        foreach (var (name, value) in values)
        {
            var property = Property(record.GetType(), name)!;
            if (value is IEnumerable items and not string)
            {
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(property.PropertyType.GetGenericArguments()[0]))!;
                foreach (var item in items)
                    list.Add(item);
                property.SetValue(record, list);
            }
            else
            {
                property.SetValue(record, value);
            }
        }
    }

    private static PropertyInfo? Property(Type type, string name) =>
        type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

    private static IReadOnlyDictionary<string, object?>? Input(IResolveFieldContext context, string name) =>
        context.Arguments != null && context.Arguments.TryGetValue(name, out var argument) ? argument.Value as IReadOnlyDictionary<string, object?> : null;

    private static ObjectGraphType Object(string name, params FieldType[] fields)
    {
        var type = new ObjectGraphType { Name = name };
        foreach (var field in fields)
            type.AddField(field);
        return type;
    }

    private FieldType Field(string name, Type type, Func<IResolveFieldContext, object?> resolve, params QueryArgument[] arguments) =>
        Field(name, GraphType(type), resolve, arguments);

    private FieldType Field(string name, IGraphType type, Func<IResolveFieldContext, object?> resolve, params QueryArgument[] arguments)
    {
        return new FieldType
        {
            Name = name,
            ResolvedType = type,
            Arguments = new QueryArguments(arguments),
            Resolver = new FuncFieldResolver<object?>(context =>
            {
                lock (_logs)
                    return resolve(context);
            }),
        };
    }

    private static FieldType Field(string name, ObjectGraphType branch) =>
        new() { Name = name, ResolvedType = branch, Resolver = new FuncFieldResolver<object>(_ => branch) };

    private QueryArgument Arg<T>(string name, bool required = true)
    {
        var type = GraphType(typeof(T));
        return new QueryArgument(required ? new NonNullGraphType(type) : type) { Name = name };
    }

    /// <summary>
    /// The graph type of a library type: scalars, enums by their [EnumMember] values, lists, input
    /// objects from the input classes, and object types from the result classes.
    /// </summary>
    private IGraphType GraphType(Type clrType)
    {
        clrType = Nullable.GetUnderlyingType(clrType) ?? clrType;
        if (_types.TryGetValue(clrType, out var known))
            return known;

        IGraphType type;
        if (clrType == typeof(string))
            type = new StringGraphType();
        else if (clrType == typeof(int))
            type = new IntGraphType();
        else if (clrType == typeof(DateTime))
            type = new DateTimeGraphType();
        else if (clrType == typeof(object))
            type = new LongGraphType();
        else if (clrType.IsEnum)
        {
            var enumType = new EnumerationGraphType { Name = clrType.Name };
            foreach (var value in clrType.GetFields(BindingFlags.Public | BindingFlags.Static))
                enumType.Add(value.GetCustomAttribute<EnumMemberAttribute>()!.Value!, value.GetValue(null));
            type = enumType;
        }
        else if (clrType.IsGenericType && clrType.GetGenericTypeDefinition() == typeof(QueryBuilderParameter<>))
            type = GraphType(clrType.GetGenericArguments()[0]);
        else if (clrType.IsGenericType)
            type = new ListGraphType(GraphType(clrType.GetGenericArguments()[0]));
        else
        {
            var properties = clrType.GetProperties();
            IComplexGraphType complexType = properties.All(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(QueryBuilderParameter<>))
                ? new InputObjectGraphType { Name = clrType.Name }
                : new ObjectGraphType { Name = clrType.Name };
            foreach (var property in properties)
                complexType.AddField(new FieldType
                {
                    Name = char.ToLowerInvariant(property.Name[0]) + property.Name[1..],
                    ResolvedType = GraphType(property.PropertyType),
                    Resolver = complexType is ObjectGraphType ? new FuncFieldResolver<object?>(context => property.GetValue(context.Source)) : null,
                });
            type = complexType;
        }

        return _types[clrType] = type;
    }
}
