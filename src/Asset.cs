/*
 * Holds one asset record read from the service; every property is nullable, so a field the payload
 * leaves out simply stays null.
 */
using System;
using System.Collections.Generic;

namespace PelvaNor.Sdk;

public class Asset
{
    public string? Identifier { get; set; }

    public string? ExternalId { get; set; }

    public PelvaNor.Sdk.AssetType? AssetType { get; set; }

    public string? S3Key { get; set; }

    public string? FileName { get; set; }

    public string? FileMimeType { get; set; }

    /// <summary>
    /// Typed as object, so any JSON value is kept as it came; through Newtonsoft a whole number
    /// arrives as a long.
    /// </summary>
    public object? FileSizeInBytes { get; set; }

    public string? UploadedByUserId { get; set; }

    public string? AccessRoles { get; set; }

    public ICollection<string>? Tags { get; set; }

    public PelvaNor.Sdk.AssetStatus? Status { get; set; }

    public DateTime? CreatedUtc { get; set; }

    public DateTime? LastUpdateUtc { get; set; }

    public string? UpdateReason { get; set; }

    public string? PresignedUploadUrl { get; set; }

    public string? PresignedGetUrl { get; set; }
}
