/*
 * Builds the input object for a log status update from identifier, log type, type id and log
 * status. Setters store each value with its wire name, and GetPropertyValues yields the assigned
 * ones in declaration order.
 */
using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    public class UpdateLogStatus : IGraphQlInputObject
    {
        /// <summary>
        /// A non-null Name here, which every setter call supplies, marks Identifier as assigned.
        /// </summary>
        private InputPropertyInfo _identifier;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> Identifier
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_identifier.Value;
            set => _identifier = new InputPropertyInfo { Name = "identifier", Value = value };
        }

        private InputPropertyInfo _logType;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<global::PelvaNor.Sdk.LogType?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.LogType?> LogType
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.LogType?>)_logType.Value;
            // Assigning null is recorded as an explicit null; each assignment replaces the
            // previous record.
            set => _logType = new InputPropertyInfo { Name = "logType", Value = value };
        }

        private InputPropertyInfo _typeId;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> TypeId
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_typeId.Value;
            set => _typeId = new InputPropertyInfo { Name = "typeId", Value = value };
        }

        private InputPropertyInfo _logStatus;
        /// <summary>
        /// Wraps a nullable LogStatus, so null or any member can be stored; nothing here validates
        /// it.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<global::PelvaNor.Sdk.LogStatus?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.LogStatus?> LogStatus
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.LogStatus?>)_logStatus.Value;
            set => _logStatus = new InputPropertyInfo { Name = "logStatus", Value = value };
        }

        /// <summary>
        /// Reachable only through IGraphQlInputObject; it yields up to four entries, none when
        /// nothing was set, reading the fields when enumerated rather than when called.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifier.Name != null) yield return _identifier;
            if (_logType.Name != null) yield return _logType;
            if (_typeId.Name != null) yield return _typeId;
            if (_logStatus.Name != null) yield return _logStatus;
        }
    }
}
