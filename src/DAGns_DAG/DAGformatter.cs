/*
 * Adds the protocol's value encodings to the stream: a fixed handshake header, tagged or
 * length-prefixed primitives, and object headers whose type ids pass through the translator.
 * m_balance counts open object starts against their ends.
 */
using System;

namespace DAGns_DAG {
internal class DAGformatter:DAGstream {

protected int m_balance;
protected DAGtranslator m_translator;

protected void fault_imbalance() {
  DAGlib.DAGFaultf("DAGformatter: imbalanced encoding detected");
}

public DAGformatter() { }

public DAGformatter(DAGtranslator xlator) {
	m_translator = xlator; }

public DAGformatter(DAGtranslator xlator, DAGstream orig)
	:base(orig)
 { m_translator = xlator; }

public new void Reset() {
  m_balance = 0;
  base.Reset();
}

public void WriteHandshake(long connguid, DAGeCoderConstants opcode) {
  WriteInt32((int)DAGeCoderConstants.DAGkCoderRENRILIOTordelinMagic);	// protocol signature, part 1
  WriteInt32((int)DAGeCoderConstants.DAGkCoderInitMagic);		// protocol signature, part 2
  WriteInt32((int)DAGeCoderConstants.DAGkCoderInitVersCurrent);	// receiver max version
  WriteInt32((int)DAGeCoderConstants.DAGkCoderInitVersFirst);	// sender min version
  WriteInt32((int)opcode);		// operation
  // 40 is the 8-byte identity plus four 8-byte zeros, so the whole header is 64 bytes.
  WriteInt32(40);			// size of handshake body
  WriteInt64(connguid);			// user-defined identity
  WriteInt64(0);			// unused cookies x 4
  WriteInt64(0);
  WriteInt64(0);
  WriteInt64(0);
}

// primitives:	write info that is also written during type export, onto the wire

public void Encode_object_start(int tID, int count) {
  m_balance++;
  WriteInt32(m_translator.TypeXlateOut(tID));
  WriteInt32(count);
}

public void Encode_object_end() {
  if (--m_balance < 0)
	fault_imbalance();
}

public int Data() {
  return Used();
}

public void Encode_boolean(DAG_boolean val) {
  WriteInt8((val)?(byte)1:(byte)0);
}

public void Encode_integer(DAG_integer val) {
  // Writes a byte count, then the magnitude least significant byte first, with the count negated
  // for negative values: -300 gives count -2 and bytes 0x2C 0x01; zero gives count 0 and no bytes.
  int len = 0;
  long iv = val;
  if (iv < 0)
	iv = -iv;
  int save = AllocateCount();
  for (;iv!=0;++len,iv>>=8)
    WriteInt8((byte) (iv & 0xff));
  if (val < 0)
	len = -len;
  UpdateCount(save, len);
}

public void Encode_float(DAG_float val) {
  WriteInt64(BitConverter.DoubleToInt64Bits(val)); }

public void Encode_character(DAG_character val) {
  // Matches Decode_character, which discards this leading word.
  WriteInt32(0);
  WriteInt32((char) val);
}

public void Encode_string(DAG_string val) {
  // Tag 2, the length in chars, a zero word, then two bytes per char.
  WriteInt8((byte)DAGeCoderConstants.DAGkCoderStringWords);
  WriteInt32(( (string)val ).Length );
  WriteInt32(0);
  WriteString(val);
}

public void Encode_date(DAG_date val) {
  WriteInt64(val); }

public void Encode_duration(DAG_duration val) {
  WriteInt64(val); }

public void Encode_data(DAG_data val) 
 { WriteInt32(((byte[])val).Length);
	 Write(val, 0, ((byte[])val).Length); 
	}

/// <summary>
/// The cast keeps all 64 bits, the high bit included.
/// </summary>
public void Encode_set(DAG_set val)
 { WriteInt64((long)(ulong)val); }

public void Encode_enum(DAG_enumeration val)
 { WriteInt64((long)(ulong)val); }

public void Encode_exception(DAG_exception val) 
 { WriteInt32((int)DAGeOperation.DAGkOpException);
   WriteInt32(val.id());
   Encode_string(val.Description()); }

public void Encode_object(int oID, int tID) {
  // The type id goes out untranslated, unlike in Encode_object_start.
  WriteInt32(tID);
  WriteInt32(oID);
}
}; /* DAGformatter */
}; /* namespace DAGns_DAG */
