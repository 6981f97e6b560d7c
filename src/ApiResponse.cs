using System.Net;

namespace PelvaNor.Sdk;

/// <summary>
/// The reply to an ApiRequest: the typed result, or the error's status code and message.
/// </summary>
public class ApiResponse<T>
{
    public T? Response { get; set; }

    public HttpStatusCode Code { get; set; }

    public string? Message { get; set; }
}
