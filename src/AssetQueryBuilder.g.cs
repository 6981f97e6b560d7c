using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    /// <summary>
    /// An object that builds Asset queries for GraphQL
    /// </summary>
    public class AssetQueryBuilder : GraphQlQueryBuilder<AssetQueryBuilder>
    {

        protected override string TypeName => "Asset";

        public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;

        public AssetQueryBuilder WithIdentifier(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("identifier", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptIdentifier()
        {
            return ExceptField("identifier");
        }

        public AssetQueryBuilder WithExternalId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("externalId", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptExternalId()
        {
            return ExceptField("externalId");
        }

        public AssetQueryBuilder WithAssetType(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("assetType", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptAssetType()
        {
            return ExceptField("assetType");
        }

        public AssetQueryBuilder WithS3Key(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("s3Key", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptS3Key()
        {
            return ExceptField("s3Key");
        }

        public AssetQueryBuilder WithFileName(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("fileName", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptFileName()
        {
            return ExceptField("fileName");
        }

        public AssetQueryBuilder WithFileMimeType(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("fileMimeType", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptFileMimeType()
        {
            return ExceptField("fileMimeType");
        }

        public AssetQueryBuilder WithFileSizeInBytes(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("fileSizeInBytes", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptFileSizeInBytes()
        {
            return ExceptField("fileSizeInBytes");
        }

        public AssetQueryBuilder WithUploadedByUserId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("uploadedByUserId", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptUploadedByUserId()
        {
            return ExceptField("uploadedByUserId");
        }

        public AssetQueryBuilder WithAccessRoles(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("accessRoles", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptAccessRoles()
        {
            return ExceptField("accessRoles");
        }

        public AssetQueryBuilder WithTags(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("tags", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptTags()
        {
            return ExceptField("tags");
        }

        public AssetQueryBuilder WithStatus(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("status", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptStatus()
        {
            return ExceptField("status");
        }

        public AssetQueryBuilder WithCreatedUtc(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("createdUtc", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptCreatedUtc()
        {
            return ExceptField("createdUtc");
        }

        public AssetQueryBuilder WithLastUpdateUtc(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("lastUpdateUtc", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptLastUpdateUtc()
        {
            return ExceptField("lastUpdateUtc");
        }

        public AssetQueryBuilder WithUpdateReason(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("updateReason", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptUpdateReason()
        {
            return ExceptField("updateReason");
        }

        public AssetQueryBuilder WithPresignedUploadUrl(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("presignedUploadUrl", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptPresignedUploadUrl()
        {
            return ExceptField("presignedUploadUrl");
        }

        public AssetQueryBuilder WithPresignedGetUrl(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            return WithScalarField("presignedGetUrl", alias: alias, directives: [include, skip]);
        }

        public AssetQueryBuilder ExceptPresignedGetUrl()
        {
            return ExceptField("presignedGetUrl");
        }

        private static readonly GraphQlFieldMetadata[] AllFieldMetadata = new GraphQlFieldMetadata[]
        {
            new GraphQlFieldMetadata() { Name = "identifier" },
            new GraphQlFieldMetadata() { Name = "externalId" },
            new GraphQlFieldMetadata() { Name = "assetType" },
            new GraphQlFieldMetadata() { Name = "s3Key" },
            new GraphQlFieldMetadata() { Name = "fileName" },
            new GraphQlFieldMetadata() { Name = "fileMimeType" },
            new GraphQlFieldMetadata() { Name = "fileSizeInBytes" },
            new GraphQlFieldMetadata() { Name = "uploadedByUserId" },
            new GraphQlFieldMetadata() { Name = "accessRoles" },
            new GraphQlFieldMetadata() { Name = "tags", IsComplex = true },
            new GraphQlFieldMetadata() { Name = "status" },
            new GraphQlFieldMetadata() { Name = "createdUtc" },
            new GraphQlFieldMetadata() { Name = "lastUpdateUtc" },
            new GraphQlFieldMetadata() { Name = "updateReason" },
            new GraphQlFieldMetadata() { Name = "presignedUploadUrl" },
            new GraphQlFieldMetadata() { Name = "presignedGetUrl" }
        };
    }

}
