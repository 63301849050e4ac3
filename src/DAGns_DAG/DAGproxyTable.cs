/*
 * Keeps one proxy per object id in a synchronized Hashtable and holds the client that field
 * references take their translator from; adding an id twice throws, and an unknown id yields null.
 */
using System.Collections;

namespace DAGns_DAG {
internal class DAGproxyTable {

	private DAGclient m_client;
	private Hashtable m_dict;

public DAGproxyTable() 
 {m_dict = Hashtable.Synchronized(new Hashtable()); }

internal void SetClient(DAGclient _client) 
 {m_client = _client; }

public DAGproxy GetProxy(int objid)
 { return m_dict[objid] as DAGproxy; }

public void AddProxy(int objid, DAGproxy obj)
 { m_dict.Add(objid, obj); }

public DAGclient Client()
 { return m_client; }

}; /* DAGproxyTable */


}; /* namespace DAGns_DAG */
