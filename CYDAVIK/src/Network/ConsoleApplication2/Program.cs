/*
 * Console traceroute: resolves the target (the first argument, else a default host), then sends
 * pings with a time-to-live growing from 1 to 30, printing each hop's address, reverse-DNS name
 * and a round-trip time. It stops early once a hop's address equals the target's, and waits for
 * Enter before exiting.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace CYDAVIK.Network.ConsoleApplication2
{
    class Program
    {
        static void Main(string[] args)
        {
            string destination = args.Length > 0 ? args[0] : "www.google.com";
            Console.WriteLine("Tracing route to {0}", destination);
            // Only the first resolved address is traced; a name that fails to resolve throws here
            // and ends the program.
            IPAddress address = Dns.GetHostEntry(destination).AddressList[0];

            Ping ping = new Ping();

            int maxHops = 30;
            for (int i = 1; i <= maxHops; i++)
            {
                byte[] data = new byte[256];

                // A TTL of i makes the packet expire at hop i, so the reply comes from that
                // router; the timeout is 3000 ms and don't-fragment is set.
                PingReply reply = ping.Send(address, 3000, data, new PingOptions(i, true));
                if (reply.Address == null)
                {
                    Console.WriteLine("*");
                }
                else
                {
                    string name;
                    try
                    {
                        name = Dns.Resolve(reply.Address.ToString()).HostName.ToString();
                    }
                    catch (Exception)
                    {
                        name = "";
                    }                    
                    
                    // The time printed comes from this second, unrestricted ping to the hop, not
                    // from the TTL-limited probe.
                    PingReply reply2 = ping.Send(reply.Address);

                    Console.WriteLine("{0} {1} {2}ms", reply.Address.ToString(), name, reply2.RoundtripTime);

                    if (reply.Address.ToString() == address.ToString())
                    {
                        break;
                    }
                }
            }
            Console.WriteLine("Press return to exit");
            Console.ReadLine();
        }
    }
}
