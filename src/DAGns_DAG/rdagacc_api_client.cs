/*
 * Adds property and array proxies for engine types beyond the builtins: a client platform
 * enumeration, and one-dimensional arrays of volumes, tree nodes, objects, execution units,
 * restore points, execution histories and tree folders. Each follows the pattern of the builtin
 * string array: it is either bound to a parent field through _parRef and _link or holds a local
 * value. Arrays of objects are decoded and encoded with DAGvalueArrays, which is also handed the
 * client. Every array class also gains a _Set that takes another array proxy and chooses between a
 * put of plain elements and an engine-side assign.
 */
using System;


namespace DAGns_DAG
{
namespace DAGns_rdagacc_api_client
{
namespace DAGns_RetrospectDirectEngineDAG
{
	/// <summary>
	/// Enumeration property with type code 0x4a0. The same code is used for binding and for
	/// decoding the reply, so the two must stay equal.
	/// </summary>
	class DAGproperty_eClientPlatform : DAGproxy {
		public DAGproperty_eClientPlatform(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x4a0) { }
		public DAGproperty_eClientPlatform(eClientPlatform _val) 
			: base(_val) { }

		/// <summary>
		/// A local value is returned directly; a bound one is fetched by a get and decoded with
		/// code 0x4a0 through eClientPlatform._decode.
		/// </summary>
		public static implicit operator eClientPlatform(DAGproperty_eClientPlatform _rhs) {
			if (_rhs._value != null)
			  return (eClientPlatform)(_rhs._value);
			DAGrequest _request = new DAGrequest(_rhs._self.Client());
			_request.Formatter().Encode_get(_rhs);
			DAGdeformatter_client _deformatter = _request.CallSync();
			eClientPlatform _val;
			eClientPlatform._decode(_deformatter.Decode_valresult_start(
					0x4a0),
				out _val);
			return _val;
		}

