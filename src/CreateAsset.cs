/*
 * Builds the input object for creating an asset, where each public property's setter records the
 * value together with its camel-case wire name in a private InputPropertyInfo. GetPropertyValues
 * then yields those records, in declaration order, only for the properties that were assigned, so
 * only the fields a caller set are handed on. The getters read the stored value back by casting it
 * to the property's parameter type.
 */
using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    public class CreateAsset : IGraphQlInputObject
    {
        /// <summary>
        /// Each setter writes a non-null Name into this record, so a non-null Name is what marks
        /// the field as assigned.
        /// </summary>
        private InputPropertyInfo _externalId;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> ExternalId
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_externalId.Value;
            // Assigning null still stores a record with a name, so an explicit null is passed on
            // rather than the field being left out; a second assignment replaces the whole record.
            set => _externalId = new InputPropertyInfo { Name = "externalId", Value = value };
        }

        private InputPropertyInfo _assetType;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<global::PelvaNor.Sdk.AssetType?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.AssetType?> AssetType
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.AssetType?>)_assetType.Value;
            set => _assetType = new InputPropertyInfo { Name = "assetType", Value = value };
        }

        private InputPropertyInfo _fileName;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> FileName
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_fileName.Value;
            set => _fileName = new InputPropertyInfo { Name = "fileName", Value = value };
        }

        private InputPropertyInfo _fileMimeType;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> FileMimeType
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_fileMimeType.Value;
            set => _fileMimeType = new InputPropertyInfo { Name = "fileMimeType", Value = value };
        }

        private InputPropertyInfo _fileSizeInBytes;
        /// <summary>
        /// Typed as object, matching Asset.FileSizeInBytes, so the caller chooses the numeric or
        /// string form that is stored.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<object>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<object> FileSizeInBytes
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<object>)_fileSizeInBytes.Value;
            set => _fileSizeInBytes = new InputPropertyInfo { Name = "fileSizeInBytes", Value = value };
        }

        private InputPropertyInfo _tags;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<System.Collections.Generic.ICollection<string>>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<System.Collections.Generic.ICollection<string>> Tags
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<System.Collections.Generic.ICollection<string>>)_tags.Value;
            set => _tags = new InputPropertyInfo { Name = "tags", Value = value };
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IGraphQlInputObject
        /// reference; as an iterator it reads the fields when enumerated, not when called, so later
        /// assignments still show up.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_externalId.Name != null) yield return _externalId;
            if (_assetType.Name != null) yield return _assetType;
            if (_fileName.Name != null) yield return _fileName;
            if (_fileMimeType.Name != null) yield return _fileMimeType;
            if (_fileSizeInBytes.Name != null) yield return _fileSizeInBytes;
            if (_tags.Name != null) yield return _tags;
        }
    }
}
