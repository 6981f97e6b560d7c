using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds Log queries for GraphQL
    /// </summary>
    public class LogQueryBuilder : GraphQlQueryBuilder<LogQueryBuilder>
    {

        protected override string TypeName => "Log";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public LogQueryBuilder WithLogType(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("logType", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptLogType()
        {
            return ExceptField("logType");
        }

        public LogQueryBuilder WithIdentifier(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("identifier", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptIdentifier()
        {
            return ExceptField("identifier");
        }

        public LogQueryBuilder WithTypeId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("typeId", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptTypeId()
        {
            return ExceptField("typeId");
        }

        public LogQueryBuilder WithUserId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("userId", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptUserId()
        {
            return ExceptField("userId");
        }

        public LogQueryBuilder WithOperationId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("operationId", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptOperationId()
        {
            return ExceptField("operationId");
        }

        public LogQueryBuilder WithCrossReferenceId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("crossReferenceId", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptCrossReferenceId()
        {
            return ExceptField("crossReferenceId");
        }

        public LogQueryBuilder WithJObject(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("jObject", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptJObject()
        {
            return ExceptField("jObject");
        }

        public LogQueryBuilder WithJObjectType(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("jObjectType", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptJObjectType()
        {
            return ExceptField("jObjectType");
        }

        public LogQueryBuilder WithMessage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("message", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptMessage()
        {
            return ExceptField("message");
        }

        public LogQueryBuilder WithDetail(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("detail", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptDetail()
        {
            return ExceptField("detail");
        }

        public LogQueryBuilder WithDateOneUtc(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("dateOneUtc", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptDateOneUtc()
        {
            return ExceptField("dateOneUtc");
        }

        public LogQueryBuilder WithDateTwoUtc(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("dateTwoUtc", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptDateTwoUtc()
        {
            return ExceptField("dateTwoUtc");
        }

        public LogQueryBuilder WithCreatedUtc(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("createdUtc", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptCreatedUtc()
        {
            return ExceptField("createdUtc");
        }

        public LogQueryBuilder WithLastUpdateUtc(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("lastUpdateUtc", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptLastUpdateUtc()
        {
            return ExceptField("lastUpdateUtc");
        }

        public LogQueryBuilder WithLogStatus(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("logStatus", alias: alias, directives: [include, skip]);
        }

        public LogQueryBuilder ExceptLogStatus()
        {
            return ExceptField("logStatus");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "logType" },
            new GraphQlFieldMetadata() { Name = "identifier" },
            new GraphQlFieldMetadata() { Name = "typeId" },
            new GraphQlFieldMetadata() { Name = "userId" },
            new GraphQlFieldMetadata() { Name = "operationId" },
            new GraphQlFieldMetadata() { Name = "crossReferenceId" },
            new GraphQlFieldMetadata() { Name = "jObject" },
            new GraphQlFieldMetadata() { Name = "jObjectType" },
            new GraphQlFieldMetadata() { Name = "message" },
            new GraphQlFieldMetadata() { Name = "detail" },
            new GraphQlFieldMetadata() { Name = "dateOneUtc" },
            new GraphQlFieldMetadata() { Name = "dateTwoUtc" },
            new GraphQlFieldMetadata() { Name = "createdUtc" },
            new GraphQlFieldMetadata() { Name = "lastUpdateUtc" },
            new GraphQlFieldMetadata() { Name = "logStatus" }
        };
    }

}
