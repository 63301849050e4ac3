/*
 * Checks the header of a synchronous reply: a value result must carry DAGkOpReturnValue and the
 * expected translated type, and an object result must carry DAGkOpReturnObject followed by a type
 * id and object id.
 */
namespace DAGns_DAG {
internal class DAGdeformatter_client:DAGdeformatter {

public DAGdeformatter_client(DAGtranslator xlator)
  :base(xlator)
 { }

// success returns this; failure faults 
public DAGdeformatter_client Decode_valresult_start(int tID) {
  DAGeOperation got = (DAGeOperation) ReadInt32();
  if (got != DAGeOperation.DAGkOpReturnValue)
    DAGlib.DAGFaultf("DAGdeformatter_client.Decode_vresult: expected DAGkOpReturnValue but got {0}", got);
  int vtid = m_translator.TypeXlateIn(ReadInt32());
  if (vtid != tID) 
    DAGlib.DAGFaultf("DAGdeformatter_client.Decode_vresult: expected type {0} but got {1}", tID, vtid);
  // The mark now sits on the value itself, ready for the matching Decode call.
  return this;
}

// success returns DAG_object; failure faults
public DAG_object Decode_refresult() {
  DAGeOperation got = (DAGeOperation) ReadInt32();
  if (got != DAGeOperation.DAGkOpReturnObject)
    DAGlib.DAGFaultf("DAGdeformatter_client.Decode_vresult: expected DAGkOpReturnObject but got {0}", got);
  return Decode_object();
}


}; /* DAGdeformatter_client */
}; /* namespace DAGns_DAG */
