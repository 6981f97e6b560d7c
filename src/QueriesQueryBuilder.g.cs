using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds Queries queries for GraphQL
    /// </summary>
    public class QueriesQueryBuilder : GraphQlQueryBuilder<QueriesQueryBuilder>
    {

        protected override string TypeName => "Queries";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        /// <param name="operationName">The name to use for the GraphQL operation.</param>
        public QueriesQueryBuilder(string? operationName = null) : base("query", operationName)
        {
        }

        public QueriesQueryBuilder WithParameter<T>(GraphQlQueryParameter<T> parameter)
        {
            return WithParameterInternal(parameter);
        }

        public QueriesQueryBuilder WithPelvaNorEnvironment(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("pelvaNorEnvironment", alias: alias, directives: [include, skip]);
        }

        public QueriesQueryBuilder ExceptPelvaNorEnvironment()
        {
            return ExceptField("pelvaNorEnvironment");
        }

        public QueriesQueryBuilder WithAsset(AssetQueriesQueryBuilder assetQueriesQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithObjectField("asset", alias: alias, queryBuilder: assetQueriesQueryBuilder, directives: [include, skip]);
        }

        public QueriesQueryBuilder ExceptAsset()
        {
            return ExceptField("asset");
        }

        public QueriesQueryBuilder WithLog(LogQueriesQueryBuilder logQueriesQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithObjectField("log", alias: alias, queryBuilder: logQueriesQueryBuilder, directives: [include, skip]);
        }

        public QueriesQueryBuilder ExceptLog()
        {
            return ExceptField("log");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "pelvaNorEnvironment" },
            new GraphQlFieldMetadata() { Name = "asset", IsComplex = true, QueryBuilderType = typeof(AssetQueriesQueryBuilder) },
            new GraphQlFieldMetadata() { Name = "log", IsComplex = true, QueryBuilderType = typeof(LogQueriesQueryBuilder) }
        };
    }

}
