/*
 * Wraps one page of log search results with its paging figures; each figure is nullable and stays
 * null when absent.
 */
using System.Collections.Generic;

namespace PelvaNor.Sdk;

public class LogTypeResultSet
{
    public int? CurrentPage { get; set; }

    public int? PageCount { get; set; }

    public int? PageSize { get; set; }

    public int? RowCount { get; set; }

    public int? FirstRowOnPage { get; set; }

    public int? LastRowOnPage { get; set; }

    public ICollection<PelvaNor.Sdk.Log>? Results { get; set; }
}
