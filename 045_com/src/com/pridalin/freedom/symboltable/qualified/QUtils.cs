/*
 * Converts symbol-table trees to and from XML, writes them as semicolon-separated text, and moves
 * members shared by several elements into a new common class. getXML and mapKind both rely on
 * Q_DETAIL: a node's tag is the description at its kind index, and mapKind turns a tag back into
 * that index, so trees written by xmlPrint can be read again by xmlLoader. Loading creates fresh
 * elements through the table's createQElement under the current scope, so the table's duplicate
 * policy applies. makeCommonClass runs getCommonElements, createClass and removeCommonElements in
 * that order, and the last step deletes the originals from the symbol table.
 */
using System;
using com.pridalin.xml;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO;
using System.Collections;
namespace com.pridalin.freedom.symboltable.qualified
{
	public class QUtils
	{
		private static readonly int[] GROUP_KIND = new int[]{QConstants_Fields.KIND_ATTRIBUTE_KEY, QConstants_Fields.KIND_VARIABLE, QConstants_Fields.KIND_FUNCTION, QConstants_Fields.KIND_PARAMETER, QConstants_Fields.KIND_EVENT};
		private static readonly System.String[] GROUP_NAME = new System.String[]{"attributes", "variables", "functions", "parameters", "events"};
		/// <summary>
		/// Attribute names read when loading: only the presence of id is checked, and name becomes
		/// the new element's name.
		/// </summary>
		private const System.String ID = "id";
		private const System.String NAME = "name";
		public const System.String INDENT = "  ";

		public static void  xmlPrint(Stream output, QElement element)
		{
			// The caller's stream is closed by the time this returns.
			QUtils.xmlPrint(new StreamWriter(output), element, INDENT);
		}
		
		public static void  xmlPrint(StreamWriter stream, QElement element)
		{
			QUtils.xmlPrint(stream, element, INDENT);
		}
		
		private static void  xmlPrint(StreamWriter stream, QElement element, System.String indent)
		{
			XMLElement xmlElement = QUtils.getXML(element);
			// The XML goes to the writer's underlying stream directly, not through the writer.
			XMLUtilities.saveXML(xmlElement, stream.BaseStream);
			// Closing the StreamWriter also closes the stream beneath it.
			stream.Close();
		}
		
		public static XMLElement getXML(QElement element)
		{
			// The tag is the kind's description, which mapKind reverses on load. The parent
			// attribute is written but never read back; the loader rebuilds parent links from the
			// nesting.
			XMLElement xmlElement = new XMLElement(QConstants_Fields.Q_DETAIL[(int) element.Kind].Desc);
			xmlElement.setAtribute(XMLStandardNames.XML_ID, element.Id);
			xmlElement.setAtribute("parent", element.ParentId);
			xmlElement.setAtribute(XMLStandardNames.XML_NAME, element.Name);
			
			QElement[] childrens = element.getChildren();
			// Children are written depth first, in the order getChildren returns them.
			foreach (QElement child in childrens)
			{
				XMLElement xmlChild = QUtils.getXML(child);
				xmlElement.addChild(xmlChild);
			}
			return xmlElement;
		}
		
		public static void  xmlLoader(QualifiedSymbolTable symbolTable, Stream xmlInput)
		{
			XMLDocument xmlDoc = new XMLDocument();
			xmlDoc.loadXML(xmlInput);
			
			QUtils.xmlLoader(symbolTable, xmlDoc.RootElement);
		}

		public static void  xmlLoader(QualifiedSymbolTable symbolTable, XMLElement xmlElement)
		{
			// Loaded elements hang under whatever scope is current, except module elements, which
			// addToSymbolTable moves under the root.
			QUtils.addToSymbolTable(symbolTable, symbolTable.CurrentScope.Id, xmlElement);
		}
		
