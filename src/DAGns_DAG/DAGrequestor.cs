/*
 * Client channel contract used by DAGclient and DAGrequest: connect, handshake and send request
 * streams, with a null reply stream for calls that expect no reply.
 */
namespace DAGns_DAG {
/* Requestor -- a client channel */
internal abstract class DAGrequestor:DAGchannel {

protected DAGclient m_client;

public abstract void Connect(DAGaddress address);
public abstract override void Disconnect();
public abstract void Request(int reqID, DAGstream request, DAGstream reply);
public abstract DAGeCoderConstants Handshake(ref long connguid);

public DAGrequestor(DAGclient client) {
  m_connected = false;
  m_client = client;
}
}; /* class DAGrequestor */
}; /* namespace DAGns_DAG */
