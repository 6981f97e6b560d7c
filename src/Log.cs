/*
 * Holds one log record read from the service; every property is nullable, so a field the payload
 * omits stays null.
 */
using System;

namespace PelvaNor.Sdk;

public class Log
{
    public PelvaNor.Sdk.LogType? LogType { get; set; }

    public string? Identifier { get; set; }

    public string? TypeId { get; set; }

    public string? UserId { get; set; }

    public string? OperationId { get; set; }

    public string? CrossReferenceId { get; set; }

    /// <summary>
    /// A plain string, not a Newtonsoft JObject, so structured content comes back as text.
    /// </summary>
    public string? JObject { get; set; }

    public string? JObjectType { get; set; }

    public string? Message { get; set; }

    public string? Detail { get; set; }

    public DateTime? DateOneUtc { get; set; }

    public DateTime? DateTwoUtc { get; set; }

    public DateTime? CreatedUtc { get; set; }

    public DateTime? LastUpdateUtc { get; set; }

    public PelvaNor.Sdk.LogStatus? LogStatus { get; set; }
}