		/// <summary>
		/// Walks the XML tree depth first. An element with an id attribute becomes a new element
		/// under the nearest created ancestor. An element without one creates nothing, and its
		/// children attach to the same parent, so wrapper tags pass through. The id value itself is
		/// never used; createQElement supplies the new element.
		/// </summary>
		private static void  addToSymbolTable(QualifiedSymbolTable symbolTable, int parentId, XMLElement xmlElement)
		{
			if (xmlElement.getAttribute(ID) != null)
			{
				// mapKind throws on an unknown tag, which stops the load part way; elements
				// created before it stay in the table.
				int kind = QUtils.mapKind(xmlElement.Name);
				if (kind == QConstants_Fields.KIND_MODULE)
				{
					//If the kind of element is module attach to tree's root.
					parentId = symbolTable.RootScope.Id;
				}
				
				QElement created;
				if (kind == QConstants_Fields.KIND_SYMBOLTABLE)
				{
					// The root tag maps onto the existing root instead of creating a second one,
					// so its children load directly under the root.
					created = symbolTable.RootScope;
				}
				else
				{
					// Under VERIFY_DUPLICATED_NO_ADD, an existing element of that name and kind is
					// returned and reused as the parent of the children.
					created = symbolTable.createQElement(parentId, xmlElement.getAttribute(NAME), (sbyte) kind);
					if (("" + kind).Equals(("" + QConstants_Fields.KIND_CLASS)))
					{
						Console.Out.WriteLine("Loading class: " + created.Name);
					}
				}
				parentId = created.Id;
			}
			System.Collections.IEnumerator it = xmlElement.ChildrenIterator;
			while (it.MoveNext())
			{
				XMLElement child = (XMLElement) it.Current;
				QUtils.addToSymbolTable(symbolTable, parentId, child);
			}
		}
		
		public static int mapKind(System.String kindName)
		{
			for (int i = 0; i < QConstants_Fields.Q_DETAIL.Length; i++)
			{
				// Case is ignored by comparing upper-cased forms; the index found is the kind
				// value, and the first matching description wins.
				if (QConstants_Fields.Q_DETAIL[i].Desc.ToUpper().Equals(kindName.ToUpper()))
				{
					return i;
				}
			}
			throw new System.Runtime.Serialization.SerializationException("Unknown element: " + kindName);
		}
		
		/// <summary>
		/// Writes one record per element, depth first, with nothing between siblings. A main
		/// element starts a new line and is written as description, ";name:" and name; any other
		/// element is written as description, ":" and name. Every record ends in ";". For example,
		/// main element C with a non-main child v gives "\nD;name:C;E:v;", where D and E are their
		/// descriptions.
		/// </summary>
		public static void  cvsPrint(StreamWriter stream, QElement element)
		{
			System.Text.StringBuilder txt = new System.Text.StringBuilder();
			txt.Append(isMainElement(element.Kind) ? "\n" : "");
			txt.Append(QConstants_Fields.Q_DETAIL[(int) element.Kind].Desc);
			txt.Append(isMainElement(element.Kind) ? ";name:" : ":");
			txt.Append(element.Name).Append(";");
			QElement[] childrens = element.getChildren();
			if (childrens.Length != 0)
			{
				stream.Write(txt.ToString());
				for (int i = 0; i < childrens.Length; i++)
				{
					if (element.Kind == QConstants_Fields.KIND_FUNCTION || element.Kind == QConstants_Fields.KIND_CONSTRUCTOR)
					{
						// A type node directly under a function or constructor gets the prefix
						// return-.
						if (childrens[i].Kind == QConstants_Fields.KIND_TYPE)
						{
							stream.Write("return-");
						}
					}
					QUtils.cvsPrint(stream, childrens[i]);
				}
			}
			else
			{
				stream.Write(txt.ToString());
			}
		}
		
