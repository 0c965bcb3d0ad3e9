/*
 * Wraps another QIDataStore and answers repeated element and children lookups from a table of 1000
 * remembered queries. On a miss it asks the wrapped store and records the answer. Every read goes
 * through getResult and, on a miss, the inner store and then addResult. A hit is swapped one slot
 * toward the front, so queries that keep hitting drift to low indexes, while eviction drops the
 * last 100 slots. storeQElement and delete pass the call on and then refill the table with fresh
 * empty Query objects, so those writes empty the cache; the other calls pass straight through.
 */
using System;

using QIDataStore = com.pridalin.freedom.symboltable.qualified.api.QIDataStore;

namespace com.pridalin.freedom.symboltable.qualified.utils
{
	public class QCacheDataStore : QIDataStore
	{
		public virtual int NumElements
		{
			get
			{
				return dataStore.NumElements;
			}
			
		}
		private QIDataStore dataStore;
		
		/// <summary>
		/// Ordered slots. Hits move an entry toward index 0, and the last 10 percent of the array
		/// is the part that gets evicted.
		/// </summary>
		private Query[] queryCache;
		/// <summary>
		/// Steps through 1..9 and then 0 on each addResult, and picks which of slots 900 to 909 a
		/// new tail entry is swapped into.
		/// </summary>
		private int flipOffset;
		/// <summary>
		/// Kind key for single-element lookups from getElement. It keeps those entries apart from
		/// the getChildren entries, which use -1 or the caller's kind.
		/// </summary>
		private const sbyte ELEMENT_KIND = sbyte.MinValue;

		private void  InitBlock()
		{
			queryCache = new Query[1000];
		}
		public QCacheDataStore(QIDataStore dataStore)
		{
			InitBlock();
			this.dataStore = dataStore;
			init();
		}
		
		/// <summary>
		/// Puts a new, invalid Query in every slot. This runs at construction and again to throw
		/// away all cached results after a write.
		/// </summary>
		private void  init()
		{
			for (int i = 0; i < queryCache.Length; i++)
			{
				queryCache[i] = new Query(this);
			}
		}
		
		public virtual void  close()
		{
			dataStore.close();
		}
		
		public virtual bool isRoot(QualifiedSymbolTable symbolTable, int elementId)
		{
			return dataStore.isRoot(symbolTable, elementId);
		}

		public virtual QElement getRoot(QualifiedSymbolTable symbolTable)
		{
			return dataStore.getRoot(symbolTable);
		}
		
		public virtual void  updateQElement(QElement qelement)
		{
			dataStore.updateQElement(qelement);
		}
		
		public virtual void  storeQElement(QElement element)
		{
			dataStore.storeQElement(element);
			init();
		}
		
		public virtual void  delete(QualifiedSymbolTable symbolTable, int parentId, bool onlyChildren)
		{
			dataStore.delete(symbolTable, parentId, onlyChildren);
			init();
		}
		
