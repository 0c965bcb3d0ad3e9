/*
 * Extends QElement with builders and lookups for scope-like nodes. Each add method creates a child
 * through addChild with a fixed kind, and each lookup is forwarded to the owning table with this
 * scope as the starting point. Methods returning QScope cast the new child, so they rely on the
 * table creating a QScope for that kind, as Q_DETAIL lists for function, variable, struct and the
 * other scope kinds.
 */
using System;

namespace com.pridalin.freedom.symboltable.qualified
{
	
	[Serializable]
	public class QScope:QElement, QConstants
	{
		/// <summary>
		/// Array.Copy narrows each element to QScope; an inner-scope child that is not a QScope
		/// makes it throw InvalidCastException.
		/// </summary>
		virtual public QScope[] InnerScopes
		{
			get
			{
				QElement[] elems = getChildren(QConstants_Fields.KIND_INNER_SCOPE);
				QScope[] result = new QScope[elems.Length];
				
				Array.Copy((System.Array) elems , 0, (System.Array) result, 0, elems.Length);
				
				return result;
			}
			
		}
		
		public QScope()
		{
		}
		
		public virtual QScope addFunction(System.String functionName, bool isPrototype)
		{
			return (QScope) addChild(functionName, isPrototype?QConstants_Fields.KIND_PROTOTYPE:QConstants_Fields.KIND_FUNCTION);
		}
		
		public virtual QScope addEvent(System.String eventName)
		{
			return (QScope) addChild(eventName, QConstants_Fields.KIND_EVENT);
		}
		
		public virtual QScope addVariable(System.String variableName, bool isParameter)
		{
			return (QScope) addChild(variableName, isParameter?QConstants_Fields.KIND_PARAMETER:QConstants_Fields.KIND_VARIABLE);
		}
		
		/// <summary>
		/// Creates an unnamed, non-parameter variable child and returns it typed as QElement.
		/// </summary>
		public virtual QElement addAnonymousElement()
		{
			return this.addVariable("", false);
		}
		
		public virtual QScope addStruct(System.String structName)
		{
			return (QScope) addChild(structName, QConstants_Fields.KIND_STRUCT);
		}
		
		public virtual QScope addUnion(System.String unionName)
		{
			return (QScope) addChild(unionName, QConstants_Fields.KIND_UNION);
		}
		
		public virtual QScope addClass(System.String className)
		{
			return (QScope) addChild(className, QConstants_Fields.KIND_CLASS);
		}
		
		public virtual QElement addTypedef(System.String typedefName)
		{
			return addChild(typedefName, QConstants_Fields.KIND_TYPEDEF);
		}
		
		public virtual QScope addEnum(System.String enumName)
		{
			return (QScope) addChild(enumName, QConstants_Fields.KIND_ENUM);
		}
		
		public virtual QScope addNamespace(System.String namespaceName)
		{
			return (QScope) addChild(namespaceName, QConstants_Fields.KIND_NAMESPACE);
		}
		
		public virtual QElement addExtendsReference(System.String className)
		{
			return addChild(className, QConstants_Fields.KIND_EXTENDS);
		}
		
		public virtual QElement addIncludeReference(System.String className, bool stdInclude)
		{
			return addChild(className, stdInclude?QConstants_Fields.KIND_INCLUDE_STD:QConstants_Fields.KIND_INCLUDE);
		}
		
		public virtual QElement addMacro(System.String macroName)
		{
			return addChild(macroName, QConstants_Fields.KIND_MACRO);
		}
		
		/// <summary>
		/// Builds a chain rather than siblings: each segment becomes a child of the previous one,
		/// so {"a","b"} gives this → a → b, all of kind KIND_USING_NAMESPACE; an empty path adds
		/// nothing.
		/// </summary>
		public virtual void  addUsingNameSpaceReference(System.String[] scopePath)
		{
			QElement parent = this;
			for (int i = 0; i < scopePath.Length; i++)
			{
				parent = parent.addChild(scopePath[i], QConstants_Fields.KIND_USING_NAMESPACE);
			}
		}
		
		/// <summary>
		/// Same chaining as addUsingNameSpaceReference, with kind KIND_USING.
		/// </summary>
		public virtual void  addUsingReference(System.String[] elementPath)
		{
			QElement parent = this;
			for (int i = 0; i < elementPath.Length; i++)
			{
				parent = parent.addChild(elementPath[i], QConstants_Fields.KIND_USING);
			}
		}
		
		/// <summary>
		/// The child is named with the kind's label from Q_DETAIL, "inner_scope", so all inner
		/// scopes of one parent share that name.
		/// </summary>
		public virtual QScope addInnerScope()
		{
			return (QScope) addChild(QConstants_Fields.Q_DETAIL[QConstants_Fields.KIND_INNER_SCOPE].Desc, QConstants_Fields.KIND_INNER_SCOPE);
		}
		
		public virtual QElement[] lookupSymbol(System.String symbolName)
		{
			return SymbolTable.lookupSymbol(this, symbolName);
		}
		
		public virtual QElement lookupUniqueSymbol(System.String symbolName)
		{
			return SymbolTable.lookupUniqueSymbol(this, symbolName);
		}
		
		/// <summary>
		/// Function lookups also take parameter type ids, which the table uses to match candidates.
		/// </summary>
		public virtual QElement[] lookupFunction(System.String functionName, int[] paramTypesId)
		{
			return SymbolTable.lookupFunction(this, functionName, paramTypesId);
		}
		
		public virtual int getSymbolId(System.String[] symbolPath)
		{
			return SymbolTable.getSymbolId(this, symbolPath);
		}
		
		public virtual int getFunctionId(System.String[] functionPath, int[] paramTypesId)
		{
			return SymbolTable.getFunctionId(this, functionPath, paramTypesId);
		}
	}
}
