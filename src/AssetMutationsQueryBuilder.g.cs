using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds AssetMutations queries for GraphQL
    /// </summary>
    public class AssetMutationsQueryBuilder : GraphQlQueryBuilder<AssetMutationsQueryBuilder>
    {

        protected override string TypeName => "AssetMutations";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public AssetMutationsQueryBuilder WithCreateAsset(AssetQueryBuilder assetQueryBuilder, QueryBuilderParameter<CreateAsset> createInput, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "createInput", ArgumentValue = createInput }
            ];

            return WithObjectField("createAsset", alias: alias, queryBuilder: assetQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public AssetMutationsQueryBuilder ExceptCreateAsset()
        {
            return ExceptField("createAsset");
        }

        public AssetMutationsQueryBuilder WithUpdateAsset(AssetQueryBuilder assetQueryBuilder, QueryBuilderParameter<UpdateAsset> updateInput, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "updateInput", ArgumentValue = updateInput }
            ];

            return WithObjectField("updateAsset", alias: alias, queryBuilder: assetQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public AssetMutationsQueryBuilder ExceptUpdateAsset()
        {
            return ExceptField("updateAsset");
        }

        public AssetMutationsQueryBuilder WithUpdateAssetStatus(AssetQueryBuilder assetQueryBuilder, QueryBuilderParameter<UpdateAssetStatus> updateInput, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = [
                new QueryBuilderArgumentInfo { ArgumentName = "updateInput", ArgumentValue = updateInput }
            ];

            return WithObjectField("updateAssetStatus", alias: alias, queryBuilder: assetQueryBuilder, directives: [include, skip],  queryBuilderArgumentInfos: queryBuilderArgumentInfos);
        }

        public AssetMutationsQueryBuilder ExceptUpdateAssetStatus()
        {
            return ExceptField("updateAssetStatus");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "createAsset", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(AssetQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "updateAsset", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(AssetQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "updateAssetStatus", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(AssetQueryBuilder) }
        };
    }

}
