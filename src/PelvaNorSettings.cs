/*
 * Client settings; the endpoint defaults to a local address and DryRun starts off.
 */
namespace PelvaNor.Sdk
{
    public class PelvaNorSettings
    {
        public string? ApplicationName { get; set; }
        public string PelvaNorApiEndpoint { get; set; } = "http://localhost:6510/graphql/";
        public bool DryRun { get; set; } = false;
    }
}
