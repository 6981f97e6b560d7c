/*
 * Asserts the exact text that the query builders produce. Mutation and query roots write an
 * operation keyword and name ahead of nested field selections. Input objects become inline
 * literals. The cases cover escaping, enum naming, culture-independent numbers and dates, and null
 * versus unset fields. They also cover aliases and directives, removing fields, selecting all
 * fields, variable declarations and indented layout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PelvaNor.Sdk;
using Xunit;

namespace PelvaNor.Sdk.Tests;

public class QueryBuilderTests
{
    [Fact]
    public void CreateLogMutationWritesAssignedInputFieldsAsLiterals()
    {
        var query = new MutationsQueryBuilder("CreateLog")
            .WithLog(new LogMutationsQueryBuilder().WithCreateLog(
                new LogQueryBuilder().WithIdentifier().WithMessage(),
                new CreateLog { LogType = LogType.Error, Message = "disk \"full\"" }))
            .Build();

        // LogType.Error is written bare as ERROR, the quotes in the message are escaped with a
        // backslash, and compact output puts no spaces except the single one between selected
        // fields.
        Assert.Equal("mutation CreateLog{log{createLog(createInput:{logType:ERROR,message:\"disk \\\"full\\\"\"}){identifier message}}}", query);
    }

    [Fact]
    public void LiteralsOfEachKindInInvariantCultureWithUnsetFieldsLeftOutAndAssignedNullKept()
    {
        var culture = CultureInfo.CurrentCulture;
        // German formatting uses a comma as the decimal separator, so 1.5m would become 1,5 if
        // literals followed the current culture; the expected text has 1.5.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var search = new LogQueriesQueryBuilder().WithSearchLogs(
                new LogTypeResultSetQueryBuilder().WithRowCount(),
                new SearchLogs
                {
                    TypeIds = new[] { "a", "b\\c" },
                    UserId = null,
                    CreatedUtcFrom = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc),
                    LogStatus = new List<LogStatus?> { LogStatus.Logged, LogStatus.Deleted },
                },
                new PaginationInput { Page = 2 });
            var asset = new AssetMutationsQueryBuilder().WithCreateAsset(
                new AssetQueryBuilder().WithIdentifier(),
                new CreateAsset { AssetType = AssetType.DonationReceipt, FileSizeInBytes = 1.5m, Tags = new List<string>() });

            // "b\\c" holds one backslash in C#, which becomes two inside the query string; the
            // list of nullable enums is written as [LOGGED,DELETED].
            Assert.Equal("{searchLogs(searchInput:{typeIds:[\"a\",\"b\\\\c\"],userId:null,createdUtcFrom:\"2026-01-02T03:04:05.0000000Z\",logStatus:[LOGGED,DELETED]},paginationInput:{page:2}){rowCount}}", search.Build());
            Assert.Equal("{createAsset(createInput:{assetType:DONATION_RECEIPT,fileSizeInBytes:1.5,tags:[]}){identifier}}", asset.Build());
        }
        finally
        {
            // Restored in finally so that a failed assert does not leave de-DE on the thread for
            // later tests.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void AliasesDirectivesAndExcept()
    {
        // ExceptIdentifier drops the identifier selected two calls earlier. The aliased second
        // WithMessage adds its own text:message field alongside the plain one, with @include
        // before @skip.
        var query = new LogQueryBuilder()
            .WithIdentifier()
            .WithMessage()
            .WithMessage("text", include: new IncludeDirective(true), skip: new SkipDirective(new GraphQlQueryParameter<bool>("brief", "Boolean!")))
            .ExceptIdentifier()
            .Build();

        // The $brief variable is referenced but not declared, since a bare field builder writes no
        // operation header.
        Assert.Equal("{message text:message@include(if:true)@skip(if:$brief)}", query);
    }

    [Fact]
    public void IncludeAllFieldsLeavesOutFieldsThatNeedArgumentsAndClearEmptiesTheSelection()
    {
        var root = new QueriesQueryBuilder();
        root.IncludeAllFields();
        var resultSet = new AssetTypeResultSetQueryBuilder();
        resultSet.IncludeAllFields();

        // Only pelvaNorEnvironment remains because the other root fields take arguments, and an
        // empty operation name leaves just the query keyword.
        Assert.Equal("query{pelvaNorEnvironment}", root.Build());
        // Selecting all fields also recurses into results, filling the nested asset selection.
        Assert.Equal("{currentPage pageCount pageSize rowCount firstRowOnPage lastRowOnPage results{identifier externalId assetType s3Key fileName fileMimeType fileSizeInBytes uploadedByUserId accessRoles tags status createdUtc lastUpdateUtc updateReason presignedUploadUrl presignedGetUrl}}", resultSet.Build());

        resultSet.Clear();
        // Clear leaves an empty selection, which still renders as a pair of braces.
        Assert.Equal("{}", resultSet.Build());
    }

    [Fact]
    public void WithParameterDeclaresTheVariableThatAnArgumentUses()
    {
        var input = new GraphQlQueryParameter<UpdateLogStatus>("input", "UpdateLogStatus!");
        var query = new MutationsQueryBuilder("UpdateLogStatus")
            .WithParameter(input)
            .WithLog(new LogMutationsQueryBuilder().WithUpdateLogStatus(new LogQueryBuilder().WithLogStatus(), input))
            .Build();

        // WithParameter puts ($input:UpdateLogStatus!) in the header, and the argument refers to
        // it as $input instead of an inline literal.
        Assert.Equal("mutation UpdateLogStatus($input:UpdateLogStatus!){log{updateLogStatus(updateInput:$input){logStatus}}}", query);
    }

    [Fact]
    public void IndentedOutputPutsEachFieldOnItsOwnLine()
    {
        var query = new QueriesQueryBuilder("GetLog")
            .WithLog(new LogQueriesQueryBuilder().WithGetLog(new LogQueryBuilder().WithIdentifier().WithMessage(), new GetLog { Identifier = "l-1", TypeId = "t" }))
            .Build(Formatting.Indented, 4);

        Assert.Equal(
            "query GetLog {\n" +
            "    log {\n" +
            "        getLog(getInput: {identifier: \"l-1\", typeId: \"t\"}) {\n" +
            "            identifier\n" +
            "            message\n" +
            "        }\n" +
            "    }\n" +
            "}", query);
    }

    [Fact]
    public void AssetQueriesWriteTheirArgumentsAndLeaveOutOptionalOnesNotGiven()
    {
        var search = new QueriesQueryBuilder("SearchAssets").WithAsset(new AssetQueriesQueryBuilder().WithSearchAssets(
            new AssetTypeResultSetQueryBuilder().WithRowCount(),
            new SearchAssets { AssetTypes = new List<AssetType?> { AssetType.UserAvatar }, Status = new List<AssetStatus?> { AssetStatus.TakenDown } },
            new PaginationInput { Page = 1, PageSize = 5 },
            new OrderInput { OrderBy = "createdUtc", OrderType = SearchOrderType.Descending }));
        var list = new QueriesQueryBuilder("GetAssetList").WithAsset(new AssetQueriesQueryBuilder()
            .WithGetAssetList(new AssetQueryBuilder().WithIdentifier(), new GetAssetList { ExternalIds = new[] { "x" } })
            .WithGetAsset(new AssetQueryBuilder().WithS3Key(), new GetAsset { ExternalId = "x" }, alias: "one"));

        // SearchOrderType.Descending is written as DESCENDING and AssetStatus.TakenDown as
        // TAKEN_DOWN; the arguments appear in the order the method takes them.
        Assert.Equal("query SearchAssets{asset{searchAssets(searchInput:{assetTypes:[USER_AVATAR],status:[TAKEN_DOWN]},paginationInput:{page:1,pageSize:5},orderInput:{orderBy:\"createdUtc\",orderType:DESCENDING}){rowCount}}}", search.Build());
        // The alias makes one:getAsset, and two fields on the same builder are separated by one
        // space.
        Assert.Equal("query GetAssetList{asset{getAssetList(getInput:{externalIds:[\"x\"]}){identifier} one:getAsset(getInput:{externalId:\"x\"}){s3Key}}}", list.Build());
    }
}
