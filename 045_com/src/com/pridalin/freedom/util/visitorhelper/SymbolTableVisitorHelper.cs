namespace com.pridalin.freedom.util.visitorhelper
{
	using System;
	
	using SupportClass = com.pridalin.utils.SupportClass;
	using QElement = com.pridalin.freedom.symboltable.qualified.QElement;
	using QScope = com.pridalin.freedom.symboltable.qualified.QScope;
	using QualifiedSymbolTable = com.pridalin.freedom.symboltable.qualified.QualifiedSymbolTable;
	using VisitorAdapter = com.pridalin.freedom.common.migration.parsers.visitor.VisitorAdapter;
	using TaskResources = com.pridalin.freedom.common.migration.framework.api.TaskResources;
	
	/// <summary>
	/// Base visitor that keeps one qualified symbol table and wraps every symbol-table call so that
	/// any exception leaves as a NestedRuntimeException.
	/// </summary>
	public class SymbolTableVisitorHelper:VisitorAdapter
	{
		public override TaskResources Resources
		{
			set
			{
				// The table is stored before the base setter runs, so anything the base setter
				// triggers already sees the new table.
				setSymbolTable(value.SymbolTable);
				base.Resources = value;
			}
			
		}
		protected internal const string ADD_TYPE_CLASS = "addingtypeclass";
		protected internal const string ADD_FUNCTION = "addingfunction";
		protected internal const string ADD_PROTOTYPE = "addingprototype";
		protected internal const string ADD_PARAMETER = "addparameter";
		protected internal const string ADD_TYPE = "addingtype";
		protected internal const string ADD_VARIABLES = "addingvariables";
		private QualifiedSymbolTable symboltable;
		public virtual void  setSymbolTable(QualifiedSymbolTable symbolTable)
		{
			this.symboltable = symbolTable;
		}
		
		
		/// <summary>
		/// Adds to whichever scope is current, so callers must open the intended scope first.
		/// </summary>
		protected internal virtual QScope addVariable(System.String name, bool isParam)
		{
			try
			{
				return currentScope().addVariable(name, isParam);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		protected internal virtual QScope addFunction(System.String name, bool isPrototype)
		{
			try
			{
				return currentScope().addFunction(name, isPrototype);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		protected internal virtual QScope addClass(System.String name)
		{
			try
			{
				return currentScope().addClass(name);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		protected internal virtual void  addAttribute(System.String name, System.String value)
		{
			try
			{
				currentScope().addAttribute(name, value);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		/// <summary>
		/// Creates a child of the current scope and makes it current; the caller pairs this with a
		/// closeScope call.
		/// </summary>
		public virtual QScope openInnerScope()
		{
			try
			{
				QScope pScope = currentScope().addInnerScope();
				symboltable.openScope(pScope);
				return pScope;
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		public virtual void  openScope(QScope scope)
		{
			try
			{
				symboltable.openScope(scope);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		public virtual void  closeScope(QScope scope)
		{
			try
			{
				symboltable.closeScope(scope);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		/// <summary>
		/// Closes whatever scope is current at the time of the call, not a scope chosen by the
		/// caller.
		/// </summary>
		public virtual void  closeScope()
		{
			try
			{
				symboltable.closeScope(symboltable.CurrentScope);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		public virtual QScope currentScope()
		{
			return symboltable.CurrentScope;
		}
		
		protected internal virtual QualifiedSymbolTable getSymbolTable()
		{
			return symboltable;
		}
		
		protected internal virtual QElement addType(QElement parent, System.String typeId)
		{
			try
			{
				return parent.addType(typeId);
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		public virtual QElement addAnonymousElement()
		{
			try
			{
				return symboltable.CurrentScope.addAnonymousElement();
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		/// <summary> Return the type that is represented by the dotted string contained in scope.
		/// This method could be overridden in a child class for handle VB.NET and C# diferences.
		/// Also this method just return *PART* of the type, because the C#/VB.NET declarations
		/// is Type idType declarator, and the type in this case is just the Type, without
		/// consider declarator
		/// 
		/// </summary>
		/// <returns> String representation of type.
		/// 
		/// </returns>
		public virtual System.String getType(int id)
		{
			try
			{
				// An unknown id yields the id itself as text rather than null or an exception.
				QElement element = symboltable.getElement(id);
				if (element == null)
				{
					return id.ToString();
				}
				// The type comes from the type-kind children of the element's parent, not from the
				// element. Children named "System" and "String" give "System.String"; with no such
				// children the result is "".
				QElement parent = symboltable.getElement(element.ParentId);
				QElement[] types = parent.getChildren(com.pridalin.freedom.symboltable.qualified.QConstants_Fields.KIND_TYPE);
				System.String result = "";
				// The dot goes in before every name but the first, so there is never a leading or
				// trailing dot.
				for (int i = 0; i < types.Length; i++)
				{
					if (result.Length > 0)
					{
						result += ".";
					}
					result += types[i].Name;
				}
				return result;
			}
			catch (System.Exception e)
			{
				throw new NestedRuntimeException(e);
			}
		}
		
		/// <summary> Return the mapped string that is represented by the dotted string passed in parameters.
		/// 
		/// </summary>
		/// <param name="text">the incoming dotted string  that represent a data type.
		/// 
		/// </param>
		/// <returns> The mapped string.
		/// Defaul implementation: Override this method if you need to consider namespaces, visibilities and others
		/// </returns>
		public virtual System.String getMappedString(System.String text, System.String defaultValue)
		{
			// returns the same string
			return text;
		}
	}
}
