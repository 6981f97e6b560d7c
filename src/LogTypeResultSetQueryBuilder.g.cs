using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds LogTypeResultSet queries for GraphQL
    /// </summary>
    public class LogTypeResultSetQueryBuilder : GraphQlQueryBuilder<LogTypeResultSetQueryBuilder>
    {

        protected override string TypeName => "LogTypeResultSet";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public LogTypeResultSetQueryBuilder WithCurrentPage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("currentPage", alias: alias, directives: [include, skip]);
        }

        public LogTypeResultSetQueryBuilder ExceptCurrentPage()
        {
            return ExceptField("currentPage");
        }

        public LogTypeResultSetQueryBuilder WithPageCount(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("pageCount", alias: alias, directives: [include, skip]);
        }

        public LogTypeResultSetQueryBuilder ExceptPageCount()
        {
            return ExceptField("pageCount");
        }

        public LogTypeResultSetQueryBuilder WithPageSize(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("pageSize", alias: alias, directives: [include, skip]);
        }

        public LogTypeResultSetQueryBuilder ExceptPageSize()
        {
            return ExceptField("pageSize");
        }

        public LogTypeResultSetQueryBuilder WithRowCount(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("rowCount", alias: alias, directives: [include, skip]);
        }

        public LogTypeResultSetQueryBuilder ExceptRowCount()
        {
            return ExceptField("rowCount");
        }

        public LogTypeResultSetQueryBuilder WithFirstRowOnPage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("firstRowOnPage", alias: alias, directives: [include, skip]);
        }

        public LogTypeResultSetQueryBuilder ExceptFirstRowOnPage()
        {
            return ExceptField("firstRowOnPage");
        }

        public LogTypeResultSetQueryBuilder WithLastRowOnPage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("lastRowOnPage", alias: alias, directives: [include, skip]);
        }

        public LogTypeResultSetQueryBuilder ExceptLastRowOnPage()
        {
            return ExceptField("lastRowOnPage");
        }

        public LogTypeResultSetQueryBuilder WithResults(LogQueryBuilder logQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithObjectField("results", alias: alias, queryBuilder: logQueryBuilder, directives: [include, skip]);
        }

        public LogTypeResultSetQueryBuilder ExceptResults()
        {
            return ExceptField("results");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "currentPage" },
            new GraphQlFieldMetadata() { Name = "pageCount" },
            new GraphQlFieldMetadata() { Name = "pageSize" },
            new GraphQlFieldMetadata() { Name = "rowCount" },
            new GraphQlFieldMetadata() { Name = "firstRowOnPage" },
            new GraphQlFieldMetadata() { Name = "lastRowOnPage" },
            new GraphQlFieldMetadata() { Name = "results", IsComplex = true, QueryBuilderType = typeof(LogQueryBuilder) }
        };
    }

}
