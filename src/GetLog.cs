/*
 * Carries the two optional keys for looking up one log, identifier and typeId, as a GraphQL input
 * object that yields only the keys that were assigned.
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
  public class GetLog : IGraphQlInputObject
  {
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> Identifier { get => (QueryBuilderParameter<System.String>)_identifier.Value; set => _identifier = new InputPropertyInfo { Name = "identifier", Value = value }; }
    private InputPropertyInfo _identifier;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> TypeId { get => (QueryBuilderParameter<System.String>)_typeId.Value; set => _typeId = new InputPropertyInfo { Name = "typeId", Value = value }; }
    private InputPropertyInfo _typeId;
    IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      // When both keys are set, identifier comes before typeId. A key assigned null still counts
      // as set, because only Name is checked.
      if (_identifier.Name != null) yield return _identifier;
      if (_typeId.Name != null) yield return _typeId;
    }
  }
}
