/*
 * Builds one request with its own formatter and reply deformatter, stamped with a fresh request
 * id, and sends it through the client's channel.
 */
namespace DAGns_DAG {
internal class DAGrequest {

	private DAGclient m_client;
	private DAGformatter_client m_formatter;
	private DAGdeformatter_client m_deformatter;
	private DAGtranslator m_translator;
	private DAGproxyTable m_proxies;
	private int m_reqid;

public DAGrequest(DAGclient client) {
  m_client = client;
  m_translator = client.Translator();
  m_proxies = client.m_proxyTable;
  m_reqid = client.nextReqID();
  m_formatter = new DAGformatter_client(m_translator);
  m_deformatter = new DAGdeformatter_client(m_translator);
  // Every request body begins with a zero word and then the id, the same prefix that typeinit
  // writes.
  m_formatter.WriteInt32(0);
  m_formatter.WriteInt32(m_reqid);		// request identifier
}

public DAGclient Client()
 { return m_client; }

// asynchronous request, no reply
public void CallVoid()
 { m_client.m_channel.Request(m_reqid, m_formatter, null); }

// synchronous request returns reply, else faults
public DAGdeformatter_client CallSync() {
  m_client.m_channel.Request(m_reqid, m_formatter, m_deformatter);
  DAG_exception exc;
  // The reply is checked for an exception tag before anything else, and a server error is rethrown
  // as a DAG_exception carrying its id and description.
  if (m_deformatter.Decode_exception(out exc)) {
    DAGlib.DAGDebugf("DAG server exception: [{0}]\n", exc.Description());
    throw exc;
  }
  return m_deformatter;
}

public DAGproxy ResolveObjectRef(DAG_object otid)
 { return m_client.CreateProxy(otid.oID, otid.tID); }

public DAGformatter_client Formatter()
 { return m_formatter; }

public DAGdeformatter_client Deformatter()
 { return m_deformatter; }

};

} /* namespace DAGns_DAG */
