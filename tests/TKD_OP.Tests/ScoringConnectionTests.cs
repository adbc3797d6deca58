/*
 * Checks how a ScoringConnection binds to one scoring device and relays packets to it. The first
 * sender passed to Receive is kept as ScoringIp, and the link counts as connected while
 * ReceiveTime is recent. Another address is refused until the first has been silent past 3000 ms.
 * SendResponse sends over UDP only once a device has spoken and keeps the packet for resending,
 * and an R packet from the device clears it.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace TKD_OP.Tests
{
    public class ScoringConnectionTests
    {
        [Fact]
        public void FirstDeviceLinksAndASecondIsRefusedWhileTheFirstSpeaks()
        {
            ScoringConnection connection = new ScoringConnection();
            Assert.False(connection.Connected());

            connection.Receive("127.0.0.2", "A0001");
            Assert.Equal("127.0.0.2", connection.ScoringIp);
            Assert.True(connection.Connected());

            connection.Receive("127.0.0.3", "A0001");
            Assert.Equal("127.0.0.2", connection.ScoringIp);
        }

        [Fact]
        public void ASecondDeviceTakesOverOnceTheFirstIsSilentPast3000Ms()
        {
            ScoringConnection connection = new ScoringConnection();
            connection.Receive("127.0.0.2", "A0001");
            // Winds ReceiveTime back 3001 ms, just past the 3000 ms window, instead of sleeping.
            connection.ReceiveTime -= 3001;
            Assert.False(connection.Connected());

            connection.Receive("127.0.0.3", "A0001");
            Assert.Equal("127.0.0.3", connection.ScoringIp);
            Assert.True(connection.Connected());
        }

        [Fact]
        public void AnRReplyClearsThePacketKeptForResending()
        {
            ScoringConnection connection = new ScoringConnection();
            // Data is set by hand as if S had been sent; an A packet leaves it, while an R packet
            // from the same device empties it.
            connection.Data = "S";
            connection.Receive("127.0.0.2", "A0001");
            Assert.Equal("S", connection.Data);

            connection.Receive("127.0.0.2", "R0001");
            Assert.Equal("", connection.Data);
        }

        [Fact]
        public void SendResponseSendsKeepsAndResendsThePacket()
        {
            using UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            // A five-second timeout makes Receive throw rather than hang if no packet arrives.
            listener.Client.ReceiveTimeout = 5000;
            // Binding to port 0 let the system pick a free port, which the test reads back here.
            int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
            using UdpClient sender = new UdpClient();
            ScoringConnection connection = new ScoringConnection();

            connection.SendResponse(sender, port, "S");
            // No device has spoken yet, so nothing is expected on the wire.
            Assert.Equal(0, listener.Available);

            connection.Receive("127.0.0.1", "A0001");
            connection.SendResponse(sender, port, "S");
            IPEndPoint from = null;
            Assert.Equal("S", Encoding.UTF8.GetString(listener.Receive(ref from)));
            Assert.Equal("S", connection.Data);

            // An empty packet resends the kept S.
            connection.SendResponse(sender, port, "");
            Assert.Equal("S", Encoding.UTF8.GetString(listener.Receive(ref from)));

            // R goes out as given but does not replace the kept S.
            connection.SendResponse(sender, port, "R");
            Assert.Equal("R", Encoding.UTF8.GetString(listener.Receive(ref from)));
            Assert.Equal("S", connection.Data);
        }
    }
}
