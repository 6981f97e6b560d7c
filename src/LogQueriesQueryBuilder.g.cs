using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds LogQueries queries for GraphQL
    /// </summary>
    public class LogQueriesQueryBuilder : GraphQlQueryBuilder<LogQueriesQueryBuilder>
    {

        protected override string TypeName => "LogQueries";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public LogQueriesQueryBuilder WithGetLog(LogQueryBuilder logQueryBuilder, QueryBuilderParameter<GetLog> getInput, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "getInput", ArgumentValue = getInput }
            ];

            return WithObjectField("getLog", alias: alias, queryBuilder: logQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public LogQueriesQueryBuilder ExceptGetLog()
        {
            return ExceptField("getLog");
        }

        public LogQueriesQueryBuilder WithGetLogList(LogQueryBuilder logQueryBuilder, QueryBuilderParameter<GetLogList> getInput, QueryBuilderParameter<OrderInput> orderInput = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "getInput", ArgumentValue = getInput }
            ];

            if (orderInput != null)
            {
                queryBuilderArgumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "orderInput", ArgumentValue = orderInput });
            }

            return WithObjectField("getLogList", alias: alias, queryBuilder: logQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public LogQueriesQueryBuilder ExceptGetLogList()
        {
            return ExceptField("getLogList");
        }

        public LogQueriesQueryBuilder WithSearchLogs(LogTypeResultSetQueryBuilder logTypeResultSetQueryBuilder, QueryBuilderParameter<SearchLogs> searchInput, QueryBuilderParameter<PaginationInput> paginationInput = null, QueryBuilderParameter<OrderInput> orderInput = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "searchInput", ArgumentValue = searchInput }
            ];

            if (paginationInput != null)
            {
                queryBuilderArgumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "paginationInput", ArgumentValue = paginationInput });
            }

            if (orderInput != null)
            {
                queryBuilderArgumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "orderInput", ArgumentValue = orderInput });
            }

            return WithObjectField("searchLogs", alias: alias, queryBuilder: logTypeResultSetQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public LogQueriesQueryBuilder ExceptSearchLogs()
        {
            return ExceptField("searchLogs");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "getLog", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(LogQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "getLogList", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(LogQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "searchLogs", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(LogTypeResultSetQueryBuilder) }
        };
    }

}
