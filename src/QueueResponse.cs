using System.Net;

namespace PelvaNor.Sdk;

/// <summary>
/// The answer to a QueueRequest: Accepted once the message was handed to the queue manager, OK on a
/// dry run.
/// </summary>
public class QueueResponse
{
    public HttpStatusCode Code { get; set; }

    public string? Message { get; set; }
}
