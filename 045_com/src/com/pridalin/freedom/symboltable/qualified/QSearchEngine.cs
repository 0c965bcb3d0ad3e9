/*
 * Resolves names against the scope tree of a QualifiedSymbolTable. A lookup first filters a
 * scope's children of that name through matchSymbol. It then tries the scopes that scope refers to
 * through extends, implements, uses, package and using-namespace children. After that it repeats
 * the whole search from the parent scope, and stops when getElement returns no parent. Dotted
 * paths go through getSymbolId, which resolves one segment at a time and steps into a scope's type
 * when a segment is not a direct child. The engine keeps no state of its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
namespace com.pridalin.freedom.symboltable.qualified
{
	public class QSearchEngine
	{
		/// <summary>
		/// Match policies read by matchSymbol: MATCH_ANY keeps every symbol kind, MATCH_SYMBOL
		/// drops functions and constructors, and MATCH_FUNCTION keeps only functions and
		/// constructors whose parameters fit.
		/// </summary>
		internal const int MATCH_ANY = 0;
		internal const int MATCH_FUNCTION = 1;
		internal const int MATCH_SYMBOL = 2;

		/// <summary>
		/// Reference kinds tried in this order once a scope's own children yield nothing; the first
		/// kind that gives a hit wins, so an extends match hides an implements or package match.
		/// </summary>
		private static readonly int[] ADDITIONAL_SCOPES = new int[]{QConstants_Fields.KIND_EXTENDS, QConstants_Fields.KIND_IMPLEMENTS, QConstants_Fields.KIND_USES, QConstants_Fields.KIND_PACKAGE, QConstants_Fields.KIND_USING_NAMESPACE};
		/// <summary>
		/// Kinds rejected by isSymbol, so references, literals, the root, inner scopes and type
		/// nodes never come back from a lookup even when their name matches.
		/// </summary>
		private static readonly int[] NOT_SYMBOLS = new int[]{QConstants_Fields.KIND_EXTENDS, QConstants_Fields.KIND_IMPLEMENTS, QConstants_Fields.KIND_USES, QConstants_Fields.KIND_LITERAL, QConstants_Fields.KIND_SYMBOLTABLE, QConstants_Fields.KIND_INNER_SCOPE, QConstants_Fields.KIND_USING_NAMESPACE, QConstants_Fields.KIND_TYPE};

		public virtual QElement[] lookupSymbol(QScope parentScope, string symbolName, int macthPolicy)
		{
			return lookupSymbol(parentScope, symbolName, null, macthPolicy);
		}

		/// <summary>
		/// This search returns only the first occurrence with the specified kind.
		/// </summary>
		public virtual QElement lookupUniqueSymbol(QScope parentScope, string symbolName, int kind)
		{
			// Only the hits of the nearest level where anything matched are checked, so a
			// same-named element of another kind there makes this return null without looking in
			// outer scopes.
			QElement[] resp = lookupSymbol(parentScope, symbolName, null, QSearchEngine.MATCH_ANY);
			for (int i = 0; i < resp.Length; i++)
			{
				if (resp[i].Kind == kind)
				{
					return resp[i];
				}
			}
			return null;
		}

		/// <summary>
		/// This search returns always only the first symbol found.
		/// </summary>
		public virtual QElement lookupUniqueSymbol(QScope parentScope, string symbolName)
		{
			QElement[] resp = lookupSymbol(parentScope, symbolName, null, QSearchEngine.MATCH_ANY);
			if (resp.Length != 0)
			{
				return resp[0];
			}
			return null;
		}

		/// <summary>
		/// This search returns always only the first symbol found.
		/// </summary>
		public virtual QElement lookupUniqueSymbol(QScope parentScope, string[] symbolPath)
		{
			// Walks the path from index 0; for a one-element path this is a direct child lookup,
			// and it falls back to the outward search only when the scope has no type.
			QElement[] resp = getSymbolId(parentScope, symbolPath, 0, MATCH_SYMBOL);
			if (resp.Length != 0)
			{
				return resp[0];
			}
			return null;
		}

		public virtual QElement[] lookupFunction(QScope parentScope, string functionName, int[] paramTypesId)
		{
			return lookupSymbol(parentScope, functionName, paramTypesId, MATCH_FUNCTION);
		}

		public virtual QElement lookupFunction(QScope parentScope, string[] functionName)
		{
			// MATCH_FUNCTION only reaches the fallback search of the first segment; direct
			// children and later segments come back as found or under MATCH_SYMBOL, and no
			// parameter types are checked.
			QElement[] resp = getSymbolId(parentScope, functionName, 0, MATCH_FUNCTION);
			if (resp.Length != 0)
			{
				return resp[0];
			}
			return null;
		}

		protected internal virtual QElement[] lookupSymbol(QScope parentScope, string symbolName, int[] paramTypesId, int matchPolicy)
		{
			// A variable is not searched as a scope; its enclosing element is used in its place.
			if (parentScope.Kind == QConstants_Fields.KIND_VARIABLE)
			{
				parentScope = (QScope) parentScope.SymbolTable.getElement(parentScope.ParentId);
			}
			QElement [] 	tempChildren = parentScope.getChildren(symbolName);
			QElement [] 	foundSymbol = matchSymbol(parentScope, tempChildren, paramTypesId, matchPolicy);
			// Direct hits shadow everything else: referenced and enclosing scopes are consulted
			// only when this level matched nothing.
			if (foundSymbol.Length == 0)
			{
				for (int i = 0; i < ADDITIONAL_SCOPES.Length; i++)
				{
					// The unchecked narrowing to sbyte selects the kind overload of getChildren,
					// since element kinds are sbyte values.
					tempChildren = fromAdditionalScopes(parentScope, unchecked((sbyte)ADDITIONAL_SCOPES[i]), symbolName, paramTypesId, matchPolicy);
					if (tempChildren.Length != 0)
					{
						return tempChildren;
					}
				}
				// Climbs one level and restarts the whole search there, references included. For
				// example, a name missing from a function, its class and that class's bases is
				// next searched in the scope that holds the class.
				QScope tempScope = (QScope) parentScope.SymbolTable.getElement(parentScope.ParentId);
				if (tempScope != null)
				{
					return lookupSymbol(tempScope, symbolName, paramTypesId, matchPolicy);
				}
			}
			else
			{
				return foundSymbol;
			}
			return QConstants_Fields.EMPTY_ARRAY_QELEMENT;
		}

		protected internal virtual QElement[] fromAdditionalScopes(QScope parentScope, sbyte kindOfScope, string symbolName, int[] paramTypesId, int matchPolicy)
		{
			// The reference elements are children of parentScope, but their names are resolved
			// from parentScope's own parent, where the referencing element is declared.
			QElement [] 	additionalScopes = parentScope.getChildren(kindOfScope);
			QScope tempParent = (QScope) parentScope.SymbolTable.getElement(parentScope.ParentId);
			// Walked from the last reference back to the first, so a later-declared reference wins
			// when several of them hold the name.
			for (int i = additionalScopes.Length - 1; i >= 0; i--)
			{
				QScope tempScope = (QScope) lookupUniqueSymbol(tempParent, additionalScopes[i].Name);
				if (kindOfScope == QConstants_Fields.KIND_USING_NAMESPACE)
				{
					// A using-namespace reference keeps its further path segments as nested
					// children; the first segment was resolved just above.
					tempScope = resolveUnsingNameSpace(tempScope, additionalScopes[i]);
				}
				else
				{
					tempScope = (QScope) lookupUniqueSymbol(tempParent, additionalScopes[i].Name);
				}
				if (tempScope != null)
				{
					// This full search also climbs out of the referenced scope through its own
					// parents, not only through its members.
					QElement [] 	tempChildren = lookupSymbol(tempScope, symbolName, paramTypesId, matchPolicy);
					if (tempChildren.Length != 0)
					{
						return tempChildren;
					}
				}
			}
			return QConstants_Fields.EMPTY_ARRAY_QELEMENT;
		}

		private QScope resolveUnsingNameSpace(QScope firstScope, QElement additionalScope)
		{
			QScope tempScope = firstScope;
			QElement tempUsing = additionalScope.getChild(QConstants_Fields.KIND_USING_NAMESPACE);
			// Resolves one segment at a time, each looked up from the scope the previous one gave.
			// For example, reference a with child b with child c resolves a, then b from a, then c
			// from b. A failed step yields null.
			while (tempScope != null && tempUsing != null)
			{
				tempScope = (QScope) lookupUniqueSymbol(tempScope, tempUsing.Name);
				tempUsing = tempUsing.getChild(QConstants_Fields.KIND_USING_NAMESPACE);
			}
			return tempScope;
		}

		protected internal virtual QElement[] matchSymbol(QScope parentScope, QElement[] symbol, int[] paramTypesId, int matchPolicy)
		{
			IList respList = new System.Collections.ArrayList();
			QElement [] 	resp;
			for (int i = 0; i < symbol.Length; i++)
			{
				// Non-symbol kinds are dropped under every policy.
				if (isSymbol(symbol[i].Kind))
				{
					// Any policy value other than MATCH_SYMBOL or MATCH_ANY falls through to the
					// function branch below.
					if (matchPolicy == MATCH_SYMBOL || matchPolicy == MATCH_ANY)
					{
						if (matchPolicy == MATCH_ANY || (symbol[i].Kind != QConstants_Fields.KIND_FUNCTION && symbol[i].Kind != QConstants_Fields.KIND_CONSTRUCTOR))
						{
							respList.Add(symbol[i]);
						}
					}
					else if (symbol[i].Kind == QConstants_Fields.KIND_FUNCTION || symbol[i].Kind == QConstants_Fields.KIND_CONSTRUCTOR)
					{
						QElement [] 	functionPars = symbol[i].getChildren(QConstants_Fields.KIND_PARAMETER);
						// Null parameter types accept any overload, while an empty array matches
						// only functions with no parameters.
						if (paramTypesId == null)
						{
							respList.Add(symbol[i]);
						}
						else if (functionPars.Length == paramTypesId.Length)
						{
							int j = 0;
							for (; j < functionPars.Length; j++)
							{
								// Parameter j is compared with paramTypesId[j] in order, both
								// resolved from parentScope; the first mismatch breaks early, so j
								// stays below the count and the function is skipped.
								if (!parentScope.SymbolTable.isEquivalentType(parentScope, functionPars[j].TypeId, parentScope, paramTypesId[j]))
								{
									break;
								}
							}
							if (j == functionPars.Length)
							{
								respList.Add(symbol[i]);
							}
						}
					}
				}
			}
			resp = new QElement[respList.Count];
			resp = (QElement[]) ((System.Collections.ArrayList) respList).ToArray(typeof(QElement));
			return resp;
		}

		public virtual bool isSymbol(int kind)
		{
			for (int i = 0; i < NOT_SYMBOLS.Length; i++)
			{
				if (NOT_SYMBOLS[i] == kind)
				{
					return false;
				}
			}
			return true;
		}

		
		public virtual int getSymbolId(QScope parentScope, string[] symbolPath)
		{
			QElement[] resp = getSymbolId(parentScope, symbolPath, 0, MATCH_SYMBOL);
			if (resp.Length != 0)
			{
				return resp[0].Id;
			}
			// The message names only the last segment, even when an earlier segment failed.
			throw new Exception("Symbol not found: " + symbolPath[symbolPath.Length - 1]);
		}
				
		public virtual int getFunctionId(QScope parentScope, string[] functionPath, int[] paramTypesId)
		{
			// Turning null into an empty array makes matchSymbol require zero parameters, so null
			// here selects only parameterless functions, unlike lookupFunction, where null accepts
			// any overload.
			if (paramTypesId == null)
			{
				paramTypesId = new int[]{};
			}
			// Candidates are fetched unfiltered and then narrowed, so functions found as direct
			// children still have their parameter types checked.
			QElement[] resp = getSymbolId(parentScope, functionPath, 0, MATCH_ANY);
			QElement[] result = matchSymbol(parentScope, resp, paramTypesId, MATCH_FUNCTION);
			if (result.Length != 0)
			{
				return result[0].Id;
			}
			return -1;
		}
				
		/// <summary>
		/// Resolves symbolPath[from] in parentScope and, while more segments remain, recurses with
		/// from+1 into the first hit if it is a scope. For example, ["M","C","f"] from the root
		/// takes child M, then C inside M, then returns every f inside C. Deeper levels always use
		/// MATCH_SYMBOL.
		/// </summary>
		public virtual QElement[] getSymbolId(QScope parentScope, string[] symbolPath, int from, int macthPolicy)
		{
			QElement [] 	found = parentScope.getChildren(symbolPath[from]);
			if (found.Length == 0)
			{
				// When the segment is not a direct child, a scope that has a type is searched
				// through that type rather than through its enclosing scopes.
				QElement parentType = parentScope.Type;
				if (parentType != null)
				{
					QElement[] tempResp = parentScope.lookupSymbol(parentType.Name);
					// Follows type aliases: it keeps resolving the first hit's type until that hit
					// is a scope. A chain of aliases that loops back on itself never ends.
					while (tempResp.Length != 0 && !(tempResp[0] is QScope))
					{
						QElement aliasType = (QElement) parentScope.SymbolTable.getElement(tempResp[0].TypeId);
						tempResp = aliasType != null ? parentScope.lookupSymbol(aliasType.Name) : QConstants_Fields.EMPTY_ARRAY_QELEMENT;
					}
					if (tempResp.Length != 0)
					{
						// Retries the same segment index inside the resolved type scope.
						return getSymbolId((QScope) tempResp[0], symbolPath, from, MATCH_SYMBOL);
					}
				}
				else
				{
					// Only scopes without a type fall back to the full outward search.
					found = lookupSymbol(parentScope, symbolPath[from], macthPolicy);
				}
			}
			if (symbolPath.Length == from + 1)
			{
				return found;
			}
			else if (found.Length != 0 && found[0] is QScope)
			{
				// Only the first hit is followed; other same-named scopes are not tried for the
				// rest of the path.
				return getSymbolId((QScope) found[0], symbolPath, from + 1, MATCH_SYMBOL);
			}
			return QConstants_Fields.EMPTY_ARRAY_QELEMENT;
		}
	}
}
