/*
 * Keeps a tree of named elements in a QIDataStore, plus a stack of scopes that are open while the
 * tree is built. init fetches or creates the root and pushes it. After that the root stays at the
 * bottom of the stack, and CurrentScope, which QUtils also uses, is the top. New elements go
 * through createQElement, which applies the duplicate policy, picks QElement or QScope from the
 * kind table and stores the result. Child queries go straight to the store, and name lookups are
 * handed to a QSearchEngine, with dotted path strings split by getPath first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
namespace com.pridalin.freedom.symboltable.qualified
{
	public class QualifiedSymbolTable : QConstants
	{
		public const System.String LITERAL_STRING = "literal_string";
		public const System.String LITERAL_INTEGER = "literal_integer";
		public const System.String LITERAL_FLOAT = "literal_float";
		public const System.String LITERAL_CHAR = "literal_char";
		
		/// <summary>
		/// Duplicate policy checked by createQElement: OFF adds freely, NO_ADD hands back the
		/// existing element with that name and kind, and THROW_EXCEPTION throws.
		/// </summary>
		public const int VERIFY_DUPLICATED_OFF = 0;
		public const int VERIFY_DUPLICATED_THROW_EXCEPTION = 1;
		public const int VERIFY_DUPLICATED_NO_ADD = 2;
		private int verifyDuplicated = VERIFY_DUPLICATED_OFF;
		
		private bool debugOn = false;
		private QSearchEngine searchEngine = new QSearchEngine();
		/// <summary>
		/// Stack of open scopes with the top at the end. After init it is never empty, because
		/// closing never pops its last entry.
		/// </summary>
		private IList scopes = new System.Collections.ArrayList();
		private QScope mainScope;
		
		/// <summary>
		/// Storage, retrieval and deletion of elements all go through this store; only init sets
		/// it.
		/// </summary>
		private com.pridalin.freedom.symboltable.qualified.api.QIDataStore qDataStore;

        /*
         * OPEN PROPERTIES
         */
		
        /// <summary> Set the debug mode. The debug mode can be used only to debug the SymbolTable.
        /// When it is on, the opening and closing of scopes is written to the output.
        /// </summary>
		virtual public bool Debug
		{
			set
			{
				this.debugOn = value;
			}
		}

		virtual public int VerifyDuplicatedPolicy
		{
			set
			{
				this.verifyDuplicated = value;
			}
		}
		
		virtual public QScope RootScope
		{
			get
			{
				return this.mainScope;
			}
		}
		
		virtual public QScope CurrentScope
		{
			get
			{
				// Throws when no scope is open, as before init.
				return (QScope) scopes[scopes.Count - 1];
			}
		}
		
		virtual public string OpenScopesPath
		{
			get
			{
				// Joins the names of the open scopes with dots from the root down, e.g. "R.M.C"
				// for root R with module M and class C open.
				System.Text.StringBuilder buffer = new System.Text.StringBuilder();
				
				for (int i = 0; i < scopes.Count; i++)
				{
					if (i > 0)
					{
						buffer.Append('.');
					}
					buffer.Append(((QScope) scopes[i]).Name);
				}
				
				
				return buffer.ToString();
			}
		}
		
		/*
		* END PROPERTIES
		*/

		public QualifiedSymbolTable()
		{
		}
		
		/// <param name="dataStore">
		/// </param>
		public QualifiedSymbolTable(com.pridalin.freedom.symboltable.qualified.api.QIDataStore dataStore)
		{
			init(dataStore);
		}
		
		/// <param name="dataStore">
		/// </param>
		public virtual void  init(com.pridalin.freedom.symboltable.qualified.api.QIDataStore dataStore)
		{
			// Must run before any other call, because the parameterless constructor leaves the
			// store and root unset. The stack is cleared so that the root ends up as its only
			// entry.
			scopes.Clear();
			this.qDataStore = dataStore;
			mainScope = (QScope) qDataStore.getRoot(this);
			// A store without a root gets a new one whose parent id is TYPE_UNKNOWN and whose name
			// is the root kind's description.
			if (mainScope == null)
			{
				System.String rootDesc = QConstants_Fields.Q_DETAIL[QConstants_Fields.KIND_SYMBOLTABLE].Desc;
				mainScope = (QScope) createQElement(QConstants_Fields.TYPE_UNKNOWN, rootDesc, QConstants_Fields.KIND_SYMBOLTABLE);
			}
			openScope(mainScope);
		}
		
		/*
		* API
		*/
		
		public virtual QElement addLiteral(System.String literalName)
		{
			// Literals are children of the root, so there is one literal set for the whole tree.
			return mainScope.addChild(literalName, QConstants_Fields.KIND_LITERAL);
		}
		
		
		/// <param name="literalName">
		/// <return> the requested element or null if do not exist.
		/// </return>
		public virtual QElement getLiteral(System.String literalName)
		{
			// Only a KIND_LITERAL child counts; another root child with the same name is ignored.
			QElement[] resp = mainScope.getChildren(literalName, QConstants_Fields.KIND_LITERAL);
			if (resp.Length != 0)
			{
				return resp[0];
			}
			return null;
		}
		
        /// <summary> Close the QualifiedSymbolTable. This method should be called in the end of
        /// the processing in order to finalize database connections or other cleaning jobs.
        /// </summary>
		public virtual void  close()
		{
			qDataStore.close();
		}
				
		/// <param name="moduleName">
		/// </param>
		/// <param name="setAsCurrent">
		/// </param>
		/// <param name="removeIfExists">
		/// <return> the Module element. If the moduleName already exist and the
		/// method call with removeIfExists = false, the existed module will
		/// be returned.
		/// </return>
		public virtual QScope addModule(System.String moduleName, bool setAsCurrent, bool removeIfExists)
		{
			// Any root child with that name counts, whatever its kind, and is cast to QScope when
			// reused.
			QElement[] resp = mainScope.getChildren(moduleName);
			QScope m = null;
			if (resp.Length != 0)
			{
				if (removeIfExists)
				{
					// The old module is deleted, and a new element is created below to replace it.
					deleteQElement(resp[0]);
				}
				else
				{
					m = (QScope) resp[0];
				}
			}
			
			if (m == null)
			{
				m = (QScope) createQElement(mainScope.Id, moduleName, QConstants_Fields.KIND_MODULE);
			}
			
			if (setAsCurrent)
			{
				// Pushes the module even if it is already open, so callers must close it once for
				// each push.
				openScope(m);
			}
			
			return m;
		}
		
		
		/// <param name="element">
		/// </param>
		public virtual void  deleteQElement(QElement element)
		{
			// Tells the store whether the root itself is the element being deleted.
			qDataStore.delete(this, element.Id, mainScope.Id == element.Id);
		}
		
		internal virtual QElement createQElement(int parent, System.String name, sbyte kind)
		{
			if (verifyDuplicated == VERIFY_DUPLICATED_NO_ADD || verifyDuplicated == VERIFY_DUPLICATED_THROW_EXCEPTION)
			{
				QElement parentElement = this.getElement(parent);
				// When getElement finds no parent, the element is created without a duplicate
				// test.
				if (parentElement != null)
				{
					QElement found = parentElement.getChild(name, kind);
					if (found != null)
					{
						if (verifyDuplicated == VERIFY_DUPLICATED_NO_ADD)
						{
							return found;
						}
						else if (verifyDuplicated == VERIFY_DUPLICATED_THROW_EXCEPTION)
						{
							// The message shows the parent's ParentPath joined with dots.
							throw new Exception("Element '" + name + "' already exist at " + QUtils.arrayToString(parentElement.ParentPath, '.'));
						}
					}
				}
			}
			
			QElement resp = createElement(kind);
			resp.init(this, name, parent, kind);
			qDataStore.storeQElement(resp);
			// This check runs after storeQElement, so an element that fails it is already in the
			// store.
			if (resp.ParentId == resp.Id)
			{
				throw new Exception("Error: Parent ID and child ID are the same = " + parent + " name = " + name);
			}
			return resp;
		}

		internal virtual QElement[] getChildren(QElement parent, System.String name)
		{
			return qDataStore.getChildren(this, parent.Id, name);
		}

		internal virtual QElement[] getChildren(QElement parent)
		{
			return qDataStore.getChildren(this, parent.Id);
		}

		internal virtual QElement[] getChildren(QElement parent, sbyte kind)
		{
			return qDataStore.getChildren(this, parent.Id, kind);
		}

		/// <summary>
		/// Collects matches depth first, each match before its own descendants. The search
		/// continues below children of other kinds, and parent itself is never included. For
		/// example, a class holding a function with two parameters gives both parameters for
		/// KIND_PARAMETER.
		/// </summary>
		public virtual QElement[] getDescendant(QElement parent, sbyte kind)
		{
			IList descendant = new System.Collections.ArrayList();
			QElement [] 	childrens = getChildren(parent);
			QElement [] 	result;
			for (int i = 0; i < childrens.Length; i++)
			{
				if (childrens[i].Kind == kind)
				{
					descendant.Add(childrens[i]);
				}
				QElement [] 	tempDescendant = getDescendant(childrens[i], kind);
				for (int j = 0; j < tempDescendant.Length; j++)
				{
					descendant.Add(tempDescendant[j]);
				}
			}
			result = new QElement[descendant.Count];
			result = (QElement[]) ((System.Collections.ArrayList) descendant).ToArray(typeof(QElement));
			return result;
		}

		internal virtual QElement[] getChildren(QElement parent, System.String name, sbyte kind)
		{
			return qDataStore.getChildren(this, parent.Id, name, kind);
		}

		internal virtual int getTypeId(QElement element)
		{
			// The first type child stands for the element's type; with none, the result is
			// TYPE_UNKNOWN.
			QElement[] found = getChildren(element, QConstants_Fields.KIND_TYPE);
			if (found.Length != 0)
			{
				return found[0].Id;
			}
			return QConstants_Fields.TYPE_UNKNOWN;
		}

		public virtual void  openScope(QScope scope)
		{
			if (scope == null)
			{
				throw new System.NullReferenceException("Scope must not be null");
			}
			if (debugOn)
			{
				System.Console.Out.WriteLine("--->Open Scope: " + scope.Name);
			}
			scopes.Add(scope);
		}

		public virtual QElement getElement(int elementId)
		{
			return qDataStore.getElement(this, elementId);
		}

		public virtual void  closeScope()
		{
			try
			{
				// Any exception is written to standard error rather than rethrown.
				closeScope(this.CurrentScope);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		/// <param name="verifyScope">: the scope that should be the current.
		/// 
		/// </param>
		/// <exception cref="Exception">: the verifyScope should be the current scope. If not
		/// the exception is throw.
		/// 
		/// </exception>
		public virtual void  closeScope(QScope verifyScope)
		{
			if (verifyScope == this.CurrentScope)
			{
				// The root at the bottom is never popped: closing it does nothing, yet it is still
				// logged in debug mode.
				if (scopes.Count > 1)
				{
					scopes.RemoveAt(scopes.Count - 1);
				}
			}
			else
			{
				throw new System.Exception("Verify error: Trying to close '" + verifyScope.Name + "' and current scope is '" + CurrentScope.Name + "'");
			}
			if (debugOn)
			{
				System.Console.Out.WriteLine("--->Close Scope: " + verifyScope.Name);
			}
		}
		
		
		/// <param name="scopesToClose">: the number of scopes to close.
		/// </param>
		public virtual void  closeScopes(int scopesToClose)
		{
			// Closing more scopes than are open does no harm, because once only the root remains
			// each further call leaves it in place.
			for (int i = 0; i < scopesToClose; i++)
			{
				try
				{
					closeScope(this.CurrentScope);
				}
				catch (System.Exception ex)
				{
					SupportClass.WriteStackTrace(ex, Console.Error);
				}
			}
		}
		
		public virtual void  closeScopes()
		{
			// Drops back to the root as the only open scope.
			scopes.Clear();
			openScope(mainScope);
		}

		public virtual QScope getParentScope(QScope scope)
		{
			// Gives the scope opened just before this one, not its parent in the tree. IndexOf
			// picks the first entry when a scope is open twice, and null comes back for the root
			// or for a scope that is not open.
			int scopeIndex = scopes.IndexOf(scope);
			if (scopeIndex > 0)
			{
				return (QScope) scopes[scopeIndex - 1];
			}
			return null;
		}

		public virtual QElement createElement(int kind)
		{
			try
			{
				QElement element = null;
				// Only a kind whose class is exactly QElement gets a plain element; every other
				// kind becomes a QScope.
				if (QConstants_Fields.Q_DETAIL[kind].ClassKind.Equals(typeof(QElement)))
				{
					element = new QElement();
				}
				else
				{
					element = new QScope();
				}
				element.SymbolTable = this;
				return element;
			}
			catch (System.Exception ex)
			{
				// A failure, such as a kind outside Q_DETAIL, is written to standard error and
				// null is returned.
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return null;
		}

		public virtual bool isEquivalentType(QScope parent1, int typeId1, QScope parent2, int typeId2)
		{
			// The ids are looked up as elements, and both sides are then compared by their
			// flattened names.
			return isEquivalentType(parent1, getElement(typeId1), parent2, getElement(typeId2));
		}

		public virtual bool isEquivalentType(QScope parent1, QElement type1, QScope parent2, QElement type2)
		{
			IList type1Simplified = new System.Collections.ArrayList();
			IList type2Simplified = new System.Collections.ArrayList();
			simplifyType(parent1, type1, type1Simplified);
			simplifyType(parent2, type2, type2Simplified);
			// Two types match when both flatten to the same names in the same order, so an alias
			// MyInt that resolves to int equals int itself.
			if (type1Simplified.Count == type2Simplified.Count)
			{
				for (int i = 0; i < type1Simplified.Count; i++)
				{
					QElement t1 = (QElement) type1Simplified[i];
					QElement t2 = (QElement) type2Simplified[i];
					if (!t1.Name.Equals(t2.Name))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Flattens a type into the type nodes it finally names and appends them to simplified. All
		/// type children of type's parent are visited, so a parent holding several type nodes gives
		/// several entries. A name that resolves to a symbol with a known type is followed through
		/// that symbol's type. For example, if MyInt is declared with type int and int has no type,
		/// MyInt flattens to the int node.
		/// </summary>
		private void  simplifyType(QScope scope, QElement type, IList simplified)
		{
			QElement parent = getElement(type.ParentId);
			QElement[] childrenTypes = parent.getChildren(QConstants_Fields.KIND_TYPE);
			// A primitive-type node whose primitive attribute parses as true is added as it is,
			// and its siblings are still visited below.
			if (type.Kind == QConstants_Fields.KIND_PRIMITIVE_TYPE && System.Boolean.Parse(type.getAttributeValue("primitive", "false")))
			{
				simplified.Add(type);
			}
			for (int i = 0; i < childrenTypes.Length; i++)
			{
				// Names are resolved from the given scope, not from where the type node sits.
				QElement[] symbol = scope.lookupSymbol(childrenTypes[i].Name);
				if (symbol.Length == 0 || symbol[0].TypeId == QConstants_Fields.TYPE_UNKNOWN)
				{
					simplified.Add(childrenTypes[i]);
				}
				else
				{
					QElement curType = getElement(symbol[0].TypeId);
					simplifyType(scope, curType, simplified);
				}
			}
		}
		
		public virtual void  openScopesByName(System.String[] pathNames)
		{
			for (int i = 0; i < pathNames.Length; i++)
			{
				// Each name is looked up from the scope opened just before, so the names form a
				// nested chain; on a miss, the scopes already opened stay open.
				QScope currentScope = this.CurrentScope;
				QElement[] resp = currentScope.lookupSymbol(pathNames[i]);
				if (resp.Length != 0)
				{
					openScope((QScope) resp[0]);
				}
				else
				{
					throw new System.Exception("Error: scope '" + pathNames[i] + "' not found.");
				}
			}
		}
		
		virtual public int getSymbolId(System.String symbolPath)
		{
			System.String[] path = getPath(symbolPath);
			// The path is resolved from the root, not from the current scope.
			return mainScope.getSymbolId(path);
		}

		/// <summary>
		/// </summary>
		/// <param name="paramTypesId">: may be null</param>
		virtual public int getFunctionId(System.String functionPath, int[] paramTypesId)
		{
			System.String[] path = getPath(functionPath);
			// The path is resolved from the root, not from the current scope.
			return mainScope.getFunctionId(path, paramTypesId);
		}

        /// <summary>
        /// Looks for a function using its path.
        /// </summary>
        /// <param name="parentScope">: The start scope for search.</param>
        /// <param name="functionName">: array of string with the path of the function,
        ///                              the last item should be the function name and
        ///                              the other the path.
        /// <see cref="lookupFunction(QScope,string[])"/>
        /// </param>
        /// <returns>
        /// The first symbol that matches the function or null
        /// </returns>
        virtual public QElement lookupFunction(QScope parentScope,
                                        string[] functionName)
        {
            return searchEngine.lookupFunction(parentScope, functionName);
        }

		public virtual System.String[] getElementPath(QElement element, bool includeElementName)
		{
			QElement tempElem = element;
			if (!includeElementName)
			{
				tempElem = getElement(element.ParentId);
			}
			System.Collections.ArrayList compName = new System.Collections.ArrayList();
			// Climbs parents until the store reports the root, putting each name in front, so the
			// root's own name is left out. For example, v in class C in module M gives
			// ["M","C","v"].
			while (!qDataStore.isRoot(this, tempElem.Id))
			{
				compName.Insert(0, tempElem.Name);
				tempElem = getElement(tempElem.ParentId);
			}
			System.String[] path = new System.String[compName.Count];
			SupportClass.ArrayListSupport.ToArray(compName, path);
			return path;
		}
		
		protected internal virtual System.String[] getPath(System.String strPath)
		{
			System.String[] path = com.pridalin.freedom.util.Utils.getTokens(strPath, ".");
			for (int i = 0; i < path.Length; i++)
			{
				// A '^' inside a segment stands for a literal dot, so "a.b^c" gives ["a","b.c"]. A
				// segment that starts with '^' is left unchanged, because IndexOf must be above 0.
				if (path[i].IndexOf('^') > 0)
				{
					path[i] = path[i].Replace('^', '.');
				}
			}
			return path;
		}

		public virtual QElement[] lookupSymbol(QScope parentScope, System.String symbolName)
		{
			// Uses MATCH_SYMBOL, so functions and constructors are never returned by this lookup.
			return searchEngine.lookupSymbol(parentScope, symbolName, QSearchEngine.MATCH_SYMBOL);
		}
		
		public virtual QElement lookupUniqueSymbol(QScope parentScope, System.String symbolName, int kind)
		{
			return searchEngine.lookupUniqueSymbol(parentScope, symbolName, kind);
		}
		
		public virtual QElement lookupUniqueSymbol(QScope parentScope, System.String symbolName)
		{
			return searchEngine.lookupUniqueSymbol(parentScope, symbolName);
		}
		
		public virtual QElement lookupUniqueSymbol(QScope parentScope, System.String[] symbolPath)
		{
			return searchEngine.lookupUniqueSymbol(parentScope, symbolPath);
		}
		
		public virtual QElement[] lookupFunction(QScope parentScope, System.String functionName, int[] paramTypesId)
		{
			return searchEngine.lookupFunction(parentScope, functionName, paramTypesId);
		}
		
		public virtual QElement lookupFunction(QScope parentScope, System.String functionName, IList paramTypesId)
		{
			int[] types = new int[paramTypesId.Count];
			for (int i = 0; i < paramTypesId.Count; i++)
			{
				// Each entry must be a boxed int; any other value fails the cast.
				types[i] = (int) paramTypesId[i];
			}
			QElement[] result = lookupFunction(parentScope, functionName, types);
			if (result.Length == 0)
			{
				// Unlike the array overload, a missing match throws here instead of returning
				// empty.
				throw new System.Exception("Function " + functionName + " not fount at scope " + parentScope.Name);
			}
			return result[0];
		}

		public virtual int getSymbolId(QScope parentScope, System.String[] symbolPath)
		{
			return searchEngine.getSymbolId(parentScope, symbolPath);
		}
		
		public virtual int getTypeId(int elementId)
		{
			// The element must exist and have a type, since Type is read directly.
			return getElement(elementId).Type.Id;
		}
		
		public virtual int getFunctionId(QScope parentScope, System.String[] functionPath, int[] paramTypesId)
		{
			return searchEngine.getFunctionId(parentScope, functionPath, paramTypesId);
		}
	}
}
