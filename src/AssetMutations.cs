/*
 * Carries the asset returned by each asset mutation, one nullable property per mutation field.
 */
namespace PelvaNor.Sdk;

public class AssetMutations
{
    public PelvaNor.Sdk.Asset? CreateAsset { get; set; }

    public PelvaNor.Sdk.Asset? UpdateAsset { get; set; }

    public PelvaNor.Sdk.Asset? UpdateAssetStatus { get; set; }
}
