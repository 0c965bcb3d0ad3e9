using System;
using System.Collections;
using com.pridalin.freedom;
namespace com.pridalin.xml {
	/// <summary> Xml element to be used in a XMLDocument.<br>
	/// Ex:
	/// <element name="teste">
	/// Conteudo contido dentro do elemento.
	/// <child1 ... />
	/// </element>
	/// 
	/// Otherwise use: getPath() to receive the full path od this element.
	/// Also uysed a lot if not always of the getChild functions and
	/// getElements(name) returning an array.
	/// </summary>
	/// <seealso cref="XMLDocument#getRootElement">
	/// </seealso>
	/// <seealso cref="getPath()">
	/// </seealso>
	/// <seealso cref="getChildrenNumber()">
	/// </seealso>
	/// <seealso cref="getChildren(java.lang.String)">
	/// </seealso>
	public class XMLElement:System.ICloneable {
		/// <summary>
		/// Changing Name after the element was added does not update its parent's name index, so
		/// getChildByName keeps finding it under the old name.
		/// </summary>
		virtual public System.String Name {
			get {
				return this.name;
			}
			
			set {
				this.name = value;
			}
			
		}
		virtual public System.String Value {
			get {
				return this.value_Renamed;
			}
			
			set {
				this.value_Renamed = value;
			}
			
		}
		virtual public int Type {
			get {
				return this.type;
			}
			
		}
		/// <summary>
		/// Enumerates a snapshot set of the attribute names. The order follows the Hashtable, not
		/// the order in which attributes were set.
		/// </summary>
		virtual public System.Collections.IEnumerator AttributeIterator {
			get {
				return new SupportClass.SetSupport(attributes.Keys).GetEnumerator();
			}
			
		}
		virtual public System.Collections.IEnumerator ChildrenIterator {
			get {
				return children.GetEnumerator();
			}
			
		}
		virtual public int ChildrenCount {
			get {
				return children.Count;
			}
			
		}
		/// <summary>
		/// Values here are not escaped, unlike the writer's output.
		/// </summary>
		virtual public System.String AttributesString {
			get {
				System.String result = "";
				System.Collections.IEnumerator attributes = new SupportClass.SetSupport(this.attributes.Keys).GetEnumerator();
				while (attributes.MoveNext()) {
					System.String name = (System.String) attributes.Current;
					result = result + " " + name + "=\"" + (System.String) this.attributes[name] + "\"";
				}
				return result;
			}
			
		}
		virtual public XMLElement Parent {
			get {
				return parent;
			}
			
			set {
				parent = value;
			}
			
		}
		private int type;
		private System.String name;
		private System.String value_Renamed = "";
		/// <summary>
		/// Maps attribute name to string value; values are never null because the setters replace
		/// null with "".
		/// </summary>
		private System.Collections.Hashtable attributes;
		private System.Collections.ArrayList children;
		//NOTE this Hastable values are XMLElement
		private System.Collections.IDictionary fastChildren;
		private XMLElement parent;
		/// <summary>Element type </summary>
		public const int ELEMENT = 0;
		/// <summary>Processing instruction type </summary>
		public const int PROCESSING_INSTRUCTION = 1;
		/// <summary>Xml comment
		/// Ex: <!--comment-->
		/// </summary>
		
		public const int COMMENT = 2;
		/// <summary>
		/// Shared zero-length array, so callers can use it without allocating.
		/// </summary>
		public static readonly XMLElement[] EMPTY_ARRAY = new XMLElement[0];
		
		/// <summary> Create an empty element.</summary>
		public XMLElement():base() {
			InitBlock();
			type = ELEMENT;
		}
		
		/// <summary> Create an empty element.</summary>
		/// <param name="name">The element name.
		/// </param>
		public XMLElement(System.String name):base() {
			InitBlock();
			this.name = name;
			this.value_Renamed = "";
			type = ELEMENT;
		}
		
		/// <summary> Create an empty element.</summary>
		/// <param name="name">The element name.
		/// </param>
		/// <param name="value">text between the opening tag and the closing tag
		/// </param>
		public XMLElement(System.String name, System.String value):base() {
			InitBlock();
			this.name = name;
			if (value == null)
				this.value_Renamed = "";
			else
				this.value_Renamed = value;
			type = ELEMENT;
		}
		public XMLElement(System.String name, int value):base() {
			InitBlock();
			this.name = name;
			// Integer values are stored as text using ToString, which follows the current culture.
			this.value_Renamed = value.ToString();
			type = ELEMENT;
		}
		public XMLElement(System.String name, long value):base() {
			InitBlock();
			this.name = name;
			this.value_Renamed = value.ToString();
			type = ELEMENT;
		}
		
