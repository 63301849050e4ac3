/*
 * Defines the wire value types. Each wrapper holds one .NET value, converts implicitly to and from
 * it, and routes _encode and _decode to the matching formatter and deformatter methods. The
 * implicit conversions let those methods take and return raw values, so a null wrapper fails on
 * conversion. BufPointer pairs a buffer array with an offset into it.
 */
using System;

namespace DAGns_DAG {

/// <summary>
/// A value type, so copies share the array but each keeps its own offset.
/// </summary>
internal struct BufPointer {
  public byte[] buffer;
  public int offset;

public BufPointer(byte[] buf, int off) { buffer = buf; offset = off; }
}; /* BufPointer */

/// <summary>
/// Common base of the wrappers; it holds nothing itself.
/// </summary>
internal class DAGvalue {
   public DAGvalue() { }
};

internal class DAG_boolean:DAGvalue {

private bool m_value;

public DAG_boolean() { }

public DAG_boolean(bool arg) { m_value = arg; }

public static void _encode(DAGformatter dfout, DAG_boolean obj) {
  dfout.Encode_boolean(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_boolean obj) {
  obj = ddin.Decode_boolean(); }

/// <summary>
/// Converting a null DAG_boolean throws NullReferenceException, because the operator reads its
/// field.
/// </summary>
public static implicit operator bool (DAG_boolean _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_boolean (bool _rhs)
  { return new DAG_boolean(_rhs); }
}; /* DAG_boolean */

internal class DAG_integer:DAGvalue {

/// <summary>
/// Holds a 64-bit value; Encode_integer writes only as many bytes as its magnitude needs.
/// </summary>
private long m_value;

public DAG_integer() { }

public DAG_integer(long val) { m_value = val; }

public static void _encode(DAGformatter dfout, DAG_integer obj) {
  dfout.Encode_integer(obj); }

/// <summary>
/// Decode_integer returns a long, which becomes a new DAG_integer through the implicit operator.
/// </summary>
public static void _decode(DAGdeformatter ddin, out DAG_integer obj) {
  obj = ddin.Decode_integer(); }

public static implicit operator long (DAG_integer _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_integer (long _rhs)
  { return new DAG_integer(_rhs); }
}; /* DAG_integer */

internal class DAG_float:DAGvalue {

/// <summary>
/// Sent as the raw IEEE 754 bits of the double, eight bytes.
/// </summary>
private double m_value;

public DAG_float() { }

public DAG_float(double val) { m_value = val; }

public static void _encode(DAGformatter dfout, DAG_float obj) {
  dfout.Encode_float(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_float obj) {
  obj = ddin.Decode_float(); }

public static implicit operator double (DAG_float _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_float (double _rhs)
  { return new DAG_float(_rhs); }
}; /* DAG_float */

internal class DAG_character:DAGvalue {

/// <summary>
/// A UTF-16 code unit, sent inside a 32-bit word.
/// </summary>
private char m_value;

public DAG_character() { }

public DAG_character(char val) { m_value = val; }

public static void _encode(DAGformatter dfout, DAG_character obj) {
  dfout.Encode_character(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_character obj) {
  obj = ddin.Decode_character(); }

public static implicit operator char (DAG_character _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_character (char _rhs)
  { return new DAG_character(_rhs); }
}; /* DAG_character */

internal class DAG_string:DAGvalue {

private string m_value;

public DAG_string() { }

public DAG_string(string val) { m_value = val; }

/// <summary>
/// Encode_string takes the length from the converted string, so a wrapper holding null fails there.
/// </summary>
public static void _encode(DAGformatter dfout, DAG_string obj) {
  dfout.Encode_string(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_string obj) {
  obj = ddin.Decode_string(); }

public static implicit operator string (DAG_string _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_string (string _rhs)
  { return new DAG_string(_rhs); }
}; /* DAG_string */

internal class DAG_date:DAGvalue {

/// <summary>
/// Kept as a DateTime but sent as a 64-bit Windows file time, 100-nanosecond ticks since 1601 UTC.
/// </summary>
private DateTime m_value;

public DAG_date() { }

public DAG_date(DateTime val) { m_value = val; }

public static void _encode(DAGformatter dfout, DAG_date obj) {
  dfout.Encode_date(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_date obj) {
  obj = ddin.Decode_date(); }

public static implicit operator DateTime (DAG_date _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_date (DateTime _rhs)
  { return new DAG_date(_rhs); }
/// <summary>
/// FromFileTime yields local time, so a decoded date is in the local zone; ToFileTime converts it
/// back to UTC ticks.
/// </summary>
public static implicit operator DAG_date (long _rhs)
  { return new DAG_date(DateTime.FromFileTime(_rhs)); }
public static implicit operator long (DAG_date _rhs)
  { return _rhs.m_value.ToFileTime(); }
}; /* DAG_date */

internal class DAG_duration:DAGvalue {

/// <summary>
/// Sent as the raw 64-bit count with no unit conversion.
/// </summary>
private long m_value;

public DAG_duration() { }

public DAG_duration(long val) { m_value = val; }

public static void _encode(DAGformatter dfout, DAG_duration obj) {
  dfout.Encode_duration(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_duration obj) {
  obj = ddin.Decode_duration(); }

public static implicit operator long (DAG_duration _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_duration (long _rhs)
  { return new DAG_duration(_rhs); }
}; /* DAG_duration */

internal class DAG_data:DAGvalue {

/// <summary>
/// Sent as a 32-bit byte count followed by the bytes; Decode_data builds a fresh array of that
/// size.
/// </summary>
private byte[] m_value;

public DAG_data() { }

public DAG_data(byte[] val) { m_value = val; }

public static void _encode(DAGformatter dfout, DAG_data obj) {
  dfout.Encode_data(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_data obj) {
  obj = ddin.Decode_data(); }

public static implicit operator byte[] (DAG_data _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_data (byte[] _rhs)
  { return new DAG_data(_rhs); }
}; /* DAG_data */

internal class DAG_set:DAGvalue {

/// <summary>
/// A 64-bit value sent as eight bytes; the cast to long keeps the top bit.
/// </summary>
private ulong m_value;

public DAG_set() { }

public DAG_set(ulong arg) { m_value = arg; }

public static void _encode(DAGformatter dfout, DAG_set obj) {
  dfout.Encode_set(obj); }

public static void _decode(DAGdeformatter ddin, out DAG_set obj) {
  obj = ddin.Decode_set(); }

public static implicit operator ulong (DAG_set _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_set (ulong _rhs)
  { return new DAG_set(_rhs); }
}; /* DAG_set */

internal class DAG_enumeration:DAGvalue {

private ulong m_value;

public DAG_enumeration() { }

public DAG_enumeration(ulong arg) { m_value = arg; }

public static void _encode(DAGformatter dfout, DAG_enumeration obj) {
  dfout.Encode_enum(obj); }

/// <summary>
/// Takes ref rather than out, so the caller must assign the variable before the call; its old value
/// is discarded.
/// </summary>
public static void _decode(DAGdeformatter ddin, ref DAG_enumeration obj) {
  obj = ddin.Decode_enum(); }

public static implicit operator ulong (DAG_enumeration _rhs)
  { return _rhs.m_value; }
public static implicit operator DAG_enumeration (ulong _rhs)
  { return new DAG_enumeration(_rhs); }
}; /* DAG_enumeration */

/// <summary>
/// Thrown by DAGrequest.CallSync when a reply carries the exception tag; the description also
/// becomes Message.
/// </summary>
internal class DAG_exception:Exception {
/// <summary>
/// The default constructor leaves the description null and the id 0.
/// </summary>
private string m_description;
private int m_xid;

/// <summary> Default construction. </summary>
public DAG_exception() { }

/// <summary> Initializes a new instance of the DAG_exception class. </summary>
/// <param name="str"> converted to description </param>
/// <param name="id"> error tag returned by server </param>
public DAG_exception(string str, int id):base(str)
  { m_description = str; m_xid = id; }

/// <summary> Initializes a new instance of the DAG_exception class. </summary>
/// <param name="str"> converted to description </param>
public DAG_exception(string str):base(str)
  { m_description = str; }

/// <summary> Message text of the exception. </summary>
public string Description()
  { return m_description; }

/// <summary> Identifying integer tag returned by server </summary>
public int id()
  { return m_xid; }

}; /* class DAG_exception */


}; /* namespace DAGns_DAG */
