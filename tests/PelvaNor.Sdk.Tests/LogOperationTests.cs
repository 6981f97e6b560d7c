/*
 * Runs the log operations, the environment query and the queue path against the server through
 * Client. Each instance gets a fresh _typeId, and every log it creates carries it. Filters on the
 * type id therefore only see logs from that test. Two tests pass CreateLog as a GraphQL variable
 * instead of an inline argument, one over HTTP and one through the queue, and the queued log is
 * then read back over HTTP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace PelvaNor.Sdk.Tests;

/// <summary>
/// The log operations against the stand-in server that stubs/start.sh starts.
/// </summary>
public class LogOperationTests : StandInTests
{
    /// <summary>
    /// A new value for each test instance, used as both the created logs' TypeId and the list and
    /// search filters.
    /// </summary>
    private readonly string _typeId = Guid.NewGuid().ToString();

    [Fact]
    public async Task CreateLogStoresTheLogWithAnIdentifierAndLoggedStatus()
    {
        // The query declares a variable named input of type CreateLog!. The value is passed
        // separately as the third Send argument under the same name. The message with quotes
        // checks that it survives the trip as JSON.
        var input = new GraphQlQueryParameter<CreateLog>("input", "CreateLog!");
        // A fixed UTC time, so the returned DateOneUtc can be compared exactly.
        var dateOne = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc);

        var response = await Client.Send<Log>("CreateLog",
            new MutationsQueryBuilder("CreateLog").WithParameter(input).WithLog(new LogMutationsQueryBuilder().WithCreateLog(AllFields<LogQueryBuilder>(), input)),
            new { input = new CreateLog { LogType = LogType.Warn, TypeId = _typeId, Message = "disk \"full\"", DateOneUtc = dateOne } });

        Assert.Equal(HttpStatusCode.OK, response.Code);
        Assert.False(string.IsNullOrEmpty(response.Response!.Identifier));
        // The server sets LogStatus to Logged and stamps CreatedUtc itself, whatever the input
        // holds.
        Assert.Equal((LogType.Warn, "disk \"full\"", dateOne, LogStatus.Logged), (response.Response.LogType, response.Response.Message, response.Response.DateOneUtc, response.Response.LogStatus));
        Assert.NotNull(response.Response.CreatedUtc);
    }

    [Fact]
    public async Task UpdateLogStatusChangesTheStatusOfTheLogFound()
    {
        var log = await CreateLog(LogType.Info, "to delete");

        // The server finds the log by every input field except logStatus, so the identifier alone
        // picks it. It then sets the status and LastUpdateUtc.
        var response = await Client.Send<Log>("UpdateLogStatus", new MutationsQueryBuilder("UpdateLogStatus").WithLog(new LogMutationsQueryBuilder()
            .WithUpdateLogStatus(AllFields<LogQueryBuilder>(), new UpdateLogStatus { Identifier = log.Identifier, LogStatus = LogStatus.Deleted })));

        Assert.Equal(HttpStatusCode.OK, response.Code);
        Assert.Equal((log.Identifier, LogStatus.Deleted), (response.Response!.Identifier, response.Response.LogStatus));
        Assert.NotNull(response.Response.LastUpdateUtc);
    }

    [Fact]
    public async Task GetLogReturnsTheLogOrNotFound()
    {
        var log = await CreateLog(LogType.Event, "read me");

        var found = await GetLog(log.Identifier!);
        // A fresh GUID matches no log. The server raises an error with code "404", which the test
        // expects as NotFound, with the message text and no Response.
        var missing = await GetLog(Guid.NewGuid().ToString());

        Assert.Equal((HttpStatusCode.OK, "read me"), (found.Code, found.Response!.Message));
        Assert.Equal((HttpStatusCode.NotFound, "Log not found."), (missing.Code, missing.Message));
        Assert.Null(missing.Response);
    }

    [Fact]
    public async Task GetLogListReturnsTheLogsMatchingEveryFilterInOrder()
    {
        // The filter below drops "a" for its type and keeps "b" and "c". TypeIds is a list matched
        // against TypeId, and any listed value counts. CreatedUtcFrom is an inclusive lower bound
        // five minutes back. Descending message order then gives c, b.
        await CreateLog(LogType.Info, "a");
        await CreateLog(LogType.Error, "b");
        await CreateLog(LogType.Error, "c");

        var response = await Client.Send<List<Log>>("GetLogList", new QueriesQueryBuilder("GetLogList").WithLog(new LogQueriesQueryBuilder().WithGetLogList(
            AllFields<LogQueryBuilder>(),
            new GetLogList { TypeIds = new[] { _typeId, "other" }, LogType = LogType.Error, CreatedUtcFrom = DateTime.UtcNow.AddMinutes(-5), LogStatus = new[] { (LogStatus?)LogStatus.Logged } },
            new OrderInput { OrderBy = "message", OrderType = SearchOrderType.Descending })));

        Assert.Equal(HttpStatusCode.OK, response.Code);
        Assert.Equal(new[] { "c", "b" }, response.Response!.Select(l => l.Message));
    }

    [Fact]
    public async Task SearchLogsReturnsOnePage()
    {
        // Created out of order, then sorted ascending to a, b, c. Page 2 of size 2 skips 2 rows.
        // pageCount is (3+2-1)/2 = 2, the first row is min(3,3) = 3, the last is min(4,3) = 3, and
        // only "c" remains. CreatedUtcTo is an inclusive upper bound five minutes ahead.
        foreach (var message in new[] { "c", "a", "b" })
            await CreateLog(LogType.Trace, message);

        var response = await Client.Send<LogTypeResultSet>("SearchLogs", new QueriesQueryBuilder("SearchLogs").WithLog(new LogQueriesQueryBuilder().WithSearchLogs(
            new LogTypeResultSetQueryBuilder().WithCurrentPage().WithPageCount().WithPageSize().WithRowCount().WithFirstRowOnPage().WithLastRowOnPage().WithResults(AllFields<LogQueryBuilder>()),
            new SearchLogs { TypeId = _typeId, CreatedUtcTo = DateTime.UtcNow.AddMinutes(5) },
            new PaginationInput { Page = 2, PageSize = 2 },
            new OrderInput { OrderBy = "message", OrderType = SearchOrderType.Ascending })));

        var page = response.Response!;
        Assert.Equal((2, 2, 2, 3, 3, 3), (page.CurrentPage, page.PageCount, page.PageSize, page.RowCount, page.FirstRowOnPage, page.LastRowOnPage));
        Assert.Equal(new[] { "c" }, page.Results!.Select(l => l.Message));
    }

    [Fact]
    public async Task PelvaNorEnvironmentNamesTheServersEnvironment()
    {
        var response = await Client.Send<string>("PelvaNorEnvironment", new QueriesQueryBuilder("PelvaNorEnvironment").WithPelvaNorEnvironment());

        // Expects the server to have been configured with the environment Local.
        Assert.Equal((HttpStatusCode.OK, "Local"), (response.Code, response.Response));
    }

    [Fact]
    public async Task CreateLogThroughTheQueueCanThenBeReadOverHttp()
    {
        var input = new GraphQlQueryParameter<CreateLog>("input", "CreateLog!");
        // The queue returns Accepted as soon as the message is sent, before the server's consumer
        // has run it. That is why the log is polled for below.
        var queued = await Client.Request(new QueueRequest
        {
            OperationName = "CreateLog",
            Query = new MutationsQueryBuilder("CreateLog").WithParameter(input).WithLog(new LogMutationsQueryBuilder().WithCreateLog(new LogQueryBuilder().WithIdentifier(), input)).Build(),
            Variables = new { input = new CreateLog { LogType = LogType.Fatal, TypeId = _typeId, Message = "queued" } },
        });
        Assert.Equal(HttpStatusCode.Accepted, queued.Code);

        List<Log>? logs = null;
        // Up to 50 tries 200 ms apart, about ten seconds, stopping at the first non-empty list.
        // Single then requires exactly one log with this type id.
        for (var attempt = 0; attempt < 50 && !(logs?.Count > 0); attempt++)
        {
            await Task.Delay(200);
            logs = (await Client.Send<List<Log>>("GetLogList", new QueriesQueryBuilder("GetLogList").WithLog(new LogQueriesQueryBuilder()
                .WithGetLogList(AllFields<LogQueryBuilder>(), new GetLogList { TypeId = _typeId })))).Response;
        }

        Assert.Equal((LogType.Fatal, "queued"), (logs!.Single().LogType, logs!.Single().Message));
    }

    /// <summary>
    /// Asks only for the identifier back and does not check the code; callers use just the
    /// Identifier.
    /// </summary>
    private async Task<Log> CreateLog(LogType logType, string message)
    {
        var response = await Client.Send<Log>("CreateLog", new MutationsQueryBuilder("CreateLog").WithLog(new LogMutationsQueryBuilder()
            .WithCreateLog(new LogQueryBuilder().WithIdentifier(), new CreateLog { LogType = logType, TypeId = _typeId, Message = message })));
        return response.Response!;
    }

    /// <summary>
    /// Requests only the message and returns the whole response, so callers can check both the
    /// found and the not-found case.
    /// </summary>
    private Task<ApiResponse<Log>> GetLog(string identifier)
    {
        return Client.Send<Log>("GetLog", new QueriesQueryBuilder("GetLog").WithLog(new LogQueriesQueryBuilder()
            .WithGetLog(new LogQueryBuilder().WithMessage(), new GetLog { Identifier = identifier })));
    }
}
