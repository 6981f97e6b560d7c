/*
 * Runs the asset create, update, status-update, get, list and search operations against the server
 * by sending builder-made requests through Client and checking the Asset that comes back. Every
 * asset comes from the CreateAsset helper, which stamps it with this instance's _tag and a new
 * ExternalId. The list and search tests filter on that tag, so assets left on the server by other
 * tests or earlier runs do not appear in their results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace PelvaNor.Sdk.Tests;

/// <summary>
/// The asset operations against the stand-in server that stubs/start.sh starts.
/// </summary>
public class AssetOperationTests : StandInTests
{
    /// <summary>
    /// xUnit makes a new instance for each fact, so each test gets its own tag. Filtering on it
    /// narrows list and search results to the assets that test created.
    /// </summary>
    private readonly string _tag = Guid.NewGuid().ToString();

    [Fact]
    public async Task CreateAssetGetsItsIdentifierKeyAndPresignedUrlsFromTheServer()
    {
        // The helper always sends 2048 bytes and "image/png", whatever the file name, so the tuple
        // below expects those values.
        var asset = await CreateAsset(AssetType.UserAvatar, "avatar.png");

        Assert.False(string.IsNullOrEmpty(asset.Identifier));
        Assert.Equal((AssetStatus.Presigned, 2048L, "image/png"), (asset.Status, asset.FileSizeInBytes, asset.FileMimeType));
        // The server builds the key as type/identifier/fileName and puts it in both presigned
        // URLs. The two URLs differ only in their method=PUT or method=GET query, which is why
        // they must not be equal.
        Assert.Contains(asset.Identifier!, asset.S3Key);
        Assert.Contains(asset.S3Key!, asset.PresignedUploadUrl);
        Assert.Contains(asset.S3Key!, asset.PresignedGetUrl);
        Assert.NotEqual(asset.PresignedUploadUrl, asset.PresignedGetUrl);
    }

    [Fact]
    public async Task UpdateAssetChangesTheFieldsOfTheAssetFoundByExternalId()
    {
        var asset = await CreateAsset(AssetType.UserAvatar, "old.png");

        // No Identifier is sent, so the server looks the asset up by ExternalId. Only the
        // identifier is held back from the update, so asset type and tags are replaced while the
        // identifier returned stays the one from creation.
        var response = await Client.Send<Asset>("UpdateAsset", new MutationsQueryBuilder("UpdateAsset").WithAsset(new AssetMutationsQueryBuilder()
            .WithUpdateAsset(AllFields<AssetQueryBuilder>(), new UpdateAsset { ExternalId = asset.ExternalId, AssetType = AssetType.DonationReceipt, Tags = new[] { "renamed" } })));

        Assert.Equal(HttpStatusCode.OK, response.Code);
        Assert.Equal((asset.Identifier, AssetType.DonationReceipt), (response.Response!.Identifier, response.Response.AssetType));
        Assert.Equal(new[] { "renamed" }, response.Response.Tags);
        Assert.NotNull(response.Response.LastUpdateUtc);
    }

    [Fact]
    public async Task UpdateAssetStatusChangesTheStatusAndReason()
    {
        var asset = await CreateAsset(AssetType.DonationReceipt, "receipt.pdf");

        // Here the identifier locates the asset. This mutation ignores identifier, externalId and
        // assetType, so only status and reason change, and the ExternalId returned must still be
        // the one set at creation.
        var response = await Client.Send<Asset>("UpdateAssetStatus", new MutationsQueryBuilder("UpdateAssetStatus").WithAsset(new AssetMutationsQueryBuilder()
            .WithUpdateAssetStatus(AllFields<AssetQueryBuilder>(), new UpdateAssetStatus { Identifier = asset.Identifier, Status = AssetStatus.TakenDown, UpdateReason = "reported" })));

        Assert.Equal((asset.ExternalId, AssetStatus.TakenDown, "reported"), (response.Response!.ExternalId, response.Response.Status, response.Response.UpdateReason));
    }

    [Fact]
    public async Task GetAssetReturnsTheAssetFoundByExternalId()
    {
        var asset = await CreateAsset(AssetType.UserAvatar, "me.png");

        // Only ExternalId is given, so this checks lookup by that field alone.
        var response = await Client.Send<Asset>("GetAsset", new QueriesQueryBuilder("GetAsset").WithAsset(new AssetQueriesQueryBuilder()
            .WithGetAsset(AllFields<AssetQueryBuilder>(), new GetAsset { ExternalId = asset.ExternalId })));

        Assert.Equal((HttpStatusCode.OK, asset.Identifier, "me.png"), (response.Code, response.Response!.Identifier, response.Response.FileName));
    }

    [Fact]
    public async Task GetAssetListReturnsTheAssetsMatchingEveryFilterInOrder()
    {
        // Of these three assets, two are UserAvatar and all are still Presigned. On the server,
        // the plural filter names reach the AssetType and Status fields by dropping the trailing
        // s, and a list filter matches any of its values. Sorting fileName descending therefore
        // gives c.png then a.png.
        await CreateAsset(AssetType.UserAvatar, "a.png");
        await CreateAsset(AssetType.DonationReceipt, "b.pdf");
        await CreateAsset(AssetType.UserAvatar, "c.png");

        var response = await Client.Send<List<Asset>>("GetAssetList", new QueriesQueryBuilder("GetAssetList").WithAsset(new AssetQueriesQueryBuilder().WithGetAssetList(
            AllFields<AssetQueryBuilder>(),
            new GetAssetList { Tags = new[] { _tag }, AssetTypes = new List<AssetType?> { AssetType.UserAvatar }, Status = new List<AssetStatus?> { AssetStatus.Presigned } },
            new OrderInput { OrderBy = "fileName", OrderType = SearchOrderType.Descending })));

        Assert.Equal(new[] { "c.png", "a.png" }, response.Response!.Select(a => a.FileName));
    }

    [Fact]
    public async Task SearchAssetsReturnsOnePage()
    {
        // The assets are created out of name order, so the first page only comes out as a.png,
        // b.png if the server sorts them. Three rows in pages of two give pageCount (3+2-1)/2 = 2.
        // Page 1 skips 0 rows, so the first row is min(1,3) = 1 and the last is min(2,3) = 2.
        foreach (var fileName in new[] { "b.png", "c.png", "a.png" })
            await CreateAsset(AssetType.UserAvatar, fileName);

        var response = await Client.Send<AssetTypeResultSet>("SearchAssets", new QueriesQueryBuilder("SearchAssets").WithAsset(new AssetQueriesQueryBuilder().WithSearchAssets(
            new AssetTypeResultSetQueryBuilder().WithCurrentPage().WithPageCount().WithRowCount().WithFirstRowOnPage().WithLastRowOnPage().WithResults(AllFields<AssetQueryBuilder>()),
            new SearchAssets { Tags = new[] { _tag } },
            new PaginationInput { Page = 1, PageSize = 2 },
            new OrderInput { OrderBy = "fileName" })));

        var page = response.Response!;
        Assert.Equal((1, 2, 3, 1, 2), (page.CurrentPage, page.PageCount, page.RowCount, page.FirstRowOnPage, page.LastRowOnPage));
        Assert.Equal(new[] { "a.png", "b.png" }, page.Results!.Select(a => a.FileName));
    }

    /// <summary>
    /// The helper asserts OK before returning, so a failed create stops the test here and not at a
    /// later null. Each call gets a fresh ExternalId, which the lookups by external id rely on.
    /// </summary>
    private async Task<Asset> CreateAsset(AssetType assetType, string fileName)
    {
        var response = await Client.Send<Asset>("CreateAsset", new MutationsQueryBuilder("CreateAsset").WithAsset(new AssetMutationsQueryBuilder().WithCreateAsset(
            AllFields<AssetQueryBuilder>(),
            new CreateAsset { ExternalId = Guid.NewGuid().ToString(), AssetType = assetType, FileName = fileName, FileMimeType = "image/png", FileSizeInBytes = 2048, Tags = new[] { _tag } })));
        Assert.Equal(HttpStatusCode.OK, response.Code);
        return response.Response!;
    }
}
