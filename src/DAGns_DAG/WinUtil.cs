/*
 * DAGaddress keeps an address string and port and supplies them for a socket endpoint. DAGTimer
 * measures elapsed wall-clock time since the last Reset.
 */
namespace DAGns_DAG
{
   using System;
   using System.Net;

	// a collection of small helper classes

	// network addressing wrapper
	internal class DAGaddress
	{
		private String m_text;
		private int m_port;

		// fix a network socket connection address
		public DAGaddress(String addr, int port)
		{
			m_text = addr;
			m_port = port;
		}

		public DAGaddress(String addr)
		{
			m_text = addr;
			m_port = 0;
		}

		private String Text()
		{
			return m_text;
		}

		private int Port()
		{
			return m_port;
		}

		public IPAddress IPaddress()
		{
			// The text is parsed again on every call. IPAddress.Parse throws FormatException for
			// text that is not a numeric address.
			return IPAddress.Parse(m_text);
		}

		public int IPport()
		{
			return m_port;
		}
	}

   // millisecond timer
   internal class DAGTimer
   {
      public long m_start;

      public DAGTimer()
      {
         Reset();
      }

      public void Reset()
      {
         m_start = System.DateTime.Now.Ticks;
      }

      public int Milliseconds()
      {
         // A tick is 100 ns, so dividing by 10000 gives milliseconds. For example, 25,000,000
         // ticks give 2500 ms, and Seconds then returns 2.
         return (int)((System.DateTime.Now.Ticks - m_start) / 10000);
      }

      public int Seconds()
      {
         return Milliseconds() / 1000;
      }
   }
}
