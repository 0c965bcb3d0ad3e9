using System;
using System.Collections;
using System.Text;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.util;

namespace com.pridalin.freedom.common.migration.parsers
{
	/// <summary>
	/// Base syntax tree node: an id, a children array, a parent link, an optional token, extra
	/// tokens, properties and visitor disabling.
	/// </summary>
	public abstract class AbstractSimpleNode:INode
	{
		private void  InitBlock()
		{
			children = INode_Fields.EMPTY_ARRAY;
			disabledVisitors = new System.Collections.Hashtable();
			disabledChildrenVisitors = new System.Collections.Hashtable();
		}
		virtual public int TokensCount
		{
			get
			{
				if (additionalTokens != null)
					return additionalTokens.Count;
				return 0;
			}
			
		}
		virtual public com.pridalin.freedom.common.migration.parsers.visitor.Visitor VisitorDisabled
		{
			set
			{
				// Uses the visitor both as key and as value, so disabling the same visitor twice
				// changes nothing.
				disabledVisitors[value] = value;
			}
			
		}
		/// <summary> Reference to the token
		/// 
		/// </summary>
		virtual public IToken TokenReference
		{
			get
			{
				return token;
			}
			
			set
			{
				token = value;
			}
			
		}
		/// <summary> Accessor of the id
		/// 
		/// Returns the value of the id
		/// </summary>
		/// <returns> the value of the id
		/// </returns>
		virtual public int Id
		{
			get
			{
				return id;
			}
			
		}
		/// <summary> Accessor of the Image of the Kind
		/// 
		/// Returns the Image of the Kind of the tokenReference
		/// </summary>
		/// <returns> the Image of the Kind of the tokenReference, or null if there is no tokenReference on this node
		/// </returns>
		virtual public System.String TokenImage
		{
			get
			{
				if (token != null)
					return token.Image;
				return null;
			}
			
		}
		/// <summary> Accessor of the Kind of the tokenReference
		/// 
		/// Returns the Kind of the tokenReference
		/// </summary>
		/// <returns> the Kind of the tokenReference
		/// </returns>
		virtual public int TokenKind
		{
			get
			{
				if (token == null)
				{
					throw new com.pridalin.freedom.util.NestedRuntimeException(new System.Exception("Token reference is null!!!"));
				}
				return token.Kind;
			}
			
		}
		protected internal IToken token;
		protected internal INode parent;
		/// <summary> Children in the nodes
		/// 
		/// </summary>
		protected internal INode[] children;
		protected internal int id;
		protected internal Parser parser;
		/// <summary> Object on which is stored the diabled visitors</summary>
		private System.Collections.IDictionary disabledVisitors;
		
		/// <summary> Object on which is stored the diabled visitors</summary>
		private System.Collections.IDictionary disabledChildrenVisitors;
		
		/// <summary> List of others tokens (keep residual ones)
		/// 
		/// </summary>
		private System.Collections.IList additionalTokens;
		
		/// <summary> Store some additional properties to the node.</summary>
		private System.Collections.IDictionary properties;
		/// <summary>
		/// Shared by all nodes and used only as a depth counter while dumping; it is static, so two
		/// dumps running at once would mix their counts.
		/// </summary>
		private static int nestedCount = 0;
		
		public abstract System.Object jjtAccept(com.pridalin.freedom.common.migration.parsers.visitor.Visitor visitor, System.Object data);
		
		public AbstractSimpleNode()
		{
			InitBlock();
		}
		
		/// <summary> Adds a new Token to the list of additionalTokens.
		/// 
		/// </summary>
		/// <param name="token">the Token to set."
		/// </param>
		public virtual void  addToken(IToken token)
		{
			if (additionalTokens == null)
				additionalTokens = new System.Collections.ArrayList();
			additionalTokens.Add(token);
		}
		
		/// <summary> Accessor of the additinalTokens by kind
		/// 
		/// </summary>
		/// <param name="kind">       the kind of the token.
		/// </param>
		/// <returns> the IToken searched, or null if not found
		/// </returns>
		public virtual IToken getTokenByKind(int kind)
		{
			if (additionalTokens != null)
			{
				for (int i = 0; i < additionalTokens.Count; i++)
				{
					IToken t = (IToken) additionalTokens[i];
					if (t.Kind == kind)
						return t;
				}
			}
			return null;
		}
		
		public virtual bool hasToken(int kind)
		{
			return getTokenByKind(kind) != null;
		}
		
		/// <summary> Accessor of the additinalTokens by index
		/// 
		/// </summary>
		/// <param name="index">         index of the additionalToken
		/// </param>
		/// <returns> the IToken on the index
		/// </returns>
		public virtual IToken getToken(int index)
		{
			return (IToken) additionalTokens[index];
		}
		
		
		public virtual void  setProperty(System.String name, System.Object value)
		{
			if (properties == null)
				properties = new System.Collections.Hashtable();
			properties[name] = value;
		}
		
