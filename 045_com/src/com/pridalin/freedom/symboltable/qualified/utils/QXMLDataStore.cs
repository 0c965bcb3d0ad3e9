/*
 * Keeps a symbol table tree in memory, keyed by element id, and saves it as nested XML with one
 * node per symbol, named after its kind. Opening reads an XML document and rebuilds the tree depth
 * first through load, getQElement and createDataWrapper. close writes the tree back from the root
 * through DataWrapper.toXML, together with the current id counter, so ids carry on where they
 * stopped. Each DataWrapper holds one element and its direct children, and a parent id with no
 * element yet gets a wrapper that only collects children. Reads set the caller's symbol table on
 * the elements they return, since loaded elements are built without one.
 */
using System;

using XMLElement = com.pridalin.xml.XMLElement;
using XMLStandardNames = com.pridalin.xml.XMLStandardNames;
using XMLUtilities = com.pridalin.xml.XMLUtilities;
using QIDataStore = com.pridalin.freedom.symboltable.qualified.api.QIDataStore;
namespace com.pridalin.freedom.symboltable.qualified.utils
{
    public class QXMLDataStore : QIDataStore
    {
        
        public virtual int NumElements
        {
            get
            {
                return elements.Count;
            }
            
        }
        /// <summary>
        /// Maps an element id to its DataWrapper. It also holds child-only wrappers, such as the
        /// one under TYPE_UNKNOWN that getRoot reads.
        /// </summary>
        private System.Collections.Hashtable elements;
        [NonSerialized]
        private System.IO.FileInfo symbols;
        private bool readOnly;
        /// <summary>
        /// Last id handed out; storeQElement assigns the next one.
        /// </summary>
        private int sequentialId = - 1;
        
        public QXMLDataStore()
        {
            InitBlock();
        }
        
        private void  InitBlock()
        {
            elements = new System.Collections.Hashtable();
        }
        
        public virtual void  open(XMLElement xml, int idOffset, bool readOnly)
        {
            // symbols is reset here, so close writes back only when the file overload sets it
            // afterwards. A saved id-offset attribute wins over idOffset, and the document's first
            // child is taken as the root symbol.
            symbols = null;
            this.readOnly = readOnly;
            sequentialId = xml.getAttribute("id-offset", idOffset);
            load(xml.getChild(0));
        }
        
        private void  load(XMLElement element)
        {
            // Each element is registered before its children. createDataWrapper puts a fresh
            // wrapper under the element's id, and would replace a child-only wrapper that already
            // held children. Only child nodes whose Type is 0 are recursed into.
            createDataWrapper(getQElement(element));
            
            System.Collections.IEnumerator enume = element.ChildrenIterator;
            while (enume.MoveNext())
            {
                XMLElement childrenElement = (XMLElement) enume.Current;
                if (childrenElement.Type == 0)
                {
                    load(childrenElement);
                }
            }
        }
        
