namespace PelvaNor.Sdk;

/// <summary>
/// A GraphQL operation to send over HTTP. OperationName names the operation, and with its first
/// letter lowercased also the field of the reply that holds the result.
/// </summary>
public class ApiRequest
{
    public string OperationName { get; set; } = string.Empty;

    public string? Query { get; set; }

    public object? Variables { get; set; }
}
