/*
 * Keeps a symbol table tree in memory as a hashtable from element id to a DataWrapper, which holds
 * the element and the list of its direct children. The whole store can be saved as a serialized
 * binary file and loaded back, or printed as XML. storeQElement hands out rising ids and links
 * each element under its parent id, creating an element-less wrapper for a parent id not seen yet.
 * Roots hang under TYPE_UNKNOWN and are found by kind. The filtered getChildren overloads all read
 * and filter that child list, and delete walks it recursively.
 */
using System;
using System.Collections;
using System.IO;

using QIDataStore = com.pridalin.freedom.symboltable.qualified.api.QIDataStore;
using QIDataStore_Fields = com.pridalin.freedom.symboltable.qualified.api.QIDataStore_Fields;
namespace com.pridalin.freedom.symboltable.qualified.utils
{
	[Serializable]
	public class QMemoryDataStore : ArrayList, QIDataStore
	{
		public virtual int NumElements
		{
			get
			{
				return elements.Count;
			}
			
		}
		/// <summary>
		/// Keyed by element id. A wrapper's parent field is the element with that id, or null for a
		/// wrapper made only to collect the children of an id.
		/// </summary>
		private Hashtable elements;
		[NonSerialized]
		private FileInfo symbols;
		private bool readOnly;
		/// <summary>
		/// Last id handed out; the next stored element gets this plus one. For example, after open
		/// with idOffset 10 on a missing file, the first id is 11.
		/// </summary>
		private int sequentialId = - 1;

		private void  InitBlock()
		{
			elements = new Hashtable();
		}
		public QMemoryDataStore() : base()
		{
			InitBlock();
		}
		
		public virtual void  open(QualifiedSymbolTable symbolTable, FileInfo symbols, int idOffset, bool readOnly)
		{
			this.readOnly = readOnly;
			this.symbols = symbols;
			// Only an existing file is read. Otherwise numbering starts from idOffset, and if the
			// store is writable, close creates the file.
			if (symbols != null && File.Exists(symbols.FullName))
			{
				FileStream inSF = new FileStream(symbols.FullName, FileMode.Open, FileAccess.Read);
				BufferedStream inS = new BufferedStream(inSF);
				BinaryReader bReader = new BinaryReader(inS);
				// The file holds a whole serialized QMemoryDataStore, and only its element table
				// and id counter are taken. The read-only flag and the file come from the
				// arguments.
				QMemoryDataStore ds = (QMemoryDataStore) SupportClass.Deserialize(bReader);
				bReader.Close();
				
				elements = ds.elements;
				sequentialId = ds.sequentialId;
				
				// Rebinds each stored element to the caller's symbol table, passing back its own
				// name, parent id and kind. Child-only wrappers are skipped.
				System.Collections.IEnumerator wrappers = elements.Values.GetEnumerator();
				while (wrappers.MoveNext())
				{
					DataWrapper dw = (DataWrapper) wrappers.Current;
					if (dw.parent != null)
					{
						dw.parent.init(symbolTable, dw.parent.Name, dw.parent.ParentId, dw.parent.Kind);
					}
				}
				
				inSF.Close();
				inS.Close();
			}
			else
			{
				sequentialId = idOffset;
			}
		}

		/// <summary>
		/// Tree node for one id: parent is the element itself, and children are its direct child
		/// elements in the order they were stored.
		/// </summary>
		[Serializable]
		protected class DataWrapper
		{
			virtual public QElement[] Children
			{
				get
				{
					return Enclosing_Instance.arrayListToQElement(children);
				}
				
			}
			public QMemoryDataStore Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}

			private void  InitBlock(QMemoryDataStore enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				children = new ArrayList();
			}
			private QMemoryDataStore enclosingInstance;
			internal QElement parent;
			internal ArrayList children;
			
			public DataWrapper(QMemoryDataStore enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
		}

		public virtual void  close()
		{
			if (symbols != null && !readOnly)
			{
				FileStream outSF = new FileStream(symbols.FullName, System.IO.FileMode.Create);
				BufferedStream outS = new BufferedStream(outSF);
				// A name ending in .xml gets an XML print of the root found under parent id -1.
				// Any other name gets the binary form that open reads back.
				if (symbols.Name.EndsWith(".xml"))
				{
					QUtils.xmlPrint(outS, getChildren(null, - 1, QConstants_Fields.KIND_SYMBOLTABLE)[0]);
					outS.Close();
				}
				else
				{
					BinaryWriter bWriter = new BinaryWriter(outS);
					SupportClass.Serialize(bWriter, this);
					bWriter.Close();
				}
				// Cleared so that a later close does not write again.
				symbols = null;
				outSF.Close();
				outS.Close();
			}
			
			// The table is emptied whether or not anything was written.
			elements.Clear();
		}

