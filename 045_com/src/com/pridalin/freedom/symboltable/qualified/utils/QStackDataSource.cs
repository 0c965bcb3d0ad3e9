/*
 * Presents an ordered list of data stores as one QIDataStore, with the store given to the
 * constructor first and treated as the main one. Reads ask each store in order and take the first
 * non-null element or non-empty child array. Symbol-table elements are always stored in the main
 * store. Other writes go to the first store that already holds the element's parent, or for
 * updates the element itself. Each store keeps its own root, so a children query on any store's
 * root is sent to each store's own root id as the search moves along. close and delete reach every
 * store.
 */
using System;

using QIDataStore = com.pridalin.freedom.symboltable.qualified.api.QIDataStore;
namespace com.pridalin.freedom.symboltable.qualified.utils
{
    public class QStackDataSource : QIDataStore
    {
        
        public virtual int NumElements
        {
            get
            {
                // Sum of the counts reported by all stores.
                int result = 0;
                for (int i = 0; i < dataSources.Count; i++)
                {
                    result += getDataSource(i).NumElements;
                }
                return result;
            }
            
        }
        /// <summary>
        /// Index 0 is the main store, and addDataStore appends further stores behind it in search
        /// order.
        /// </summary>
        private System.Collections.ArrayList dataSources;

        private void  InitBlock()
        {
            dataSources = new System.Collections.ArrayList();
        }
        public QStackDataSource(QIDataStore mainDataStore)
        {
            InitBlock();
            dataSources.Add(mainDataStore);
        }
        
        private QIDataStore MainDataSource
        {
            get
            {
                return (QIDataStore) dataSources[0];
            }
            
        }
        
        public virtual void  open(QualifiedSymbolTable symbolTable, System.IO.FileInfo symbols, int idOffset, bool readOnly)
        {
            // Always throws; nothing is opened through this object.
            throw new System.Exception("The method has not implementation");
        }
        
        public virtual void  addDataStore(QIDataStore dataStore)
        {
            dataSources.Add(dataStore);
        }
        
        private QIDataStore getDataSource(int index)
        {
            return (QIDataStore) dataSources[index];
        }

        public virtual void  close()
        {
            for (int i = 0; i < dataSources.Count; i++)
            {
                getDataSource(i).close();
            }
        }

        public virtual QElement getRoot(QualifiedSymbolTable symbolTable)
        {
            // Only the main store's root is returned, even when other stores have their own.
            return getDataSource(0).getRoot(symbolTable);
        }
        
        public virtual void  storeQElement(QElement qelement)
        {
            // Symbol-table elements go straight to the main store without a parent lookup.
            if (QConstants_Fields.KIND_SYMBOLTABLE == qelement.Kind)
            {
                getDataSource(0).storeQElement(qelement);
            }
            else
            {
                // Other elements go to the first store whose getElement finds their parent id. If
                // no store holds it, the element is not stored anywhere.
                for (int i = 0; i < dataSources.Count; i++)
                {
                    QElement parent = getDataSource(i).getElement(qelement.SymbolTable, qelement.ParentId);
                    if (parent != null)
                    {
                        getDataSource(i).storeQElement(qelement);
                        return ;
                    }
                }
            }
        }
        
        public virtual void  delete(QualifiedSymbolTable symbolTable, int parentId, bool onlyChildren)
        {
            // Sent to every store, since the id may be present in any of them.
            for (int i = 0; i < dataSources.Count; i++)
            {
                getDataSource(i).delete(symbolTable, parentId, onlyChildren);
            }
        }
        
        public virtual QElement getElement(QualifiedSymbolTable symbolTable, int elementId)
        {
            // The first match in store order wins, so an earlier store hides a later one that
            // holds the same id.
            for (int i = 0; i < dataSources.Count; i++)
            {
                QElement result = getDataSource(i).getElement(symbolTable, elementId);
                if (result != null)
                    return result;
            }
            return null;
        }
        
        public virtual bool isRoot(QualifiedSymbolTable symbolTable, int elementId)
        {
            // True when the id is the root of any store, not just the main one.
            for (int i = 0; i < dataSources.Count; i++)
            {
                if (getDataSource(i).isRoot(symbolTable, elementId))
                {
                    return true;
                }
            }
            return false;
        }

        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name)
        {
            // If parentId is a root, each store is searched under its own root id. For example,
            // asking for children of a main root with id 0 searches a second store whose root is
            // 5000 under 5000, not 0. The first non-empty result is returned, and no result gives
            // the shared empty array.
            bool searchInRoot = isRoot(symbolTable, parentId);
            for (int i = 0; i < dataSources.Count; i++)
            {
                if (searchInRoot)
                { // If it was a root, search children of the may main root in the given datasource.
                    parentId = getDataSource(i).getRoot(symbolTable).Id;
                }
                QElement[] result = getDataSource(i).getChildren(symbolTable, parentId, name);
                if (result.Length != 0)
                {
                    return result;
                }
            }
            return QConstants_Fields.EMPTY_ARRAY_QELEMENT;
        }
        
        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, sbyte kind)
        {
            // Same store order and root redirection as the name overload, filtered by kind
            // instead.
            bool searchInRoot = isRoot(symbolTable, parentId);
            for (int i = 0; i < dataSources.Count; i++)
            {
                if (searchInRoot)
                { // If it was a root, search children of the may main root in the given datasource.
                    parentId = getDataSource(i).getRoot(symbolTable).Id;
                }
                QElement[] result = getDataSource(i).getChildren(symbolTable, parentId, kind);
                if (result.Length != 0)
                {
                    return result;
                }
            }
            return QConstants_Fields.EMPTY_ARRAY_QELEMENT;
        }
        
        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind)
        {
            // Same store order and root redirection, filtered by both name and kind.
            bool searchInRoot = isRoot(symbolTable, parentId);
            for (int i = 0; i < dataSources.Count; i++)
            {
                if (searchInRoot)
                { // If it was a root, search children of the may main root in the given datasource.
                    parentId = getDataSource(i).getRoot(symbolTable).Id;
                }
                QElement[] result = getDataSource(i).getChildren(symbolTable, parentId, name, kind);
                if (result.Length != 0)
                {
                    return result;
                }
            }
            return QConstants_Fields.EMPTY_ARRAY_QELEMENT;
        }
        
        public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId)
        {
            // Unfiltered form. The first store with any children under the parent id, redirected
            // if it is a root, supplies the whole answer, and children in later stores are not
            // merged in.
            bool searchInRoot = isRoot(symbolTable, parentId);
            for (int i = 0; i < dataSources.Count; i++)
            {
                if (searchInRoot)
                { // If it was a root, search children of the may main root in the given datasource.
                    parentId = getDataSource(i).getRoot(symbolTable).Id;
                }
                QElement[] result = getDataSource(i).getChildren(symbolTable, parentId);
                if (result.Length != 0)
                {
                    return result;
                }
            }
            return QConstants_Fields.EMPTY_ARRAY_QELEMENT;
        }

        public virtual void updateQElement(QElement qelement)
        {
            // The update goes only to the first store whose getElement finds the element's id. If
            // none finds it, nothing is updated.
            for (int i = 0; i < dataSources.Count; i++)
            {
                QElement parent = getDataSource(i).getElement(qelement.SymbolTable, qelement.Id);
                if (parent != null)
                {
                    getDataSource(i).updateQElement(qelement);
                    return ;
                }
            }
        }
    }
}
