// Example: adds the mappings given as pairs of SIP URI and name, lists them,
// prints their call flow information over the last hour, and removes them again.
namespace SYRIVO.Sdk.InboundCallFlowCapability.Example {
    using System;
    using System.Collections.ObjectModel;


    /// <summary>
    /// Reads args as pairs of destination URI and name; the loop condition i + 1 &lt; args.Length
    /// drops an unpaired last argument, so five arguments give two mappings from args[0] to args[3]
    /// and ignore args[4].
    /// </summary>
    public static class Program
    {

        public static int Main(string[] args)
        {
            try
            {
                InboundCallFlowManager manager = new InboundCallFlowManager();
                Collection<string> destinationUris = new Collection<string>();
                for (int i = 0; i + 1 < args.Length; i += 2)
                {
                    Console.WriteLine("add " + args[i] + ": " + manager.AddInboundCallMapping(args[i], args[i + 1]));
                    // The URI is recorded only after its add has returned, and the later query and
                    // removal steps use exactly these recorded URIs.
                    destinationUris.Add(args[i]);
                }
                foreach (InboundCallMapping mapping in manager.ListInboundCallMappings())
                {
                    Console.WriteLine("mapping " + mapping.DestinationUri + ": " + mapping.Name);
                }
                // The last argument is the time window in minutes, so 60 asks about the last hour.
                Console.WriteLine("call flow information: " + manager.GetCallFlowInformations(destinationUris, 60));
                foreach (string destinationUri in destinationUris)
                {
                    Console.WriteLine("remove " + destinationUri + ": " + manager.RemoveInboundCallMapping(destinationUri));
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, including a refused argument, ends the run here with exit code 1,
                // so mappings added before it are left in place.
                Console.WriteLine("refused: " + ex.Message);
                return 1;
            }
        }
    }
}