        public virtual void  open(System.IO.FileInfo symbols, int idOffset, bool readOnly)
        {
            this.readOnly = readOnly;
            sequentialId = idOffset;
            // A file or a directory at the path leads to a load. A missing path leaves numbering
            // at idOffset and an empty tree, which close will write to that path once it has a
            // root.
            if (symbols != null && (System.IO.File.Exists(symbols.FullName) | System.IO.Directory.Exists(symbols.FullName)))
            {
                System.IO.FileStream inS = new System.IO.FileStream(symbols.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                XMLElement xmlElement = XMLUtilities.loadXML(inS);
                inS.Close();
                
                open(xmlElement, idOffset, readOnly);
            }
            // Assigned after the nested open, which clears it, so that close knows where to save.
            this.symbols = symbols;
        }

        public virtual void  close()
        {
            // Nothing is written without a file, in read-only mode, or when there is no root.
            if (symbols != null && !readOnly && getRoot(null) != null)
            {
                
                XMLElement xmlDS = new XMLElement("qxml-datastore");
                // The current counter is saved so the next open resumes numbering. For example, a
                // counter of 42 gives the next stored element id 43.
                xmlDS.setAtribute("id-offset", sequentialId);
                
                QElement root = getRoot(null);
                
                System.Collections.IList serialized = new System.Collections.ArrayList();
                // The XML tree is built depth first from the root's wrapper, and the list collects
                // every wrapper visited.
                xmlDS.addChild(getDataWrapper(root.Id).toXML(serialized));
                
                // The directory is created first, so opening the output stream does not fail on a
                // missing folder.
                symbols.Directory.Create();
                System.IO.FileStream outS = new System.IO.FileStream(symbols.FullName, System.IO.FileMode.Create);
                XMLUtilities.saveXML(xmlDS, outS);
                outS.Close();
            }
            // Emptied whether or not anything was written.
            elements.Clear();
        }

        public virtual QElement getRoot(QualifiedSymbolTable symbolTable)
        {
            // Roots are children of TYPE_UNKNOWN with kind KIND_SYMBOLTABLE. The first one found
            // is returned, or null when there is none.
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
        /// Nothing to do: the tree holds the element objects themselves, and changes reach the file
        /// only when close writes it.
        /// </summary>
        public virtual void  updateQElement(QElement qelement)
        {
        }
        
        public virtual void  storeQElement(QElement element)
        {
            // Locked so that concurrent stores cannot share an id. The fresh id means no wrapper
            // exists for it yet.
            lock (this)
            {
                if (readOnly)
                    throw new System.Exception("Store is read only: " + symbols.FullName);
                
                sequentialId++;
                element.Id = sequentialId;
                if (element.Name == null)
                {
                    element.Name = QConstants_Fields.ANONYMOUS_PREFIX + sequentialId;
                }
                createDataWrapper(element);
            }
        }

        /// <summary>
        /// Registers the element under its own id and appends it to its parent id's child list,
        /// first creating a child-only wrapper for a parent not yet known. Used for both loaded and
        /// newly stored elements.
        /// </summary>
        private DataWrapper createDataWrapper(QElement element)
        {
            DataWrapper dw = new DataWrapper(this);
            dw.parent = element;
            int tempIndex = (int) element.Id;
            SupportClass.PutElement(elements, tempIndex, dw);
            
            DataWrapper parentWrapper = getDataWrapper(element.ParentId);
            if (parentWrapper == null)
            {
                parentWrapper = new DataWrapper(this);
                SupportClass.PutElement(elements, element.ParentId, parentWrapper);
            }
            parentWrapper.children.Add(element);
            
            return dw;
        }
        
        public virtual void  delete(QualifiedSymbolTable symbolTable, int parentId, bool onlyChildren)
        {
            // Recursive. Children are removed last to first, since each nested delete takes the
            // child out of this same list. With onlyChildren the node itself is kept; otherwise
            // its wrapper goes and it leaves its parent's child list.
            DataWrapper dw = getDataWrapper(parentId);
            if (dw != null)
            {
                for (int i = dw.children.Count - 1; i >= 0; i--)
                {
                    QElement element = (QElement) dw.children[i];
                    delete(symbolTable, element.Id, false);
                }
                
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
            {
                // Child-only wrappers have no element, so null comes back for them. Otherwise the
                // caller's symbol table is set on the element before it is returned.
                if (dw.parent != null)
                {
                    dw.parent.SymbolTable = symbolTable;
                }
                return dw.parent;
            }
        }

        // Utilities
        private QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name, bool byName, int kind, bool byKind)
        {
            // Filters the direct children of parentId. With both flags name and kind must both
            // match; with one flag only that test applies. Matches get the caller's symbol table.
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            QElement[] children = getChildren(symbolTable, parentId);
            for (int i = 0; i < children.Length; i++)
            {
                if ((byName & byKind))
                {
                    if ((children[i].Name.Equals(name) && children[i].Kind == kind))
                    {
                        result.Add(children[i]);
                        children[i].SymbolTable = symbolTable;
                    }
                }
                else if ((byName && children[i].Name.Equals(name)) || (byKind && children[i].Kind == kind))
                {
                    result.Add(children[i]);
                    children[i].SymbolTable = symbolTable;
                }
            }
            return arrayListToQElement(result);
        }

        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name)
        {
            return getChildren(symbolTable, parentId, name, true, - 1, false);
        }
        
        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, sbyte kind)
        {
            return getChildren(symbolTable, parentId, null, false, kind, true);
        }
        
        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind)
        {
            return (getChildren(symbolTable, parentId, name, true, kind, true));
        }
        
        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId)
        {
            // An unknown parent id gives an empty array. Otherwise a new array of the children is
            // returned, each given the caller's symbol table.
            DataWrapper dw = getDataWrapper(parentId);
            if (dw == null)
                return new QElement[0];
            else
            {
                QElement[] children = dw.Children;
                for (int i = 0; i < children.Length; i++)
                {
                    children[i].SymbolTable = symbolTable;
                }
                return children;
            }
        }
        
        private DataWrapper getDataWrapper(int pID)
        {
            int tempIndex = pID;
            return (DataWrapper) elements[tempIndex];
        }
        
        private QElement[] arrayListToQElement(System.Collections.ArrayList children)
        {
            QElement[] result = new QElement[children.Count];
            return (QElement[]) SupportClass.ArrayListSupport.ToArray(children, result);
        }
        
        private QElement getQElement(XMLElement xmlElement)
        {
            // Rebuilds one symbol from its XML node. The node name picks the QConstantDetail whose
            // Desc matches, and that detail's ClassKind is created through its parameterless
            // constructor. The element is then initialised without a symbol table, using the name
            // attribute, the parent attribute (default -1) and the detail's kind. The id comes
            // from the required id attribute.
            QConstantDetail detail = getDetail(xmlElement.Name);
            QElement result = (QElement) System.Activator.CreateInstance(detail.ClassKind);
            result.init(null, xmlElement.getAttributeRequired(XMLStandardNames.XML_NAME), xmlElement.getAttribute("parent", - 1), (sbyte) detail.Kind);
            result.Id = System.Int32.Parse(xmlElement.getAttributeRequired("id"));
            return result;
        }
        
        private QConstantDetail getDetail(System.String kindName)
        {
            // Searches Q_DETAIL in order by description and returns null when no entry matches.
            for (int i = 0; i < QConstants_Fields.Q_DETAIL.Length; i++)
            {
                if (QConstants_Fields.Q_DETAIL[i].Desc.Equals(kindName))
                {
                    return QConstants_Fields.Q_DETAIL[i];
                }
            }
            return null;
        }
        /// <summary>
        /// One tree node: the element with this id, or null for a child-only wrapper, plus its
        /// direct children in the order they were added.
        /// </summary>
        private class DataWrapper
        {
            
            virtual public QElement[] Children
            {
                get
                {
                    return Enclosing_Instance.arrayListToQElement(children);
                }
                
            }
            public QXMLDataStore Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
                
            }
            private QXMLDataStore enclosingInstance;
            internal QElement parent;
            internal System.Collections.ArrayList children;

            public DataWrapper(QXMLDataStore enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            
            private void  InitBlock(QXMLDataStore enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
                children = new System.Collections.ArrayList();
            }
            
            public virtual XMLElement toXML(System.Collections.IList serializedWrappers)
            {
                // Writes this node, then every child depth first through the child's own wrapper,
                // found by id. Each wrapper visited is appended to the given list.
                serializedWrappers.Add(this);
                XMLElement result = getXML(parent);
                for (int i = 0; i < children.Count; i++)
                {
                    int tempIndex = (int) ((QElement) children[i]).Id;
                    result.addChild(Enclosing_Instance.getDataWrapper(tempIndex).toXML(serializedWrappers));
                }
                return result;
            }
            
            private XMLElement getXML(QElement element)
            {
                // The tag name is the Desc of the Q_DETAIL entry indexed by kind, the reverse of
                // getDetail's lookup. Id, parent and name are written as attributes so that
                // getQElement can rebuild the element.
                XMLElement result = new XMLElement(QConstants_Fields.Q_DETAIL[element.Kind].Desc);
                result.setAtribute(XMLStandardNames.XML_ID, element.Id);
                result.setAtribute("parent", element.ParentId);
                result.setAtribute(XMLStandardNames.XML_NAME, element.Name);
                return result;
            }
        }
    }
}
