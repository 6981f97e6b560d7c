using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds Mutations queries for GraphQL
    /// </summary>
    public class MutationsQueryBuilder : GraphQlQueryBuilder<MutationsQueryBuilder>
    {

        protected override string TypeName => "Mutations";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        /// <param name="operationName">The name to use for the GraphQL operation.</param>
        public MutationsQueryBuilder(string? operationName = null) : base("mutation", operationName)
        {
        }

        public MutationsQueryBuilder WithParameter<T>(GraphQlQueryParameter<T> parameter)
        {
            return WithParameterInternal(parameter);
        }

        public MutationsQueryBuilder WithAsset(AssetMutationsQueryBuilder assetMutationsQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithObjectField("asset", alias: alias, queryBuilder: assetMutationsQueryBuilder, directives: [include, skip]);
        }

        public MutationsQueryBuilder ExceptAsset()
        {
            return ExceptField("asset");
        }

        public MutationsQueryBuilder WithLog(LogMutationsQueryBuilder logMutationsQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithObjectField("log", alias: alias, queryBuilder: logMutationsQueryBuilder, directives: [include, skip]);
        }

        public MutationsQueryBuilder ExceptLog()
        {
            return ExceptField("log");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "asset", IsComplex = true, QueryBuilderType = typeof(AssetMutationsQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "log", IsComplex = true, QueryBuilderType = typeof(LogMutationsQueryBuilder) }
        };
    }

}
