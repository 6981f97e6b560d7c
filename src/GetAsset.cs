/*
 * Holds the optional filters for looking up one asset as a GraphQL input object. Each setter
 * stores the wire name together with the value, and GetPropertyValues later yields only the stored
 * entries, in declaration order.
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
  public class GetAsset : IGraphQlInputObject
  {
    /// <summary>
    /// Newtonsoft serializes this property through QueryBuilderParameterConverter. Assigning it,
    /// even to null, stores the name "identifier", so an explicit null is still sent.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> Identifier { get => (QueryBuilderParameter<System.String>)_identifier.Value; set => _identifier = new InputPropertyInfo { Name = "identifier", Value = value }; }
    private InputPropertyInfo _identifier;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> ExternalId { get => (QueryBuilderParameter<System.String>)_externalId.Value; set => _externalId = new InputPropertyInfo { Name = "externalId", Value = value }; }
    private InputPropertyInfo _externalId;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<AssetType?>))]
    public QueryBuilderParameter<AssetType?> AssetType { get => (QueryBuilderParameter<AssetType?>)_assetType.Value; set => _assetType = new InputPropertyInfo { Name = "assetType", Value = value }; }
    private InputPropertyInfo _assetType;
    IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      // A null Name means the field was never assigned. For example, with only AssetType set, just
      // the assetType entry comes out.
      if (_identifier.Name != null) yield return _identifier;
      if (_externalId.Name != null) yield return _externalId;
      if (_assetType.Name != null) yield return _assetType;
    }
  }
}