		/// <summary>
		/// Kinds listed here start a new line and get the name: label in cvsPrint.
		/// </summary>
		private static bool isMainElement(sbyte kind)
		{
			switch (kind)
			{
				
				case QConstants_Fields.KIND_MODULE: 
				case 2: 
				case 3: 
				case QConstants_Fields.KIND_CLASS: 
				
				case QConstants_Fields.KIND_FUNCTION: 
				case QConstants_Fields.KIND_CONSTRUCTOR: 
				case QConstants_Fields.KIND_PRIMITIVE_TYPE: 
				case QConstants_Fields.KIND_PACKAGE: 
				
				case QConstants_Fields.KIND_VARIABLE: 
				case QConstants_Fields.KIND_IMPLEMENTS: 
				case QConstants_Fields.KIND_USES: 
				case 18: 
					return true;
				
				default: 
					return false;
				
			}
		}
		
		public static void  makeCommonClass(QualifiedSymbolTable symboltable, QElement[] parents, System.String commonClassName)
		{
			IList commonElements = QUtils.getCommonElements(parents);
			QScope commonClass = QUtils.createClass(symboltable, commonClassName, commonElements);
			// The list is refilled with the copies now in the new class. Parents are then matched
			// against these copies, not against the first parent's own children, which
			// removeCommonElements deletes.
			commonElements.Clear();
			QElement[] commonElementsOnCommonClass = commonClass.getChildren();
			
			for (int i = 0; i < commonElementsOnCommonClass.Length; i++)
			{
				commonElements.Add(commonElementsOnCommonClass[i]);
			}
			// Each parent loses its members that equal a copy, and gains an extends reference
			// naming the new class.
			QUtils.removeCommonElements(commonElements, parents, commonClassName);
		}
		
		/// <summary>
		/// Create a class element with the kind QConstants.KIND_CLASS and attach to the current scope.
		/// </summary>
		public static QScope createClass(QualifiedSymbolTable symboltable, System.String className, IList elements)
		{
			// Each listed element is copied deeply, and the originals are left in place.
			QScope baseScope = symboltable.CurrentScope.addClass(className);
			for (int i = 0; i < elements.Count; i++)
			{
				QUtils.copyInto(baseScope, (QElement) elements[i]);
			}
			return baseScope;
		}

		public static void  copyInto(QElement parent, QElement elementSource)
		{
			// Only name and kind are passed for each node; children are copied recursively, so
			// type and parameter nodes carry over as children.
			QElement newElement = parent.addChild(elementSource.Name, elementSource.Kind);
			QElement [] 	childrens = elementSource.getChildren();
			for (int i = 0; i < childrens.Length; i++)
			{
				QUtils.copyInto(newElement, childrens[i]);
			}
		}
		
		public static void  removeCommonElements(IList commonElements, QElement[] parents, System.String baseClassName)
		{
			for (int i = 0; i < parents.Length; i++)
			{
				QElement[] children = parents[i].getChildren();
				for (int j = 0; j < children.Length; j++)
				{
					// The common list is left unchanged; a child equal to some entry is deleted
					// from the symbol table.
					QUtils.matchCommonElement(commonElements, false, children[j], true);
				}
				// With a null name, the common members are removed without linking the parent to
				// any class; otherwise each parent must be a QScope.
				if (baseClassName != null)
				{
					((QScope) parents[i]).addExtendsReference(baseClassName);
				}
			}
		}

		/// <summary>
		/// Starts from the first parent's children and removes any name that a later parent has
		/// with a different shape. Names missing from a later parent are removed as well.
		/// </summary>
		public static IList getCommonElements(QElement[] parents)
		{
			// The first parent's children seed the list, so with a single parent all its children
			// count as common; at least one parent is required.
			IList commonElements = QUtils.createChildrenList(parents[0]);
			for (int i = 1; i < parents.Length; i++)
			{
				QElement[] children = parents[i].getChildren();
				for (int j = 0; j < children.Length; j++)
				{
					// A same name with a different shape removes every entry of that name. For
					// example, a first parent {x of type int, f()} and a second {x of type string,
					// f()} leaves only f.
					QUtils.matchCommonElement(commonElements, true, children[j], false);
				}
				// Runs backwards so that RemoveAt does not skip the entry after a removed one.
				for (int k = commonElements.Count - 1; k >= 0; k--)
				{
					if (parents[i].getChildren(((QElement) commonElements[k]).Name).Length == 0)
					{
						commonElements.RemoveAt(k);
					}
				}
			}
			return commonElements;
		}

