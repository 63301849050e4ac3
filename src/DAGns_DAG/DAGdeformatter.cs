/*
 * Reads the formatter's encodings back from a received reply, checking the handshake header, type
 * ids and lengths and faulting on a mismatch. Type ids pass inward through the translator before
 * they are compared. m_balance tracks object starts against their ends.
 */
using System;

namespace DAGns_DAG {
internal class DAGdeformatter:DAGstream {

private int m_balance;
protected DAGtranslator m_translator;

/* private */
private void fault_imbalance()
 { return; }

public DAGdeformatter() 
 { m_translator = null; }

public DAGdeformatter(DAGtranslator xlator)
 { m_translator = xlator; }

public DAGdeformatter(DAGtranslator xlator, DAGstream orig)
  : base(orig)
 { m_translator = xlator; }

public DAGeCoderConstants ReadHandshake(out long connguidp) {
  connguidp = 0;
  // A header under 64 bytes or a wrong signature gives DAGkCoderInitOpFail; because of the
  // short-circuit, a short buffer is not read at all.
  if ((Used() < (int)DAGeCoderConstants.DAGkCoderInitMinLength) ||
	(ReadInt32() != (int)DAGeCoderConstants.DAGkCoderRENRILIOTordelinMagic) ||		// protocol signature, part 1
	(ReadInt32() != (int)DAGeCoderConstants.DAGkCoderInitMagic))	// protocol signature, part 2
      return DAGeCoderConstants.DAGkCoderInitOpFail;
  int maxreceive = ReadInt32();
  int minsend = ReadInt32();
  // WriteHandshake sends 257 for both values, so peers built from this code accept each other.
  if (maxreceive > (int)DAGeCoderConstants.DAGkCoderInitVersCurrent ||
      minsend < (int)DAGeCoderConstants.DAGkCoderInitVersFirst)
     return DAGeCoderConstants.DAGkCoderInitOpRespondReject;
  DAGeCoderConstants opcode = (DAGeCoderConstants) ReadInt32();	// operation
  // bodyEnd is the end of the 40-byte body; after the identity is read, Position skips the
  // remaining cookies.
  int bodyEnd = ReadSizeNext();			// size of handshake body, hop over it
  connguidp = ReadInt64();				// userid
  Position(bodyEnd);
  return opcode;					// DAGkCoderInitOpRespondAccept on success
}

public DAGeOperation QueryOp() {
  // Returns DAGkOpNothing at the end of the data rather than letting ReadInt32 fault.
  if (Remaining() == 0)
      return DAGeOperation.DAGkOpNothing;
  return (DAGeOperation) ReadInt32();
}

// primitives:	read info that is also written during type export, from the wire

public void Decode_object_start(int tID, out int countp) {
  m_balance++;
  int got = m_translator.TypeXlateIn(ReadInt32());
  if (got != tID) 
    DAGlib.DAGFaultf("DAGdeformatter.Decode_object_start: expected type {0} but got {1}",
		    tID, got);
  countp = ReadInt32();
}

public void Decode_object_start(int tID) {
  int countp; Decode_object_start(tID, out countp);
}

public void Decode_object_end() {
  if (--m_balance < 0)
	fault_imbalance();
}

public DAG_boolean Decode_boolean() {
  return ReadInt8() != 0;
}

public DAG_integer Decode_integer() {
  // The count's sign carries the value's sign and its size gives the number of little-endian
  // magnitude bytes, at most 8: count -2 with 0x2C 0x01 gives -300.
  int len = ReadInt32();
  bool neg = false;
  if (len < 0) {
    len = - len;
    neg = true;
  }
  if (len > 8) 
    DAGlib.DAGFaultf("DAGdeformatter.Decode_integer: integer too large for this implementation ({0} vs {1})",
	len, 8);
  long val = 0;
  for (int k = 0; k < len; ++k)
    val |= ((long) ReadInt8()) << k*8;
  if (neg)
     val = -val;
  return val;
}

public DAG_float Decode_float() {
  return BitConverter.Int64BitsToDouble(ReadInt64()); }

public DAG_character Decode_character() {
  ReadInt32();	// 0 = 16-bit chars
  return (char) ReadInt32();
}

public DAG_string Decode_string() {
  // DAGkCoderStringWords reads len two-byte chars through the shared encoder, DAGkCoderStringBytes
  // reads one byte per char, and any other tag reads four bytes per char.
  DAGeCoderConstants cc = (DAGeCoderConstants) ReadInt8();
  int len = ReadInt32();
  ReadInt32();
  if (len < 0 || len > Remaining())
    DAGlib.DAGFaultf("DAGdeformatter.Decode_string: invalid length {0}", len);
  if (cc == DAGeCoderConstants.DAGkCoderStringWords) 
    return ReadString(len * 2);		// wide 16-bit chars
  char[] ss = new char[len];
  for (int k = 0; k < len; ++k)
    if (cc == DAGeCoderConstants.DAGkCoderStringBytes)
      ss[k] = (char) ReadInt8();
    else
      ss[k] = (char) ReadInt32();
  return new string(ss, 0, len);
}

public DAGns_DAG.DAG_date Decode_date() {
  return ReadInt64(); }

public DAG_duration Decode_duration() {
  return ReadInt64(); }

public DAG_data Decode_data() {
  int len = ReadInt32();
  // Checking against the bytes left rejects a corrupt length before the array is allocated.
  if (len < 0 || len > Remaining())
    DAGlib.DAGFaultf("DAGdeformatter.Decode_data: invalid length {0}", len);
  byte[] data = new byte[len];
  Read(data, 0, len);
  return data;
}

public DAG_set Decode_set() { 
  return (ulong) ReadInt64(); }

public DAG_enumeration Decode_enum() {
  return (ulong) ReadInt64(); }

// returns true && assigns exception if one is waiting
// else returns false
public bool Decode_exception(out DAG_exception exc) {
  // Peeking leaves the mark in place, so a normal reply can be decoded from the same position.
  if (PeekInt32() != (int)DAGeOperation.DAGkOpException) {
    exc = null;
    return false;
  }
  ReadInt32();
  int num = ReadInt32();
  String why = Decode_string();
  exc = new DAG_exception(why, num);
  return true;
}

public DAG_object Decode_object() {
  int tid = m_translator.TypeXlateIn(ReadInt32());
  int oid = ReadInt32();
  return new DAG_object(oid, tid);
}
    }; /* DAGdeformatter */
}; /* namespace DAGns_DAG */