		private void  InitBlock() {
			attributes = new System.Collections.Hashtable(1);
			children = new System.Collections.ArrayList(1);
			fastChildren = new System.Collections.Hashtable();
		}
		
		/// <summary> Set a element attribute which will be rendered inside the element
		/// opening tag.<br>
		/// If attr is null sets val attribute to "".
		/// </summary>
		/// <param name="attr">attribute name
		/// </param>
		/// <param name="val">attribute value
		/// </param>
		public virtual void  setAtribute(System.String attr, System.String val) {
			if (val == null)
				val = "";
			// A second call with the same attr name replaces the earlier value.
			SupportClass.PutElement(attributes, attr, val);
		}
		
		public virtual void  setAtribute(System.String attr, bool val) {
			// Stores "True" or "False"; the bool getter compares case-insensitively, so these
			// values read back correctly.
			SupportClass.PutElement(attributes, attr, System.Convert.ToString(val));
		}
		public virtual void  setAtribute(System.String attr, int val) {
			SupportClass.PutElement(attributes, attr, System.Convert.ToString(val));
		}
		public virtual void  setAtribute(System.String attr, long val) {
			SupportClass.PutElement(attributes, attr, System.Convert.ToString(val));
		}
		
		/// <summary> Return the attribute value or null if the attribute isn't defined ie, throw exception
		/// if attribute could not be found.
		/// </summary>
		public virtual System.String getAttributeRequired(System.String name) {
			System.String attr = (System.String) attributes[name];
			if (attr == null) {
				// A missing attribute raises NullReferenceException, with the element's path
				// including its name attributes to help locate it.
				throw new System.NullReferenceException("Attribute '" + name + "' not found at xml path: " + getPath(XMLStandardNames.XML_NAME));
			}
			return attr;
		}
		
		/// <summary> Return the attribute value or null if the attribute isn't defined.</summary>
		public virtual System.String getAttribute(System.String attr) {
			return (System.String) attributes[attr];
		}
		/// <summary> Return the attribute value or default value if the attribute isn't defined.</summary>
		public virtual System.String getAttribute(System.String attr, System.String defaultValue) {
			System.String ret = (System.String) attributes[attr];
			if (ret == null)
				return defaultValue;
			return ret;
		}
		
		/// <summary> Return the attribute value or default value if the attribute isn't defined.</summary>
		public virtual bool getAttribute(System.String attr, bool defaultValue) {
			System.String ret = getAttribute(attr);
			if (ret == null)
				return defaultValue;
			// Any value other than a case-insensitive "true" counts as false, not as the default.
			return ret.ToUpper().Equals(XMLStandardNames.XML_TRUE.ToUpper());
		}
		/// <summary> Return the attribute value or default value if the attribute isn't defined.</summary>
		public virtual int getAttribute(System.String attr, int defaultValue) {
			System.String ret = getAttribute(attr);
			if (ret == null)
				return defaultValue;
			// A present but non-numeric value throws FormatException instead of returning the
			// default.
			return System.Int32.Parse(ret);
		}
		
		/// <summary> Return the attribute value or default value <br>If the attribute isn't defined or is not integer the defaultVlaue will be used.</summary>
		public virtual int getIntAtribute(System.String attr, System.String defaultValue) {
			System.String result = getAttribute(attr, defaultValue);
			// A non-numeric attribute falls back to the default, which is parsed as well, so a
			// non-numeric default throws.
			int parsed;
			if (System.Int32.TryParse(result, out parsed))
				return parsed;
			return System.Int32.Parse(defaultValue);
		}
		
		/// <summary> Retrieve a child by his name and path.<br>
		/// Eg: getChildByName("name1.name2") returns the tag
		/// <name2 .../> inside tag <name1 ... >
		/// </summary>
		/// <param name="name">child name.
		/// </param>
		/// <returns> child element of this element with the passed name.
		/// The child is the first element with the passed name.
		/// The search is based on XMLElement.getName values.
		/// There is a internal conversion name->post in each
		/// call to this method.
		/// </returns>
		/// <seealso cref="xml.XMLElement.getName">
		/// </seealso>
		public virtual XMLElement getChildByName(System.String name) {
			// Looks up a single name only; a dotted path is not split. When names repeat, this
			// returns the indexed child, not necessarily the first.
			return(XMLElement) fastChildren[name];
		}
		
