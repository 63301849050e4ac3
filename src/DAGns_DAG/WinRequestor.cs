namespace DAGns_DAG
{
	using System;
	using System.Threading;
	using System.Net.Sockets;
	using System.Collections;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
   

	// DAG clients make request to their current server
	// 
	internal class WinRequestor: DAGrequestor
	{
		// TCP socket connection to the current server
		private WinTCPconnection m_comm;

		// stream used to read reply headers
		private DAGstream m_hdrstr;

		// stream that receives replies the caller doesn't want
		private DAGstream m_ignstr;
      
		// mutex ensuring that only one thread at a time issues requests over the connection 
      private Mutex m_monitor;
      
		// event handle signaled by a thread that is reading because another thread is getting a
		// reply to its request or an error has occured on the connection 
		private ManualResetEvent m_activity;

		// table of request IDs for all threads currently blocked on connection I/O
		private Hashtable m_requests;
      
		// reply reading errors 
		private int m_error;	// 0 no error, 1 connection closed, 2 data length invalid, 3 reply ID invalid
		private int m_replyLength;
		private int m_foundReplyID;

		public WinRequestor(DAGclient client): base (client)
		{
			m_hdrstr = new DAGstream();
			m_ignstr = new DAGstream();
			m_comm = new WinTCPconnection();
			m_monitor = new Mutex();
			m_activity = new ManualResetEvent(false);
			m_requests = new Hashtable();
		}

		public override void Connect(DAGaddress address)
		{
			m_error = 0;	// a new connection starts with no reply read and no error
			m_foundReplyID = 0;
			m_comm.Connect(address);
		}

		public override void Disconnect()
		{
			m_comm.Disconnect();
		}

		public override void Request(int reqID, DAGstream request, DAGstream reply)
		{
            request.UpdateSize(0);

            // write request
            m_monitor.WaitOne();
            m_requests.Add(reqID, 1);
            m_monitor.ReleaseMutex();
            m_comm.Write(request.Buffer(), request.Used());

            // read the reply
            m_monitor.WaitOne();
            while (m_error == 0)
            {
                if (m_foundReplyID == 0)
                {
                    m_hdrstr.Reset();
                    if (m_comm.Read(m_hdrstr.WritePtr(DAGstream.kSizeHeaderSize), DAGstream.kSizeHeaderSize) < 0)
                    {
                        if (m_error == 0)
                            m_error = 1;    // m_error may be set by mutex re-acquisitions 
                        break;
                    }

                    m_hdrstr.Rewind();
                    m_replyLength = m_hdrstr.ReadInt32() - DAGstream.kSizeInt32Size;
                    m_foundReplyID = m_hdrstr.ReadInt32();

                    if (m_replyLength > (int)DAGeCoderConstants.DAGkCoderStreamMaxSize)
                    {
                        if (m_error == 0)
                            m_error = 2;
                        break;
                    }

                    if (m_requests.ContainsKey(m_foundReplyID) == false)
                    {
                        if (m_error == 0)
                            m_error = 3;
                        break;
                    }

                    // notify that a reply has arrived
                    m_activity.Set();
                }

                // exit if our reply has arrived
                if (m_foundReplyID == reqID)
                {
                    // no peer can go on until this reply is read, so none needs the signal now
                    m_activity.Reset();

                    // ignore the reply if it has no length
                    if (m_replyLength != 0)
                    {
                        // read it into the out-of-band stream if reply==null
                        if (reply == null)
                            reply = m_ignstr;

                        reply.Reset();
                        if (m_comm.Read(reply.WritePtr(m_replyLength), m_replyLength) < 0)
                        {
                            if (m_error == 0)
                                m_error = 1;
                            break;
                        }
                        reply.Rewind();
                    }

                    // we read the reply, set stream position processing to look ahead header for another reply
                    m_foundReplyID = 0;
                    break;
                }

                // wait for a reply to arrive or error
                m_monitor.ReleaseMutex();
                m_activity.WaitOne();
                m_monitor.WaitOne();
            }

            m_requests.Remove(reqID);
            m_activity.Set(); /* for peers seeing m_error!=0  */
            m_monitor.ReleaseMutex();

            // if this thread exits the loop because of an error, signal all other threads and fault
            switch (m_error)
            {
                case 0:
                    break;
                case 1:
                    DAGlib.DAGFaultf("WinRequestor.Request: connection closed by remote endpoint"); break;
                case 2:
                    DAGlib.DAGFaultf("WinRequestor.Request: reply length {0} exceeds maximum of {1}", m_replyLength, DAGeCoderConstants.DAGkCoderStreamMaxSize); break;
                case 3:
                    DAGlib.DAGFaultf("WinRequestor::Request: reply ID {0} not known", m_foundReplyID); break;
            }
		}

		// perform connection hand-shake sequence with remote end
		public override DAGeCoderConstants Handshake(ref long connguid)
		{
			DAGformatter fmt = new DAGformatter();
			DAGdeformatter dfmt = new DAGdeformatter();

			fmt.WriteHandshake(connguid, DAGeCoderConstants.DAGkCoderInitOpRequestConnect);
			m_comm.Write(fmt.Buffer(), fmt.Used());

			if (m_comm.Read(dfmt.WritePtr((int)DAGeCoderConstants.DAGkCoderInitMinLength), (int)DAGeCoderConstants.DAGkCoderInitMinLength) < 0)
				return (DAGeCoderConstants)0;

			dfmt.Rewind();
			return dfmt.ReadHandshake(out connguid);
		}
   }
}
