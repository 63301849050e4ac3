/*
 * Names a remote field as an object id, an outward-translated type id and a chain of at most two
 * links; a child copies its parent's chain and appends one link. The client formatter writes these
 * parts out to address an operation.
 */
namespace DAGns_DAG {
internal class DAGfieldref {

	internal DAGproxyTable m_root;
	internal int m_objID;
	internal int m_tID;
	internal int m_chaincount;
	internal int[] m_chain;

public DAGfieldref(DAGproxyTable _proxyTable, int _objID, int _tID)
 { m_chain = new int[(int)DAGeSourceConstants.DAGkScMaxChainDepth];
   m_root = _proxyTable;
   m_objID = _objID;
   m_chaincount = 0;
   m_tID = m_root.Client().Translator().TypeXlateOut(_tID); }

public DAGfieldref(DAGfieldref _parent, int _link, int _tID)
 { m_chain = new int[(int)DAGeSourceConstants.DAGkScMaxChainDepth];
   m_root = _parent.m_root;
   m_objID = _parent.m_objID;
   m_chaincount = _parent.m_chaincount;
   for (int j = 0; j < m_chaincount; ++j)
	m_chain[j] = _parent.m_chain[j];
   // A positive link is kept as is; a negative one is a negated type id, translated outward and
   // stored negated again; zero appends nothing.
   if (_link > 0) 
	m_chain[m_chaincount++] = _link; 
   else if (_link < 0)
	m_chain[m_chaincount++] = - m_root.Client().Translator().TypeXlateOut(-_link);
   m_tID = m_root.Client().Translator().TypeXlateOut(_tID); }

public DAGclient Client()
 { return m_root.Client(); }

public int ObjectID()
 { return m_objID; }

public int TypeID()
 { return m_tID; }

public int ChainCount()
 { return m_chaincount; }

public int ChainLink(int index)
 { if (index>=0 && index<m_chaincount) return m_chain[index]; else return 0; }

}; /* DAGfieldref */


}; /* namespace DAGns_DAG */
