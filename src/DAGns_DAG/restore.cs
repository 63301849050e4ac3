/*
 * Wraps objects held by the remote engine in client proxies where each call is one request: a
 * DAGrequest is built on the object's client, its formatter encodes the target and a method or
 * property operation, and CallSync or CallVoid sends it. RRestorePoint, RScript and RArchive map
 * each method to a numbered engine method, then either decode the reply by a type code or resolve
 * a returned reference into another proxy. Each DAGproperty class stands for one typed field.
 * Bound to a parent field and link, it reads and writes the engine on every conversion or _Set;
 * built from a plain value, it keeps that value in _value instead. Nothing is cached between
 * calls, so every read of a bound property is a round trip.
 */
using System;


namespace DAGns_DAG
{
namespace DAGns_rdagacc_api_client
{
namespace DAGns_RetrospectDirectEngineDAG
{
	//--------------------------------------
	// RRestorePoint
	//--------------------------------------

	class RRestorePoint : DAGproxy {
		/// <summary>
		/// Proxies for the restore point's remote Name and arcID fields. They are built with the
		/// parent-reference constructor on this object's _self, not from a value, so their reads
		/// and writes go to the engine.
		/// </summary>
		private DAGproperty_DAG_string _Name;
		private DAGproperty_DAG_integer _arcID;
		/// <summary>
		/// Reading Name returns the property proxy, and the implicit conversion turns it into a
		/// DAG_string by a remote get; assigning it sends a put through _Set.
		/// </summary>
		public DAG_string Name { get { return _Name; } set { _Name._Set(value); } }
		public DAG_integer arcID { get { return _arcID; } set { _arcID._Set(value); } }
		/// <summary>
		/// The field proxies are created inside the constructor body because they bind to _self,
		/// which they take from the base.
		/// </summary>
		public RRestorePoint(DAGfieldref _parRef, int _link, int _typeID)
		: base(_parRef, _link, _typeID) {
			_Name = new DAGproperty_DAG_string(_self, (int) -1353);
			_arcID = new DAGproperty_DAG_integer(_self, (int) -1354);
		}
		/// <summary>
		/// Short form with type ID 1352; DAG_1d_RRestorePoint builds its elements through this
		/// constructor.
		/// </summary>
		public RRestorePoint(DAGfieldref _parRef, int _link) 
		: this(_parRef, _link, 1352) { }
		
		/// <summary>
		/// Asks the engine to assign _rhs to the object this proxy refers to, in one request.
		/// CallVoid decodes no reply, and no field of this proxy is changed on the client.
		/// </summary>
		public void _Set(RRestorePoint _rhs) {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_assign(this, _rhs);
			_request.CallVoid();
		}

		// Methods
		public DAG_date GetCreated() {
			// Every method runs in the same order: a new request on this object's client,
			// Encode_method_start with the engine method number and argument count, then any
			// arguments, then the call, then decoding. Here no arguments are sent, and the reply
			// is decoded with type code 6, the same code DAGproperty_DAG_date binds with.
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x54b, 0x00);
			// CallSync returns the deformatter that the reply is decoded from.
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_date _result;
			DAG_date._decode(_deformatter.Decode_valresult_start(6), out _result);
			return _result;
		}

		/// <summary>
		/// Returns a proxy for the tree, not a value: the reply carries an object reference that
		/// the request resolves into a client object.
		/// </summary>
		public RTreeObject GetTree() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x54d, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			// The as cast yields null rather than throwing when the resolved object is not an
			// RTreeObject.
			RTreeObject _result = _request.ResolveObjectRef(
				_deformatter.Decode_refresult())
					as RTreeObject;
			return _result;
		}

		/// <summary>
		/// Decoded with type code 1, which matches the boolean code of DAGproperty_DAG_boolean.
		/// </summary>
		public DAG_boolean GetLocked() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x54f, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_boolean _result;
			DAG_boolean._decode(_deformatter.Decode_valresult_start(1), out _result);
			return _result;
		}

