/*
 * Maintains one TCP client connection: it connects asynchronously, sends the ASCII greeting
 * "$A;2\r\n" once connected, and then keeps a receive loop running. Incoming bytes are gathered
 * into a line buffer and cut at tab or line-feed into strings stored in the 100-slot ring Chaine,
 * with NChaine as the next write index. Each send method first empties that ring and resets
 * NChaine, so replies to the latest message start at index 0. MText and Actif report connection
 * state back to the caller.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace MaxPiloteDll
{
    public class Client_Socket
    {
        public Socket clientSocket; //The main client socket

        public string MText;
        public byte Status;
        /// <summary>
        /// Receive buffer reused by every BeginReceive; OnReceive copies its contents out and
        /// clears it before the next receive.
        /// </summary>
        byte[] byteData = new byte[1024];
        byte[] Trame = new byte[20000];
        /// <summary>
        /// Completed strings; after slot 99 is written NChaine wraps to 0 and older entries are
        /// overwritten.
        /// </summary>
        public string[] Chaine = new string[100];
        /// <summary>
        /// Number of bytes in the current unfinished line held in Trame.
        /// </summary>
        int Ptr_Trame=0;
        public int NChaine = 0;
        public bool Actif=false;
        /// <summary>
        /// Does nothing if a connected socket already exists; otherwise it closes any stale socket
        /// and starts an asynchronous connect whose outcome arrives later in OnConnect. A malformed
        /// ADIP makes IPAddress.Parse throw, which the catch reports in MText with the exception
        /// text.
        /// </summary>
        public void Client_Connect(string ADIP, int port)
        {
            try
            {
                //We are using TCP sockets
                if ((clientSocket == null) || (clientSocket.Connected == false))
                {

                    MText = "Connecting...";
                    if (clientSocket != null) clientSocket.Close();
                    clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    IPAddress ipAddress = IPAddress.Parse(ADIP);
                    IPEndPoint ipEndPoint = new IPEndPoint(ipAddress, port);

                    clientSocket.BeginConnect(ipEndPoint, new AsyncCallback(OnConnect), null);
                }


            }
            catch (Exception ex)
            {
                MText = "Server Connect failed!" + ex;
                Actif = false;
            }
        }
        public void Client_Close()
        {
            if (clientSocket != null)
            {
                Actif = false;
                
                // Shutdown is called only on a connected socket, because on an unconnected one it
                // throws.
                if (clientSocket.Connected == true) clientSocket.Shutdown(SocketShutdown.Both);
                clientSocket.Close();  
            }
        }

        void OnConnect(IAsyncResult ar)
        {
            try
            {

                // EndConnect throws if the connection failed, so the catch sets MText and skips
                // both the greeting and the receive loop.
                clientSocket.EndConnect(ar);
                byte[] byData = System.Text.Encoding.ASCII.GetBytes("$A;2\r\n");
                clientSocket.BeginSend(byData, 0, byData.Length, SocketFlags.None, new AsyncCallback(OnSend), null);
                Actif = true;


                MText = "Connected succesfull...";
                // Starts the receive loop; each OnReceive issues the next BeginReceive, so one
                // receive is pending at a time.
                clientSocket.BeginReceive(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(OnReceive), null);
            }
            catch
            {
                MText = "Server Connect failed!";
            }
        }
        void OnReceive(IAsyncResult ar)
        {
            try
            {
                int size;
                size=clientSocket.EndReceive(ar);
                // zero bytes: the server closed the connection
                if (size == 0)
                {
                    Actif = false;
                    clientSocket.Close();
                    return;
                }
                for (int nn = 0; nn < size; nn++)
                {

                    Trame[Ptr_Trame++] = byteData[nn];
                    // If more than 70 bytes arrive without a separator, the partial line is
                    // discarded; the 71st byte is cleared along with it.
                    if (Ptr_Trame > 70)
                    {
                        Array.Clear(Trame, 0, Trame.Length);
                        Ptr_Trame = 0;
                    }
                    // A separator arriving as the first byte of a line leaves Ptr_Trame at 1 and
                    // is kept as data rather than ending a string.
                    if (Ptr_Trame > 1)
                        if (Trame[Ptr_Trame-1] == '\t')
                        {
                            Trame[Ptr_Trame - 1] = (byte)'\0';
                            string str = Encoding.ASCII.GetString(Trame, 0, Ptr_Trame-1);
                              Chaine[NChaine++] = str;
                              if (NChaine == 100) NChaine = 0;
                            Array.Clear(Trame, 0, Trame.Length);
                            Ptr_Trame = 0;
                        }
                    // A line-feed ending drops the last two bytes, expecting "\r\n": "OK\r\n"
                    // gives Ptr_Trame 4 and stores "OK".
                    if (Ptr_Trame > 1)
                        if (Trame[Ptr_Trame - 1] == '\n')
                        {
                            Trame[Ptr_Trame- 2] = (byte)'\0';
                            string str = Encoding.ASCII.GetString(Trame, 0, Ptr_Trame-2);
                            Chaine[NChaine++] = str;
                            if (NChaine == 100) NChaine = 0;
                            Array.Clear(Trame, 0, Trame.Length);
                            Ptr_Trame = 0;
                        }
                  
                    byteData[nn] = 0;



                }
                Array.Clear(byteData, 0, byteData.Length);
               

                // Re-arms the loop only after the whole chunk has been split, so chunks are
                // processed in arrival order.
                clientSocket.BeginReceive(byteData, 0, byteData.Length, SocketFlags.None,new AsyncCallback(OnReceive), null);
            }
            catch
            {
                // Any error ends the loop, because no further BeginReceive is issued.
                Actif = false;
            }

        }
        public void Send_Client_Byte(byte[] message)
        {

            // Clearing the ring before sending lets the caller read the answer from Chaine[0]
            // onward.
            NChaine = 0;
            for (int n = 0; n < 100; n++)
                Chaine[n] = "";
            if ((clientSocket != null) && (clientSocket.Connected == true))
            {
                try
                {
                    clientSocket.BeginSend(message, 0, message.Length, SocketFlags.None, new AsyncCallback(OnSend), null);
                   
                }
                catch
                {
                    MText = "Send Message Failed!";
                }
            }
        }
        public void Send_Client_Byte(byte c)
        {
            NChaine = 0;
            for (int n = 0; n < 100; n++)
                Chaine[n] = "";


            if ((clientSocket != null) && (clientSocket.Connected == true))
            {
                try
                {
                    byte[] Data = new byte[2];
                    Data[0] = c;
                    // Only the first byte of the two-byte array is sent.
                    clientSocket.BeginSend(Data, 0, 1, SocketFlags.None, new AsyncCallback(OnSend), null);

                }
                catch
                {
                    MText = "Send Message Failed!";
                }
            }
        }
        public void Send_Client_String(string message)
        {
            NChaine = 0;
            for (int n = 0; n < 100; n++)
                Chaine[n] = "";
            if ((clientSocket != null) && (clientSocket.Connected == true))
            {
                try
                {
                    Byte[] byData = System.Text.Encoding.ASCII.GetBytes(message);
                    clientSocket.BeginSend(byData, 0, byData.Length, SocketFlags.None, new AsyncCallback(OnSend), null);

                }
                catch
                {
                    MText = "Send Message Failed!";
                }
            }
        }
        /// <summary>
        /// Completes a send; errors are swallowed, so a failed send is not reported in MText.
        /// </summary>
        void OnSend(IAsyncResult ar)
        {
            try
            {
                clientSocket.EndSend(ar);
            }
            catch
            {
            }
        }
    }
}