		/// <summary>
		/// Rebuilds the name index from the list in order, so for repeated names the last child in
		/// the list wins.
		/// </summary>
		private void  refillFastChildren() {
			fastChildren.Clear();
			for (int i = 0; i < children.Count; i++) {
				XMLElement child = (XMLElement) children[i];
				object tempObject;
				tempObject = child;
				fastChildren[child.Name] = tempObject;
			}
		}
		
		/// <summary> Return child element by his name or throw exception
		/// if child could not be found.
		/// </summary>
		public virtual XMLElement getChildByNameRequired(System.String name) {
			XMLElement result = getChildByName(name);
			if (result == null) {
				throw new System.NullReferenceException("Child '" + name + "' not found at xml path: " + getPath(XMLStandardNames.XML_NAME));
			}
			return result;
		}
		/// <summary> Return child element by subelement name and attribute value
		/// or throw exception if child could not be found.
		/// </summary>
		public virtual XMLElement getChildByAttrRequired(System.String attributeName, System.String value) {
			
			XMLElement result = getElement(attributeName, value);
			if (result == null)
				throw new System.NullReferenceException("Child with attribute <... " + attributeName + "=\"" + value + "\" ...> not found at xml path: " + getPath(XMLStandardNames.XML_NAME));
			return result;
		}
		
		public virtual XMLElement getChildByAttr(System.String attributeName, System.String value) {
			return getElement(attributeName, value);
		}
		
		/// <summary> Verify if this element contains the child element</summary>
		public virtual bool contains(System.Object node) {
			return children.Contains(node);
		}
		
		/// <summary> Eg: getChildByName("name1")will return the first element with
		///path equals to "name1". Doesn't change the search <code>fastChildren</code>(private field of XMLElement).
		/// </summary>
		/// <returns> Array of elements whose name is the same as the passed <i>name</i>param.
		/// Don't return null if any element is encountered.
		/// </returns>
		public virtual XMLElement[] getChildren(System.String name) 
		{
			System.Collections.IList children = new System.Collections.ArrayList();
			System.Collections.IEnumerator iter = ChildrenIterator;
			while (iter.MoveNext()) 
			{
				XMLElement child = (XMLElement) iter.Current;
				if (child.Name!= null && child.Name.Equals(name))
					children.Add(child);				
			}
			
			XMLElement[] result = new XMLElement[children.Count];
			// This line replaces the array allocated just before; an empty result is a zero-length
			// array, never null.
			result = (XMLElement[]) ((System.Collections.ArrayList)children).ToArray(typeof(XMLElement));
			return result;
		}

		public virtual XMLElement getChild(int index) {
			// A negative index is not checked here and makes the list throw.
			if (index < children.Count)
				return (XMLElement) children[index];
			else
				return null;
		}
		
		/// <summary> Eg: getChild(new String[]{"Prj","configuracao","name"}).
		/// This way of acessing elements could be very useful. Use this
		/// method if possible.
		/// 
		/// </summary>
		/// <returns> The element refered by the passed path. If any element
		/// of the path is not found the result will be null.
		/// </returns>
		public virtual XMLElement getChild(System.String[] path) {
			XMLElement current = this;
			// Stops at the first missing step and returns null; an empty path returns this
			// element.
			for (int i = 0; i < path.Length && current != null; i++)
				current = current.getChildByName(path[i]);
			return current;
		}
		
		/// <summary> Add a child to this node.</summary>
		/// <param name="child">new child
		/// </param>
		public virtual void  addChild(XMLElement child) {
			children.Add(child);
			object tempObject;
			tempObject = child;
			// A second child with the same name takes over the index entry, and a comment (name
			// "") overwrites earlier comments. The child's previous parent is not told.
			fastChildren[child.Name] = tempObject;
			child.Parent = this;
		}
		/// <summary> Insert a new child at the specified position</summary>
		/// <param name="index">position to add child
		/// </param>
		public virtual void  addChild(int index, XMLElement child) {
			children.Insert(index, child);
			object tempObject;
			tempObject = child;
			// Uses the same indexing rule as addChild even though the position is arbitrary, so
			// getChildByName may no longer match list order until the index is rebuilt.
			fastChildren[child.Name] = tempObject;
			child.Parent = this;
		}
		
