/*
 * Owns the connection, request numbering, proxy table and type translator. Connecting runs the
 * handshake and then typeinit. typeinit must finish before requests or field references are built,
 * because they translate type ids through Translator().
 */
namespace DAGns_DAG {
internal abstract class DAGclient {
	private DAGdynabase m_base;
	private DAGtranslator m_translator;
	private long m_scopeid;
	private bool m_connected;
	private int m_lastreqid;

	internal DAGproxyTable m_proxyTable;
	internal DAGrequestor m_channel;

protected abstract DAGtypeFormatter newTypeFormatter();
protected abstract DAGtranslator newTypeTranslator();
public abstract DAGproxy CreateProxy(int objid, int wantTID);

/// <summary>
/// Sends the local type table under the usual zero-and-id prefix. It imports the server's types and
/// builds a new translator only when the reply's typeoutp flag is true; otherwise Translator() keeps
/// its previous value.
/// </summary>
protected void typeinit() {
  bool typeinp, typeoutp;
  DAGtypeFormatter formatter = newTypeFormatter();
  DAGtypeDeformatter deformatter = new DAGtypeDeformatter();
  int req = nextReqID();
  formatter.WriteInt32(0);
  formatter.WriteInt32(req);
  formatter.WriteInit(true, true);
  formatter.ExportTypes();
  m_channel.Request(req, formatter, deformatter);
  deformatter.ReadInit(out typeinp, out typeoutp);
  if (typeoutp) {
    deformatter.ReadTypes(m_base);
    m_translator = newTypeTranslator();
    m_translator.ImportTypes(m_base);
  }
}

// Internal utilities
internal int nextReqID() {
  lock(this) {
    // Once the counter turns negative, the next call restarts numbering at 1.
    if (m_lastreqid < 0) m_lastreqid = 0;
    return ++m_lastreqid;
  }
}

/* public */

public DAGclient() {
  m_proxyTable = new DAGproxyTable();
  m_proxyTable.SetClient(this);
  m_base = new DAGdynabase();
}

public DAGtranslator Translator()
 { return m_translator; }

public DAGproxy ResolveObjectRef(DAG_object otid)
 { return CreateProxy(otid.oID, otid.tID); }

public void Connect(DAGaddress addr) {
  DAGrequestor ch = new WinRequestor(this);
  ch.Connect(addr);
  Connect(ch);
}

private void Connect(DAGrequestor chan) {
  Disconnect();
  m_channel = chan;
  if (!m_connected) {
      // A nonzero scope id must come back from the handshake unchanged; a zero one is filled in
      // through ref by Handshake and followed by the type exchange.
      if (m_scopeid != 0) {
	long tmp = m_scopeid;
	if (m_channel.Handshake(ref tmp) != DAGeCoderConstants.DAGkCoderInitOpRespondAccept ||
		m_scopeid != tmp)
	  DAGlib.DAGFaultf("Reconnection failure");
      }
      else {
	DAGeCoderConstants result = m_channel.Handshake(ref m_scopeid);
	if (result == DAGeCoderConstants.DAGkCoderInitOpRespondAccept)
	  typeinit();
	else if (result == DAGeCoderConstants.DAGkCoderInitOpRespondReject)
	  DAGlib.DAGFaultf("Incompatible DAG version");
	else
	  DAGlib.DAGFaultf("Not a DAG connection");
      }
      // Reached only when no fault was thrown, since DAGFaultf always throws, so a failed
      // handshake leaves m_connected false.
      m_connected = true;
  }
}

private void Disconnect() {
   if (m_channel != null) {
     m_channel.Disconnect();
     m_channel = null;
   }
   m_connected = false;
}

private bool IsConnected() {
   if (m_channel != null)
     return m_channel.IsConnected();
   return false;
 }

};

} /* namespace DAGns_DAG */
