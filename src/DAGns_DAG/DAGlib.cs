/*
 * Fault, assertion and console debug helpers.
 */
using System;
using System.Diagnostics;

namespace DAGns_DAG {

internal abstract class DAGlib {

public static void DAGFaultf(string fmt, params object[] args) {
    string res = fmt;
    // Always throws, from the finally block, an Exception with the formatted message, or with the
    // raw format string if formatting fails.
    try {res = String.Format(fmt, args);} 
    finally {throw new Exception(res);}
}

public static void DAGAssert(bool test) {
  if (test) return;
  // Frame 1 is the caller, whose file and line are reported.
  StackFrame callsite = new StackFrame(1, true);
  DAGFaultf("DAG Failure at {0}:{1}", callsite.GetFileName(), callsite.GetFileLineNumber());
}

public static void DAGDebugf(string fmt, params object[] args) {
  Console.Write(fmt, args);
}

}; /* class DAGlib */

}; /* namespace DAGns_DAG */
