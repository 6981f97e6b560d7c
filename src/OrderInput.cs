/*
 * Holds the sort settings for a search as a GraphQL input object: a field name to order by and a
 * SearchOrderType, each sent only if it was assigned.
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
  public class OrderInput : IGraphQlInputObject
  {
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> OrderBy { get => (QueryBuilderParameter<System.String>)_orderBy.Value; set => _orderBy = new InputPropertyInfo { Name = "orderBy", Value = value }; }
    private InputPropertyInfo _orderBy;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<SearchOrderType?>))]
    public QueryBuilderParameter<SearchOrderType?> OrderType { get => (QueryBuilderParameter<SearchOrderType?>)_orderType.Value; set => _orderType = new InputPropertyInfo { Name = "orderType", Value = value }; }
    private InputPropertyInfo _orderType;
    IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      // orderBy is yielded before orderType whichever was set first. An explicit null still counts
      // as assigned.
      if (_orderBy.Name != null) yield return _orderBy;
      if (_orderType.Name != null) yield return _orderType;
    }
  }
}
