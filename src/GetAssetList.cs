/*
 * Holds the collection-valued filters for fetching several assets as a GraphQL input object:
 * identifiers, external ids, asset types, statuses and tags. Each setter stores the wire name
 * beside the wrapped collection, and GetPropertyValues later yields only the assigned entries, in
 * declaration order, for serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Abstractions;
using GraphQL.Client.Serializer.Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelvaNor.Sdk
{
  public class GetAssetList : IGraphQlInputObject
  {
    /// <summary>
    /// The getter casts the stored value back to the wrapper type. Each assignment replaces the
    /// whole entry, so the last collection set wins and is not merged with an earlier one.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
    public QueryBuilderParameter<ICollection<System.String>> Identifiers { get => (QueryBuilderParameter<ICollection<System.String>>)_identifiers.Value; set => _identifiers = new InputPropertyInfo { Name = "identifiers", Value = value }; }
    private InputPropertyInfo _identifiers;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
    public QueryBuilderParameter<ICollection<System.String>> ExternalIds { get => (QueryBuilderParameter<ICollection<System.String>>)_externalIds.Value; set => _externalIds = new InputPropertyInfo { Name = "externalIds", Value = value }; }
    private InputPropertyInfo _externalIds;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<AssetType?>>))]
    public QueryBuilderParameter<ICollection<AssetType?>> AssetTypes { get => (QueryBuilderParameter<ICollection<AssetType?>>)_assetTypes.Value; set => _assetTypes = new InputPropertyInfo { Name = "assetTypes", Value = value }; }
    private InputPropertyInfo _assetTypes;
    
    /// <summary>
    /// The C# property is Status, but the wire name stored is "status". Its elements are nullable
    /// AssetStatus values.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<AssetStatus?>>))]
    public QueryBuilderParameter<ICollection<AssetStatus?>> Status { get => (QueryBuilderParameter<ICollection<AssetStatus?>>)_status.Value; set => _status = new InputPropertyInfo { Name = "status", Value = value }; }
    private InputPropertyInfo _status;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
    public QueryBuilderParameter<ICollection<System.String>> Tags { get => (QueryBuilderParameter<ICollection<System.String>>)_tags.Value; set => _tags = new InputPropertyInfo { Name = "tags", Value = value }; }
    private InputPropertyInfo _tags;
    /// <summary>
    /// This is an explicit interface implementation, so it can only be called through an
    /// IGraphQlInputObject reference, not through a GetAssetList variable.
    /// </summary>
    IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      // Fields that were never assigned are skipped. Setting only Tags and then Identifiers yields
      // identifiers first and tags second, because the order follows these checks and not the
      // order of assignment.
      if (_identifiers.Name != null) yield return _identifiers;
      if (_externalIds.Name != null) yield return _externalIds;
      if (_assetTypes.Name != null) yield return _assetTypes;
      if (_status.Name != null) yield return _status;
      if (_tags.Name != null) yield return _tags;
    }
  }
}
