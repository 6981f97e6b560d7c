/*
 * Tests how the client that PelvaNorServices.Create builds talks to its endpoint. Three of the
 * four tests point it at a port of their own: an HttpListener that answers by hand, or a free port
 * with nothing on it. These tests check the header, path and body sent, the reply when no server
 * answers, and that dry run sends nothing. The fourth uses the default endpoint to check that a
 * GraphQL error's message reaches the response.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PelvaNor.Sdk.Queue;
using Xunit;

namespace PelvaNor.Sdk.Tests;

public class ClientTests
{
    [Fact]
    public async Task SetUpSendsToTheConfiguredEndpointWithTheAppIdHeader()
    {
        // The listener only serves /elsewhere/, so the request reaches it only if the client uses
        // the configured endpoint path.
        var port = FreePort();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://localhost:{port}/elsewhere/");
        listener.Start();
        using var services = PelvaNorServices.Create(endpoint: $"http://localhost:{port}/elsewhere/graphql/");

        Assert.IsType<PelvaNorQueueManager>(services.GetRequiredService<IPelvaNorQueueManager>());
        // Send is not awaited here: the listener must first accept and answer the request, or the
        // test would wait on itself. The reply is awaited at the end.
        var reply = services.GetRequiredService<IPelvaNorGraphQlClient>()
            .Send<string>("PelvaNorEnvironment", new QueriesQueryBuilder("PelvaNorEnvironment").WithPelvaNorEnvironment());

        var context = await listener.GetContextAsync();
        var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
        context.Response.ContentType = "application/json";
        // A hand-written GraphQL reply; the final assertion that Response is "Elsewhere" shows the
        // client read its result from this endpoint.
        await context.Response.OutputStream.WriteAsync("{\"data\":{\"pelvaNorEnvironment\":\"Elsewhere\"}}"u8.ToArray());
        context.Response.Close();

        Assert.Equal("PelvaNor.Sdk.Tests", context.Request.Headers["AppId"]);
        Assert.Equal("/elsewhere/graphql/", context.Request.Url!.AbsolutePath);
        // The body is compared as an exact string, so field order and the absence of a variables
        // entry when none are given are part of what is checked.
        Assert.Equal("{\"query\":\"query PelvaNorEnvironment{pelvaNorEnvironment}\",\"operationName\":\"PelvaNorEnvironment\"}", body);
        Assert.Equal("Elsewhere", (await reply).Response);
    }

    [Fact]
    public async Task NoReplyFromAnEndpointWhereNothingListens()
    {
        // FreePort releases the port before returning, so nothing listens there. The client must
        // report 500 with its fixed message instead of throwing.
        using var services = PelvaNorServices.Create(endpoint: $"http://localhost:{FreePort()}/graphql/");

        var response = await services.GetRequiredService<IPelvaNorGraphQlClient>()
            .Send<Log>("GetLog", new QueriesQueryBuilder("GetLog").WithLog(new LogQueriesQueryBuilder().WithGetLog(new LogQueryBuilder().WithIdentifier(), new GetLog { Identifier = "l-1" })));

        Assert.Equal(HttpStatusCode.InternalServerError, response.Code);
        Assert.Equal("It wasn't possible to get a response from the server.", response.Message);
    }

    [Fact]
    public async Task AnErrorWithATextualCodeGivesItsMessage()
    {
        using var services = PelvaNorServices.Create();

        // A raw ApiRequest lets the query name a field the schema does not have. The GraphQL
        // validation message must come back in Message, with a code other than OK.
        var response = await services.GetRequiredService<IPelvaNorGraphQlClient>()
            .Request<string>(new ApiRequest { OperationName = "PelvaNorEnvironment", Query = "query PelvaNorEnvironment{nothing}" });

        Assert.NotEqual(HttpStatusCode.OK, response.Code);
        Assert.Equal("Cannot query field 'nothing' on type 'Queries'.", response.Message);
    }

    [Fact]
    public async Task DryRunSendsNothing()
    {
        // Both the HTTP endpoint and the broker port have nothing listening, so an OK on each
        // request shows dry run returned without sending. The API reply's Response is also
        // expected to be null.
        using var services = PelvaNorServices.Create(endpoint: $"http://localhost:{FreePort()}/graphql/", dryRun: true, brokerPort: FreePort());
        var client = services.GetRequiredService<IPelvaNorGraphQlClient>();
        var query = new QueriesQueryBuilder("PelvaNorEnvironment").WithPelvaNorEnvironment().Build();

        var response = await client.Request<string>(new ApiRequest { OperationName = "PelvaNorEnvironment", Query = query });
        var queued = await client.Request(new QueueRequest { OperationName = "PelvaNorEnvironment", Query = query });

        Assert.Equal(HttpStatusCode.OK, response.Code);
        Assert.Null(response.Response);
        Assert.Equal(HttpStatusCode.OK, queued.Code);
    }

    /// <summary>
    /// Port 0 asks the OS for any free loopback port; the port read back is the one it chose.
    /// </summary>
    private static int FreePort()
    {
        using var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        return ((IPEndPoint)socket.LocalEndpoint).Port;
    }
}
