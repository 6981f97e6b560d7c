/*
 * Top-level query result: an environment string plus the asset and log query groups.
 */
namespace PelvaNor.Sdk;

public class Queries
{
    public string? PelvaNorEnvironment { get; set; }

    public AssetQueries? Asset { get; set; }

    public LogQueries? Log { get; set; }
}
