// Creates a log over HTTP, reads it back, and creates another through the queue.
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PelvaNor.Sdk;
using PelvaNor.Sdk.Extensions;
using PelvaNor.Sdk.Queue;

// Nothing is resolved until BuildServiceProvider is called, so these registrations may come in any
// order.
var services = new ServiceCollection();
// The client resolves PelvaNorSettings from a new scope on every request, and GetRequiredService
// throws when it is absent, so it must be registered; DryRun is not set here, so requests are
// really sent.
services.AddSingleton(new PelvaNorSettings { ApplicationName = "PelvaNor.Example" });
services.AddSingleton(new PelvaNorQueueSettings { HostName = "localhost", UserName = "guest", Password = "guest" });
services.AddLogging(logging => logging.AddConsole().SetMinimumLevel(LogLevel.Warning));
services.AddPelvaNorClient();
// Disposing the provider at the end of the program also disposes the services that it created.
using var provider = services.BuildServiceProvider();
var client = provider.GetRequiredService<IPelvaNorGraphQlClient>();

var createLog = new MutationsQueryBuilder("CreateLog").WithLog(new LogMutationsQueryBuilder().WithCreateLog(
    new LogQueryBuilder().WithIdentifier().WithLogStatus().WithCreatedUtc(),
    new CreateLog { LogType = LogType.Info, TypeId = "example", Message = "Hello from the example" }));
// With OperationName CreateLog, its first letter lowercased gives createLog, the reply field that
// is read as the Log.
var created = await client.Request<Log>(new ApiRequest { OperationName = "CreateLog", Query = createLog.Build() });
// Response is read with ?. because a failed call sets only Code and Message; :O prints CreatedUtc
// as round-trip ISO 8601 text.
Console.WriteLine($"createLog: {created.Code} {created.Response?.Identifier} {created.Response?.LogStatus} {created.Response?.CreatedUtc:O} {created.Message}");

// The GetLog operation is still built and sent when the create failed, with a null Identifier.
var getLog = new QueriesQueryBuilder("GetLog").WithLog(new LogQueriesQueryBuilder().WithGetLog(
    new LogQueryBuilder().WithIdentifier().WithLogType().WithMessage(),
    new GetLog { Identifier = created.Response?.Identifier }));
// Build with its default formatting writes one line headed "query GetLog", with no variable list
// because no WithParameter was called.
var read = await client.Request<Log>(new ApiRequest { OperationName = "GetLog", Query = getLog.Build() });
Console.WriteLine($"getLog: {read.Code} {read.Response?.LogType} \"{read.Response?.Message}\" {read.Message}");

// The same builder is built again, and it gives the same text. This call returns once the message
// is handed to the queue manager, so no Log comes back.
var queued = await client.Request(new QueueRequest { OperationName = "CreateLog", Query = createLog.Build() });
Console.WriteLine($"createLog through the queue: {queued.Code} {queued.Message}");
