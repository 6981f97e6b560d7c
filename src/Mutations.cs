/*
 * Groups asset and log mutation results under one top-level result object.
 */
namespace PelvaNor.Sdk;

public class Mutations
{
    public AssetMutations? Asset { get; set; }

    public LogMutations? Log { get; set; }
}
