/*
 * Writes request operations. Each starts with a 32-bit op tag, followed by one or more field
 * references, each a translated type id, object id, link count and links. Methods that return this
 * let the caller chain the encoding of the argument value.
 */
namespace DAGns_DAG {
internal class DAGformatter_client:DAGformatter {

public DAGformatter_client(DAGtranslator xlator) 
	:base(xlator)
 { }

public void Encode_constructor_start(int consID, int nargs) {
  WriteInt32((int)DAGeOperation.DAGkOpCreate);		// construct
  WriteInt32(m_translator.TypeXlateOut(consID));
  WriteInt32(nargs);
}

public void Encode_DAGfieldref(DAGfieldref reff, int adj) {
  WriteInt32(reff.m_tID);
  WriteInt32(reff.m_objID);
  // adj lets the caller append links after the chain, and the count includes them.
  WriteInt32(reff.m_chaincount+adj);
  for (int k = 0; k < reff.m_chaincount; ++k)
      WriteInt32(reff.m_chain[k]);
}

public void Encode_method_start(DAGproxy proxy, int methID, int nargs) {
  WriteInt32((int)DAGeOperation.DAGkOpMethod);		// method
  // The count is one higher because the negated method id follows as an extra link.
  Encode_DAGfieldref(proxy._self, 1);
  WriteInt32(- m_translator.TypeXlateOut(methID));
  WriteInt32(nargs);
}

public void Encode_assign(DAGproxy dest, DAGproxy src) {
  WriteInt32((int)DAGeOperation.DAGkOpAssign);		// assign
  Encode_DAGfieldref(src._self, 0);
  Encode_DAGfieldref(dest._self, 0);
}

public void Encode_count(DAGproxy proxy) {
  WriteInt32((int)DAGeOperation.DAGkOpCount);		// size
  Encode_DAGfieldref(proxy._self, 0);
}

public DAGformatter_client Encode_put_start(DAGproxy dest) {
  WriteInt32((int)DAGeOperation.DAGkOpPutProperty);		// put
  Encode_DAGfieldref(dest._self, 0);
  // The value to store follows as argument 0, which the caller encodes on the returned formatter.
  Encode_valarg_start(0);
  return this;
}

public void Encode_get(DAGproxy src) {
  WriteInt32((int)DAGeOperation.DAGkOpGetProperty);		// get
  Encode_DAGfieldref(src._self, 0);
}

public void Encode_refarg(DAGproxy proxy, int nth) {
  WriteInt32((int)DAGeOperation.DAGkOpArgReference);		// pass_ref_arg
  WriteInt32(nth);
  Encode_DAGfieldref(proxy._self, 0);
}

public DAGformatter_client Encode_valarg_start(int nth) {
  WriteInt32((int)DAGeOperation.DAGkOpArgValue);		// valarg
  WriteInt32(nth);
  return this;
}

};

}; /* namespace DAGns_DAG */