		public virtual QElement getRoot(QualifiedSymbolTable symbolTable)
		{
			QElement[] roots = getChildren(symbolTable, QConstants_Fields.TYPE_UNKNOWN, QConstants_Fields.KIND_SYMBOLTABLE);
			if (roots.Length != 0)
			{
				return roots[0];
			}
			else
			{
				return null;
			}
		}
		
		public virtual bool isRoot(QualifiedSymbolTable symbolTable, int elementId)
		{
			return getRoot(symbolTable).Id == elementId;
		}
		
		/// <summary>
		/// Does nothing: the store holds the element objects themselves, so changes made to them
		/// are already what later reads hand out.
		/// </summary>
		public virtual void  updateQElement(QElement qelement)
		{
		}

		public virtual void  storeQElement(QElement element)
		{
			// Locked so that concurrent stores cannot get the same id.
			lock (this)
			{
				if (readOnly)
					throw new System.Exception("Store is read only: " + symbols.FullName);
				
				sequentialId++;
				element.Id = sequentialId;
				// Elements without a name get the anonymous prefix plus their new id.
				if (element.Name == null)
				{
					element.Name = QIDataStore_Fields.ANONYMOUS_PREFIX + sequentialId;
				}
				
				DataWrapper dw = new DataWrapper(this);
				dw.parent = element;
				int tempIndex = sequentialId;
				SupportClass.PutElement(elements, tempIndex, dw);
				
				// The element is also added to the child list of its parent id, creating that
				// wrapper first if the parent has no wrapper yet.
				dw = getDataWrapper(element.ParentId);
				if (dw == null)
				{
					dw = new DataWrapper(this);
					SupportClass.PutElement(elements, element.ParentId, dw);
				}
				dw.children.Add(element);
			}
		}

		public virtual void  delete(QualifiedSymbolTable symbolTable, int parentId, bool onlyChildren)
		{
			DataWrapper dw = getDataWrapper(parentId);
			if (dw != null)
			{
				// Walks backwards because each recursive delete removes that child from this same
				// list, which would shift the later indexes.
				for (int i = dw.children.Count - 1; i >= 0; i--)
				{
					QElement element = (QElement) dw.children[i];
					delete(symbolTable, element.Id, false);
				}
				
				// With onlyChildren the element itself stays. Otherwise its wrapper is removed and
				// it is taken out of its own parent's child list.
				if (!onlyChildren)
				{
					int tempIndex = parentId;
					SupportClass.HashtableRemove(elements, tempIndex);
					
					DataWrapper parentWrapper = getDataWrapper(dw.parent.ParentId);
					parentWrapper.children.Remove(dw.parent);
				}
			}
		}
		
		public virtual QElement getElement(QualifiedSymbolTable symbolTable, int elementId)
		{
			DataWrapper dw = getDataWrapper(elementId);
			if (dw == null)
				return null;
			else
				return dw.parent;
		}

		// Utilities
		private QElement[] getChildren(int parentId, System.String name, bool byName, int kind, bool byKind)
		{
			// With both flags a child must match both name and kind; with one flag only that test
			// counts. The symbol table plays no part in the lookup here.
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			QElement[] children = getChildren(null, parentId);
			for (int i = 0; i < children.Length; i++)
			{
				if ((byName & byKind))
				{
					if ((children[i].Name.Equals(name) && children[i].Kind == kind))
					{
						result.Add(children[i]);
					}
				}
				else if ((byName && children[i].Name.Equals(name)) || (byKind && children[i].Kind == kind))
				{
					result.Add(children[i]);
				}
			}
			return arrayListToQElement(result);
		}
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name)
		{
			return getChildren(parentId, name, true, - 1, false);
		}
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, sbyte kind)
		{
			return getChildren(parentId, null, false, kind, true);
		}
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind)
		{
			return (getChildren(parentId, name, true, kind, true));
		}
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId)
		{
			// An unknown id gives an empty array; otherwise a new array copied from the child
			// list.
			DataWrapper dw = getDataWrapper(parentId);
			if (dw == null)
				return new QElement[0];
			else
				return dw.Children;
		}
		
		private DataWrapper getDataWrapper(int pID)
		{
			int tempIndex = pID;
			return (DataWrapper) elements[tempIndex];
		}
		
		private QElement[] arrayListToQElement(ArrayList children)
		{
			QElement[] result = new QElement[children.Count];
			return (QElement[]) SupportClass.ArrayListSupport.ToArray(children, result);
		}
	}
}
