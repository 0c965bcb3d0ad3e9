/*
 * Parse-tree node contract. Nodes link to a parent and ordered children through the jjt methods
 * and plain index methods. Each records the tokens it covers, with kind and image taken from its
 * token reference, and carries a named property bag that later passes can read and test. It
 * dispatches visitors through jjtAccept and childrenAccept, with a per-visitor enable flag.
 */
using System;
using com.pridalin.freedom.common.migration.parsers.visitor;

namespace com.pridalin.freedom.common.migration.parsers
{
	public interface INode
	{

		Visitor VisitorDisabled
		{
			set;

		}
		IToken TokenReference
		{
			get;
			set;
		}
		int TokensCount
		{
			get;

		}
		int Id
		{
			get;

		}
		String TokenImage
		{
			get;

		}
		int TokenKind
		{
			get;

		}


		/// <summary>
		/// Visitors can be switched on or off per node, with VisitorDisabled as the setter that
		/// turns one off.
		/// </summary>
		void setVisitorEnabled(Visitor visitor);


		bool isVisitorEnabled(Visitor visitor);


		void jjtSetParent(INode n);


		void jjtAddChild(INode n);


		void jjtAddChild(INode n, int i);

		void jjtInsertChildAt(INode n, int position);


		void jjtOpen();


		void jjtClose();


		INode jjtGetParent();

		INode getParent(int id);


		INode[] getChildren();


		INode jjtGetChild(int i);


		/** Gets the number of children of this node. */
		int jjtGetNumChildren();


		void jjtRemoveChild(INode node);


		/** Accept the visitor. */
		Object jjtAccept(Visitor visitor, Object data);


		/** Accept the visitor. **/
		Object childrenAccept(Visitor visitor, Object data);


		/** Dumps the node with a prefix. **/
		void dump(String prefix);


		void dump();

		INode getChild(Type type);

		/// <summary>
		/// The bool form chooses whether the search for a child of the given type goes below direct
		/// children.
		/// </summary>
		INode getChild(Type type, bool deepSearch);

		INode[] getChildrenArray(Type type);





		void setProperty(String name, Object value);

		Object getProperty(String name, Object defaultValue);

		bool hasProperty(String name);

		Object removePropertie(String name);

		bool isProperty(String name, Object value);





		void addToken(IToken token);

		IToken getTokenByKind(int kind);

		bool hasToken(int kind);

		IToken getToken(int index);





		INode removeChild(int i);

		INode set_Renamed(int index, INode node);

		int indexOf(INode node);
	}
}