		public virtual QElement getElement(QualifiedSymbolTable symbolTable, int elementId)
		{
			// The inner answer is wrapped in a one-element array, so a null element is cached as
			// well and later hits return it without asking the inner store.
			QElement[] result = getResult(symbolTable, elementId, null, ELEMENT_KIND);
			if (result == null)
			{
				result = new QElement[]{dataStore.getElement(symbolTable, elementId)};
				addResult(symbolTable, elementId, null, ELEMENT_KIND, result);
			}
			return result[0];
		}
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name)
		{
			QElement[] result = getResult(symbolTable, parentId, name, - 1);
			if (result == null)
			{
				result = dataStore.getChildren(symbolTable, parentId, name);
				addResult(symbolTable, parentId, name, - 1, result);
			}
			return result;
		}
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, sbyte kind)
		{
			QElement[] result = getResult(symbolTable, parentId, null, kind);
			if (result == null)
			{
				result = dataStore.getChildren(symbolTable, parentId, kind);
				addResult(symbolTable, parentId, null, kind, result);
			}
			return result;
		}
		
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind)
		{
			QElement[] result = getResult(symbolTable, parentId, name, kind);
			if (result == null)
			{
				result = dataStore.getChildren(symbolTable, parentId, name, kind);
				addResult(symbolTable, parentId, name, kind, result);
			}
			return result;
		}
		
		public virtual QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId)
		{
			QElement[] result = getResult(symbolTable, parentId, null, - 1);
			if (result == null)
			{
				result = dataStore.getChildren(symbolTable, parentId);
				addResult(symbolTable, parentId, null, - 1, result);
			}
			return result;
		}
		
		/// <summary>
		/// Scans in order for a valid slot with the same symbol table instance, parent id, kind and
		/// name. On a hit past slot 0 the entry is swapped with the one before it, which is why the
		/// result is read from i - 1. For example, a hit at slot 5 moves to slot 4, and the old
		/// slot-4 entry moves to 5. Returns null when nothing matches.
		/// </summary>
		private QElement[] getResult(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind)
		{
			for (int i = 0; i < queryCache.Length; i++)
			{
				if (queryCache[i].isQuery(symbolTable, parentId, name, kind))
				{
					if (i > 0)
					{
						queryCache[i].flipData(queryCache[i - 1]);
						return queryCache[i - 1].Result;
					}
					return queryCache[i].Result;
				}
			}
			return null;
		}
		
		private void  addResult(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind, QElement[] result)
		{
			// qSize is 10 percent of the slots (100 of 1000), and qCSize is the last index before
			// that tail (899).
			int qSize = queryCache.Length * 10 / 100;
			int qCSize = queryCache.Length - qSize - 1;
			flipOffset = (flipOffset + 1) % 10;
			for (int i = 0; i < queryCache.Length; i++)
			{
				// The first free slot takes the new query, so nothing is evicted while any slot is
				// free.
				if (!queryCache[i].Valid)
				{
					// An entry landing in the tail (900 to 999) is swapped into slot 909 -
					// flipOffset. With flipOffset 3 it goes to 906, and that slot's previous entry
					// moves to the slot just filled.
					if (i > qCSize)
					{
						queryCache[i].setQuery(symbolTable, parentId, name, kind, result);
						queryCache[qCSize - (flipOffset - 10)].flipData(queryCache[i]);
						return ;
					}
					else
					{
						queryCache[i].setQuery(symbolTable, parentId, name, kind, result);
						return ;
					}
				}
			}
			
			// Re-organize cache
			Query[] newQueryCache = new Query[queryCache.Length];
			// With no free slot, the last qSize Query objects move to the front and all others
			// shift back by qSize. The moved ones are then invalidated and slot 0 gets the new
			// query. The old tail is thus evicted, and later adds refill it from slot 1 onward.
			System.Array.Copy(queryCache, queryCache.Length - qSize, newQueryCache, 0, qSize);
			System.Array.Copy(queryCache, 0, newQueryCache, qSize, queryCache.Length - qSize);
			
			for (int i = 0; i < qSize; i++)
			{
				newQueryCache[i].invalidate();
			}
			newQueryCache[0].setQuery(symbolTable, parentId, name, kind, result);
			
			queryCache = newQueryCache;
		}

		/// <summary>
		/// One cache slot: the lookup key (symbol table, parent id, name, kind), the cached array
		/// and a valid flag. addResult moves slot objects between positions, and flipData exchanges
		/// their contents.
		/// </summary>
		private class Query
		{
			private void  InitBlock(QCacheDataStore enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			private QCacheDataStore enclosingInstance;
			public virtual bool Valid
			{
				get
				{
					return valid;
				}
				
			}
			public virtual QElement[] Result
			{
				get
				{
					return result;
				}
				
			}
			public QCacheDataStore Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			private QualifiedSymbolTable symbolTable;
			private int parentId;
			private System.String name;
			private sbyte kind;
			private QElement[] result;
			private bool valid = false;

			public Query(QCacheDataStore enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			
			virtual public void  setQuery(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind, QElement[] result)
			{
				this.symbolTable = symbolTable;
				this.parentId = parentId;
				this.name = name;
				this.kind = kind;
				this.result = result;
				valid = true;
			}
			
			virtual public void  invalidate()
			{
				valid = false;
			}
			
			virtual public bool isQuery(QualifiedSymbolTable symbolTable, int parentId, System.String name, sbyte kind)
			{
				// Symbol tables must be the same instance. Names match when both are null or when
				// they are equal by value.
				return valid && (System.Object) (this.symbolTable) == (System.Object) symbolTable && this.parentId == parentId && this.kind == kind && System.String.Equals(this.name, name);
			}
			
			/// <summary>
			/// Exchanges every key and result field with the other slot through setQuery, so both
			/// slots end up marked valid.
			/// </summary>
			virtual public void  flipData(Query query)
			{
				QualifiedSymbolTable tSymbolTable = symbolTable;
				int tParentId = parentId;
				System.String tName = name;
				sbyte tKind = kind;
				QElement[] tResult = result;
				
				setQuery(query.symbolTable, query.parentId, query.name, query.kind, query.result);
				query.setQuery(tSymbolTable, tParentId, tName, tKind, tResult);
			}
		}
	}
}
