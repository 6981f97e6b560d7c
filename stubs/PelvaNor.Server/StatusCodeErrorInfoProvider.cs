// Stand-in for the PelvaNor GraphQL API: its errors carry an HTTP status as their "code" extension,
// 400 for a request that the schema refuses and 500 for any other failure without a status.
using GraphQL;
using GraphQL.Execution;

namespace PelvaNor.Server;

public class StatusCodeErrorInfoProvider : ErrorInfoProvider
{
    public override ErrorInfo GetInfo(ExecutionError executionError)
    {
        var info = base.GetInfo(executionError);
        if (!int.TryParse(executionError.Code, out _) && info.Extensions != null)
            info.Extensions["code"] = executionError is DocumentError ? "400" : "500";
        return info;
    }
}
