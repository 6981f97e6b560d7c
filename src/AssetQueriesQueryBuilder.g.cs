using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds AssetQueries queries for GraphQL
    /// </summary>
    public class AssetQueriesQueryBuilder : GraphQlQueryBuilder<AssetQueriesQueryBuilder>
    {

        protected override string TypeName => "AssetQueries";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public AssetQueriesQueryBuilder WithGetAsset(AssetQueryBuilder assetQueryBuilder, QueryBuilderParameter<GetAsset> getInput, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "getInput", ArgumentValue = getInput }
            ];

            return WithObjectField("getAsset", alias: alias, queryBuilder: assetQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public AssetQueriesQueryBuilder ExceptGetAsset()
        {
            return ExceptField("getAsset");
        }

        public AssetQueriesQueryBuilder WithGetAssetList(AssetQueryBuilder assetQueryBuilder, QueryBuilderParameter<GetAssetList> getInput, QueryBuilderParameter<OrderInput> orderInput = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "getInput", ArgumentValue = getInput }
            ];

            if (orderInput != null)
            {
                queryBuilderArgumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "orderInput", ArgumentValue = orderInput });
            }

            return WithObjectField("getAssetList", alias: alias, queryBuilder: assetQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public AssetQueriesQueryBuilder ExceptGetAssetList()
        {
            return ExceptField("getAssetList");
        }

        public AssetQueriesQueryBuilder WithSearchAssets(AssetTypeResultSetQueryBuilder assetTypeResultSetQueryBuilder, QueryBuilderParameter<SearchAssets> searchInput, QueryBuilderParameter<PaginationInput> paginationInput = null, QueryBuilderParameter<OrderInput> orderInput = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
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

            return WithObjectField("searchAssets", alias: alias, queryBuilder: assetTypeResultSetQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public AssetQueriesQueryBuilder ExceptSearchAssets()
        {
            return ExceptField("searchAssets");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "getAsset", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(AssetQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "getAssetList", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(AssetQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "searchAssets", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(AssetTypeResultSetQueryBuilder) }
        };
    }

}
