/*
 * Base connection state; subclasses set m_connected and implement Disconnect.
 */
namespace DAGns_DAG {
internal abstract class DAGchannel {
	public abstract void Disconnect();
	protected bool m_connected;
virtual public bool IsConnected()
 { return m_connected; }
};

}; /* namespace DAGns_DAG */
