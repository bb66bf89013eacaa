/*
 * Tests for MaxPiloteDll's Client_Socket, the SxSdkDll camera calls and ZoomBox's pointer info
 * window. The socket test plays the remote device with a loopback TcpListener and checks both what
 * the client sends and what it keeps. The SX tests each open the camera through OpenCamera and
 * check the numbers the library reports. The ZoomBox test fills a control with a synthetic star
 * and moves the pointer over it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using MaxPiloteDll;
using SxSdkDll;
using Xunit;

namespace MaxPilote.Tests
{
    // The jobs of the two libraries, MaxPiloteDll and SxSdkDll (the latter on the SxUsb stand-in).
    public class LibraryTests
    {
        [Fact]
        public void ClientSocketSplitsTabAndCrLfStringsAndClearsThemOnSend()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint for
            // both connections.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Client_Socket client = new Client_Socket();
            client.Client_Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            using (TcpClient peer = server.AcceptTcpClient())
            {
                NetworkStream stream = peer.GetStream();
                // Before anything else, the client sends the six bytes "$A;2\r\n" as soon as it
                // connects.
                byte[] hello = new byte[6];
                stream.Read(hello, 0, 6);
                Assert.Equal("$A;2\r\n", Encoding.ASCII.GetString(hello));
                Assert.True(Ui.WaitFor(() => client.Actif));

                // A tab and CRLF both end a string, so this answer should yield two strings and
                // NChaine 2.
                byte[] answer = Encoding.ASCII.GetBytes("AB\tCD\r\n");
                stream.Write(answer, 0, answer.Length);
                Assert.True(Ui.WaitFor(() => client.NChaine == 2));
                Assert.Equal(new[] { "AB", "CD" }, client.Chaine.Take(2));

                // Sending clears what was received: NChaine returns to 0 and the first string
                // becomes empty.
                client.Send_Client_String("rx");
                Assert.Equal(0, client.NChaine);
                Assert.Equal("", client.Chaine[0]);
                byte[] request = new byte[2];
                stream.Read(request, 0, 2);
                Assert.Equal("rx", Encoding.ASCII.GetString(request));
                client.Client_Close();
                Assert.False(client.Actif);
            }

            // the server closes the connection: the client no longer counts as connected (a new
            // client, so the closed socket's last receive cannot clear the new connection's flag)
            client = new Client_Socket();
            client.Client_Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            // Leaving the using block closes the server's end, which is what should make Actif
            // fall at 476.
            using (TcpClient peer = server.AcceptTcpClient())
                Assert.True(Ui.WaitFor(() => client.Actif));
            Assert.True(Ui.WaitFor(() => !client.Actif));
            server.Stop();
        }

        static IntPtr OpenCamera()
        {
            // sxOpen fills the array with handles and returns how many it found; exactly one
            // camera is expected, and its handle is the first entry.
            IntPtr[] handles = new IntPtr[20];
            Assert.Equal(1, SxSDKAccess.sxOpen(handles));
            return handles[0];
        }

        [Fact]
        public void SxReadInfoPackDescribesTheCamera()
        {
            sxInfoPack info = sxInfo.readInfoPack(OpenCamera());
            Assert.Equal("H9", info.cameraName);
            Assert.Equal(1392, info.imageWidth);
            Assert.Equal(1040, info.imageHeight);
            Assert.True(info.hasCooler && info.hasShutter && info.hasGuider && info.hasStar2K);
            Assert.False(info.hasEEProm);
            Assert.Equal(1, info.upperFirmwareVersion);
            Assert.Equal(42, info.buildNumber);
        }

        [Fact]
        public void SxMakeImageGrowsWithExposureTimeAndFillsTheBinnedFrame()
        {
            sxExposurePack pack = new sxExposurePack();
            pack.camHandle = OpenCamera();
            // The 100x100 window is centred on the 1392x1040 sensor: 646 + 50 = 696 = 1392 / 2,
            // and 470 + 50 = 520 = 1040 / 2.
            pack.xOffset = 646;
            pack.yOffset = 470;
            pack.imageWidth = 100;
            pack.imageHeight = 100;
            pack.xBin = 1;
            pack.yBin = 1;
            short[] shortFrame = new short[10000], longFrame = new short[10000];
            pack.exposureTime = 100;
            sxImage.makeImage(pack, ref shortFrame);
            pack.exposureTime = 1000;
            sxImage.makeImage(pack, ref longFrame);
            // Pixels are cast to ushort because values over 32767 arrive as negative shorts. The
            // brightest pixel is expected at (50, 50), the window's centre, index 50 * 100 + 50.
            Assert.True(longFrame.Average(p => (ushort)p) > shortFrame.Average(p => (ushort)p));
            Assert.Equal(longFrame.Max(p => (ushort)p), (ushort)longFrame[50 * 100 + 50]);

            // binned 2x2, the frame holds a quarter of the pixels, all read
            pack.xBin = 2;
            pack.yBin = 2;
            // 2x2 binning of the 100x100 window gives 50 x 50 = 2500 values.
            short[] binned = new short[50 * 50];
            sxImage.makeImage(pack, ref binned);
            Assert.True(binned.All(p => (ushort)p >= 1000));
        }

        [Fact]
        public void SxCoolerAndSerialPort()
        {
            IntPtr cam = OpenCamera();
            bool state = false;
            int temperature = 0;
            // The first call turns the cooler on with set point 2630. After 300 ms, the second
            // call must report a temperature between 2630 and 2929.
            sxUtilities.cooler(cam, true, 2630, ref state, ref temperature);
            Assert.True(state);
            System.Threading.Thread.Sleep(300);
            sxUtilities.cooler(cam, true, 2630, ref state, ref temperature);
            Assert.InRange(temperature, 2630, 2929);

            byte[] sent = Encoding.ASCII.GetBytes("PING"), received = new byte[8];
            // Both calls return the byte count: four sent, and four read back into the eight-byte
            // buffer.
            Assert.Equal(4u, sxSerialPort.sendSerialData(cam, 0, 0, 0, 4, ref sent));
            Assert.Equal(4u, sxSerialPort.receiveSerialData(cam, 0, 0, 8, ref received));
            Assert.Equal("PING", Encoding.ASCII.GetString(received, 0, 4));
        }

        [Fact]
        public void ZoomBoxInfoShowsStatisticsAndFwhmOfTheStarUnderThePointer()
        {
            const int size = 200;
            int[,] pixels = new int[size, size];
            Bitmap picture = new Bitmap(size, size);
            for (int x = 0; x < size; x++)
                for (int y = 0; y < size; y++)
                {
                    // A Gaussian star of sigma 2 (exp(-r²/8)) peaks at 21000 over a floor of 1000.
                    // Its FWHM is 2·√(2 ln 2)·2 ≈ 4.71, inside the asserted 3.5 to 6.0. Far from
                    // the centre, the term truncates to 0, which gives the minimum of 1000.
                    double r2 = (x - 100) * (x - 100) + (y - 100) * (y - 100);
                    pixels[x, y] = 1000 + (int)(20000 * Math.Exp(-r2 / 8.0));
                }
            using (Form form = new Form())
            {
                ZoomBox box = new ZoomBox();
                box.Dock = DockStyle.Fill;
                form.ClientSize = new Size(400, 400);
                form.Controls.Add(box);
                form.Show();
                box.pixelImage = pixels;
                box.SX = size;
                box.SY = size;
                // The bitmap stays blank, so the statistics checked below can only come from
                // pixelImage.
                box.Picture = picture;
                box.View_Info = true;
                Control picBox = Ui.Find<PictureBox>(box, "PicBox");
                Ui.Raise(picBox, "OnMouseEnter", EventArgs.Empty);
                // Entering the picture box must open exactly one Info window.
                Form info = Application.OpenForms.OfType<Info>().Single();
                Point origin = box.m_Origin;
                // 100.5 is the middle of pixel 100; scaling it and the view's origin by the zoom
                // factor gives the point on the control.
                Point star = new Point((int)(100.5 * box.m_ZoomFactor) - (int)(origin.X * box.m_ZoomFactor),
                    (int)(100.5 * box.m_ZoomFactor) - (int)(origin.Y * box.m_ZoomFactor));
                Ui.Pointer(picBox, star);
                Assert.Equal("X:100 , Y:100", Ui.Find<Label>(info, "LPosition").Text);
                Assert.Equal("Max : 21000", Ui.Find<Label>(info, "LMaxi").Text);
                Assert.Equal("Min : 1000", Ui.Find<Label>(info, "LMini").Text);
                Assert.True(Ui.Find<Label>(info, "LfwhmX").Visible);
                double fwhm = double.Parse(Ui.Find<Label>(info, "LfwhmX").Text.Split(':')[1]);
                Assert.InRange(fwhm, 3.5, 6.0);

                // At (5, 5) there is no star, so the FWHM label hides.
                Ui.Pointer(picBox, new Point(5, 5));
                Assert.False(Ui.Find<Label>(info, "LfwhmX").Visible);
                // Leaving the picture box closes the Info window.
                Ui.Raise(picBox, "OnMouseLeave", EventArgs.Empty);
                Assert.Empty(Application.OpenForms.OfType<Info>());
            }
        }
    }
}
