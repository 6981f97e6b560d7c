/*
 * Turns a raw GraphQL response into an ApiResponse<T>: the first error, if any, supplies the
 * status code and message, and the data node named after the request's operation is deserialized
 * into Response. Both can be set at once, giving data with an error code. Deserialization failures
 * are caught and mapped to a fallback object or a server-error response instead of being thrown.
 */
using GraphQL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;

namespace PelvaNor.Sdk.Extensions
{
    internal static class GraphQlClientExtensions
    {
        internal static ApiResponse<T> GetResponse<T>(this GraphQLResponse<JObject> response, ApiRequest request)
        {
            // Lower-cases only the first letter to match the camel-case field in the data, e.g.
            // "GetAsset" becomes "getAsset".
            string operationName = char.ToLower(request.OperationName[0]) + request.OperationName.Substring(1);

            var apiResponse = new ApiResponse<T>();

            var httpStatusCode = HttpStatusCode.OK;

            try
            {
                if (response == null)
                    return new ApiResponse<T>
                    {
                        Message = "It wasn't possible to get a response from the server.",
                        Code = HttpStatusCode.InternalServerError
                    };

                if (response.Errors != null && response.Errors.Any())
                {
                    // If the "code" extension is missing or no number, such as the textual codes of
                    // GraphQL's own validation errors, the status is 0.
                    int.TryParse(Convert.ToString(response.Errors?.FirstOrDefault()?.Extensions?.FirstOrDefault(r => r.Key == "code").Value), out var code);
                    httpStatusCode = (HttpStatusCode)code;

                    // Only the first error is reported, with the "GraphQL.ExecutionError: " prefix
                    // cut from its message.
                    apiResponse = new ApiResponse<T>
                    {
                        Code = httpStatusCode,
                        Message = response.Errors.FirstOrDefault()?.Message?.Replace("GraphQL.ExecutionError: ", "")
                    };
                }

                if (response?.Data != null)
                {
                    // "$.." searches the data tree at any depth, so a field nested under a group
                    // such as asset is found without naming its parent.
                    apiResponse.Response = JsonConvert.DeserializeObject<T>(response?.Data?.SelectToken("$.." + operationName)?.ToString() ?? string.Empty,
                        new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

                    // Keeps any status taken from the errors above, so data that came with an
                    // error stays non-OK; without errors it is OK.
                    apiResponse.Code = httpStatusCode;
                }
            }
            catch (JsonReaderException)
            {
                // Falls back to converting the matched token directly, with the status gathered so
                // far.
                return response != null && response.Data != null ? new ApiResponse<T>
                {
                    Response = response.Data.SelectToken("$.." + operationName).ToObject<T>(),
                    Code = httpStatusCode
                }
                : new ApiResponse<T>
                {
                    Message = "Error serializing api response.",
                    Code = HttpStatusCode.InternalServerError
                };
            }
            catch (JsonSerializationException)
            {
                // An error response already built from the server's errors is returned as it is,
                // rather than replaced by the generic deserialization failure.
                if (apiResponse.Code != HttpStatusCode.OK && !string.IsNullOrEmpty(apiResponse.Message))
                    return apiResponse;

                return new ApiResponse<T>
                {
                    Message = "It wasn't possible to deserialize a response from the server.",
                    Code = HttpStatusCode.InternalServerError
                };
            }

            return apiResponse;
        }
    }

}