		/// <summary> Return conjunction order position or -1 if there is no child with the
		/// same name.
		/// </summary>
		public virtual int indexOf(XMLElement child) {
			for (int i = 0; i < children.Count; i++) {
				// Compares by reference, not with Equals.
				if (children[i] == child)
					return i;
			}
			return - 1;
		}
		
		/// <summary> Add a child to this element using other (to remove) child position as insert
		/// position.<br>
		/// If the child with attrName and value do not exists adds the element.
		/// </summary>
		/// <param name="child">element to be added
		/// </param>
		/// <param name="attrName">attribute key to search (the first child with this attribute will be removed)
		/// </param>
		/// <param name="value">attribute value
		/// 
		/// Say:
		/// <atrb value="value"/>
		/// <atrb value="inserted after this child"/>
		/// <atrb value="value"/>
		/// child.addChild("attrName", "inserted after this child");
		/// 
		/// results in:
		/// <atrb value="value"/>
		/// <atrb value="child"/>
		/// <atrb value="value"/>
		/// 
		/// (atrb element replaces atrb4 element)
		/// </param>
		public virtual void  addReplaceChild(XMLElement child, System.String attrName, System.String value) {
			// Replaces the first child whose attrName equals value, keeping its position;
			// if none matches, the child is appended. The replaced child keeps its Parent
			// reference.
			XMLElement toReplace = getElement(attrName, value);
			if (toReplace == null) {
				addChild(child);
				return ;
			}
			int index = children.IndexOf(toReplace);
			children.RemoveAt(index);
			children.Insert(index, child);
			child.Parent = this;
			// The index is rebuilt because the removed child may still be the entry for its name.
			refillFastChildren();
		}
		
		/// <summary> Add all the childrens of the parameter element the the current element</summary>
		public virtual void  addAll(XMLElement parent) {
			// The children are not cloned, so each one is also left in the source's list while its
			// Parent now points here.
			for (int i = 0; i < parent.ChildrenCount; i++)
				addChild(parent.getChild(i));
		}
		
		public virtual void  sort(System.Collections.IComparer comparator) {
			// Reorders only the list; the name index still points at the same objects, so lookups
			// stay valid.
			SupportClass.CollectionsManager.Sort(children, comparator);
		}
		
		/// <summary> Remove a element by its name.<br>
		/// Affect the search for child made by the <code>getChild*</code>
		/// methods.
		/// </summary>
		/// <param name="name">child name
		/// </param>
		public virtual void  removeChild(System.String name) {
			System.Collections.IEnumerator elements = ChildrenIterator;
			while (elements.MoveNext()) {
				XMLElement element = (XMLElement) elements.Current;
				// Throws if any child before the match has a null name. Only the first match is
				// removed.
				if (element.Name.Equals(name)) {
					children.Remove(element);
					break;
				}
			}
			refillFastChildren();
		}
		/// <summary> Remove the xmlElement from the list</summary>
		public virtual void  remove(XMLElement xmlElement) {
			children.Remove(xmlElement);
			refillFastChildren();
		}
		
		/// <summary> Create a new comment element.</summary>
		/// <param name="commment">Text commented. If you want to comment
		/// Ex
		/// <comment>
		/// written text
		/// </comment> pass this param as " written text ".
		/// </param>
		public static XMLElement createCommentElement(System.String comment) {
			
			XMLElement elem = new XMLElement();
			elem.Value = comment;
			// Comments have the name "", so addChild puts them in the index under "" as well.
			elem.type = COMMENT;
			elem.name = "";
			return elem;
		}
		
		/// <summary> Search child element for an child with the attribute attributeName
		/// with value value.
		/// </summary>
		/// <seealso cref="xml.XMLElement.getChildByAttrRequired.*">
		/// 
		/// </seealso>
		/// <deprecated> Use XMLElement.getChildByAttrRequired()
		/// </deprecated>
		public virtual XMLElement getElement(System.String attributeName, System.String value) {
			for (int i = 0; i < children.Count; i++) {
				XMLElement element = (XMLElement) children[i];
				// A child missing the attribute is compared as "", so passing "" matches the first
				// child that lacks it.
				if (element.getAttribute(attributeName, "").Equals(value))
					return element;
			}
			return null;
		}
		