		public virtual System.Object removePropertie(System.String name)
		{
			// Returns the removed value, or null when there are no properties.
			System.Object ret = properties == null?null:properties[name];
			if (properties != null)
			{
				properties.Remove(name);
				return ret;
			}
			return null;
		}
		
		public virtual System.Object getProperty(System.String name, System.Object defaultValue)
		{
			System.Object r = properties == null?defaultValue:properties[name];
			// A stored null and a missing key both yield defaultValue.
			return (r == null)?defaultValue:r;
		}
		
		public virtual bool isProperty(System.String name, System.Object value)
		{
			return ((properties != null) && (properties[name] != null) && (properties[name].Equals(value)));
		}
		
		public virtual bool hasProperty(System.String name)
		{
			return properties != null && properties[name] != null;
		}
		
		/// <summary> Enables the given visitor</summary>
		public virtual void  setVisitorEnabled(com.pridalin.freedom.common.migration.parsers.visitor.Visitor visitor)
		{
			disabledVisitors.Remove(visitor);
		}
		
		/// <summary> Check if the visitor is enabled
		/// 
		/// </summary>
		/// <returns> <b>true</b> if the visit is enabled
		/// 
		/// </returns>
		public virtual bool isVisitorEnabled(com.pridalin.freedom.common.migration.parsers.visitor.Visitor visitor)
		{
			return disabledVisitors[visitor] == null;
		}

		public AbstractSimpleNode(int i)
		{
			InitBlock();
			id = i;
		}
		
		public AbstractSimpleNode(Parser p, int i):this(i)
		{
			this.parser = p;
		}
		
		public virtual void  jjtOpen()
		{
		}
		public virtual void  jjtClose()
		{
		}
		
		public virtual void  jjtSetParent(INode n)
		{
			this.parent = n;
		}
		public virtual INode jjtGetParent()
		{
			return this.parent;
		}
		
		public virtual INode getParent(int id)
		{
			INode node = jjtGetParent();
			if (node == null)
			{
				return null;
			}
			if (id == node.Id)
			{
				return node;
			}
			return node.getParent(id);
		}

		/// <summary>Inserts a child of this node, in the given index</summary>
		public virtual void  jjtInsertChildAt(INode n, int position)
		{
			// Grows the array by one, shifts everything from position onward right one slot, then
			// puts n at position.
			jjtAddChild(n);
			for (int i = children.Length - 2; i >= position; i--)
			{
				children[i + 1] = children[i];
			}
			children[position] = n;
		}
		
		public virtual void  jjtAddChild(INode n)
		{
			jjtAddChild(n, jjtGetNumChildren());
		}
		
		/// <summary>
		/// Writing at an index past the end grows the array to i + 1, and any gap slots are left
		/// null.
		/// </summary>
		public virtual void  jjtAddChild(INode n, int i)
		{
			if (children == null)
			{
				children = new INode[i + 1];
			}
			else if (i >= children.Length)
			{
				INode[] c = new INode[i + 1];
				System.Array.Copy(children, 0, c, 0, children.Length);
				children = c;
			}
			n.jjtSetParent(this);
			children[i] = n;
		}
		
		public virtual void  removeChildren()
		{
			// Always removes the first child, since each removal shifts the others down.
			for (int i = children.Length; i > 0; i--)
				removeChild(0);
		}
		
		public virtual INode removeChild(int i)
		{
			INode node = children[i];
			// Allocates a new array each time, so removal costs time in proportion to the number
			// of children.
			INode[] newArray = new INode[children.Length - 1];
			System.Array.Copy(children, 0, newArray, 0, i);
			if (i + 1 < children.Length)
			{
				System.Array.Copy(children, i + 1, newArray, i, children.Length - (i + 1));
			}
			children = newArray;
			return node;
		}
		
		public virtual INode jjtGetChild(int i)
		{
			return children[i];
		}
		
		public virtual int jjtGetNumChildren()
		{
			return (children == null)?0:children.Length;
		}
		
		public virtual System.Object childrenAccept(com.pridalin.freedom.common.migration.parsers.visitor.Visitor visitor, System.Object data)
		{
			// A disabled visitor skips all children, but this node's own accept has already run.
			if ((children != null) && isVisitorEnabled(visitor))
			{
				for (int i = 0; i < children.Length; ++i)
				{
					// Each child gets the data returned by the one before it; the cast fails for
					// an INode that is not an AbstractSimpleNode.
					data = ((AbstractSimpleNode) children[i]).jjtAccept(visitor, data);
				}
			}
			return data;
		}
		
