/*
 * Holds the paging settings, page and pageSize, as nullable integers in a GraphQL input object
 * that yields only the settings that were assigned.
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
  public class PaginationInput : IGraphQlInputObject
  {
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.Int32?>))]
    public QueryBuilderParameter<System.Int32?> Page { get => (QueryBuilderParameter<System.Int32?>)_page.Value; set => _page = new InputPropertyInfo { Name = "page", Value = value }; }
    private InputPropertyInfo _page;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.Int32?>))]
    public QueryBuilderParameter<System.Int32?> PageSize { get => (QueryBuilderParameter<System.Int32?>)_pageSize.Value; set => _pageSize = new InputPropertyInfo { Name = "pageSize", Value = value }; }
    private InputPropertyInfo _pageSize;
    IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      // No range check happens here, so Page = 0 or a negative PageSize is passed on as given.
      // With neither set, the sequence is empty.
      if (_page.Name != null) yield return _page;
      if (_pageSize.Name != null) yield return _pageSize;
    }
  }
}
