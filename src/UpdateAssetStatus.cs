/*
 * Builds the input object for an asset status update, holding identifier, external id, asset type,
 * status and update reason. Each setter stores its value with the wire name, and GetPropertyValues
 * yields only the fields that were assigned, in declaration order; getters cast the stored value
 * back.
 */
using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    public class UpdateAssetStatus : IGraphQlInputObject
    {
        /// <summary>
        /// The setter always gives this record a non-null Name, which is the only sign
        /// GetPropertyValues uses to tell an assigned field from an unset one.
        /// </summary>
        private InputPropertyInfo _identifier;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> Identifier
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_identifier.Value;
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

        /// <summary>
        /// The parameter wraps a nullable AssetStatus, so null as well as any member can be stored;
        /// nothing here checks the value.
        /// </summary>
        private InputPropertyInfo _status;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<global::PelvaNor.Sdk.AssetStatus?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.AssetStatus?> Status
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.AssetStatus?>)_status.Value;
            // Assigning null still marks the field as set and passes on an explicit null; leaving
            // it unassigned keeps it out of GetPropertyValues.
            set => _status = new InputPropertyInfo { Name = "status", Value = value };
        }

        private InputPropertyInfo _updateReason;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> UpdateReason
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_updateReason.Value;
            // Free text, stored as given without a length or content check.
            set => _updateReason = new InputPropertyInfo { Name = "updateReason", Value = value };
        }

        /// <summary>
        /// Yields up to five entries; with nothing assigned it yields none, and as an iterator it
        /// reads the fields at enumeration time.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifier.Name != null) yield return _identifier;
            if (_externalId.Name != null) yield return _externalId;
            if (_assetType.Name != null) yield return _assetType;
            if (_status.Name != null) yield return _status;
            if (_updateReason.Name != null) yield return _updateReason;
        }
    }
}
