/*
 * Runs Form1's network paths against a TCP peer that takes the controller's place on the loopback
 * address, port 9200. Each ControllerPeer starts listening before the test clicks, serves one
 * connection on a pool thread, and collects the frames it reads. Tests then wait for those frames
 * either until the connection closes or until a given count has arrived. The sends are triggered
 * on the UI thread by PerformClick or by invoking Form1's private handlers. The received frames
 * are compared with the packets Form1 shows or with packets the test builds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace HexStringSender.Tests {
    /// <summary>
    /// A peer in the controller's place on 127.0.0.1:9200 for one connection: it records every
    /// frame it reads as spaced hex and answers a login frame with 01 00 02 FF FF 7D 80, or, given
    /// silentMilliseconds, stays silent that long after the login and then closes the connection.
    /// </summary>
    sealed class ControllerPeer : IDisposable {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 9200);
        private readonly List<string> frames = new List<string>();
        private readonly Task task;
        private readonly int silentMilliseconds;
        private TcpClient client;

        public ControllerPeer(int silentMilliseconds = -1) {
            this.silentMilliseconds = silentMilliseconds;
            // ReuseAddress lets the next peer bind port 9200 right after the previous one stopped,
            // even while the old socket may still linger in TIME_WAIT.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            // Serving on a pool thread keeps the peer answering while the UI thread runs Form1's
            // send code.
            task = Task.Run(() => Serve());
        }

        private void Serve() {
            // Only one connection is accepted per peer.
            client = listener.AcceptTcpClient();
            // The 15-second read timeout turns a connection the program leaves silent into an
            // IOException that ends this task, instead of a read that never returns.
            client.ReceiveTimeout = 15000;
            NetworkStream stream = client.GetStream();
            BinaryReader reader = new BinaryReader(stream);
            byte[] header;
            // ReadBytes returns fewer than five bytes once the program closes its end, which ends
            // the loop and the task.
            while((header = reader.ReadBytes(5)).Length == 5) {
                byte[] body = reader.ReadBytes((header[1] << 8) | header[2]);
                lock(frames) {
                    frames.Add(BitConverter.ToString(header.Concat(body).ToArray()).Replace('-', ' '));
                }
                if(body[0] == 0x7E) {
                    if(silentMilliseconds >= 0) {
                        Thread.Sleep(silentMilliseconds);
                        client.Close();
                        return;
                    }
                    stream.Write(new byte[] { 0x01, 0x00, 0x02, 0xFF, 0xFF, 0x7D, 0x80 }, 0, 7);
                }
            }
        }

        /// <summary>
        /// The frames read once the program has closed the connection.
        /// </summary>
        public string[] Frames() {
            // The task ends only when the connection closes or the read times out, so waiting for
            // it means every frame has been read. Twenty seconds covers the 15-second read
            // timeout.
            Assert.True(task.Wait(20000));
            return frames.ToArray();
        }

        /// <summary>
        /// The frames read once count of them have come, on a connection the program keeps open.
        /// </summary>
        public string[] Frames(int count) {
            DateTime deadline = DateTime.Now.AddSeconds(20);
            // This polls rather than waiting on the task, because the connection stays open here
            // and the task never ends. After 20 seconds it returns whatever has arrived, so a
            // shortfall fails the caller's comparison.
            while(frames.Count < count && DateTime.Now < deadline) {
                Thread.Sleep(50);
            }
            lock(frames) {
                return frames.ToArray();
            }
        }

        public void Dispose() {
            // Stopping the listener frees the port for the next peer, and closing the client ends
            // the connection if the program has not.
            listener.Stop();
            if(client != null) {
                client.Close();
            }
        }
    }

    public class SendTests : Form1TestBase {
        /// <summary>
        /// The default login: count 0D is thirteen bytes, 7E and then two fields, each a length
        /// byte 05 followed by five ASCII bytes.
        /// </summary>
        private const string Login = "01 00 0D FF FF 7E 05 6A 6E 69 6F 72 05 6A 6E 69 6F 72";

        private void Connect() {
            Find<TextBox>("ipAddressControl1").Text = "127.0.0.1";
        }

        [Fact]
        public void TestButtonIsEnabledOnlyForAnAddress() {
            Assert.False(Find<Button>("btnTest").Enabled);
            Connect();
            Assert.True(Find<Button>("btnTest").Enabled);
            Find<TextBox>("ipAddressControl1").Text = "0.0.0.0";
            Assert.False(Find<Button>("btnTest").Enabled);
        }

        [Fact]
        public void TestSendsTheShownPacketAfterAnOptionalLogin() {
            Connect();
            Select("Close Output");
            string packet = PickChannel(3);

            using(ControllerPeer peer = new ControllerPeer()) {
                Find<Button>("btnTest").PerformClick();
                // chkLoginRequired starts checked, so the login frame precedes the command packet.
                // Frames() returns once the program closes the connection.
                Assert.Equal(new[] { Login, packet }, peer.Frames());
            }

            Find<CheckBox>("chkLoginRequired").Checked = false;
            using(ControllerPeer peer = new ControllerPeer()) {
                Find<Button>("btnTest").PerformClick();
                Assert.Equal(new[] { packet }, peer.Frames());
            }
        }

        [Fact]
        public void TestWithNoControllerShowsTheMessageAndEnablesTheForm() {
            Connect();
            Select("Open Output");
            string caption = null;
            WhenShown<Form>(shown => {
                caption = shown.Text;
                shown.Close();
            });

            // No peer listens on port 9200, so the connection fails. The WhenShown action records
            // the caption of the modal error form and closes it so the click can return.
            Find<Button>("btnTest").PerformClick();

            Assert.Equal("Unable to send command", caption);
            Assert.True(form.Enabled);
        }

        [Fact]
        public void TestShowsTheMessageWhenTheLoginGetsNoReply() {
            Connect();
            Select("Open Output");
            // The connection is closed at once, then held silent past the 15-second read timeout.
            foreach(int silence in new[] { 0, 25000 }) {
                string caption = null;
                WhenShown<Form>(shown => {
                    caption = shown.Text;
                    shown.Close();
                });
                DateTime start = DateTime.Now;

                // Disposing the peer after the click returns stops the listener. With a silence of
                // 25000, the peer's task is still sleeping, so the program must have given up on
                // its own within the 20 seconds checked below.
                using(ControllerPeer peer = new ControllerPeer(silence)) {
                    Find<Button>("btnTest").PerformClick();
                }

                Assert.Equal("Unable to send command", caption);
                Assert.InRange((DateTime.Now - start).TotalSeconds, 0, 20);
                Assert.True(form.Enabled);
            }
        }

        [Fact]
        public void Button2ThenTimerSendsLoginAnalogPercentAndPulse() {
            Connect();
            using(ControllerPeer peer = new ControllerPeer()) {
                Invoke(form, "button2_Click", form, EventArgs.Empty);
                // The minute is read before and after the tick, so the expected analog frame still
                // matches if the minute rolls over during timer1_Tick.
                int minute = DateTime.Now.Minute;
                Invoke(form, "timer1_Tick", form, EventArgs.Empty);
                string[] analog = { Analog(minute), Analog(DateTime.Now.Minute) };

                // These handlers leave the connection open, so the frames are awaited by count.
                string[] frames = peer.Frames(3);

                Assert.Equal(3, frames.Length);
                Assert.Equal(Login, frames[0]);
                Assert.Contains(frames[1], analog);
                // The last frame pulses channel 1 for 1000 ms, 00 00 03 E8.
                Assert.Equal("01 00 08 FF FF 0A 06 00 01 00 00 03 E8", frames[2]);
                // Form1 also lists each frame it sent in the hex box, each one followed by CRLF.
                Assert.Equal(string.Join("", frames.Select(f => f + "\r\n")), Find<TextBox>("txtHexString").Text);
            }
        }

        /// <summary>
        /// The 4-20 mA frame on channel 1 for the percent that the minute gives on the hourly curve.
        /// </summary>
        private static string Analog(int minute) {
            // The percent follows a cosine over the hour: minute 0 gives cos(-π) = -1 and 0%,
            // minute 15 gives 50%, and minute 30 gives cos(0) = 1 and 100%. The cast truncates
            // toward zero.
            int percent = (int) ((Math.Cos(minute / 30.0 * Math.PI - Math.PI) + 1) * 50);
            // BitConverter uses the host's byte order; reversing puts the most significant byte
            // first on a little-endian host, matching the frame's big-endian double.
            byte[] value = BitConverter.GetBytes((double) percent).Reverse().ToArray();
            return "01 00 0B FF FF 1F FE 01 " + BitConverter.ToString(value).Replace('-', ' ');
        }

        [Fact]
        public void Button1RunsItsScriptInOrder() {
            // Login comes first, then all sixteen outputs are set off by channel mask FFFF with
            // state mask 0000.
            List<string> expected = new List<string> { Login, "01 00 06 FF FF 0A 0A FF FF 00 00" };
            for(int channel = 1; channel <= 16; channel++) {
                // Next, each channel in turn is pulsed for 1000 ms.
                expected.Add(String.Format("01 00 08 FF FF 0A 06 00 {0:X2} 00 00 03 E8", channel));
            }
            for(int action = 1; action <= 2; action++) {
                for(int channel = 1; channel <= 16; channel++) {
                    // Action 01 closes and 02 opens each channel, with all the closes sent before
                    // all the opens.
                    expected.Add(String.Format("01 00 04 FF FF 0A {0:X2} 00 {1:X2}", action, channel));
                }
            }
            // Four Set Output Block frames follow, each giving the channel mask then the state
            // mask: 5555 with FFFF, AAAA with AAAA, FFFF with 0000, and FFFF with FFFF.
            expected.Add("01 00 06 FF FF 0A 0A 55 55 FF FF");
            expected.Add("01 00 06 FF FF 0A 0A AA AA AA AA");
            expected.Add("01 00 06 FF FF 0A 0A FF FF 00 00");
            expected.Add("01 00 06 FF FF 0A 0A FF FF FF FF");
            for(int channel = 1; channel <= 16; channel++) {
                // The script ends by toggling each channel in turn.
                expected.Add(String.Format("01 00 04 FF FF 0A 03 00 {0:X2}", channel));
            }
            Connect();

            using(ControllerPeer peer = new ControllerPeer()) {
                Invoke(form, "button1_Click", form, EventArgs.Empty);

                // Seventy frames in all, 1 + 1 + 16 + 32 + 4 + 16, and Equal also checks their
                // order.
                Assert.Equal(expected, peer.Frames(expected.Count));
            }
        }
    }
}
