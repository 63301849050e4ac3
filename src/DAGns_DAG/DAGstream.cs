/*
 * Growable byte buffer with one read/write mark and a high-water length, used both to encode
 * requests and to decode replies. Integers are big-endian. Writes extend the used length and grow
 * the array in 4096-byte steps, while reads fault rather than pass the used length. Size and count
 * fields are reserved as zeros and back-patched once the data after them is written.
 */
using System;
using System.Text;

namespace DAGns_DAG {

internal class DAGstream {

private const int bufferquant = 4096;

public const int kSizeHeaderSize = 4 + 4;
public const int kSizeInt32Size = 4;

private static UnicodeEncoding uniEncoder;
private byte[] m_buffer;
private int m_bufsize;
private int m_used;
/// <summary>
/// m_mark is where the next read or write happens; m_used is the highest position ever written, and
/// reads may not pass it.
/// </summary>
private int m_mark;

/// <summary>
/// Undoes the failed move before faulting, so a read past the end leaves the mark where it was.
/// </summary>
private void advance_fail(int adjust) {
  m_mark -= adjust;
  DAGlib.DAGFaultf("DAGstream.Advance: invalid position");
}

/// <summary>
/// Rounds the needed end up to the next multiple of 4096, a full step further when it is already a
/// multiple: mark 4000 plus size 200 gives 4200, then 8192.
/// </summary>
private void increase_buffer(int size) {
  size += m_mark;
  size = size + bufferquant - size % bufferquant;
  byte[] newbuf = new byte[size];
  System.Buffer.BlockCopy(m_buffer, 0, newbuf, 0, m_mark);
  m_buffer = newbuf;
  m_bufsize = size;
}

public DAGstream() {
  m_bufsize = bufferquant;
  m_buffer = new byte[m_bufsize];
  m_used = m_mark = 0;
}

public DAGstream(DAGstream source) {
  m_bufsize = source.m_bufsize;
  m_buffer = new byte[m_bufsize];
  m_used = source.m_used;
  m_mark = source.m_mark;
  System.Buffer.BlockCopy(source.m_buffer, 0, m_buffer, 0, m_used);
}

public void Reset() {
  m_mark = m_used = 0;
}

/// <summary>
/// Drops everything after the mark and keeps what was written before it.
/// </summary>
public void Truncate() {
  m_used = m_mark;
}

// current position, unit is bytes
public int Mark() {
  return m_mark;
}

// move mark back to zero (start of buffer)
public void Rewind() {
  m_mark = 0;
}

// move mark to point in buffer to read
public void Position(int point) {
  Advance(point - m_mark);
}

// move mark forward or back by adjust bytes
public void Advance(int adjust) {
  m_mark += adjust;
  if ((m_mark < 0) || (m_mark > m_used))
      advance_fail(adjust);
}

/// <summary>
/// The pointer captures the current array, so a later write that grows the buffer leaves it
/// referring to the old one.
/// </summary>
public BufPointer Buffer() {
  return new BufPointer(m_buffer, 0);
}

public BufPointer Ptr() {
  return new BufPointer(m_buffer, m_mark);
}

// number of bytes used by stream, unit is bytes
public int Used() {
  return m_used;
}

// number of bytes before end of stream used, unit is bytes
public int Remaining() {
  return m_used - m_mark;
}

// read byte array
public void Read(byte[] data, int offset, int size) {
  int orig = m_mark;
  Advance(size);
  System.Buffer.BlockCopy(m_buffer, orig, data, offset, size);
}

// read 16-bit wide unicode string, length unit is bytes
public String ReadString(int length) {
  if (uniEncoder == null) uniEncoder = new UnicodeEncoding(true, false);
  int orig = m_mark;
  Advance(length);
  return uniEncoder.GetString(m_buffer, orig, length);
}

public int ReadInt8() {
  // Advance checks bounds before the byte is read, so every Read method faults on a short buffer
  // instead of reading past the used length.
  Advance(1);
  return System.Buffer.GetByte(m_buffer, m_mark - 1);
}

/// <summary>
/// Each Peek reads through the matching Read and then steps back, leaving the mark unchanged.
/// </summary>
public int PeekInt8() {
  int val = ReadInt8();
  Advance(-1);
  return val;
}

public int ReadInt16() {
  Advance(2);
  return (System.Buffer.GetByte(m_buffer, m_mark-2) << 8) | System.Buffer.GetByte(m_buffer, m_mark-1);
}

public int PeekInt16() {
  int val = ReadInt16();
  Advance(-2);
  return val;
}

public int ReadInt32() {
  Advance(4);
  return
    (System.Buffer.GetByte(m_buffer, m_mark-4) << 24) |
    (System.Buffer.GetByte(m_buffer, m_mark-3) << 16) |
    (System.Buffer.GetByte(m_buffer, m_mark-2) <<  8) |
    (System.Buffer.GetByte(m_buffer, m_mark-1));
}

public int PeekInt32() {
  int val = ReadInt32();
  Advance(-4);
  return val;
}

// high-order 32-bits sent first
public long ReadInt64() {
  // The uint casts stop the low word's sign bit from spreading into the high half: a low word of
  // -1 stays 0xFFFFFFFF.
  ulong high = (uint) ReadInt32();
  ulong low = (uint) ReadInt32();
  return (long) ((high << 32) | low);
}

public long PeekInt64() {
  long val = ReadInt64();
  Advance(-8);
  return val;
}

// beware of adding stuff after this that depends on m_buffer;
//  we've possibly changed it!!!
public void Allocate(int size) {
  if (m_mark + size > m_bufsize)
      increase_buffer(size);
}

// WritePtr(length unit bytes)
public BufPointer WritePtr(int length) {
  // Reserves length bytes at the mark for the caller to fill through the returned pointer, which
  // is taken after any growth.
  if ((m_bufsize - m_mark) < length)
	Allocate(length);
  int orig = m_mark;
  m_mark += length;
  if (m_used < m_mark) m_used = m_mark;
  return new BufPointer(m_buffer, orig);
}

// advances mark by size
public void Write(byte[] data, int offset, int size) {
  if ((m_bufsize - m_mark) < size)
	Allocate(size);
  System.Buffer.BlockCopy(data, offset, m_buffer, m_mark, size);
  m_mark += size;
  if (m_used < m_mark) m_used = m_mark;
}

// write 16-bit unicode encoding of str
public void WriteString(String str) {
  // The static encoder is shared with ReadString; whichever creates it makes it big-endian with no
  // byte order mark.
  if (uniEncoder == null) uniEncoder = new UnicodeEncoding(true, false);
  int length = uniEncoder.GetByteCount(str);
  if ((m_bufsize - m_mark) < length)
	Allocate(str.Length * 2);
  uniEncoder.GetBytes(str, 0, str.Length, m_buffer, m_mark);
  m_mark += length;
  if (m_used < m_mark) m_used = m_mark;
}

/// <summary>
/// Shared by the fixed-width writers: makes room, moves the mark past size bytes and returns where
/// they start.
/// </summary>
private int write_value(int size) {
  if ((m_bufsize - m_mark) < size)
	Allocate(size);
  int orig = m_mark;
  m_mark += size;
  if (m_used < m_mark) m_used = m_mark;
  return orig;
}

public void WriteInt8(byte val) {
  int orig = write_value(1);
  System.Buffer.SetByte(m_buffer, orig, val);
}

public void WriteInt16(short val) {
  int orig = write_value(2);
  System.Buffer.SetByte(m_buffer, orig, (byte) (val>>8));
  System.Buffer.SetByte(m_buffer, orig+1, (byte) val);
}

public void WriteInt32(int val) {
  int orig = write_value(4);
  System.Buffer.SetByte(m_buffer, orig, (byte) (val>>24));
  System.Buffer.SetByte(m_buffer, orig+1, (byte) (val>>16));
  System.Buffer.SetByte(m_buffer, orig+2, (byte) (val>>8));
  System.Buffer.SetByte(m_buffer, orig+3, (byte) val);
}

// write big-endian 64-bit int (8 bytes)
public void WriteInt64(long val) {
  int high = (int) (val >> 32);
  int low = (int) val;
  WriteInt32(high);
  WriteInt32(low);
}

// reserves space for size of message body
public int AllocateSize() {
  int space = Mark();
  WriteInt32(0);
  return space;
}

// back-patch message body size after entire body has been encoded
public void UpdateSize(int sizeMark) {
  // Writes the number of bytes after the size field: placeholder at 8 and mark at 50 give 50-8-4 =
  // 38, and the mark then returns to 50.
  int end = Mark();
  Position(sizeMark);
  WriteInt32(end-sizeMark-kSizeInt32Size);
  Position(end);
}

// jump past size field to next size field
public int ReadSizeNext() {
  // Returns the position just past the sized block, for use with Position.
  int skipsize = ReadInt32();
  return skipsize + m_mark;
}

// reserves space for count of things that follow
public int AllocateCount() {
  int space = Mark();
  WriteInt32(0);
  return space;
}

// back-patch count of things that follow
public void UpdateCount(int countMark, int count) {
  // Same back-patching as UpdateSize, but the caller supplies the value instead of a byte length.
  int end = Mark();
  Position(countMark);
  WriteInt32(count);
  Position(end);
}

// read count of things that follow
public int ReadCount() {
  return ReadInt32();
}
}; /* DAGstream */

} /* namespace DAGns_DAG */
