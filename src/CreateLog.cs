/*
 * Builds the input object for creating a log entry: each of its eleven properties stores its value
 * with the wire name in a private InputPropertyInfo when set, and GetPropertyValues hands back
 * only those assigned, in declaration order. Getters cast the stored value back to the property's
 * parameter type, and no property checks or converts what it is given.
 */
using System;
using System.Collections.Generic;

namespace PelvaNor.Sdk
{
    public class CreateLog : IGraphQlInputObject
    {
        /// <summary>
        /// The setter always fills Name, so a non-null Name here means Identifier was assigned and
        /// GetPropertyValues will yield it.
        /// </summary>
        private InputPropertyInfo _identifier;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> Identifier
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_identifier.Value;
            // Each assignment builds a fresh record, so the last value wins, and assigning null is
            // kept as an explicit null rather than as an unset field.
            set => _identifier = new InputPropertyInfo { Name = "identifier", Value = value };
        }

        private InputPropertyInfo _logType;
        /// <summary>
        /// The parameter wraps a nullable LogType, so null can be stored as well as any member.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<global::PelvaNor.Sdk.LogType?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.LogType?> LogType
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<global::PelvaNor.Sdk.LogType?>)_logType.Value;
            set => _logType = new InputPropertyInfo { Name = "logType", Value = value };
        }

        private InputPropertyInfo _typeId;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> TypeId
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_typeId.Value;
            set => _typeId = new InputPropertyInfo { Name = "typeId", Value = value };
        }

        private InputPropertyInfo _operationId;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> OperationId
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_operationId.Value;
            set => _operationId = new InputPropertyInfo { Name = "operationId", Value = value };
        }

        private InputPropertyInfo _crossReferenceId;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> CrossReferenceId
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_crossReferenceId.Value;
            set => _crossReferenceId = new InputPropertyInfo { Name = "crossReferenceId", Value = value };
        }

        private InputPropertyInfo _jObject;
        /// <summary>
        /// Despite its name this is a plain string parameter, so any structured content has to be
        /// turned into text by the caller before it is set.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> JObject
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_jObject.Value;
            set => _jObject = new InputPropertyInfo { Name = "jObject", Value = value };
        }

        private InputPropertyInfo _jObjectType;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> JObjectType
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_jObjectType.Value;
            set => _jObjectType = new InputPropertyInfo { Name = "jObjectType", Value = value };
        }

        private InputPropertyInfo _message;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> Message
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_message.Value;
            // Message and Detail are both free strings; nothing here limits their length or
            // content.
            set => _message = new InputPropertyInfo { Name = "message", Value = value };
        }

        private InputPropertyInfo _detail;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<string>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<string> Detail
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<string>)_detail.Value;
            set => _detail = new InputPropertyInfo { Name = "detail", Value = value };
        }

        private InputPropertyInfo _dateOneUtc;
        /// <summary>
        /// Both date properties take a nullable DateTime as given; no conversion to UTC happens in
        /// this class, whatever the suffix of the name.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<System.DateTime?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<System.DateTime?> DateOneUtc
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<System.DateTime?>)_dateOneUtc.Value;
            set => _dateOneUtc = new InputPropertyInfo { Name = "dateOneUtc", Value = value };
        }

        private InputPropertyInfo _dateTwoUtc;
        [Newtonsoft.Json.JsonConverter(typeof(GraphQL.Query.Builder.QueryBuilderParameterConverter<System.DateTime?>))]
        public GraphQL.Query.Builder.QueryBuilderParameter<System.DateTime?> DateTwoUtc
        {
            get => (GraphQL.Query.Builder.QueryBuilderParameter<System.DateTime?>)_dateTwoUtc.Value;
            set => _dateTwoUtc = new InputPropertyInfo { Name = "dateTwoUtc", Value = value };
        }

        /// <summary>
        /// Yields at most eleven entries, one per assigned field and in the order declared above;
        /// with nothing assigned it yields none. Being an iterator, it reads the fields only while
        /// being enumerated, so enumerating again after a change gives a different sequence.
        /// </summary>
        System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_identifier.Name != null) yield return _identifier;
            if (_logType.Name != null) yield return _logType;
            // TypeId, OperationId and CrossReferenceId are independent: any subset may be set, and
            // each unset one is left out of GetPropertyValues.
            if (_typeId.Name != null) yield return _typeId;
            if (_operationId.Name != null) yield return _operationId;
            if (_crossReferenceId.Name != null) yield return _crossReferenceId;
            if (_jObject.Name != null) yield return _jObject;
            if (_jObjectType.Name != null) yield return _jObjectType;
            if (_message.Name != null) yield return _message;
            if (_detail.Name != null) yield return _detail;
            if (_dateOneUtc.Name != null) yield return _dateOneUtc;
            if (_dateTwoUtc.Name != null) yield return _dateTwoUtc;
        }
    }
}
