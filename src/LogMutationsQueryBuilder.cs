/*
 * Builds the selection for the LogMutations GraphQL type through a fluent, self-typed API. Each
 * With method attaches one mutation field with its single input argument, an optional alias and
 * include/skip directives, and a nested LogQueryBuilder that picks which fields of the returned
 * log are read. The Except methods name a field to leave out, using the same field-name strings as
 * the metadata.
 */
using System.Collections.Generic;
using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Abstractions;
using GraphQL.Client.Serializer.Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelvaNor.Sdk
{
  public class LogMutationsQueryBuilder : GraphQlQueryBuilder<LogMutationsQueryBuilder>
  {
    protected override string TypeName => "LogMutations";

    public override IReadOnlyList<GraphQlFieldMetadata> AllFields => AllFieldMetadata;
    
    /// <summary>
    /// Both entries are flagged as requiring parameters and as complex, with LogQueryBuilder for
    /// their sub-selection. Their names must match the strings that the With and Except methods
    /// pass.
    /// </summary>
    static readonly GraphQlFieldMetadata[] AllFieldMetadata = 
    {
    new GraphQlFieldMetadata {Name = "createLog", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(PelvaNor.Sdk.LogQueryBuilder)},
    new GraphQlFieldMetadata {Name = "updateLogStatus", RequiresParameters = true, IsComplex = true, QueryBuilderType = typeof(PelvaNor.Sdk.LogQueryBuilder)},
    };
    
    public LogMutationsQueryBuilder() : base(null, null)
    {
    }
    
    public LogMutationsQueryBuilder WithCreateLog(PelvaNor.Sdk.LogQueryBuilder logQueryBuilder, QueryBuilderParameter<PelvaNor.Sdk.CreateLog> createInput, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
      // "createInput" is the argument name written into the request. The directives are passed as
      // a two-element array even when include or skip is null.
      var arguments = new List<QueryBuilderArgumentInfo>
      {
        new QueryBuilderArgumentInfo { ArgumentName = "createInput", ArgumentValue = createInput }
      };
      
      return WithObjectField("createLog", alias, logQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
    }
    
    public LogMutationsQueryBuilder ExceptCreateLog()
    {
      return ExceptField("createLog");
    }
    
    public LogMutationsQueryBuilder WithUpdateLogStatus(PelvaNor.Sdk.LogQueryBuilder logQueryBuilder, QueryBuilderParameter<PelvaNor.Sdk.UpdateLogStatus> updateInput, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
      // This mirrors WithCreateLog, with the argument named "updateInput" and the field named
      // "updateLogStatus".
      var arguments = new List<QueryBuilderArgumentInfo>
      {
        new QueryBuilderArgumentInfo { ArgumentName = "updateInput", ArgumentValue = updateInput }
      };
      
      return WithObjectField("updateLogStatus", alias, logQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
    }
    
    public LogMutationsQueryBuilder ExceptUpdateLogStatus()
    {
      return ExceptField("updateLogStatus");
    }
    
  }
}
