/*
 * Holds the collection-valued criteria for an asset search as a GraphQL input object, with the
 * same five fields as the asset list input. Each setter stores the wire name with the wrapped
 * collection, and GetPropertyValues yields only the assigned entries, in a fixed order, when the
 * object is serialized.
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
  public class SearchAssets : IGraphQlInputObject
  {
    /// <summary>
    /// Reassigning replaces the stored entry, so the value read back is always the last one set.
    /// The getter casts Value back to the wrapper type.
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
    /// The property is Status and its wire name is "status". An empty collection is still sent,
    /// because only the name decides inclusion.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<AssetStatus?>>))]
    public QueryBuilderParameter<ICollection<AssetStatus?>> Status { get => (QueryBuilderParameter<ICollection<AssetStatus?>>)_status.Value; set => _status = new InputPropertyInfo { Name = "status", Value = value }; }
    private InputPropertyInfo _status;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
    public QueryBuilderParameter<ICollection<System.String>> Tags { get => (QueryBuilderParameter<ICollection<System.String>>)_tags.Value; set => _tags = new InputPropertyInfo { Name = "tags", Value = value }; }
    private InputPropertyInfo _tags;
    /// <summary>
    /// Explicit interface implementation, so it is invoked through IGraphQlInputObject rather than
    /// on a SearchAssets reference.
    /// </summary>
    IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      // If only ExternalIds and AssetTypes are set, exactly two entries come out, externalIds then
      // assetTypes, whatever order they were assigned in.
      if (_identifiers.Name != null) yield return _identifiers;
      if (_externalIds.Name != null) yield return _externalIds;
      if (_assetTypes.Name != null) yield return _assetTypes;
      if (_status.Name != null) yield return _status;
      if (_tags.Name != null) yield return _tags;
    }
  }
}
