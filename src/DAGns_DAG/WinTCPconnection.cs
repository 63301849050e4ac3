namespace DAGns_DAG
{
// TCP socket and its open NetworkStream as an object simplifying the read and write of a packet

using System.Net;
using System.IO;
using System.Net.Sockets;


	// TCP connection to a remote endpoint, reading and writing whole packets
	//
	internal class WinTCPconnection
	{
		// socket leading to the connection endpoint
		private Socket m_socket;
        private NetworkStream m_stream;

        public WinTCPconnection()
        {
        }

		// constructor for an active socket-stream pair
		public WinTCPconnection(Socket skt)
		{
			setSocketOptions(skt);

            m_stream = new NetworkStream(skt, true);
			m_socket = skt;
		}

		// connect to a listening acceptor object at the specified address and create a socket-stream pair
		public void Connect(DAGaddress address)
		{
			Disconnect();

			// create socket and configure NODELAY
			Socket skt = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			setSocketOptions(skt);

			// connect to endpoint
			IPEndPoint ipaddr = new IPEndPoint(address.IPaddress(), address.IPport());
			skt.Connect(ipaddr);

 			// create socket-stream pair
            m_stream = new NetworkStream(skt, true);
			m_socket = skt;
		}

		public void Disconnect()
		{
			m_socket = null;	// m_stream.Close() disposes the connection. if this is the m_stream owner, make this call
			if (m_stream != null)
				m_stream.Close();
			m_stream = null;	// mark connection closed
		}

		public void Write(BufPointer bptr, int byteCount)
		{
            m_stream.Write(bptr.buffer, bptr.offset, byteCount);
		}

		public int Read(BufPointer bptr, int byteCount)
		{
			int intOffset = bptr.offset;

            // full stream.Read() 
            //
			while (true)
			{
				int newCount = 0;
				try
				{
					newCount = m_stream.Read(bptr.buffer, intOffset, byteCount);
				}
				catch (IOException)	// connection reset: closed as far as the caller is concerned
				{
					break;
				}
				if (newCount > 0)
				{
					if (newCount > byteCount)
						DAGlib.DAGFaultf("WinTCPconnection.read: m_stream.Read() size too big; received {0} of {1}\n", newCount, byteCount);

					byteCount -= newCount;
					intOffset += newCount;
					if (byteCount == 0)
						return 0;
				}
				else if (newCount == 0)     // remote end closed connection
					break;
			}

			return -1;
		}

		// enable NO_DELAY on socket
		static private void setSocketOptions(Socket socket)
		{
			if ((int)(socket.GetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay)) == 0)
				socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, 1);
		}
	}
}
