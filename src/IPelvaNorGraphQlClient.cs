using System.Threading.Tasks;

namespace PelvaNor.Sdk;

/// <summary>
/// The interface required to implement PelvaNorGraphQlClient
/// </summary>
public interface IPelvaNorGraphQlClient
{
    /// <summary>
    /// Makes a request to the PelvaNor GraphQL API
    /// </summary>
    /// <param name="apiRequest">The API request object</param>
    /// <typeparam name="T">The data type expected</typeparam>
    /// <returns>
    /// The API response
    /// </returns>
    public Task<ApiResponse<T>> Request<T>(ApiRequest apiRequest);
    
    /// <summary>
    /// Sends a request to the underlying message queueing service.
    /// </summary>
    /// <param name="queueRequest">The request for the message queueing service.</param>
    /// <returns>An asynchronous task that represents the response returned from the message queueing service.</returns>
    public Task<QueueResponse> Request(QueueRequest queueRequest);
}
