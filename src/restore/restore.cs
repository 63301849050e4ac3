/*
 * Wraps a backup snapshot's file tree so a page can browse it, scan folders, search, select items
 * and list the selection. RetroTree gets its root node from RetroConnect and passes scanning,
 * selection, counting and filtering to it. It also keeps an optional found-files list that, once
 * filled, becomes the base for ID lookups, counting and selection listing in place of the root.
 * TreeNode holds what is displayed plus a wrapped RTreeNode whose Selected flag decides selection.
 * ExecutionStatus and SnapInfo only hold data, and the DAGns_DAG enums hold the constants of the
 * engine's remote-call protocol.
 */
using System;
using System.Web;
using DAGns_DAG;
using DAGns_DAG.DAGns_rdagacc_api_client;
using DAGns_DAG.DAGns_rdagacc_api_client.DAGns_RetrospectDirectEngineDAG;
namespace restore {
	public class ExecutionStatus {
		public string CurFileName;
		public int curFileNo;
		public int totalFiles;
		public int percentComplete;
		public string CurrentTask;
		public bool executing;
		public string Dest;
		public ExecutionStatus() {
			// Counters start at zero and executing is false; the string fields stay null until a
			// caller sets them.
			curFileNo = totalFiles = percentComplete = 0;
			executing = false;
		}//end constructor
	}//end ExecutionStatus
	public class SnapInfo {
		public string Name;
		public string SnapID;
		public DateTime Created;
		public bool HasSystemState;
		public string OperationsLog;
		public int NumErrors;
		public int NumWarnings;
		public string ArchiveName;
		public SnapInfo() {}//end constructor
	}//end SnapInfo
	public class TreeNode {
		/// <summary>
		/// NodeType takes one of these six values, and GetClass turns each into a lowercase label.
		/// </summary>
		public const int kNodeIsFile = -1;
		public const int kNeedScan = 0;
		public const int kNodeIsFolder = 1;
		public const int kNodeIsDesktop = 2;
		public const int kNodeIsMyDocuments = 3;
		public const int kNodeIsMyComputer = 4;
		public string Name;
		public string Path;
		public string NodeID;
		public int NodeType;
		public bool IsOpen;
		public TreeNode[] Children;
		/// <summary>
		/// Set only when the object passed to a constructor is an RTreeNode; otherwise it stays
		/// null and IsSelected reports false.
		/// </summary>
		RTreeNode RNode;
		public TreeNode() {}//end constructor
		public TreeNode(string name, string nodeID, int nodeType,
				object rNode, string path) {
			Name = name;
			Path = path;
			NodeID = nodeID;
			NodeType = nodeType;
			IsOpen = false;
			if (rNode is RTreeNode) RNode = (RTreeNode)rNode;
		}//end constructor
		/// <summary>
		/// Unlike the five-argument constructor, this one leaves Path null.
		/// </summary>
		public TreeNode(string name, string nodeID, int nodeType,
				object rNode) {
			Name = name;
			NodeID = nodeID;
			NodeType = nodeType;
			IsOpen = false;
			if (rNode is RTreeNode) RNode = (RTreeNode)rNode;
		}//end constructor
		public bool IsSelected() {
			if (RNode == null) return false;
			return RNode.Selected;
		}//end IsSelected
		public object GetRNode() {
			return RNode;
		}//end GetRNode
		public string GetClass() {
			switch(NodeType) {
				case kNodeIsFile: return "file";
				case kNeedScan: return "needscan";
				case kNodeIsFolder: return "folder";
				case kNodeIsDesktop: return "desktop";
				case kNodeIsMyDocuments: return "mydocuments";
				case kNodeIsMyComputer: return "mycomputer";
				// Any NodeType outside -1 to 4 throws instead of producing a label.
				default : throw new ArgumentOutOfRangeException("NodeType",
					NodeType, "NodeType not in range");
			}
		}//end GetClass
	}//end TreeNode
	public class RetroTree {
		RetroConnect rcon;
		public int numselected;
		public string[] name;
		public TreeNode root;
		/// <summary>
		/// Null until Find runs; ClearFind sets it back to null, so lookups return to the full tree
		/// under root.
		/// </summary>
		TreeNode foundListRoot;
		TreeNode[] selectedList;
		int selectedCount;
		public RetroTree(RetroConnect rconnect, string clientName, string stoken,
				string snapID) {
			rcon = rconnect;
			root = rcon.GetRoot(clientName, stoken, snapID);
			root.IsOpen = true;
			numselected = 0;
		}//end constructor
		public TreeNode Scan(string nodeID) {
			// An unknown ID, such as a stale one, scans nothing and gives null.
			TreeNode aNode = FindByID(nodeID);
			if (aNode != null) rcon.ScanNode(aNode);
			return aNode;
		}//end Scan
		public void SetSelect(string nodeID, bool isSelected) {
			TreeNode aNode = FindByID(nodeID);
			if (aNode == null) return;
			rcon.SetSelect(aNode, isSelected);
			numselected = CountSelected();
		}//end SetSelect
		public int CountSelected() {
			// While a search is active, only the first found node is counted, not the root.
			if (foundListRoot != null && foundListRoot.Children != null && foundListRoot.Children.Length > 0 && foundListRoot.Children[0] != null)
				return (int)rcon.GetCountSelected(foundListRoot.Children[0]);
			return (int)rcon.GetCountSelected(root);
		}//end CountSelected
		public void ClearFind() {
			foundListRoot = null;
		}//end ClearFind
		public TreeNode[] Find(string findTxt) {
			// The synthetic parent gets ID "0" and is made once; each later search only replaces
			// its children.
			if (foundListRoot == null)
				foundListRoot = new TreeNode("Found Files", "0", TreeNode.kNodeIsFolder,
					null);
			foundListRoot.Children = rcon.Filter(this, findTxt);
			return foundListRoot.Children;
		}//end Find
		// Find the node with a particular ID
		public TreeNode FindByID(string nodeID) {
			TreeNode aNode;
			if (foundListRoot != null && foundListRoot.Children != null)
				aNode = FindIn(foundListRoot, nodeID);
			else aNode = FindIn(root, nodeID);
			// A missing ID, for example one from a cleared or replaced search, yields null.
			return aNode;
		}//end FindByID
		// Find a node by ID somewhere under aNode
		public TreeNode FindIn(TreeNode aNode, string nodeID) {
			// Depth-first in child order; the loop stops at the first match, so with duplicate IDs
			// the earliest one wins.
			TreeNode rtn = null;
			if (aNode.NodeID == nodeID) return aNode;
			if (aNode.Children == null) return rtn;
			int len = aNode.Children.Length;
			for (int i = 0; rtn == null && i < len; i ++)
				rtn = FindIn(aNode.Children[i], nodeID);
			return rtn;
		}//end FindIn
		public TreeNode GetSelected(int ndx) {
			// An index past the array, or a null array before FindSelected has run, gives null
			// through the catch.
			try{ return selectedList[ndx]; } catch {return null;}
		}//end GetSelected
		public void FindSelected(int toFind) {
			// toFind sets the array size and caps how many nodes are collected; each call starts a
			// fresh list.
			selectedCount = 0;
			selectedList = new TreeNode[toFind];
			if (foundListRoot != null && foundListRoot.Children != null)
				FindSelected(foundListRoot, toFind);
			else FindSelected(root, toFind);
		}//end FindSelected
		protected void FindSelected(TreeNode aNode, int toFind) {
			if (selectedCount > toFind) return; // positive termination
			// A selected node is recorded without descending into it, so a selected folder stands
			// for its whole subtree.
			if (aNode.IsSelected()) {
				selectedList[selectedCount++] = aNode;
			} else {
				if (aNode.Children == null) return;
				int len = aNode.Children.Length;
				// Stops once the list is full: with toFind 2, after two nodes are recorded the
				// loop condition fails at every level.
				for (int i = 0; toFind > selectedCount && i < len; i ++)
					FindSelected(aNode.Children[i], toFind);
			}
		}//end FindSelected
	}//end RetroTree
}//end restore