		/// <summary>
		/// A write either replaces the local _value or sends a put encoded by
		/// eClientPlatform._encode.
		/// </summary>
		public void _Set(eClientPlatform _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				eClientPlatform._encode(
					 _request.Formatter().Encode_put_start(this),
					  _rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAGproperty_eClientPlatform(eClientPlatform _rhs)
			{ return new DAGproperty_eClientPlatform(_rhs); }
		/// <summary>
		/// Reaches UInt64 in two steps, first eClientPlatform to DAG_enumeration and then to
		/// UInt64. The first step is a remote read for a bound proxy.
		/// </summary>
		public static implicit operator
			UInt64(DAGproperty_eClientPlatform _rhs) 
			{ return (UInt64)(DAG_enumeration)(eClientPlatform)_rhs; }

	} // class DAGproperty_eClientPlatform

	/// <summary>
	/// Array of RVolume proxies with type code 0x4d0, passed both to the base constructor and to
	/// the decode in the conversion below.
	/// </summary>
	class DAG_1d_RVolume : DAGproxy {
		public DAG_1d_RVolume(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x4d0) { }
		public DAG_1d_RVolume(RVolume[] _val) 
			: base(_val) { }

		/// <summary>
		/// The count is always fetched from the engine, decoded as integer code 0x02 and narrowed
		/// from Int64 to int.
		/// </summary>
		public int Length { get {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_count(this);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return (int)(Int64) _val;
		} }

		/// <summary>
		/// Element i is an RVolume built on this array's _self with link i + 1, so this[0] is link
		/// 1. A set does not replace any stored proxy; it builds the element proxy and calls _Set
		/// on it with the given value.
		/// </summary>
		public RVolume this[int _index] {
			get {
				return new RVolume(
					_self, _index + 0x01); }
			set {
				new RVolume(_self, _index + 0x01)
					._Set(value); }
		}

		/// <summary>
		/// Fetches the whole array in one get. DAGvalueArrays decodes it with the client and code
		/// 0x4d0.
		/// </summary>
		public static implicit operator RVolume[](
			DAG_1d_RVolume _rhs) {
		if (_rhs._value != null)
		  return (RVolume[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		RVolume[] _val;
		DAGvalueArrays._decode(_rhs._self.Client(),
		  _deformatter.Decode_valresult_start(
				0x4d0),
			out _val);
		return _val;
		}
		/// <summary>
		/// Whole-array write from plain RVolume proxies: a local proxy keeps the array, while a
		/// bound one sends one put encoded by DAGvalueArrays.
		/// </summary>
		public void _Set(RVolume[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGvalueArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAG_1d_RVolume(
			RVolume[] _rhs)
			{ return new DAG_1d_RVolume(_rhs); }
		/// <summary>
		/// Copies from another array proxy, checking in this order. When this proxy is bound and
		/// the source holds a plain array, the array is written through the RVolume[] overload as
		/// one put. When both are bound, a single assign request naming both proxies is sent, and
		/// no elements are read on the client.
		/// </summary>
		public void _Set(DAG_1d_RVolume _rhs) {
			if (_value != null) _value = (RVolume[])_rhs;
			else if (_rhs._value != null)
			  _Set((RVolume[]) (_rhs._value));
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				_request.Formatter().Encode_assign(this, _rhs);
				_request.CallVoid();
			}
		}
	} // class DAG_1d_RVolume

	/// <summary>
	/// Same array pattern for RTreeNode, with type code 0x523.
	/// </summary>
	class DAG_1d_RTreeNode : DAGproxy {
		public DAG_1d_RTreeNode(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x523) { }
		public DAG_1d_RTreeNode(RTreeNode[] _val) 
			: base(_val) { }

		public int Length { get {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_count(this);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return (int)(Int64) _val;
		} }

		/// <summary>
		/// Links follow the same one-based rule: this[2] addresses link 3.
		/// </summary>
		public RTreeNode this[int _index] {
			get {
				return new RTreeNode(
					_self, _index + 0x01); }
			set {
				new RTreeNode(_self, _index + 0x01)
					._Set(value); }
		}

		public static implicit operator RTreeNode[](
			DAG_1d_RTreeNode _rhs) {
		if (_rhs._value != null)
		  return (RTreeNode[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		RTreeNode[] _val;
		DAGvalueArrays._decode(_rhs._self.Client(),
		  _deformatter.Decode_valresult_start(
				0x523),
			out _val);
		return _val;
		}
		public void _Set(RTreeNode[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGvalueArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAG_1d_RTreeNode(
			RTreeNode[] _rhs)
			{ return new DAG_1d_RTreeNode(_rhs); }
		/// <summary>
		/// Same choice as the volume array's copy; with both sides bound it costs one assign
		/// request.
		/// </summary>
		public void _Set(DAG_1d_RTreeNode _rhs) {
			if (_value != null) _value = (RTreeNode[])_rhs;
			else if (_rhs._value != null)
			  _Set((RTreeNode[]) (_rhs._value));
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				_request.Formatter().Encode_assign(this, _rhs);
				_request.CallVoid();
			}
		}
	} // class DAG_1d_RTreeNode

	/// <summary>
	/// Array of the general RObject proxy with type code 0x496. The indexer always builds a plain
	/// RObject, never an RScript or RArchive, whatever the engine holds at that link.
	/// </summary>
	class DAG_1d_RObject : DAGproxy {
		public DAG_1d_RObject(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x496) { }
		public DAG_1d_RObject(RObject[] _val) 
			: base(_val) { }

		public int Length { get {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_count(this);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return (int)(Int64) _val;
		} }

		public RObject this[int _index] {
			get {
				return new RObject(
					_self, _index + 0x01); }
			set {
				new RObject(_self, _index + 0x01)
					._Set(value); }
		}

		public static implicit operator RObject[](
			DAG_1d_RObject _rhs) {
		if (_rhs._value != null)
		  return (RObject[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		RObject[] _val;
		DAGvalueArrays._decode(_rhs._self.Client(),
		  _deformatter.Decode_valresult_start(
				0x496),
			out _val);
		return _val;
		}
		public void _Set(RObject[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGvalueArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAG_1d_RObject(
			RObject[] _rhs)
			{ return new DAG_1d_RObject(_rhs); }
		public void _Set(DAG_1d_RObject _rhs) {
			if (_value != null) _value = (RObject[])_rhs;
			else if (_rhs._value != null)
			  _Set((RObject[]) (_rhs._value));
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				_request.Formatter().Encode_assign(this, _rhs);
				_request.CallVoid();
			}
		}
	} // class DAG_1d_RObject

	/// <summary>
	/// Execution unit array with type code 0x4de, following the same pattern.
	/// </summary>
	class DAG_1d_RExecutionUnit : DAGproxy {
		public DAG_1d_RExecutionUnit(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x4de) { }
		public DAG_1d_RExecutionUnit(RExecutionUnit[] _val) 
			: base(_val) { }

		public int Length { get {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_count(this);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return (int)(Int64) _val;
		} }

		public RExecutionUnit this[int _index] {
			get {
				return new RExecutionUnit(
					_self, _index + 0x01); }
			set {
				new RExecutionUnit(_self, _index + 0x01)
					._Set(value); }
		}

		public static implicit operator RExecutionUnit[](
			DAG_1d_RExecutionUnit _rhs) {
		if (_rhs._value != null)
		  return (RExecutionUnit[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		RExecutionUnit[] _val;
		DAGvalueArrays._decode(_rhs._self.Client(),
		  _deformatter.Decode_valresult_start(
				0x4de),
			out _val);
		return _val;
		}
		public void _Set(RExecutionUnit[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGvalueArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAG_1d_RExecutionUnit(
			RExecutionUnit[] _rhs)
			{ return new DAG_1d_RExecutionUnit(_rhs); }
		public void _Set(DAG_1d_RExecutionUnit _rhs) {
			if (_value != null) _value = (RExecutionUnit[])_rhs;
			else if (_rhs._value != null)
			  _Set((RExecutionUnit[]) (_rhs._value));
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				_request.Formatter().Encode_assign(this, _rhs);
				_request.CallVoid();
			}
		}
	} // class DAG_1d_RExecutionUnit

	/// <summary>
	/// Restore point array with type code 0x548. Its indexer uses RRestorePoint's two-argument
	/// constructor, so each element gets type ID 1352 and its own Name and arcID proxies.
	/// </summary>
	class DAG_1d_RRestorePoint : DAGproxy {
		public DAG_1d_RRestorePoint(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x548) { }
		public DAG_1d_RRestorePoint(RRestorePoint[] _val) 
			: base(_val) { }

		public int Length { get {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_count(this);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return (int)(Int64) _val;
		} }

		/// <summary>
		/// this[0] is link 1, and setting an element calls RRestorePoint._Set, which sends one
		/// assign request to the engine.
		/// </summary>
		public RRestorePoint this[int _index] {
			get {
				return new RRestorePoint(
					_self, _index + 0x01); }
			set {
				new RRestorePoint(_self, _index + 0x01)
					._Set(value); }
		}

		public static implicit operator RRestorePoint[](
			DAG_1d_RRestorePoint _rhs) {
		if (_rhs._value != null)
		  return (RRestorePoint[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		RRestorePoint[] _val;
		DAGvalueArrays._decode(_rhs._self.Client(),
		  _deformatter.Decode_valresult_start(
				0x548),
			out _val);
		return _val;
		}
		public void _Set(RRestorePoint[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGvalueArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAG_1d_RRestorePoint(
			RRestorePoint[] _rhs)
			{ return new DAG_1d_RRestorePoint(_rhs); }
		public void _Set(DAG_1d_RRestorePoint _rhs) {
			if (_value != null) _value = (RRestorePoint[])_rhs;
			else if (_rhs._value != null)
			  _Set((RRestorePoint[]) (_rhs._value));
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				_request.Formatter().Encode_assign(this, _rhs);
				_request.CallVoid();
			}
		}
	} // class DAG_1d_RRestorePoint

	/// <summary>
	/// Execution history array with type code 0x4f0.
	/// </summary>
	class DAG_1d_RExecutionHistory : DAGproxy {
		public DAG_1d_RExecutionHistory(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x4f0) { }
		public DAG_1d_RExecutionHistory(RExecutionHistory[] _val) 
			: base(_val) { }

		public int Length { get {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_count(this);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return (int)(Int64) _val;
		} }

		public RExecutionHistory this[int _index] {
			get {
				return new RExecutionHistory(
					_self, _index + 0x01); }
			set {
				new RExecutionHistory(_self, _index + 0x01)
					._Set(value); }
		}

		public static implicit operator RExecutionHistory[](
			DAG_1d_RExecutionHistory _rhs) {
		if (_rhs._value != null)
		  return (RExecutionHistory[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		RExecutionHistory[] _val;
		DAGvalueArrays._decode(_rhs._self.Client(),
		  _deformatter.Decode_valresult_start(
				0x4f0),
			out _val);
		return _val;
		}
		public void _Set(RExecutionHistory[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGvalueArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAG_1d_RExecutionHistory(
			RExecutionHistory[] _rhs)
			{ return new DAG_1d_RExecutionHistory(_rhs); }
		public void _Set(DAG_1d_RExecutionHistory _rhs) {
			if (_value != null) _value = (RExecutionHistory[])_rhs;
			else if (_rhs._value != null)
			  _Set((RExecutionHistory[]) (_rhs._value));
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				_request.Formatter().Encode_assign(this, _rhs);
				_request.CallVoid();
			}
		}
	} // class DAG_1d_RExecutionHistory

	/// <summary>
	/// Tree folder array with type code 0x539, built the same way as the tree node array.
	/// </summary>
	class DAG_1d_RTreeFolder : DAGproxy {
		public DAG_1d_RTreeFolder(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x539) { }
		public DAG_1d_RTreeFolder(RTreeFolder[] _val) 
			: base(_val) { }

		public int Length { get {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_count(this);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return (int)(Int64) _val;
		} }

		public RTreeFolder this[int _index] {
			get {
				return new RTreeFolder(
					_self, _index + 0x01); }
			set {
				new RTreeFolder(_self, _index + 0x01)
					._Set(value); }
		}

		/// <summary>
		/// A local proxy returns its array without a request; otherwise one get is decoded with
		/// code 0x539.
		/// </summary>
		public static implicit operator RTreeFolder[](
			DAG_1d_RTreeFolder _rhs) {
		if (_rhs._value != null)
		  return (RTreeFolder[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		RTreeFolder[] _val;
		DAGvalueArrays._decode(_rhs._self.Client(),
		  _deformatter.Decode_valresult_start(
				0x539),
			out _val);
		return _val;
		}
		public void _Set(RTreeFolder[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGvalueArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAG_1d_RTreeFolder(
			RTreeFolder[] _rhs)
			{ return new DAG_1d_RTreeFolder(_rhs); }
		/// <summary>
		/// Copy overload for tree folders: a bound target with a source holding a plain array goes
		/// through the RTreeFolder[] _Set as one put, and two bound proxies lead to one assign.
		/// </summary>
		public void _Set(DAG_1d_RTreeFolder _rhs) {
			if (_value != null) _value = (RTreeFolder[])_rhs;
			else if (_rhs._value != null)
			  _Set((RTreeFolder[]) (_rhs._value));
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				_request.Formatter().Encode_assign(this, _rhs);
				_request.CallVoid();
			}
		}
	} // class DAG_1d_RTreeFolder


} // namespace DAGns_RetrospectDirectEngineDAG
} // namespace DAGns_rdagacc_api_client

} // namespace DAGns_DAG
