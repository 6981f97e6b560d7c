using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds AssetTypeResultSet queries for GraphQL
    /// </summary>
    public class AssetTypeResultSetQueryBuilder : GraphQlQueryBuilder<AssetTypeResultSetQueryBuilder>
    {

        protected override string TypeName => "AssetTypeResultSet";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public AssetTypeResultSetQueryBuilder WithCurrentPage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("currentPage", alias: alias, directives: [include, skip]);
        }

        public AssetTypeResultSetQueryBuilder ExceptCurrentPage()
        {
            return ExceptField("currentPage");
        }

        public AssetTypeResultSetQueryBuilder WithPageCount(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("pageCount", alias: alias, directives: [include, skip]);
        }

        public AssetTypeResultSetQueryBuilder ExceptPageCount()
        {
            return ExceptField("pageCount");
        }

        public AssetTypeResultSetQueryBuilder WithPageSize(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("pageSize", alias: alias, directives: [include, skip]);
        }

        public AssetTypeResultSetQueryBuilder ExceptPageSize()
        {
            return ExceptField("pageSize");
        }

        public AssetTypeResultSetQueryBuilder WithRowCount(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("rowCount", alias: alias, directives: [include, skip]);
        }

        public AssetTypeResultSetQueryBuilder ExceptRowCount()
        {
            return ExceptField("rowCount");
        }

        public AssetTypeResultSetQueryBuilder WithFirstRowOnPage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("firstRowOnPage", alias: alias, directives: [include, skip]);
        }

        public AssetTypeResultSetQueryBuilder ExceptFirstRowOnPage()
        {
            return ExceptField("firstRowOnPage");
        }

        public AssetTypeResultSetQueryBuilder WithLastRowOnPage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("lastRowOnPage", alias: alias, directives: [include, skip]);
        }

        public AssetTypeResultSetQueryBuilder ExceptLastRowOnPage()
        {
            return ExceptField("lastRowOnPage");
        }

        public AssetTypeResultSetQueryBuilder WithResults(AssetQueryBuilder assetQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithObjectField("results", alias: alias, queryBuilder: assetQueryBuilder, directives: [include, skip]);
        }

        public AssetTypeResultSetQueryBuilder ExceptResults()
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
            new GraphQlFieldMetadata() { Name = "results", IsComplex = true, QueryBuilderType = typeof(AssetQueryBuilder) }
        };
    }

}