		public void SetLocked(DAG_boolean @lock) {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			// The last argument, 0x01, is the number of arguments encoded after it, and the single
			// argument goes in slot 0x00. Both must change together if parameters are added or
			// removed.
			_formatter.Encode_method_start(this, 0x551, 0x01);
			DAG_boolean._encode(_formatter.Encode_valarg_start(0x00), 
				@lock);
			// CallVoid sends the request without decoding any reply value.
			_request.CallVoid();
		}

		/// <summary>
		/// Error and warning counts and the snapshot ID all share one shape: no arguments, with the
		/// reply decoded as integer code 0x02.
		/// </summary>
		public DAG_integer GetNumErrors() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x554, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_integer _result;
			DAG_integer._decode(_deformatter.Decode_valresult_start(0x02), out _result);
			return _result;
		}

		public DAG_integer GetNumWarnings() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x556, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_integer _result;
			DAG_integer._decode(_deformatter.Decode_valresult_start(0x02), out _result);
			return _result;
		}

		/// <summary>
		/// The whole log comes back as one DAG_string with type code 5.
		/// </summary>
		public DAG_string GetOperationLog() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x558, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_string _result;
			DAG_string._decode(_deformatter.Decode_valresult_start(5), out _result);
			return _result;
		}

		/// <summary>
		/// Header-only request with zero arguments and no decoded reply.
		/// </summary>
		public void Delete() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x55a, 0x00);
			_request.CallVoid();
		}

		/// <summary>
		/// Resolves the returned reference to an RArchive proxy; any other kind of object gives
		/// null through the as cast.
		/// </summary>
		public RArchive GetArchive() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x55c, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			RArchive _result = _request.ResolveObjectRef(
				_deformatter.Decode_refresult())
					as RArchive;
			return _result;
		}

		public DAG_integer GetSnapshotID() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x55e, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_integer _result;
			DAG_integer._decode(_deformatter.Decode_valresult_start(0x02), out _result);
			return _result;
		}

		/// <summary>
		/// Boolean reply with code 1, read fresh from the engine on each call.
		/// </summary>
		public DAG_boolean GetSystemState() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x560, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_boolean _result;
			DAG_boolean._decode(_deformatter.Decode_valresult_start(1), out _result);
			return _result;
		}

		/// <summary>
		/// Zero-argument call under its own method number, with no reply value read.
		/// </summary>
		public void ReleaseTree() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x562, 0x00);
			_request.CallVoid();
		}

	} // class RRestorePoint

	//--------------------------------------
	// RScript
	//--------------------------------------

	class RScript : RObject {
		public RScript(DAGfieldref _parRef, int _link, int _typeID)
		: base(_parRef, _link, _typeID) { }
		/// <summary>
		/// RScript adds no fields to RObject; this short form supplies type ID 1380.
		/// </summary>
		public RScript(DAGfieldref _parRef, int _link) 
		: this(_parRef, _link, 1380) { }
		
		/// <summary>
		/// Same remote assignment as RRestorePoint._Set, typed so that only another RScript can be
		/// passed.
		/// </summary>
		public void _Set(RScript _rhs) {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_assign(this, _rhs);
			_request.CallVoid();
		}

		// Methods
		public DAG_string Check() {
			// Check returns its outcome as text with code 5. Execute is a separate call with no
			// reply value, and nothing here runs Check before Execute.
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x568, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_string _result;
			DAG_string._decode(_deformatter.Decode_valresult_start(5), out _result);
			return _result;
		}

		public void Execute() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x56a, 0x00);
			_request.CallVoid();
		}

	} // class RScript

	//--------------------------------------
	// RArchive
	//--------------------------------------

	class RArchive : RObject {
		public RArchive(DAGfieldref _parRef, int _link, int _typeID)
		: base(_parRef, _link, _typeID) { }
		/// <summary>
		/// Short form supplying type ID 1388 for archives.
		/// </summary>
		public RArchive(DAGfieldref _parRef, int _link) 
		: this(_parRef, _link, 1388) { }
		
		public void _Set(RArchive _rhs) {
			DAGrequest _request = new DAGrequest(_self.Client());
			_request.Formatter().Encode_assign(this, _rhs);
			_request.CallVoid();
		}

		// Methods
		public void SetRestorePointLock(DAG_integer tid, DAG_boolean @lock) {
			// Sets the lock of a restore point named by its integer tid on the archive, so no
			// restore point proxy is needed.
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			// Two arguments, declared by 0x02 and encoded in slots 0x00 and 0x01 in that order.
			_formatter.Encode_method_start(this, 0x56d, 0x02);
			DAG_integer._encode(_formatter.Encode_valarg_start(0x00), 
				tid);
			DAG_boolean._encode(_formatter.Encode_valarg_start(0x01), 
				@lock);
			_request.CallVoid();
		}

		/// <summary>
		/// Removes a restore point by tid through the archive; one integer argument goes in slot
		/// 0x00.
		/// </summary>
		public void DeleteRestorePoint(DAG_integer tid) {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x571, 0x01);
			DAG_integer._encode(_formatter.Encode_valarg_start(0x00), 
				tid);
			_request.CallVoid();
		}

		public RTreeObject GetTree(RRestorePoint rpt) {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x574, 0x01);
			// Unlike the value arguments elsewhere, rpt is sent by reference with Encode_refarg in
			// slot 0x00, not encoded as a value.
			_formatter.Encode_refarg(rpt, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			RTreeObject _result = _request.ResolveObjectRef(
				_deformatter.Decode_refresult())
					as RTreeObject;
			return _result;
		}

		/// <summary>
		/// The count is decoded as integer code 0x02.
		/// </summary>
		public DAG_integer GetNumRestorePoints() {
			DAGrequest _request = new DAGrequest(_self.Client());
			DAGformatter_client _formatter = _request.Formatter();
			_formatter.Encode_method_start(this, 0x577, 0x00);
			DAGdeformatter_client _deformatter = 
				_request.CallSync();
			DAG_integer _result;
			DAG_integer._decode(_deformatter.Decode_valresult_start(0x02), out _result);
			return _result;
		}

	} // class RArchive

} // namespace DAGns_RetrospectDirectEngineDAG

	//================================================================
	// *** DAGproperty ***
	//================================================================

	class DAGproperty_DAG_boolean : DAGproxy {
		/// <summary>
		/// The proxy can be built two ways: bound to a parent field and link with boolean type code
		/// 0x01, or wrapping a local DAG_boolean.
		/// </summary>
		public DAGproperty_DAG_boolean(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x01) { }
		public DAGproperty_DAG_boolean(DAG_boolean _val) 
			: base(_val) { }

		/// <summary>
		/// A locally held value is returned with no request. Otherwise a get is encoded for this
		/// field and the reply is decoded with code 0x01. Nothing is stored afterwards, so each
		/// conversion of a bound proxy asks the engine again.
		/// </summary>
		public static implicit operator DAG_boolean(DAGproperty_DAG_boolean _rhs) {
			if (_rhs._value != null)
			  return (DAG_boolean)(_rhs._value);
			DAGrequest _request = new DAGrequest(_rhs._self.Client());
			_request.Formatter().Encode_get(_rhs);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_boolean _val;
			DAG_boolean._decode(_deformatter.Decode_valresult_start(
					0x01),
				out _val);
			return _val;
		}

		/// <summary>
		/// Writes mirror reads: a local proxy just replaces _value, while a bound one sends a put
		/// carrying the encoded value. CallSync is used here, but its reply is not read.
		/// </summary>
		public void _Set(DAG_boolean _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				DAG_boolean._encode(
					 _request.Formatter().Encode_put_start(this),
					  _rhs);
				_request.CallSync();
			}
		}

		/// <summary>
		/// Lets a plain DAG_boolean be passed where a property is expected; the result is a local
		/// proxy that sends no requests.
		/// </summary>
		public static implicit operator DAGproperty_DAG_boolean(DAG_boolean _rhs)
			{ return new DAGproperty_DAG_boolean(_rhs); }
		/// <summary>
		/// Goes through the DAG_boolean conversion first, so on a bound proxy this also costs a
		/// remote read.
		/// </summary>
		public static implicit operator
			Boolean(DAGproperty_DAG_boolean _rhs) 
			{ return (Boolean)(DAG_boolean)_rhs; }

	} // class DAGproperty_DAG_boolean

	/// <summary>
	/// Same pattern as the boolean property, for integers with type code 0x02.
	/// </summary>
	class DAGproperty_DAG_integer : DAGproxy {
		public DAGproperty_DAG_integer(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x02) { }
		public DAGproperty_DAG_integer(DAG_integer _val) 
			: base(_val) { }

		public static implicit operator DAG_integer(DAGproperty_DAG_integer _rhs) {
			if (_rhs._value != null)
			  return (DAG_integer)(_rhs._value);
			DAGrequest _request = new DAGrequest(_rhs._self.Client());
			_request.Formatter().Encode_get(_rhs);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_integer _val;
			DAG_integer._decode(_deformatter.Decode_valresult_start(
					0x02),
				out _val);
			return _val;
		}

		public void _Set(DAG_integer _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				DAG_integer._encode(
					 _request.Formatter().Encode_put_start(this),
					  _rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAGproperty_DAG_integer(DAG_integer _rhs)
			{ return new DAGproperty_DAG_integer(_rhs); }
		/// <summary>
		/// Int64 is reached through DAG_integer, so this is also a remote read when the proxy is
		/// bound.
		/// </summary>
		public static implicit operator
			Int64(DAGproperty_DAG_integer _rhs) 
			{ return (Int64)(DAG_integer)_rhs; }

	} // class DAGproperty_DAG_integer

	/// <summary>
	/// String property with type code 0x05, the code also used by RRestorePoint.Name and the string
	/// array class below.
	/// </summary>
	class DAGproperty_DAG_string : DAGproxy {
		public DAGproperty_DAG_string(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x05) { }
		public DAGproperty_DAG_string(DAG_string _val) 
			: base(_val) { }

		public static implicit operator DAG_string(DAGproperty_DAG_string _rhs) {
			if (_rhs._value != null)
			  return (DAG_string)(_rhs._value);
			DAGrequest _request = new DAGrequest(_rhs._self.Client());
			_request.Formatter().Encode_get(_rhs);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_string _val;
			DAG_string._decode(_deformatter.Decode_valresult_start(
					0x05),
				out _val);
			return _val;
		}

		public void _Set(DAG_string _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				DAG_string._encode(
					 _request.Formatter().Encode_put_start(this),
					  _rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAGproperty_DAG_string(DAG_string _rhs)
			{ return new DAGproperty_DAG_string(_rhs); }
		public static implicit operator
			String(DAGproperty_DAG_string _rhs) 
			{ return (String)(DAG_string)_rhs; }

	} // class DAGproperty_DAG_string

	/// <summary>
	/// Date property with type code 0x06, converted on to DateTime in the same way.
	/// </summary>
	class DAGproperty_DAG_date : DAGproxy {
		public DAGproperty_DAG_date(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x06) { }
		public DAGproperty_DAG_date(DAG_date _val) 
			: base(_val) { }

		public static implicit operator DAG_date(DAGproperty_DAG_date _rhs) {
			if (_rhs._value != null)
			  return (DAG_date)(_rhs._value);
			DAGrequest _request = new DAGrequest(_rhs._self.Client());
			_request.Formatter().Encode_get(_rhs);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_date _val;
			DAG_date._decode(_deformatter.Decode_valresult_start(
					0x06),
				out _val);
			return _val;
		}

		public void _Set(DAG_date _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				DAG_date._encode(
					 _request.Formatter().Encode_put_start(this),
					  _rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAGproperty_DAG_date(DAG_date _rhs)
			{ return new DAGproperty_DAG_date(_rhs); }
		public static implicit operator
			DateTime(DAGproperty_DAG_date _rhs) 
			{ return (DateTime)(DAG_date)_rhs; }

	} // class DAGproperty_DAG_date

	/// <summary>
	/// Duration property with type code 0x07; it converts to Int64, as integers do.
	/// </summary>
	class DAGproperty_DAG_duration : DAGproxy {
		public DAGproperty_DAG_duration(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x07) { }
		public DAGproperty_DAG_duration(DAG_duration _val) 
			: base(_val) { }

		public static implicit operator DAG_duration(DAGproperty_DAG_duration _rhs) {
			if (_rhs._value != null)
			  return (DAG_duration)(_rhs._value);
			DAGrequest _request = new DAGrequest(_rhs._self.Client());
			_request.Formatter().Encode_get(_rhs);
			DAGdeformatter_client _deformatter = _request.CallSync();
			DAG_duration _val;
			DAG_duration._decode(_deformatter.Decode_valresult_start(
					0x07),
				out _val);
			return _val;
		}

		public void _Set(DAG_duration _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(_self.Client());
				DAG_duration._encode(
					 _request.Formatter().Encode_put_start(this),
					  _rhs);
				_request.CallSync();
			}
		}

		public static implicit operator DAGproperty_DAG_duration(DAG_duration _rhs)
			{ return new DAGproperty_DAG_duration(_rhs); }
		public static implicit operator
			Int64(DAGproperty_DAG_duration _rhs) 
			{ return (Int64)(DAG_duration)_rhs; }

	} // class DAGproperty_DAG_duration

	/// <summary>
	/// Proxy for a one-dimensional string array. Its base type code is 0x05, the element code, and
	/// not a separate array code.
	/// </summary>
	class DAGproperty_1d_DAG_string : DAGproxy {
		public DAGproperty_1d_DAG_string(DAGfieldref _parRef, int _link) 
			: base(_parRef, _link, 0x05) { }
		public DAGproperty_1d_DAG_string(DAG_string[] _val) 
			: base(_val) { }

		/// <summary>
		/// Asks the engine for the element count with Encode_count, always decoded as integer code
		/// 0x02 and narrowed from Int64 to int. It does not look at a local _value.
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
		/// Elements are addressed by link _index + 1, so callers use zero-based indexes and the
		/// request carries one-based links: this[0] uses link 1, this[4] uses link 5. Each get
		/// builds a fresh element proxy whose conversion to DAG_string is a remote read, and each
		/// set is a remote put of that element.
		/// </summary>
		public DAG_string this[int _index] {
			get {
				return new DAGproperty_DAG_string(
						_self, _index + 0x01); }
			set {
				new DAGproperty_DAG_string(
						_self, _index + 0x01)._Set(value); }
		}

		/// <summary>
		/// A local proxy returns its array directly. Otherwise the whole array comes back in one
		/// get, decoded by DAGbuiltinArrays with the element code 0x05.
		/// </summary>
		public static implicit operator DAG_string[](
			DAGproperty_1d_DAG_string _rhs) {
		if (_rhs._value != null)
		  return (DAG_string[])(_rhs._value);
		DAGrequest _request = new DAGrequest(_rhs._self.Client());
		_request.Formatter().Encode_get(_rhs);
		DAGdeformatter_client _deformatter = _request.CallSync();
		DAG_string[] _val;
		DAGbuiltinArrays._decode(_deformatter.Decode_valresult_start(
				0x05),
			out _val);
		return _val;
		}
		/// <summary>
		/// Whole-array write: a local proxy replaces _value, while a bound one sends one put
		/// encoded by DAGbuiltinArrays.
		/// </summary>
		public void _Set(DAG_string[] _rhs) {
			if (_value != null) _value = _rhs;
			else {
				DAGrequest _request = new DAGrequest(
					_self.Client());
				DAGbuiltinArrays._encode (
				  _request.Formatter().Encode_put_start(
					this),
				_rhs);
				_request.CallSync();
			}
		}

		/// <summary>
		/// Wraps a plain array in a local proxy, so it can be passed to _Set or held without any
		/// request.
		/// </summary>
		public static implicit operator DAGproperty_1d_DAG_string(
			DAG_string[] _rhs)
			{ return new DAGproperty_1d_DAG_string(_rhs); }

	} // class DAGproperty_1d_DAG_string


} // namespace DAGns_rdagacc_api_client
} // namespace DAGns_DAG