		/// <summary> Returns the children array</summary>
		public virtual INode[] getChildren()
		{
			return children;
		}
		
		/// <summary> Returns all the childres from <code>beginIndex</code>(inclusive) to
		/// the last child
		/// 
		/// </summary>
		/// <seealso cref="getChildren(int,int)">
		/// </seealso>
		public virtual INode[] getChildren(int beginIndex)
		{
			return getChildren(beginIndex, children.Length - 1);
		}
		
		/// <summary> Returns all nodes from <code>beginIndex</code>(inclusive) to
		/// <code>endIndex</code>(inclusive)
		/// </summary>
		public virtual INode[] getChildren(int beginIndex, int endIndex)
		{
			// Both ends are inclusive; getChildren(1, 3) returns 3 nodes, and on a childless node
			// getChildren(0) asks for a length of 0.
			INode[] newArray = new INode[endIndex - beginIndex + 1];
			System.Array.Copy(children, beginIndex, newArray, 0, newArray.Length);
			return newArray;
		}
		
		/* You can override these two methods in subclasses of SimpleNode to
		customize the way the node appears when the tree is dumped.  If
		your output uses more than one line you should override
		toString(String), otherwise overriding toString() is probably all
		you need to do. */
		
		public override System.String ToString()
		{
			System.String n = GetType().FullName;
			System.String[] tokens = Utils.getTokens(n, ".");
			System.String s = tokens[tokens.Length - 1];
			if (token != null)
				return s + " tokenReference(" + token.Image + "," + token.BeginLine + "," + token.BeginColumn + ") ";
			return s;
		}
		
		public virtual System.String toString(System.String prefix)
		{
			return prefix + ToString();
		}
		
		/* Override this method if you want to customize how the node dumps
		out its children. */
		
		public virtual void  dump(System.String prefix)
		{
			nestedCount++;
			System.Console.Out.WriteLine(toString(prefix));
			if (children != null)
			{
				for (int i = 0; i < children.Length; ++i)
				{
					INode n = children[i];
					if (n != null)
					{
						System.Text.StringBuilder prf = new System.Text.StringBuilder();
						for (int j = 0; j < prefix.Length; j++)
						{
							prf.Append(' ');
						}
						// The child's prefix is spaces as wide as this prefix, followed by the
						// current depth.
						n.dump(prf.ToString() + " " + nestedCount + " - ");
					}
				}
			}
			nestedCount--;
		}
		
		public virtual void  dump()
		{
			dump("  ");
		}
		
		/// <summary> Returns a child node that is of the type indicated by the given parameter</summary>
		public virtual INode getChild(System.Type type)
		{
			for (int i = 0; i < jjtGetNumChildren(); i++)
			{
				if (type.IsInstanceOfType(jjtGetChild(i)))
				{
					return jjtGetChild(i);
				}
			}
			return null;
		}
		
		public virtual INode getChild(System.Type type, bool deepSearch)
		{
			INode n = getChild(type);
			// Checks direct children first and only then goes down depth first; the first match
			// wins.
			if ((n == null) & deepSearch)
			{
				for (int i = 0; i < jjtGetNumChildren(); i++)
				{
					INode current = jjtGetChild(i);
					n = current.getChild(type, deepSearch);
					if (n != null)
					{
						break;
					}
				}
			}
			return n;
		}
		
		public virtual INode[] getChildrenArray(System.Type type)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			for (int i = 0; i < jjtGetNumChildren(); i++)
			{
				if (type.IsInstanceOfType(jjtGetChild(i)))
				{
					list.Add(jjtGetChild(i));
				}
			}
			// The array's element type is the requested type, so callers can cast the result to
			// that array type.
			INode[] retNodes = (INode[]) System.Array.CreateInstance(type, list.Count);
			SupportClass.ArrayListSupport.ToArray(list, retNodes);
			return retNodes;
		}
		
		/// <summary>
		/// Replaces the child without setting its parent and returns the old one.
		/// </summary>
		public virtual INode set_Renamed(int index, INode node)
		{
			INode ret = children[index];
			children[index] = node;
			return ret;
		}
		
		public virtual int indexOf(INode node)
		{
			for (int i = 0; i < children.Length; i++)
			{
				if (children[i] == node)
				{
					return i;
				}
			}
			return - 1;
		}
		
		public virtual void  jjtRemoveChild(INode node)
		{
			int i = indexOf(node);
			if (i >= 0)
			{
				removeChild(i);
			}
		}
	}
	
	public struct INode_Fields
	{
		public static readonly INode[] EMPTY_ARRAY = new INode[0];
	}
	public struct IToken_Fields
	{
		public static readonly IToken[] EMPTY_ARRAY = new IToken[0];
	}
}
