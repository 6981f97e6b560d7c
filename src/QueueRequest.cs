namespace PelvaNor.Sdk;

/// <summary>
/// A GraphQL operation to send through the message queue.
/// </summary>
public class QueueRequest
{
    public string? OperationName { get; set; }

    public string? Query { get; set; }

    public object? Variables { get; set; }
}
