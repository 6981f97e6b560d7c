/*
 * Carries the log returned by each log mutation, one nullable property per field.
 */
namespace PelvaNor.Sdk;

public class LogMutations
{
    public PelvaNor.Sdk.Log? CreateLog { get; set; }

    public PelvaNor.Sdk.Log? UpdateLogStatus { get; set; }
}