		public static IList createChildrenList(QElement parent)
		{
			IList chidrenList = new System.Collections.ArrayList();
			QElement [] 	childrens = parent.getChildren();
			for (int j = 0; j < childrens.Length; j++)
			{
				chidrenList.Add(childrens[j]);
			}
			return chidrenList;
		}

		/// <summary>
		/// Compares element only with list entries of exactly its name. A structurally equal entry
		/// ends the call, after deleting element if modifyElement is set. If no entry is equal, all
		/// same-named entries leave the list when modifyCommon is set. With no same-named entry,
		/// nothing changes.
		/// </summary>
		public static void  matchCommonElement(IList commonElements, bool modifyCommon, QElement element, bool modifyElement)
		{
			QElement[] matchs = getElementsMatchByName(commonElements, element);
			if (matchs.Length != 0)
			{
				for (int i = 0; i < matchs.Length; i++)
				{
					if (QUtils.equals(matchs[i], element))
					{
						if (modifyElement)
						{
							element.SymbolTable.deleteQElement(element);
						}
						return ;
					}
				}
				
				if (modifyCommon)
				{
					for (int i = 0; i < matchs.Length; i++)
					{
						commonElements.Remove(matchs[i]);
					}
				}
			}
		}
		
		private static QElement[] getElementsMatchByName(IList commonElements, QElement element)
		{
			IList match = new System.Collections.ArrayList();
			for (int i = 0; i < commonElements.Count; i++)
			{
				QElement comm = (QElement) commonElements[i];
				// string.Equals compares ordinally, so names are case-sensitive.
				if (comm.Name.Equals(element.Name))
				{
					match.Add(comm);
				}
			}
			QElement[] resp = new QElement[match.Count];
			SupportClass.ArrayListSupport.ToArray((System.Collections.ArrayList) match, resp);
			return resp;
		}

		/// <summary>
		/// Same kind, and either both are childless or both have as many children and every child
		/// of element1 has a same-named, equal child in element2.
		/// </summary>
		public static bool equals(QElement element1, QElement element2)
		{
			// The two elements' own names are not compared, because callers pair elements by name
			// first. A childless element1 against an element2 with children falls through to
			// false.
			if (element1.Kind == element2.Kind)
			{
				QElement[] childrens = element1.getChildren();
				if (childrens.Length == 0)
				{
					// The kind is the same, so if the element2
					// donsn't have children it's the same element.
					if (element2.getChildren().Length == 0)
					{
						return true;
					}
				}
				else
				{
					if (childrens.Length != element2.getChildren().Length)
					{
						return false;
					}
					for (int i = 0; i < childrens.Length; i++)
					{
						// Only same-named children of element2 are tried, and each one is compared
						// recursively through its whole subtree.
						QElement[] tempResp = element2.getChildren(childrens[i].Name);
						bool found = false;
						for (int j = 0; j < tempResp.Length; j++)
						{
							if (QUtils.equals(childrens[i], tempResp[j]))
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							return false;
						}
					}
					return true;
				}
			}
			return false;
		}

		public static System.String arrayToString(System.Object[] array, char separator)
		{
			System.Text.StringBuilder resp = new System.Text.StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				// The separator goes only between items. For example, ["a","b","c"] with '.' gives
				// "a.b.c", and an empty array gives an empty string.
				if (i == array.Length - 1)
				{
					resp.Append(array[i].ToString());
				}
				else
				{
					resp.Append(array[i].ToString()).Append(separator);
				}
			}
			return resp.ToString();
		}
		
		public static void  saveScopeToXMLFile(System.String filePath, QScope scope)
		{
			// FileMode.Create replaces any existing file. xmlPrint has already closed this stream
			// through its writer, and closing a FileStream again has no effect.
			Stream output = new FileStream(filePath, FileMode.Create);
			QUtils.xmlPrint(output, scope);
			output.Close();
		}
	}
}
