/*
 * Stand-in for the devices that the MaxPilote page reaches over TCP (MaxPiloteDll.Client_Socket):
 * the SQM-LE sky-quality meter, Carte du Ciel's server and PHD Guiding's server, each listening on
 * loopback until the program is stopped.
 *   NetDevices.exe [SQM-LE port [Carte du Ciel port [PHD Guiding port]]]   (default 10001 3292 4300)
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NetDevices
{
    static class Program
    {
        static void Main(string[] args)
        {
            int[] ports = { 10001, 3292, 4300 };
            for (int i = 0; i < args.Length && i < ports.Length; i++)
                ports[i] = int.Parse(args[i]);
            Listen(ports[0], Sqm);
            Listen(ports[1], CarteDuCiel);
            Listen(ports[2], Phd);
            Console.WriteLine("SQM-LE on " + ports[0] + ", Carte du Ciel on " + ports[1] + ", PHD Guiding on " + ports[2]);
            Thread.Sleep(Timeout.Infinite);
        }

        static void Listen(int port, Action<NetworkStream> device)
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, port);
            server.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = server.AcceptTcpClient();
                    new Thread(() =>
                    {
                        using (client)
                            try { device(client.GetStream()); } catch (IOException) { }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        static void Send(NetworkStream stream, string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
        }

        // Each "rx" gets a reading; the sky brightness (mag/arcsec²) is sqm= in weather.txt of the current folder, else 21.00.
        static void Sqm(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            for (string line; (line = reader.ReadLine()) != null; )
                if (line == "rx")
                    Send(stream, string.Format(CultureInfo.InvariantCulture, "r, {0:00.00}m,0000005915Hz,0000000000c,0000000.000s, 010.0C", SkyBrightness()));
        }

        static double SkyBrightness()
        {
            if (File.Exists("weather.txt"))
                foreach (string line in File.ReadAllLines("weather.txt"))
                    if (line.StartsWith("sqm="))
                        return double.Parse(line.Substring(4), CultureInfo.InvariantCulture);
            return 21.0;
        }

        // Every command line is acknowledged.
        static void CarteDuCiel(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            while (reader.ReadLine() != null)
                Send(stream, "OK!");
        }

        // Every command byte gets a one-byte answer.
        static void Phd(NetworkStream stream)
        {
            while (stream.ReadByte() >= 0)
                stream.WriteByte(0);
        }
    }
}
