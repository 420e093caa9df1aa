/*
 * Runs either as a console subnet calculator or as a host for the ping options dialog, depending
 * on whether any argument is given. With arguments, Subnet normalizes the address and prints every
 * derived form only if that step succeeds. Without arguments, Main shows the options dialog
 * modally over a host window that holds a list. On OK it prints the settings and addresses, then
 * runs the window.
 */
using System;
using System.Windows.Forms;
using BrimeDex;

namespace Example
{
    /// <summary>
    /// Plays the caller: with no argument it opens the ping options for a host window; with an
    /// address (a.b.c.d/n or "a.b.c.d mask") and an optional host count it prints the subnet answers.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // A second argument must be integer text, because Convert.ToInt32 throws on
                // anything else; zero or less skips the split.
                Subnet(args[0], args.Length > 1 ? Convert.ToInt32(args[1]) : 0);
                return;
            }
            MPingForm host = new MPingForm();
            doubleBufferListVIew list = new doubleBufferListVIew();
            list.Dock = DockStyle.Fill;
            list.View = View.List;
            host.Controls.Add(list);
            MPingOption option = new MPingOption();
            // ShowDialog blocks until the dialog closes, and the host has not been run yet, so the
            // list is filled before Application.Run first shows it.
            if (option.ShowDialog(host, host) != DialogResult.OK)
            {
                Console.WriteLine("Cancel");
                return;
            }
            Console.WriteLine("Interval=" + option.Interval + " PackSize=" + option.PackSize + " Timeout=" + option.Timeout
                + " TTL=" + option.TTL + " DontFragment=" + option.DontFragment);
            foreach (string ip in option.IpList)
            {
                Console.WriteLine(ip);
                list.Items.Add(ip);
            }
            Application.Run(host);
        }

        static void Subnet(string input, int hostCount)
        {
            SubnetCalculator calc = new SubnetCalculator();
            string address = calc.NormalizeAddressInput(input);
            Console.WriteLine("NormalizeAddressInput: " + address);
            // Both strings mark failure rather than an address: a bad octet or prefix gives
            // "error", and an address with no mask gives "false". Every later call expects the
            // normalized a.b.c.d/n form.
            if (address == "error" || address == "false")
                return;
            Console.WriteLine("NormalizeMaskInput: " + calc.NormalizeMaskInput(input));
            Console.WriteLine("GetNetworkCidr: " + calc.GetNetworkCidr(address));
            Console.WriteLine("GetBroadcastOctets: " + calc.FormatDottedAddress(calc.GetBroadcastOctets(address)));
            Console.WriteLine("GetNetworkRange: " + calc.GetNetworkRange(address)[0]);
            string[] usable = calc.GetUsableHostRange(address);
            // The second element is the host count, such as " (62)" for a /26, so it is printed
            // straight after the range.
            Console.WriteLine("GetUsableHostRange: " + usable[0] + usable[1]);
            Console.WriteLine("GetAddressClass: " + calc.GetAddressClass(address));
            Console.WriteLine("ToSpacedBits:" + calc.ToSpacedBits(address));
            Console.WriteLine("ToHexString: " + calc.ToHexString(address.Split('/')[0]));
            if (hostCount > 0)
            {
                foreach (string subnet in calc.SplitIntoSubnets(address, hostCount))
                    Console.WriteLine("SplitIntoSubnets: " + subnet);
            }
        }
    }
}
