/*
 * Gathers thirteen optional filters for listing logs as a GraphQL input object: a log type, a
 * single type id and a list of type ids, user, operation and cross-reference ids, three From/To
 * pairs of UTC date-times, and a set of statuses. Each setter stores the wire name with the value.
 * GetPropertyValues later yields only the stored fields, in declaration order, so a filter that
 * was never assigned is left out of the serialized input.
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
  public class GetLogList : IGraphQlInputObject
  {
    [JsonConverter(typeof(QueryBuilderParameterConverter<LogType?>))]
    public QueryBuilderParameter<LogType?> LogType { get => (QueryBuilderParameter<LogType?>)_logType.Value; set => _logType = new InputPropertyInfo { Name = "logType", Value = value }; }
    private InputPropertyInfo _logType;
    
    /// <summary>
    /// TypeId and TypeIds are separate entries. Setting both sends both, and this class does not
    /// check that only one of them is used.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> TypeId { get => (QueryBuilderParameter<System.String>)_typeId.Value; set => _typeId = new InputPropertyInfo { Name = "typeId", Value = value }; }
    private InputPropertyInfo _typeId;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<System.String>>))]
    public QueryBuilderParameter<ICollection<System.String>> TypeIds { get => (QueryBuilderParameter<ICollection<System.String>>)_typeIds.Value; set => _typeIds = new InputPropertyInfo { Name = "typeIds", Value = value }; }
    private InputPropertyInfo _typeIds;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> UserId { get => (QueryBuilderParameter<System.String>)_userId.Value; set => _userId = new InputPropertyInfo { Name = "userId", Value = value }; }
    private InputPropertyInfo _userId;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> OperationId { get => (QueryBuilderParameter<System.String>)_operationId.Value; set => _operationId = new InputPropertyInfo { Name = "operationId", Value = value }; }
    private InputPropertyInfo _operationId;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<System.String>))]
    public QueryBuilderParameter<System.String> CrossReferenceId { get => (QueryBuilderParameter<System.String>)_crossReferenceId.Value; set => _crossReferenceId = new InputPropertyInfo { Name = "crossReferenceId", Value = value }; }
    private InputPropertyInfo _crossReferenceId;
    
    /// <summary>
    /// Each bound of a range is its own entry, so a range can be left open on one side. Setting
    /// only CreatedUtcFrom yields createdUtcFrom alone, and From is never compared against To here.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<DateTime?>))]
    public QueryBuilderParameter<DateTime?> CreatedUtcFrom { get => (QueryBuilderParameter<DateTime?>)_createdUtcFrom.Value; set => _createdUtcFrom = new InputPropertyInfo { Name = "createdUtcFrom", Value = value }; }
    private InputPropertyInfo _createdUtcFrom;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<DateTime?>))]
    public QueryBuilderParameter<DateTime?> CreatedUtcTo { get => (QueryBuilderParameter<DateTime?>)_createdUtcTo.Value; set => _createdUtcTo = new InputPropertyInfo { Name = "createdUtcTo", Value = value }; }
    private InputPropertyInfo _createdUtcTo;
    
    /// <summary>
    /// The dateOne and dateTwo pairs work the same way as the created pair. Because the wrapper
    /// holds a nullable DateTime, a bound assigned a null date is still sent.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<DateTime?>))]
    public QueryBuilderParameter<DateTime?> DateOneUtcFrom { get => (QueryBuilderParameter<DateTime?>)_dateOneUtcFrom.Value; set => _dateOneUtcFrom = new InputPropertyInfo { Name = "dateOneUtcFrom", Value = value }; }
    private InputPropertyInfo _dateOneUtcFrom;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<DateTime?>))]
    public QueryBuilderParameter<DateTime?> DateOneUtcTo { get => (QueryBuilderParameter<DateTime?>)_dateOneUtcTo.Value; set => _dateOneUtcTo = new InputPropertyInfo { Name = "dateOneUtcTo", Value = value }; }
    private InputPropertyInfo _dateOneUtcTo;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<DateTime?>))]
    public QueryBuilderParameter<DateTime?> DateTwoUtcFrom { get => (QueryBuilderParameter<DateTime?>)_dateTwoUtcFrom.Value; set => _dateTwoUtcFrom = new InputPropertyInfo { Name = "dateTwoUtcFrom", Value = value }; }
    private InputPropertyInfo _dateTwoUtcFrom;
    
    [JsonConverter(typeof(QueryBuilderParameterConverter<DateTime?>))]
    public QueryBuilderParameter<DateTime?> DateTwoUtcTo { get => (QueryBuilderParameter<DateTime?>)_dateTwoUtcTo.Value; set => _dateTwoUtcTo = new InputPropertyInfo { Name = "dateTwoUtcTo", Value = value }; }
    private InputPropertyInfo _dateTwoUtcTo;
    
    /// <summary>
    /// Takes a collection of nullable statuses, so one input can filter on several statuses at
    /// once. An empty collection still counts as set, since only Name is checked.
    /// </summary>
    [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<LogStatus?>>))]
    public QueryBuilderParameter<ICollection<LogStatus?>> LogStatus { get => (QueryBuilderParameter<ICollection<LogStatus?>>)_logStatus.Value; set => _logStatus = new InputPropertyInfo { Name = "logStatus", Value = value }; }
    private InputPropertyInfo _logStatus;
    /// <summary>
    /// Reached only through IGraphQlInputObject. The output order is fixed by these checks: setting
    /// CreatedUtcTo and then LogType yields logType first, then createdUtcTo.
    /// </summary>
    IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_logType.Name != null) yield return _logType;
      if (_typeId.Name != null) yield return _typeId;
      if (_typeIds.Name != null) yield return _typeIds;
      if (_userId.Name != null) yield return _userId;
      if (_operationId.Name != null) yield return _operationId;
      if (_crossReferenceId.Name != null) yield return _crossReferenceId;
      if (_createdUtcFrom.Name != null) yield return _createdUtcFrom;
      if (_createdUtcTo.Name != null) yield return _createdUtcTo;
      if (_dateOneUtcFrom.Name != null) yield return _dateOneUtcFrom;
      if (_dateOneUtcTo.Name != null) yield return _dateOneUtcTo;
      if (_dateTwoUtcFrom.Name != null) yield return _dateTwoUtcFrom;
      if (_dateTwoUtcTo.Name != null) yield return _dateTwoUtcTo;
      // With nothing assigned, every check fails and the sequence is empty.
      if (_logStatus.Name != null) yield return _logStatus;
    }
  }
}
