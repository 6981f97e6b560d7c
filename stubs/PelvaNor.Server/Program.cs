// Stand-in for the PelvaNor GraphQL API: serves the schema that the library's builders send at
// http://localhost:6510/graphql/, keeps logs and assets in memory, and runs the requests that come
// through the message queue against the same schema.
using GraphQL;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PelvaNor.Sdk.Queue;
using PelvaNor.Server;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton(builder.Configuration.GetSection("Queue").Get<PelvaNorQueueSettings>() ?? new PelvaNorQueueSettings());
builder.Services.AddGraphQL(graphQl => graphQl.AddSchema<PelvaNorSchema>().AddSystemTextJson());
builder.Services.AddHostedService<QueueConsumer>();

var app = builder.Build();
app.UseGraphQL<PelvaNorSchema>("/graphql/");
app.Run();
