/*
 * Carries log query results: one log, a plain list, or a paged search set.
 */
using System.Collections.Generic;

namespace PelvaNor.Sdk;

public class LogQueries
{
    public PelvaNor.Sdk.Log? GetLog { get; set; }

    public ICollection<PelvaNor.Sdk.Log>? GetLogList { get; set; }

    public PelvaNor.Sdk.LogTypeResultSet? SearchLogs { get; set; }
}
