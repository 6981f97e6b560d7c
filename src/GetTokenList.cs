/*
 * Describes a GraphQL input object that filters a token list by identifiers, external ids, asset
 * types, statuses and tags. Each public property keeps its value together with its GraphQL field
 * name in a private InputPropertyInfo. The explicit GetPropertyValues implementation reads those
 * records back and emits only the ones whose setter has run.
 */
using GraphQL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace PelvaNor.Sdk
{
    public class GetTokenList : IGraphQlInputObject
    {
        /// <summary>
        /// Each record's Name is null until the matching setter runs. GetPropertyValues relies on
        /// that null Name to skip fields that were never set.
        /// </summary>
        private InputPropertyInfo _identifiers;
        private InputPropertyInfo _externalIds;
        private InputPropertyInfo _types;
        private InputPropertyInfo _status;
        private InputPropertyInfo _tags;

        /// <summary>
        /// The attribute hands JSON serialization of the parameter wrapper to
        /// QueryBuilderParameterConverter, typed to this property's element collection.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
        public QueryBuilderParameter<ICollection<System.String>> Identifiers
        {
            get => (QueryBuilderParameter<ICollection<System.String>>)_identifiers.Value;
            // Each assignment replaces the whole record, and the literal becomes the GraphQL field
            // name. Assigning null still sets Name, so the field is emitted with a null value
            // rather than left out.
            set => _identifiers = new InputPropertyInfo
            {
                Name = "identifiers",
                Value = value
            };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
        public QueryBuilderParameter<ICollection<System.String>> ExternalIds
        {
            get => (QueryBuilderParameter<ICollection<System.String>>)_externalIds.Value;
            set => _externalIds = new InputPropertyInfo
            {
                Name = "externalIds",
                Value = value
            };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<AssetType?>>))]
        public QueryBuilderParameter<ICollection<AssetType?>> Types
        {
            get => (QueryBuilderParameter<ICollection<AssetType?>>)_types.Value;
            set => _types = new InputPropertyInfo
            {
                Name = "types",
                Value = value
            };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<AssetStatus?>>))]
        public QueryBuilderParameter<ICollection<AssetStatus?>> Status
        {
            get => (QueryBuilderParameter<ICollection<AssetStatus?>>)_status.Value;
            set => _status = new InputPropertyInfo
            {
                Name = "status",
                Value = value
            };
        }

        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
        public QueryBuilderParameter<ICollection<System.String>> Tags
        {
            get => (QueryBuilderParameter<ICollection<System.String>>)_tags.Value;
            set => _tags = new InputPropertyInfo
            {
                Name = "tags",
                Value = value
            };
        }

        /// <summary>
        /// Yields in this fixed order, not the order the setters ran. For example, setting Tags and
        /// then Identifiers yields identifiers first, then tags. With no property set, the sequence
        /// is empty.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifiers.Name != null) yield return _identifiers;
            if (_externalIds.Name != null) yield return _externalIds;
            if (_types.Name != null) yield return _types;
            if (_status.Name != null) yield return _status;
            if (_tags.Name != null) yield return _tags;
        }

    }
}
