namespace PelvaNor.Sdk.Queue;

/// <summary>
/// Interface for managing PelvaNor Queue messages
/// </summary>
public interface IPelvaNorQueueManager
{
    /// <summary>
    /// Sends a message to PelvaNor
    /// </summary>
    /// <param name="message">The message to send</param>
    /// <typeparam name="T">The type of message to send</typeparam>
    void SendPelvaNorMessage<T>(T message) where T : class;
}
