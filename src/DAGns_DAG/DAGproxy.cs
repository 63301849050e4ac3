/*
 * Wraps either a field reference to a remote value or a local value.
 */
namespace DAGns_DAG {
internal class DAGproxy {

internal DAGfieldref _self;
internal object _value;

public DAGproxy(DAGfieldref _parRef, int _link, int _tID)
 { _self = new DAGfieldref(_parRef, _link, _tID); }

public DAGproxy(object val)
 { _value = val; }

};

}; /* namespace DAGns_DAG */
