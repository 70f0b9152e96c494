/*
 * Hosts one shared PersonStatusService instance over basic HTTP at the first argument or a
 * localhost default until Enter is pressed.
 */
using System;
using System.ServiceModel;
using DRARIVEL.PersonStatusService.Contracts.ServiceContracts;

namespace DRARIVEL.PersonStatusService
{
    public static class Program
    {
        public static ServiceHost OpenHost(string address)
        {
            var host = new ServiceHost(new PersonStatusService(), new Uri(address));
            // The empty relative address puts the endpoint at the base address itself.
            host.AddServiceEndpoint(typeof(IPersonStatusService), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            var host = OpenHost(args.Length > 0 ? args[0] : "http://localhost:8733/PersonStatusService");
            Console.WriteLine("PersonStatusService listens at " + host.BaseAddresses[0] + "; press Enter to stop.");
            Console.ReadLine();
            host.Close();
        }
    }
}