		/// <summary> Return the path of this element. Represented by a String
		/// Ex: Dir1.Dir2.name
		/// </summary>
		public virtual System.String getPath() {
			// Joins the names from the root down to this element with dots. The root's name comes
			// first.
			System.Text.StringBuilder path = new System.Text.StringBuilder();
			XMLElement e = this;
			while (e != null) {
				if (path.Length > 0)
					path.Insert(0, ".");
				path.Insert(0, e.Name);
				e = e.Parent;
			}
			return path.ToString();
		}
		
		/// <summary> Return the path including element attributes separated by dots.
		/// eg:
		/// <pre>
		/// &lt;root&gt;
		///  &lt;child heirervalue=&quot;teste&quot; filter=&quot;xx&quot;&gt;XX-Header-XX&lt;/child&gt;
		/// &lt;/root&gt;
		/// </pre>
		/// with includeAttribute=&quot;filter&quot; element.getPath(&quot;filter&quot;)
		/// results in root.filter(xx).child. If attribute has no value it
		/// has no effect.
		/// 
		/// </summary>
		public virtual System.String getPath(System.String includeAttribute) {
			System.Text.StringBuilder path = new System.Text.StringBuilder();
			XMLElement e = this;
			while (e != null) {
				if (path.Length > 0)
					path.Insert(0, ".");
				System.String attrValue = e.getAttribute(includeAttribute);
				if (attrValue != null) {
					// Inserts in reverse because each insert goes to the front: produces
					// name(attr="value") for every ancestor that has the attribute.
					path.Insert(0, "\")").Insert(0, attrValue).Insert(0, "=\""); // NOI18N
					path.Insert(0, includeAttribute).Insert(0, "("); // NOI18N
				}
				path.Insert(0, e.Name);
				e = e.Parent;
			}
			return path.ToString();
		}
		
		/// <summary>Clone this element and all children and attributes. Since Java
		/// clone() is shallow this clone solves the problem.
		/// Example of usage: You should not modifify any element of the xml config
		/// file but some scenarios make this necessary. Store a clone of the
		/// part of the config file that will be modified. In the end the store
		/// method clone() to get original values back.
		/// </summary>
		public System.Object Clone() {
			try {
				// Attribute values are strings, so a shallow copy of the Hashtable is enough. The
				// clone is detached, and its children are cloned recursively so they get it as
				// their parent.
				XMLElement clone = new XMLElement(this.name);
				clone.attributes = (System.Collections.Hashtable) attributes.Clone();
				clone.parent = null;
				
				clone.type = this.type;
				clone.value_Renamed = this.value_Renamed;
				
				for (int i = 0; i < this.ChildrenCount; i++) {
					clone.addChild((XMLElement) ((System.ICloneable) this.getChild(i)).Clone());
				}
				return clone;
			}
			catch (System.Exception e) {
				SupportClass.WriteStackTrace(e, Console.Error);
				return null;
			}
		}
		
		/// <summary> Copy all the atributes of the sorce element.<br>
		/// With the atribute name and value.
		/// </summary>
		public virtual void  copyAttributes(XMLElement source) {
			// Existing attributes with the same name are overwritten.
			System.Collections.IEnumerator copy = source.AttributeIterator;
			while (copy.MoveNext()) {
				System.String atrID = (System.String) copy.Current;
				setAtribute(atrID, source.getAttribute(atrID));
			}
		}
		/// <summary> Copy all the childrens of the source element.<br>
		/// Executed by invoking the method clone() on childrens of the
		/// source element.
		/// </summary>
		/// <seealso cref="xml.XMLElement.Clone">
		/// </seealso>
		public virtual void  copyChildren(XMLElement source) {
			for (int i = 0; i < source.ChildrenCount; i++) {
				addChild((XMLElement) ((System.ICloneable) source.getChild(i)).Clone());
			}
		}
		
		public virtual void  dump() {
			try {
				// Output goes through XMLUtilities; its format is decided there.
				XMLUtilities.saveXML(this, System.Console.OpenStandardOutput());
			}
			catch (System.Exception e) {
				SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
	}
}
