/*
 * Builds the input object for updating an asset: each of its four setters stores the value with
 * its wire name, and GetPropertyValues yields only the assigned ones, in declaration order.
 * Getters cast the stored value back to the property's type.
 */
using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    public class UpdateAsset : IGraphQlInputObject
    {
        /// <summary>
        /// Like every field here, it counts as assigned once its setter runs, because the setter
        /// always supplies a non-null Name.
        /// </summary>
        private InputPropertyInfo _identifier;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> Identifier
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_identifier.Value;
            // Assigning null records an explicit null rather than leaving the field unset; a later
            // assignment replaces the record.
            set => _identifier = new InputPropertyInfo { Name = "identifier", Value = value };
        }

        private InputPropertyInfo _externalId;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> ExternalId
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_externalId.Value;
            set => _externalId = new InputPropertyInfo { Name = "externalId", Value = value };
        }

        private InputPropertyInfo _assetType;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<global::PelvaNor.Sdk.AssetType?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.AssetType?> AssetType
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.AssetType?>)_assetType.Value;
            set => _assetType = new InputPropertyInfo { Name = "assetType", Value = value };
        }

        private InputPropertyInfo _tags;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<System.Collections.Generic.ICollection<string>>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<System.Collections.Generic.ICollection<string>> Tags
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<System.Collections.Generic.ICollection<string>>)_tags.Value;
            // Tags is taken as one whole collection value; nothing here merges it with any earlier
            // tags.
            set => _tags = new InputPropertyInfo { Name = "tags", Value = value };
        }

        /// <summary>
        /// Reachable only through IGraphQlInputObject; as an iterator it reads the fields when
        /// enumerated, so assignments made before then still count.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifier.Name != null) yield return _identifier;
            if (_externalId.Name != null) yield return _externalId;
            if (_assetType.Name != null) yield return _assetType;
            if (_tags.Name != null) yield return _tags;
        }
    }
}