namespace DAGns_DAG {
	public enum DAGeCoderConstants {
		/// <summary>
		/// Explicit values, mixing small codes, version numbers, magic numbers and size limits that
		/// the protocol compares against.
		/// </summary>
		DAGkCoderStringBytes = 1,
		DAGkCoderStringWords = 2,
		DAGkCoderStringLongs = 3,
		DAGkCoderRENRILIOTordelinMagic = 0x456D6344,
		DAGkCoderInitMagic = 0x44414721,
		DAGkCoderInitVersFirst = 0x0101,
		DAGkCoderInitVersCurrent = 0x0101,
		DAGkCoderInitRecvTypes = 1,
		DAGkCoderInitSendTypes = 2,
		DAGkCoderInitMinLength = 64,
		DAGkCoderInitOpRequestConnect = 1,
		DAGkCoderInitOpRespondAccept = 101,
		DAGkCoderInitOpRespondReject = 102,
		DAGkCoderInitOpFail = 103,
		/// <summary>
		/// 1 &lt;&lt; 24 is 16,777,216.
		/// </summary>
		DAGkCoderStreamMaxSize = (1 << 24)
	}//end DAGeCoderConstants
	public enum DAGeSourceConstants {
		DAGkScMaxChainDepth = 2
	}//end DAGeSourceConstants
	/// <summary>
	/// Implicit numbering runs from DAGkOpNothing 0 and DAGkOpReference 1 up to DAGkOpInitialize
	/// 17, so adding or reordering members changes every value after the change.
	/// </summary>
	public enum DAGeOperation {
		DAGkOpNothing = 0,
		DAGkOpReference,
		DAGkOpCreate,
		DAGkOpAssign,
		DAGkOpCount,
		DAGkOpPutProperty,
		DAGkOpGetProperty,
		DAGkOpDereference,
		DAGkOpMethod,
		DAGkOpArgValue,
		DAGkOpArgReference,
		DAGkOpReturnValue,
		DAGkOpReturnObject,
		DAGkOpReturnVoid,
		DAGkOpException,
		DAGkOpNameTable,
		DAGkOpTypeTree,
		DAGkOpInitialize
	}//end DAGeOperation
	public enum DAGkWkt {
		DAGkWireWkt_undefined = 0,
		DAGkWireWkt_boolean = 1,
		DAGkWireWkt_integer = 2,
		/// <summary>
		/// Implicit values continue from 3, so DAGkWireWkt_set is 10.
		/// </summary>
		DAGkWireWkt_float,
		DAGkWireWkt_character,
		DAGkWireWkt_string,
		DAGkWireWkt_date,
		DAGkWireWkt_duration,
		DAGkWireWkt_data,
		DAGkWireWkt_enumeration,
		DAGkWireWkt_set,
		/// <summary>
		/// Numbered fillers 11 to 49 keep the later kinds in sequence ahead of the explicit 50.
		/// </summary>
		DAGkWireWkt_11, DAGkWireWkt_12, DAGkWireWkt_13, DAGkWireWkt_14,
		DAGkWireWkt_15, DAGkWireWkt_16, DAGkWireWkt_17, DAGkWireWkt_18,
		DAGkWireWkt_19, DAGkWireWkt_20, DAGkWireWkt_21, DAGkWireWkt_22,
		DAGkWireWkt_23, DAGkWireWkt_24, DAGkWireWkt_25, DAGkWireWkt_26,
		DAGkWireWkt_27, DAGkWireWkt_28, DAGkWireWkt_29, DAGkWireWkt_30,
		DAGkWireWkt_31, DAGkWireWkt_32, DAGkWireWkt_33, DAGkWireWkt_34,
		DAGkWireWkt_35, DAGkWireWkt_36, DAGkWireWkt_37, DAGkWireWkt_38,
		DAGkWireWkt_39, DAGkWireWkt_40, DAGkWireWkt_41, DAGkWireWkt_42,
		DAGkWireWkt_43, DAGkWireWkt_44, DAGkWireWkt_45, DAGkWireWkt_46,
		DAGkWireWkt_47, DAGkWireWkt_48, DAGkWireWkt_49,
		DAGkWireWkt_namespace = 50,
		/// <summary>
		/// Counts on from 50, ending with DAGkWireWkt_parameter at 59.
		/// </summary>
		DAGkWireWkt_anenumeration,
		DAGkWireWkt_aset,
		DAGkWireWkt_structure,
		DAGkWireWkt_class,
		DAGkWireWkt_item,
		DAGkWireWkt_value,
		DAGkWireWkt_property,
		DAGkWireWkt_method,
		DAGkWireWkt_parameter
	}//end DAGkWkt
	/// <summary>
	/// Kind codes of the type-exchange records, the DAGeOperation and DAGkWkt values that
	/// DAGtypeDeformatter reads them back as.
	/// </summary>
	public enum DAGkDynaTypes {
		DAGkDynaNames = DAGeOperation.DAGkOpNameTable,
		DAGkDynaTypes = DAGeOperation.DAGkOpTypeTree,
		DAGkDynaInit = DAGeOperation.DAGkOpInitialize,
		DAGkDynaNS = DAGkWkt.DAGkWireWkt_namespace,
		DAGkDynaEnum = DAGkWkt.DAGkWireWkt_anenumeration,
		DAGkDynaSet = DAGkWkt.DAGkWireWkt_aset,
		DAGkDynaStruct = DAGkWkt.DAGkWireWkt_structure,
		DAGkDynaClass = DAGkWkt.DAGkWireWkt_class,
		DAGkDynaItem = DAGkWkt.DAGkWireWkt_item,
		DAGkDynaValue = DAGkWkt.DAGkWireWkt_value,
		DAGkDynaProp = DAGkWkt.DAGkWireWkt_property,
		DAGkDynaMethod = DAGkWkt.DAGkWireWkt_method,
		DAGkDynaParam = DAGkWkt.DAGkWireWkt_parameter
	}//end DAGkDynaTypes
}//end DAGns_DAG
