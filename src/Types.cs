using System.Runtime.Serialization;

namespace PelvaNor.Sdk;

/// <summary>
/// Represents the available log types in PelvaNor.
/// </summary>
public enum LogType
{
    /// <summary>
    /// Information log entry.
    /// </summary>
    [EnumMember(Value = "INFO")]
    Info,

    /// <summary>
    /// Trace log entry.
    /// </summary>
    [EnumMember(Value = "TRACE")]
    Trace,

    /// <summary>
    /// Warning log entry.
    /// </summary>
    [EnumMember(Value = "WARN")]
    Warn,

    /// <summary>
    /// Error log entry.
    /// </summary>
    [EnumMember(Value = "ERROR")]
    Error,

    /// <summary>
    /// Fatal log entry.
    /// </summary>
    [EnumMember(Value = "FATAL")]
    Fatal,

    /// <summary>
    /// Event log entry.
    /// </summary>
    [EnumMember(Value = "EVENT")]
    Event
}

/// <summary>
/// Represents log status values.
/// </summary>
public enum LogStatus
{
    /// <summary>
    /// Log is deleted.
    /// </summary>
    [EnumMember(Value = "DELETED")]
    Deleted, 

    /// <summary>
    /// Log is stored. 
    /// </summary>
    [EnumMember(Value = "LOGGED")]
    Logged
}

/// <summary>
/// Represents the available asset types.
/// </summary>
public enum AssetType
{
    /// <summary>
    /// DonationReceipt is an asset type.
    /// </summary>
    [EnumMember(Value = "DONATION_RECEIPT")]
    DonationReceipt,

    /// <summary>
    /// UserAvatar is an asset type.
    /// </summary>
    [EnumMember(Value = "USER_AVATAR")]
    UserAvatar,
}

/// <summary>
/// Represents the available asset statuses.
/// </summary>
public enum AssetStatus
{
    /// <summary>
    /// Asset is configured to allow metadata and the asset to be uploaded.
    /// </summary>
    [EnumMember(Value = "PRESIGNED")]
    Presigned,

    /// <summary>
    /// Asset is uploaded to the DataStore.
    /// </summary>
    [EnumMember(Value = "UPLOADED")]
    Uploaded,

    /// <summary>
    /// Asset is archived.
    /// </summary>
    [EnumMember(Value = "ARCHIVED")]
    Archived,

    /// <summary>
    /// Asset has been taken down.
    /// </summary>
    [EnumMember(Value = "TAKEN_DOWN")]
    TakenDown,

    /// <summary>
    /// Asset is deleted
    /// </summary>
    [EnumMember(Value = "DELETED")]
    Deleted
}

/// <summary>
/// Specifies the type of search order.
/// </summary>
public enum SearchOrderType
{
    /// <summary>
    /// Indicates ascending order.
    /// </summary>
    [EnumMember(Value = "ASCENDING")]
    Ascending, 

    /// <summary>
    /// Indicates descending order.
    /// </summary>
    [EnumMember(Value = "DESCENDING")]
    Descending, 
}
