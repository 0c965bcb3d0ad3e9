using System;

namespace com.pridalin.freedom.symboltable.qualified.api
{
	/// <summary>
	/// Storage for the elements of a qualified symbol table.
	/// </summary>
	public interface QIDataStore
	{

		int NumElements
		{
			get;

		}

		///
		/// <summary> * Called when the symbol table is closed, or any appropriate time when the datastore
		/// * should close all opened resources.
		/// </summary>
		void close();

		/// <summary>
		/// Tells whether the element is the root of this store.
		/// </summary>
		bool isRoot(QualifiedSymbolTable symbolTable, int elementId);

		///
		/// <summary> * Returns the root element for a given DataStore. This is the element with
		/// * the null parentid. If there is none, this method returns null.
		/// * 
		/// * </summary>
		/// <param name="symbolTable">
		/// </param>
		/// <returns> The root element or null if there is none. 
		///  *</returns>
		QElement getRoot(QualifiedSymbolTable symbolTable);

		/// <summary>
		/// Updates an element that is already stored, whereas storeQElement adds one.
		/// </summary>
		void updateQElement(QElement qelement);

		void storeQElement(QElement element);


		/// <summary>
		/// Delete all descendants for a given element id, not and only the children, but
		/// also the descendants of the children.
		/// </summary>
		/// <param name="symbolTable">Reference to the SymbolTable where this is executed.</param> 
		/// <param name="parentId">The id of the element which recursive children
		/// need to be removed.</param> 
		///	<param name="onlyChildren">if true delete only the childs but not the entry for parentId</param>
		///
		void delete(QualifiedSymbolTable symbolTable, int parentId, bool onlyChildren);


		QElement getElement(QualifiedSymbolTable symbolTable, int elementId);

		/// <summary>
		/// These overloads filter children by name, by kind, by both, or not at all.
		/// </summary>
		QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, String name);

		QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, sbyte kind);

		QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId, String name, sbyte kind);

		QElement[] getChildren(QualifiedSymbolTable symbolTable, int parentId);
	}
}
