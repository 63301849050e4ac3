/*
 * Checks the byte layout of the DAG stream coding and the connection behavior built on it. Reader
 * copies what a DAGformatter or DAGstream wrote into a fresh DAGdeformatter, which the tests read
 * back field by field or through the matching Decode method. The later tests start EngineServer
 * instances on free ports to drive WinRequestor through a handshake, a closed connection and a
 * reconnect, and point RetroConnect at a port with nothing listening.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using DAGns_DAG;
using engine;
using Xunit;

namespace restore.Tests
{
    public class WireTests
    {
        /// <summary>
        /// Copies only the used bytes and rewinds, so reading starts at the first written byte.
        /// </summary>
        static DAGdeformatter Reader(DAGstream written)
        {
            DAGdeformatter d = new DAGdeformatter();
            d.Write(written.Buffer().buffer, 0, written.Used());
            d.Rewind();
            return d;
        }

        [Fact]
        public void IntegerCarriesSignAndLength()
        {
            DAGformatter f = new DAGformatter();
            f.Encode_integer(-300);
            f.Encode_integer(0);
            f.Encode_integer(long.MaxValue);
            DAGdeformatter d = Reader(f);
            // An integer is a signed 32-bit length whose sign is the value's sign, followed by the
            // magnitude's bytes, low byte first. The magnitude of -300 is 0x012C, so the length is
            // -2 and the bytes are 0x2C, 0x01. Zero is a length of 0 with no bytes after it.
            Assert.Equal(-2, d.ReadInt32());
            Assert.Equal(0x2C, d.ReadInt8());
            Assert.Equal(0x01, d.ReadInt8());
            Assert.Equal(0, d.ReadInt32());
            // long.MaxValue fills eight bytes and reads back whole; rewinding then decodes the
            // first value again.
            Assert.Equal(long.MaxValue, (long)d.Decode_integer());
            d.Rewind();
            Assert.Equal(-300L, (long)d.Decode_integer());

            DAGformatter big = new DAGformatter();
            // A length of 9 claims more bytes than a long holds, and decoding it throws.
            big.WriteInt32(9);
            Assert.Throws<Exception>(() => Reader(big).Decode_integer());
        }

        [Fact]
        public void StringsAreBigEndianWhicheverRunsFirst()
        {
            // a process that reads a string before it writes one
            typeof(DAGstream).GetField("uniEncoder", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // With the static encoder cleared, this read is its first use in the process, and it
            // must still take the units high byte first.
            DAGstream s = new DAGstream();
            s.WriteInt8(2); s.WriteInt32(2); s.WriteInt32(0);
            // The characters follow as 16-bit units high byte first: 0x004F and 0x20AC decode to
            // 'O' and U+20AC.
            s.WriteInt8(0); s.WriteInt8((byte)'O'); s.WriteInt8(0x20); s.WriteInt8(0xAC);
            Assert.Equal("O\u20AC", (string)Reader(s).Decode_string());

            DAGformatter f = new DAGformatter();
            // Encoding writes the same leading byte, the character count 2, a 0, and then one
            // 16-bit unit per character.
            f.Encode_string("Zü");
            DAGdeformatter d = Reader(f);
            Assert.Equal(2, d.ReadInt8());
            Assert.Equal(2, d.ReadInt32());
            Assert.Equal(0, d.ReadInt32());
            Assert.Equal('Z', d.ReadInt16());
            Assert.Equal('ü', d.ReadInt16());
        }

        [Fact]
        public void DatesTravelAsFileTimes()
        {
            DateTime when = new DateTime(2026, 12, 18, 10, 30, 0, DateTimeKind.Local);
            DAGformatter f = new DAGformatter();
            // The date goes out as the 64-bit file time of the local value and decodes back to an
            // equal DateTime.
            f.Encode_date(when);
            DAGdeformatter d = Reader(f);
            Assert.Equal(when.ToFileTime(), d.PeekInt64());
            Assert.Equal(when, (DateTime)d.Decode_date());
        }

        [Fact]
        public void HandshakeAcceptsRejectsAndFails()
        {
            DAGformatter f = new DAGformatter();
            f.WriteHandshake(77, DAGeCoderConstants.DAGkCoderInitOpRespondAccept);
            // A handshake is a fixed 64-byte block carrying the opcode and the id; reading it
            // consumes all 64 bytes.
            Assert.Equal(64, f.Used());
            long id;
            DAGdeformatter d = Reader(f);
            Assert.Equal(DAGeCoderConstants.DAGkCoderInitOpRespondAccept, d.ReadHandshake(out id));
            Assert.Equal(77, id);
            Assert.Equal(64, d.Mark());

            byte[] bytes = (byte[])Reader(f).Buffer().buffer.Clone();
            // Raising the receiver's maximum version makes the reader reject. A wrong first byte,
            // or a block cut to 32 bytes, makes it fail instead.
            bytes[11] = 2;                       // receiver max version 258
            DAGdeformatter newer = new DAGdeformatter();
            newer.Write(bytes, 0, 64); newer.Rewind();
            Assert.Equal(DAGeCoderConstants.DAGkCoderInitOpRespondReject, newer.ReadHandshake(out id));

            bytes[0] = 0;                        // not the signature
            DAGdeformatter foreign = new DAGdeformatter();
            foreign.Write(bytes, 0, 64); foreign.Rewind();
            Assert.Equal(DAGeCoderConstants.DAGkCoderInitOpFail, foreign.ReadHandshake(out id));

            DAGdeformatter shortOne = new DAGdeformatter();
            shortOne.Write(bytes, 0, 32); shortOne.Rewind();
            Assert.Equal(DAGeCoderConstants.DAGkCoderInitOpFail, shortOne.ReadHandshake(out id));
        }

        [Fact]
        public void ReadsPastTheEndFaultAndKeepTheMark()
        {
            DAGstream s = new DAGstream();
            s.WriteInt8(1); s.WriteInt8(2);
            s.Rewind();
            // A read that runs past the written bytes throws and leaves the mark where it was, so
            // the failed read consumes nothing.
            Assert.Throws<Exception>(() => s.ReadInt32());
            Assert.Equal(0, s.Mark());

            DAGformatter f = new DAGformatter();
            // A string whose count claims 50 characters, with none following, throws too.
            f.WriteInt8(2); f.WriteInt32(50); f.WriteInt32(0);
            Assert.Throws<Exception>(() => Reader(f).Decode_string());
        }

        [Fact]
        public void StreamCopiesKeepWhatLiesPastTheMark()
        {
            DAGstream s = new DAGstream();
            s.WriteInt32(7); s.WriteInt32(9);
            s.Rewind();
            // The copy holds all 8 written bytes even though the source was rewound to 0, and it
            // reads them from its own start.
            DAGstream copy = new DAGstream(s);
            Assert.Equal(8, copy.Used());
            Assert.Equal(7, copy.ReadInt32());
            Assert.Equal(9, copy.ReadInt32());
        }

        [Fact]
        public void TimerCountsPastItsFirstMinutes()
        {
            DAGTimer t = new DAGTimer();
            // Moving the start 300 seconds back checks that five minutes and more are reported in
            // full, from 300000 ms up.
            t.m_start -= 300 * TimeSpan.TicksPerSecond;
            Assert.InRange(t.Milliseconds(), 300000, 360000);
        }

        static DAGstream Frame(int reqID)
        {
            // A frame of three 32-bit values: 0, the request id, and 42, which the echo must
            // return.
            DAGstream s = new DAGstream();
            s.WriteInt32(0); s.WriteInt32(reqID); s.WriteInt32(42);
            return s;
        }

        [Fact]
        public void ClosedConnectionFaultsAndAReconnectClearsIt()
        {
            // Two servers let the same requestor reconnect to a live one after the first is
            // stopped.
            EngineServer a = new EngineServer(EngineTests.SampleCatalog(), 0), b = new EngineServer(EngineTests.SampleCatalog(), 0);
            a.Start(); b.Start();
            try
            {
                WinRequestor w = new WinRequestor(null);
                long id = 0;
                w.Connect(new DAGaddress("127.0.0.1", a.Port));
                Assert.Equal(DAGeCoderConstants.DAGkCoderInitOpRespondAccept, w.Handshake(ref id));
                a.Stop();
                Exception e = Assert.ThrowsAny<Exception>(() => w.Request(1, Frame(1), new DAGstream()));
                Assert.Contains("connection closed", e.Message);

                // Connecting again on the same WinRequestor replaces the closed connection. id is
                // reset before the new handshake because Handshake takes it by ref.
                w.Connect(new DAGaddress("127.0.0.1", b.Port));
                id = 0;
                Assert.Equal(DAGeCoderConstants.DAGkCoderInitOpRespondAccept, w.Handshake(ref id));
                DAGstream reply = new DAGstream();
                w.Request(2, Frame(2), reply);      // the first message is echoed as the type exchange
                Assert.Equal(42, reply.ReadInt32());
            }
            finally { b.Stop(); }
        }

        [Fact]
        public void UnreachableEngineAnswersUnavailable()
        {
            // Binding port 0 and then stopping the listener yields a port with nothing listening,
            // where RetroConnect is expected to answer kRetrospectUnavail rather than throw.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            RetroConnect rc = new RetroConnect("127.0.0.1", port);
            Assert.Equal(RetroConnect.kRetrospectUnavail, rc.GetStatus("127.0.0.1"));
        }
    }
}
