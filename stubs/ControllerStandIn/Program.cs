/*
 * Stand-in for the I/O controller that HexStringSender sends to; the device itself is not rebuilt.
 * It listens on 127.0.0.1, port 9200 or the port given as the first argument, takes connections one
 * after another, and prints each frame it reads as one line of spaced hex. A frame is 0x01, a
 * big-endian count of the bytes after the five-byte header, FF FF, then those bytes. A login frame
 * (command 0x7E) is answered with the reply that the Test button waits for. Nothing else is done.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace HexStringSender.ControllerStandIn {
    static class Program {
        private static readonly byte[] LoginReply = { 0x01, 0x00, 0x02, 0xFF, 0xFF, 0x7D, 0x80 };

        static void Main(string[] args) {
            int port = args.Length > 0 ? Int32.Parse(args[0]) : 9200;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);

            while(true) {
                using(TcpClient client = listener.AcceptTcpClient()) {
                    NetworkStream stream = client.GetStream();
                    BinaryReader reader = new BinaryReader(stream);
                    try {
                        byte[] header;
                        while((header = reader.ReadBytes(5)).Length == 5) {
                            byte[] body = reader.ReadBytes((header[1] << 8) | header[2]);
                            Console.WriteLine(BitConverter.ToString(header.Concat(body).ToArray()).Replace('-', ' '));
                            if(body.Length > 0 && body[0] == 0x7E) {
                                stream.Write(LoginReply, 0, LoginReply.Length);
                            }
                        }
                    }
                    catch(IOException) {
                        // the program dropped the connection; wait for the next one
                    }
                }
            }
        }
    }
}
