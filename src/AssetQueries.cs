/*
 * Carries asset query results: a single asset, a plain list, or a paged search result set.
 */
using System.Collections.Generic;

namespace PelvaNor.Sdk;

public class AssetQueries
{
    public PelvaNor.Sdk.Asset? GetAsset { get; set; }

    public ICollection<PelvaNor.Sdk.Asset>? GetAssetList { get; set; }

    public PelvaNor.Sdk.AssetTypeResultSet? SearchAssets { get; set; }
}
