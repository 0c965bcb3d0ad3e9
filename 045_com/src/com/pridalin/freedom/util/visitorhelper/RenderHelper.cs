using System;
using System.Collections;
using com.pridalin.freedom.common.migration.parsers;
using com.pridalin.freedom.common.migration.parsers.visitor;
using com.pridalin.freedom.symboltable.qualified;
using com.pridalin.freedom.util.renderast;

namespace com.pridalin.freedom.util.visitorhelper
{
	/// <summary> Helper class to use over a renderAST visitor and add helpers methods
	/// for supporting the inclusion of position and types
	/// 
	/// </summary>
	public class RenderHelper:SymbolTableVisitorHelper, RenderASTConstants
	{

        public RenderHelper()
        {
            InitBlock();
        }

        private void InitBlock()
        {
            this.mappedImage = new Hashtable();
            this.mappedString = new Hashtable();
        }

        private bool caseSensitive = true;
        /// <summary>
        /// Controls whether string mappings compare names exactly or after lower-casing.
        /// </summary>
        virtual public bool CaseSensitive
        {
            get
            {
                return caseSensitive;
            }
            set
            {
                caseSensitive = value;
            }

        }
        private IDictionary mappedImage;
        private IDictionary mappedString;
        virtual public PrettyPrinterWriter Writer
        {
            set
            {
                this.writer = value;
            }

        }
        protected internal PrettyPrinterWriter writer;

        /// <summary> Cleans the state of the visitor</summary>
        /// <throws>  IOException </throws>
        override public void  close()
		{
			// Closing the writer ends output; no further print calls may follow.
			writer.close();
		}

		/// <summary> Prints an AST functor with the constant as it's name
		/// 
		/// </summary>
		/// <param name="functorConstant">is the functor name some literal
		/// </param>
		/// <param name="doIndent">indicates if it should increment the indentation level
		/// </param>
		/// <returns> the current visitor (itself)
		/// </returns>
		/// <throws>  IOException  </throws>
		virtual public RenderHelper openFunctor(System.String functorConstant, bool doIndent)
		{
			// Only the opening parenthesis, name and a space are written; every call must be
			// matched by one closeFunctor to keep parentheses balanced.
			writer.write(RenderASTConstants_Fields.LPARENT).write(functorConstant).write(RenderASTConstants_Fields.SPACE);
			if (doIndent)
			{
				this.doIndent();
			}
			return this;
		}

		/// <summary> Increments the indentation level and prints a new line with indentation level</summary>
		/// <throws>  IOException </throws>
        virtual public void doIndent()
        {
            writer.newline();
            writer.doIndent();
        }

        /// <summary> Prints an AST functor with the constant as it's name
        /// 
        /// </summary>
        /// <param name="node">to use for the functor id
        /// </param>
        /// <param name="includePosition">true if it should print the position coordinates
        /// </param>
        /// <param name="doIndent">indicates if it should increment the indentation level
        /// </param>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper openFunctor(INode node, bool includePosition, bool doIndent)
        {
            // The functor name comes from the token image passed through the string mapping, so
            // renamed tokens also rename the functor.
            System.String identer = getMappedString(node.TokenReference);
            this.openFunctor(identer, doIndent);
            if (includePosition)
            {
                this.printPosition(node.TokenReference);
            }
            return this;
        }

        /// <summary> Prints close parent with indentation decrement</summary>
        /// <param name="undoIndent">indicates if it should decrement the indentation level
        /// </param>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException </throws>
        virtual public RenderHelper closeFunctor(bool undoIndent)
        {
            // With undoIndent the indent is dropped first so the closing parenthesis lands on its
            // own line at the outer level; this pairs with openFunctor called with doIndent true.
            if (undoIndent)
            {
                this.undoIndent();
                writer.write(RenderASTConstants_Fields.RPARENT);
                writer.newline();
            }
            else
            {
                writer.write(RenderASTConstants_Fields.RPARENT);
            }
            return this;
        }

        /// <summary> Closes functor with and ast comment in functor syntax-buster</summary>
        /// <param name="functor">is the functor name
        /// </param>
        /// <param name="undoIndent">indicates if it should decrement the indentation level
        /// </param>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper closeFunctor(string functor, bool undoIndent)
        {
            // The functor name is written as an inline #|...|# comment before the closing
            // parenthesis so readers of the output can match long blocks.
            if (undoIndent)
            {
                this.undoIndent();
                writer.write("#|" + functor + "|#");
                writer.write(RenderASTConstants_Fields.RPARENT);
                writer.newline();
            }
            else
            {
                // A leading space separates the comment from the last token when the functor stays
                // on one line.
                writer.write(" " + "#|" + functor + "|#");
                writer.write(RenderASTConstants_Fields.RPARENT);
            }
            return this;
        }

        /// <summary> Decrements the indentation level and prints a new line with indentation level</summary>
        /// <throws>  IOException </throws>
        virtual public void undoIndent()
        {
            writer.undoIndent();
            writer.newline();
        }

        /// <summary> Converts the string to a functor adding 'functor-' at the beggining of the string
        /// 
        /// </summary>
        /// <param name="text">represents the functor name
        /// </param>
        /// <returns> type string representing the converted string into functor
        /// </returns>
        protected internal virtual System.String stringToFunctor(System.String text)
        {
            // The functor prefix is simply prepended, so an empty argument yields the bare prefix.
            return RenderASTConstants_Fields.FUNCTOR + text;
        }

        /// <summary> Prints new line with indentation</summary>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException </throws>
        virtual public RenderHelper println()
        {
            writer.newline();
            return this;
        }

        /// <summary> Prints the string + new line with indentation</summary>
        /// <param name="text">to print
        /// </param>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException </throws>
        virtual public RenderHelper println(System.String text)
        {
            writer.writeln(text);
            return this;
        }

        /// <summary> Prints the string + new line with indentation
        /// 
        /// </summary>
        /// <param name="text">to print
        /// </param>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException </throws>
        virtual public RenderHelper print(System.String text)
        {
            writer.write(text);
            return this;
        }

        /// <summary> Prints the token position with line,column format</summary>
        /// <param name="token">where to extract the position
        /// </param>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper printPosition(IToken token)
        {
            return printPosition(token.BeginLine, token.BeginColumn);
        }

        /// <summary> Prints the position with line,column format
        /// 
        /// </summary>
        /// <param name="position">where to extract the position
        /// </param>
        /// <returns> the current visitor (itself)
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper printPosition(int line, int col)
        {
            // Position is itself a nested functor holding line then column separated by a space,
            // e.g. line 12 column 5 yields the position functor with 12 5.
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_POSITION, false);
            writer.write(line).write(" ").write(col);
            this.closeFunctor(false);
            return this;
        }

        /// <summary> Prints a functor + position + id
        /// 
        /// </summary>
        /// <param name="functor">the functor name
        /// </param>
        /// <param name="line">the line position
        /// </param>
        /// <param name="col">the column position
        /// </param>
        /// <param name="id">the id to use
        /// 
        /// </param>
        /// <returns> current visitor to send methods chained
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper print(System.String functor, int line, int col, System.String id)
        {
            // Output order is functor, position, then quoted id; readers rely on this order.
            this.openFunctor(functor, false);
            this.printPosition(line, col);
            writer.writeSpace().writeQuotedString(id);
            this.closeFunctor(false);
            return this;
        }

        /// <summary> Prints a functor + generated position + id
        /// 
        /// </summary>
        /// <param name="functor">the functor name
        /// </param>
        /// <param name="id">the id to use
        /// 
        /// </param>
        /// <returns> current visitor to send methods chained
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper print(System.String functor, System.String id)
        {
            this.openFunctor(functor, false);
            // Used where no source token exists, writing an empty generated-position functor
            // instead of line and column.
            this.printGeneratedPosition();
            writer.writeSpace().writeQuotedString(id);
            this.closeFunctor(false);
            return this;
        }

        /// <summary> Prints a comment </summary>
        /// <param name="comment">the comment to print
        /// </param>
        /// <returns> current visitor to send methods chained
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper printAstComment(System.String comment)
        {
            // Writes the comment between #| and |# delimiters and ends the line; the text is not
            // escaped, so it must not contain the closing delimiter.
            writer.write("#|  ");
            writer.write(comment);
            writer.writeln("  |#");
            return this;
        }

        /// <summary> Prints a block of code with an anonymous scope
        /// 
        /// </summary>
        /// <param name="symbolTable">to use for getting a new scope id
        /// </param>
        /// <returns> current visitor to send methods chained
        /// 
        /// </returns>
        /// <throws>  SymbolTableException </throws>
        /// <throws>  IOException  </throws>
        virtual public RenderHelper openBlock(QualifiedSymbolTable symbolTable)
        {
            // This placeholder is printed only if the id call fails without throwing, which the
            // catch below prevents, so in practice the id string is always numeric.
            System.String strIndex = "unsigned";
            try
            {
                // Registering an anonymous element in the current scope gives this block a fresh
                // id; any failure is rethrown unchecked so callers need not declare it.
                strIndex = symbolTable.CurrentScope.addAnonymousElement().Id.ToString();
            }
            catch (System.Exception e)
            {
                throw new NestedRuntimeException(e);
            }
            println();
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_BLOCK, true);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_SCOPE_ID, false);
            print(strIndex);
            this.closeFunctor(false);
            return this;
        }


        /// <summary> Prints a block of code initializing the scope if the parameter is true
        /// with an anonymous scope id
        /// 
        /// </summary>
        /// <param name="openScope">indicates if should open a new scope
        /// </param>
        /// <returns> current visitor to send methods chained
        /// </returns>
        virtual public RenderHelper openBlock(bool openScope)
        {
            // The scope is opened before any output so that its id is known when the scope-id
            // functor is written.
            QScope innerScope = null;
            if (openScope)
            {
                innerScope = openInnerScope();
            }
            println();
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_BLOCK, true);
            if (openScope)
            {
                this.openFunctor(RenderASTConstants_Fields.FUNCTOR_SCOPE_ID, false).print(
                    Convert.ToString(innerScope.Id)).closeFunctor(false);
            }
            println();
            return this;
        }

        /// <summary> Closes opens block and closes scope optionally
        /// 
        /// </summary>
        /// <param name="closeScope">indicates if should close the inner scope
        /// </param>
        virtual public void closeBlock(bool closeScope)
        {
            // Functor closes before the scope, the reverse of openBlock, so nesting of output and
            // scopes stays balanced.
            this.closeFunctor(RenderASTConstants_Fields.FUNCTOR_BLOCK, true);
            if (closeScope)
            {
                // closeBlock must be called with the same flag as openBlock, otherwise the scope
                // stack gets out of step with the printed blocks.
                this.closeScope();
            }
        }

        /// <summary> Prints a functor fot type ref including id, line and col of the position on source code
        /// (for type annotations)
        /// 
        /// </summary>
        /// <param name="typeId">the type id for this functor
        /// </param>
        /// <param name="line">line position on source code
        /// </param>
        /// <param name="col">column position on source code
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printTypeRef(int typeId, int line, int col)
        {
            // A type id of -1 is only reported as a stack trace on standard error; output
            // continues and the -1 is still written.
            if (typeId == - 1)
            {
                SupportClass.WriteStackTrace(new System.Exception("Type -1"), Console.Error);
            }
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_TYPE, false);
            this.printPosition(line, col);
            writer.writeSpace().write(typeId);
            this.closeFunctor(false);
        }

        /// <summary> Prints a functor fot type ref including id, line and col of the position on source code
        /// (for type annotations)
        /// 
        /// </summary>
        /// <param name="typeId">the type id for this functor
        /// </param>
        /// <param name="token">position on source code
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printTypeRef(int typeId, IToken token)
        {
            printTypeRef(typeId, token.BeginLine, token.BeginColumn);
        }

	/// <summary> Print initialization of varinits including position of the node and the two childrens as mandatory</summary>
	/// <param name="node">the root node
	/// </param>
	/// <param name="data">object inherited visitor argument
	/// </param>
	/// <returns> the same object inherited visitor argument
	/// 
	/// </returns>
	/// <throws>  IOException  </throws>
        public virtual System.Object printInitVar(INode type, INode[] initParams, System.Object data)
        {
            IToken typeToken = type.TokenReference;
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_INIT_VALUE, false);
            printNewObject(type, initParams, data);
            this.closeFunctor(false);
            return data;
        }

	/// <summary> Print new object including position of the node and the two childrens as mandatory</summary>
	/// <param name="node">the root node
	/// </param>
	/// <param name="data">object inherited visitor argument
	/// </param>
	/// <returns> the same object inherited visitor argument
	/// 
	/// </returns>
	/// <throws>  IOException  </throws>
        public virtual System.Object printNewObject(INode type, INode[] initParams, System.Object data)
        {
            IToken typeToken = type.TokenReference;
            // The new functor takes its position from the type node; its children are the type
            // identifier and the argument sequence, each closed below in reverse order.
            openFunctor(RenderASTConstants_Fields.FUNCTOR_NEW, type, false);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_NEWTYPE_IDENTIFIER, false);
            // An integer passed as data is taken as a precomputed type id and printed directly;
            // any other data causes the type to be registered from the node.
            if (data is System.Int32)
            {
                this.printTypeRef((System.Int32)data, typeToken.BeginLine, typeToken.BeginColumn);
            }
            else
            {
                this.printTypeRef(type);
            }
            // Arguments are printed with indentation, so each goes on its own line.
            printGroup(RenderASTConstants_Fields.FUNCTOR_SEQUENCE, initParams, data, true);
            // Two closes match the new-type identifier functor and the new functor opened above.
            this.closeFunctor(false);
            this.closeFunctor(false);
            return data;
        }

	/// <summary> Print new object expression including position of the node and the two childrens as mandatory</summary>
	/// <param name="node">the root node
	/// </param>
	/// <param name="data">object inherited visitor argument
	/// </param>
	/// <returns> the same object inherited visitor argument
	/// 
	/// </returns>
	/// <throws>  IOException  </throws>
        public virtual System.Object printNewExpression(INode type, INode[] initParams, System.Object data)
        {
            IToken typeToken = type.TokenReference;
            openFunctor(RenderASTConstants_Fields.FUNCTOR_NEW, type, false);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_NEWTYPE_IDENTIFIER, false);
            this.printTypeRef(type);
            printGroup(RenderASTConstants_Fields.FUNCTOR_SEQUENCE, initParams, data, true);
            this.closeFunctor(false);
            this.closeFunctor(false);
            return data;
        }

        /// <summary> Prints the init value node as functor and accept node + data</summary>
        /// <param name="node">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printInitValue(INode exprNode, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_INIT_VALUE, false);
            exprNode.jjtAccept(this, data);
            closeFunctor(false);
            return data;
        }

        /// <summary> Prints the variable for funciton code state</summary>
        /// <param name="typeNode">
        /// </param>
        /// <param name="id">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printVariable(INode typeNode, INode id, System.Object data)
        {
            return this.printVariable(typeNode, id, null, data);
        }

        /// <summary> Prints the variable for funciton code state including an implicit initialisation</summary>
        /// <param name="typeNode">
        /// </param>
        /// <param name="id">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printVariable(INode typeNode, INode id, INode initValue, System.Object data)
        {
            // The variable is registered under its mapped name before anything is printed, so the
            // declared symbol matches the name in the output.
            System.String name = id.TokenReference.Image;
            QElement variableElement = addVariable(getMappedString(name, name), false);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_VARIABLE_DECL, false);
            // The declared type is printed once on the declaration and the same id is repeated on
            // the var with a -1 position because it has no source location of its own.
            int typeId = printTypeRef(variableElement, typeNode);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_VARS, false);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_VAR, false);
            this.printTypeRef(typeId, - 1, - 1);
            id.jjtAccept(this, data);
            // A null initValue simply omits the init-value functor.
            if (initValue != null)
            {
                printInitValue(initValue, data);
            }
            // Three closes match the var, vars and variable-declaration functors, innermost first.
            closeFunctor(false);
            closeFunctor(false);
            closeFunctor(false);
            return data;
        }

        /// <summary> Prints an id expression</summary>
        /// <param name="identifier"> the id to print
        /// </param>
        /// <param name="line">is the line position
        /// </param>
        /// <param name="col">is the col position
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printIdExpression(System.String identifier, int line, int col)
        {
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_ID, false);
            this.printPosition(line, col);
            System.String mappedValue = getMappedString(identifier, identifier);
            writer.writeSpace().writeQuotedString(mappedValue);
            this.closeFunctor(false);
        }

        /// <summary> Prints an id expression</summary>
        /// <param name="identifier"> the id to print</param>
        /// <throws>  IOException  </throws>
        virtual public void printId(System.String identifier)
        {
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_ID, false);
            this.printGeneratedPosition();
            System.String mappedValue = getMappedString(identifier, identifier);
            writer.writeSpace().writeQuotedString(mappedValue);
            this.closeFunctor(false);
        }

        /// <summary> Prints a ref type expression</summary>
        /// <param name="typeType">to print
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printTypeRef(INode typeType)
        {
            // Each type reference gets its own anonymous parent element, so repeated references
            // register separate entries.
            QElement parent = addAnonymousElement();
            int typeId = addType(parent, typeType);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_TYPE_REF, typeType, false);
            writer.write(typeId);
            this.closeFunctor(false);
        }

        /// <summary> Adds the types depending on the node name in the node and recursively
        /// if the node has any children
        /// 
        /// </summary>
        /// <param name="parent">is the container of this type id data
        /// </param>
        /// <param name="types">is the node to examine
        /// 
        /// </param>
        /// <returns> type the first type added
        /// </returns>
        private int addType(QElement parent, INode type)
        {
            // Registers the node's own type, then recurses into only the first child, so nested
            // types such as element types are also added; the id returned is always that of the
            // outermost type.
            System.String typeString = type.TokenReference.Image;
            int typeId = addType(parent, getMappedString(typeString, typeString)).Id;
            if (type.jjtGetNumChildren() > 0)
            {
                addType(parent, type.jjtGetChild(0));
            }
            return typeId;
        }

        /// <summary> Prints a ref type expression</summary>
        /// <param name="typeType">to print
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public int printTypeRef(QElement parent, INode type)
        {
            int typeId;

            // A missing type node is treated as void and printed with a -1 position.
            if (type == null)
            {
                typeId = addType(parent, "void").Id;
                printTypeRef(typeId, - 1, - 1);
            }
            else
            {
                // Store type id
                typeId = addType(parent, type);
                printTypeRef(typeId, type.TokenReference);
            }
            return typeId;
        }

        /// <summary> Prints the function code state</summary>
        /// <param name="id">
        /// </param>
        /// <param name="type">
        /// </param>
        /// <param name="args">
        /// </param>
        /// <param name="body">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printFunction(INode id, INode type, INode[] args, INode[] body, System.Object data)
        {
            System.String functionId = id.TokenReference.Image;
            functionId = getMappedString(functionId, functionId);
            // The function scope is created and opened before the return type is printed so the
            // type is recorded inside the function scope.
            QScope functionScope = addFunction(functionId, false);
            openScope(functionScope);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_FUNC_DECL, true);
            printTypeRef(functionScope, type);
            println();
            id.jjtAccept(this, data);
            println();
            printGroup(RenderASTConstants_Fields.FUNCTOR_PARAMETERS_DECL, args, data, false);
            println();
            // The body opens its own inner scope below the function scope.
            printBlock(body, data);
            closeFunctor(true);
            // Closing the function scope after the functor keeps the scope stack matched with
            // openScope above.
            closeScope(functionScope);
            return data;
        }

        /// <summary> Prints a single parameter declaration</summary>
        /// <param name="id">
        /// </param>
        /// <param name="type">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printArgument(INode id, INode type, System.Object data)
        {
            System.String functionId = id.TokenReference.Image;
            functionId = getMappedString(functionId, functionId);
            // A parameter is registered through addFunction and gets its own scope opened and
            // closed around its declaration.
            QScope argumentScope = addFunction(functionId, false);
            openScope(argumentScope);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_SINGLE_PARAMETER_DECL, true);
            printTypeRef(argumentScope, type);
            this.print(" ");
            id.jjtAccept(this, data);
            closeFunctor(true);
            closeScope(argumentScope);
            return data;
        }

        /// <summary> Prints a block including an inner scope with it's childrens</summary>
        /// <param name="body">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printBlock(INode[] body, System.Object data)
        {
            return printBlock(body, true, data);
        }

        /// <summary> Prints a block including an inner scope if openScope is true with it's childrens</summary>
        /// <param name="body">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printBlock(INode[] body, bool openScope, System.Object data)
        {
            // Block open, children and close share one openScope flag so the scope opened is the
            // one closed.
            openBlock(openScope);
            printChildren(body, data, true);
            closeBlock(openScope);
            return data;
        }

        /// <summary> Prints all children with line skip (does println after printing the node)</summary>
        /// <param name="children">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <param name="indent">indicates if should print a line skip with indentation
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printChildren(INode[] children, System.Object data, bool indent)
        {
            // Children are visited in array order; an empty array prints only the enclosing block.
            for (int i = 0; i < children.Length; i++)
            {
                children[i].jjtAccept(this, data);
                if (indent)
                    println();
            }
            return data;
        }

        /// <summary> Prints an id expression</summary>
        /// <param name="token">the token with the id to print</param>
        /// <throws>  IOException  </throws>
        virtual public void printId(IToken token)
        {
            this.printId(token, false);
        }

        /// <summary> Prints an id expression</summary>
        /// <param name="token">the token with the id to print
        /// </param>
        /// <param name="changeMinus">indicates if the minus characters shold be changed to underscore character
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printId(IToken token, bool changeMinus)
        {
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_ID, false);
            this.printPosition(token.BeginLine, token.BeginColumn);
            System.String itemName = token.Image;
            itemName = getMappedString(itemName, itemName);
            // With changeMinus, every minus in the mapped name becomes an underscore, e.g. my-id
            // becomes my_id; the replacement happens after mapping, so mapped names are affected
            // too.
            if (changeMinus)
                writer.writeSpace().writeQuotedString(itemName.Replace('-', '_'));
            else
                writer.writeSpace().writeQuotedString(itemName);
            this.closeFunctor(false);
        }

        /// <summary> Prints a string as quotedstring </summary>
        /// <param name="text">
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printQuotedString(System.String text)
        {
            writer.writeSpace().writeQuotedString(text);
        }

        /// <summary> Maps an image kind with a string to the person which uses this class</summary>
        /// <param name="kind">
        /// </param>
        /// <param name="image">
        /// </param>
        virtual public void mapImage(int kind, System.String image)
        {
            this.mappedImage[kind] = image;
        }

        /// <summary> Maps a string with another string to the person which uses this class</summary>
        /// <param name="kind">
        /// </param>
        /// <param name="image">
        /// </param>
        virtual public void mapString(System.String text, System.String newString)
        {
            // When case-insensitive, keys are stored lower-cased, and lookups in getMappedString
            // lower-case too, so switching CaseSensitive after mappings are added makes earlier
            // keys unreachable under the new rule.
            if (CaseSensitive)
                mappedString[text] = newString;
            else
                mappedString[text.ToLower()] = newString;
        }

        /// <summary> Gets the mapped string or the parameter as default if the first parameter
        /// is not mapped
        /// 
        /// </summary>
        /// <param name="text">is the string to map
        /// </param>
        /// <param name="defaultValue">is the default value
        /// 
        /// </param>
        /// <returns> the new string value
        /// </returns>
        override public System.String getMappedString(System.String text, System.String defaultValue)
        {
            // Lookup uses the same case rule as mapString; a null key throws in the
            // case-insensitive branch because ToLower is called on it.
            System.String mappedValue;
            if (CaseSensitive)
                mappedValue = (System.String)this.mappedString[text];
            else
                mappedValue = (System.String)this.mappedString[text.ToLower()];
            // An unmapped key and a key mapped to null both fall back to defaultValue, so a
            // mapping cannot be used to erase a name.
            if (mappedValue == null)
            {
                return defaultValue;
            }
            return mappedValue;
        }

        /// <summary> Gets the mapped image or the parameter as default if the first parameter
        /// is not mapped
        /// 
        /// </summary>
        /// <param name="kind">is the string to map
        /// </param>
        /// <param name="defaultValue">is the default value
        /// 
        /// </param>
        /// <returns> the new string value
        /// </returns>
        virtual public System.String getMappedImage(int kind, System.String defaultValue)
        {
            System.String mappedValue = (System.String)this.mappedImage[kind];
            if (mappedValue == null)
            {
                return defaultValue;
            }
            return mappedValue;
        }

        /// <summary> Gets the mapped string from the token image
        /// 
        /// </summary>
        /// <param name="token">
        /// </param>
        /// <returns> the new string value
        /// </returns>
        virtual public System.String getMappedString(IToken token)
        {
            return this.getMappedString(token.Image, token.Image);
        }

        /// <summary> Prints a string literal (DON'T SCAPE)</summary>
        /// <param name="strLiteral">
        /// </param>
        /// <param name="scapeString">indicates if should scape the parameter
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printStringLiteral(System.String strLiteral, bool scapeString)
        {
            if (scapeString)
            {
                strLiteral = RenderHelper.scapeString(strLiteral);
            }
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_STRING_CONST, false);
            this.printGeneratedPosition();
            writer.writeSpace().writeQuotedString(strLiteral);
            this.closeFunctor(false);
        }

        /// <summary> Prints a string literal (DON'T SCAPE)</summary>
        /// <param name="token">
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printStringLiteral(IToken token)
        {
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_STRING_CONST, false);
            this.printPosition(token.BeginLine, token.BeginColumn);
            writer.writeSpace().writeQuotedString(scapeString(token.Image));
            this.closeFunctor(false);
        }

        /// <summary> Prints a string literal </summary>
        /// <param name="token">
        /// </param>
        /// <param name="boolean">
        /// 
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printStringLiteral(IToken token, bool scapeString)
        {
            System.String image = token.Image;
            if (scapeString)
                image = RenderHelper.scapeString(image);
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_STRING_CONST, false);
            this.printPosition(token.BeginLine, token.BeginColumn);
            writer.writeSpace().writeQuotedString(image);
            this.closeFunctor(false);
        }

        /// <summary> Prints a boolean literal </summary>
        /// <param name="token">
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printBooleanLiteral(IToken token)
        {
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_BOOLEAN_CONST, false);
            this.printPosition(token.BeginLine, token.BeginColumn);
            writer.writeSpace().writeQuotedString(scapeString(token.Image));
            this.closeFunctor(false);
        }

        /// <summary> Prints a string literal </summary>
        /// <param name="token">
        /// </param>
        /// <param name="boolean">
        /// 
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printStringLiteral(IToken token, int removeBeginChars, int removeEndChars)
        {
            // Strips removeBeginChars from the front and removeEndChars from the back before
            // escaping; e.g. an image of 7 chars with 1 and 1 yields the middle 5 chars. Throws if
            // the two counts together exceed the image length.
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_STRING_CONST, false);
            this.printPosition(token.BeginLine, token.BeginColumn);
            System.String normalString = token.Image;
            writer.writeSpace().writeQuotedString(scapeString(
            normalString.Substring(removeBeginChars, (normalString.Length - removeEndChars) - removeBeginChars)));
            this.closeFunctor(false);
        }

        /// <summary> Prints a numeric literal (DON'T SCAPE)</summary>
        /// <param name="strLiteral">
        /// </param>
        /// <param name="boolean">
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printNumericLiteral(IToken token)
        {
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_NUMERIC_CONST, false);
            this.printPosition(token.BeginLine, token.BeginColumn);
            writer.writeSpace().writeQuotedString(token.Image);
            this.closeFunctor(false);
        }

        /// <summary> Prints a name expression</summary>
        /// <param name="identifier"> the id to print
        /// </param>
        /// <param name="line">is the line position
        /// </param>
        /// <param name="col">is the col position
        /// </param>
        /// <throws>  IOException  </throws>
        virtual public void printNameExpression(System.String identifier, int line, int col)
        {
            this.openFunctor(RenderASTConstants_Fields.FUNCTOR_NAME, false);
            this.printPosition(line, col);
            writer.writeSpace().writeQuotedString(identifier);
            this.closeFunctor(false);
        }

        /// <summary> Prints all children with line skip (does println after printing the node) if newLine if true</summary>
        /// <param name="children">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printChildren(AbstractSimpleNode node, Visitor visitor, System.Object data, bool newLine)
        {
            for (int i = 0; i < node.jjtGetNumChildren(); i++)
            {
                node.jjtGetChild(i).jjtAccept(visitor, data);
                // A line break follows each child only when there are at least two children, so a
                // single child stays on the opening line.
                if (node.jjtGetNumChildren() > 1 & newLine == true)
                {
                    println();
                }
            }
            return data;
        }

        /// <summary> Prints all children and the current node inside a functor if needs to
        /// 
        /// </summary>
        virtual public System.Object printGroup(System.String functor, AbstractSimpleNode node, Visitor visitor, System.Object data, bool indent)
        {
            this.openFunctor(functor, indent);
            // The group's position comes from the parent node's token, which must not be null
            // here.
            this.printPosition(node.TokenReference.BeginLine, node.TokenReference.BeginColumn);
            printChildren(node, visitor, data, indent);
            this.closeFunctor(functor, indent);
            return data;
        }

        /// <summary> Prints all children and the current node inside a functor if needs to
        /// 
        /// </summary>
        virtual public System.Object printGroup(System.String functor, INode[] children, System.Object data, bool indent)
        {
            this.openFunctor(functor, indent);
            printChildren(children, data, indent);
            this.closeFunctor(functor, indent);
            return data;
        }

        /// <summary> Prints the comment node with line, column and an special scape</summary>
        /// <param name="node">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printCommentLine(INode node, System.Object data)
        {
            IToken token = node.TokenReference;
            // Comments without a token are skipped silently and print nothing.
            if (token != null)
                this.print(RenderASTConstants_Fields.FUNCTOR_COMMENT_SIMPLE, token.BeginLine, token.BeginColumn, RenderHelper.scapeString(token.Image));
            return data;
        }

        /// <summary> Prints the comment node with line, column and an special scape</summary>
        /// <param name="node">
        /// </param>
        /// <param name="data">
        /// </param>
        /// <returns>
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printCommentBlock(INode node, System.Object data)
        {
            IToken token = node.TokenReference;
            if (token != null)
                this.print(RenderASTConstants_Fields.FUNCTOR_COMMENT, token.BeginLine, token.BeginColumn, RenderHelper.scapeString(token.Image));
            return data;
        }

	/// <summary> Prints the unsupported node with line, column and an special scape</summary>
	/// <param name="node">
	/// </param>
	/// <param name="data">
	/// </param>
	/// <returns>
	/// </returns>
	/// <throws>  IOException  </throws>
        public virtual System.Object printUnsupported(INode node, System.Object data)
        {
            IToken token = node.TokenReference;
            if (token != null)
                this.print(RenderASTConstants_Fields.FUNCTOR_UNSUPPORTED, token.BeginLine, token.BeginColumn, RenderHelper.scapeString(token.Image));
            return data;
        }

        /// <summary> This method replame the \ character from a string literal with the
        /// \\ escape sequence and the " character with the \" escape sequence
        /// 
        /// </summary>
        /// <param name="str">: the string to fix
        /// </param>
        /// <returns>: a string that follows this rules: all \" strings This could also serve for more characters but for now this is the
        /// project's needs
        /// </returns>
        public static System.String scapeString(System.String str)
        {
            // Backslashes must be doubled before quotes are escaped; reversing the order would
            // double the backslash just inserted in front of each quote and break the escape.
            if (str.IndexOf("\\") >= 0)
            {
                str = Utils.replaceString(str, "\\", "\\\\");
            }
            // Each quote becomes backslash plus quote, so "a"b" renders as a\"b after the
            // backslash pass has already run.
            if (str.IndexOf("\"") >= 0)
            {
                str = Utils.replaceString(str, "\"", "\\\"");
            }
            return str;
        }

	/// <summary> Helper method to check if a node has the right token kind </summary>
	/// <param name="node">
	/// </param>
	/// <param name="kind">
	/// 
	/// </param>
	/// <returns> true if node's token kind equals kind, false otherwise
	/// </returns>
        public virtual bool isTokenKind(INode node, int kind)
        {
            // Nodes without a token never match any kind.
            return ((node.TokenReference != null) && (node.TokenReference.Kind == kind));
        }

	/// <summary> Openfunctor method that is suppose to do the job of rendering a node with a functor plus position</summary>
	/// <param name="functor">the functor to print
	/// </param>
	/// <param name="position">the node to extract the position from
	/// </param>
	/// <param name="doIndent">boolean that says whether the identation needs to be increased.
	/// 
	/// </param>
	/// <throws>  IOException  </throws>
        public virtual void openFunctor(System.String functor, INode position, bool doIndent)
        {
            this.openFunctor(functor, doIndent);
            // The position is printed only when the node has a token; otherwise the functor has no
            // position child.
            if (position.TokenReference != null)
            {
                this.printPosition(position.TokenReference.BeginLine, position.TokenReference.BeginColumn);
            }
        }

	// visit childrens from start to end

	/// <summary> Visit children from start to end</summary>
	/// <param name="parent">the parent node that contains the childrens
	/// </param>
	/// <param name="start">the position to start to visit
	/// </param>
	/// <param name="end">the lase position to visit
	/// </param>
	/// <param name="data">the inherited data from visitor
	/// </param>
	/// <throws>  IOException  </throws>
        public virtual void childrenAccept(INode parent, int start, int end, System.Object data)
        {
            // end is exclusive, so start equal to end visits nothing.
            for (int i = start; i < end; i++)
            {
                parent.jjtGetChild(i).jjtAccept(this, data);
            }
        }

        /// <summary> Visit children from start to end</summary>
        /// <param name="parent">the parent node that contains the childrens
        /// </param>
        /// <param name="start">the position to start to visit
        /// </param>
        /// <param name="data">the inherited data from visitor
        /// </param>
        /// <throws>  IOException  </throws>
        public virtual void childrenAccept(INode parent, int start, System.Object data)
        {
            childrenAccept(parent, start, parent.jjtGetNumChildren(), data);
        }

        /// <summary> Get the first child of the parent which has the specified token kind</summary>
        /// <param name="parent">the parent node that contains the childrens
        /// </param>
        /// <param name="tokenKind">the token kind's child to be returned
        /// </param>
        /// <returns>null if not found</returns>
        public virtual INode getChildrenWithToken(INode parent, int tokenKind)
        {
            // Returns the first matching child in order; later matches are ignored.
            for (int i = 0; i < parent.jjtGetNumChildren(); i++)
            {
                if (isTokenKind(parent.jjtGetChild(i), tokenKind))
                {
                    return parent.jjtGetChild(i);
                }
            }
            return null;
        }

        /// <summary> Prints a dot expression
        /// 
        /// </summary>
        /// <param name="exp1">
        /// </param>
        /// <param name="exp2">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printDotExpression(INode exp1, INode exp2, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_DOT, false);
            exp1.jjtAccept(this, data);
            exp2.jjtAccept(this, data);
            closeFunctor(false);
            return data;
        }

        /// <summary> Prints the declaration of an arrayref statement
        /// 
        /// </summary>
        /// <param name="exp1">
        /// </param>
        /// <param name="exp2">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printArrayRef(INode exp1, INode exp2, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_ARRAY_REF, false);
            exp1.jjtAccept(this, data);
            exp2.jjtAccept(this, data);
            closeFunctor(false);
            return data;
        }

        /// <summary> Prints the call statement
        /// 
        /// </summary>
        /// <param name="id">
        /// </param>
        /// <param name="arguments">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printCall(INode id, INode[] arguments, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_CALL, false);
            id.jjtAccept(this, data);
            printGroup(RenderASTConstants_Fields.FUNCTOR_SEQUENCE, arguments, data, false);
            closeFunctor(false);
            return data;
        }

        /// <summary> Prints class declaration including the scope activation
        /// 
        /// </summary>
        /// <param name="id">the id of the class
        /// </param>
        /// <param name="body">the code for the class
        /// </param>
        /// <param name="data">the inherited data</param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printClass(INode id, INode[] body, System.Object data)
        {
            // The class functor opens before the class scope and closes after it, so the scope
            // brackets the id and body.
            openFunctor(RenderASTConstants_Fields.FUNCTOR_CLASS, true);
            QScope classScope = addClass(getMappedString(id.TokenReference));
            openScope(classScope);
            id.jjtAccept(this, data);
            printChildren(body, data, true);
            // This closes the current scope, which must still be the class scope opened above;
            // body printing must leave scopes balanced.
            closeScope();
            closeFunctor(RenderASTConstants_Fields.FUNCTOR_CLASS, true);
            return data;
        }

        /// <summary> Prints statement if - else>
        /// 
        /// </summary>
        /// <param name="opening">
        /// </param>
        /// <param name="condition">
        /// </param>
        /// <param name="trueBody">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printIf(INode position, INode condition, INode[] trueBody, System.Object data)
        {
            return printIf(position, condition, trueBody, true, data);
        }

        /// <summary> Prints statement if - else>
        /// 
        /// </summary>
        /// <param name="opening">
        /// </param>
        /// <param name="condition">
        /// </param>
        /// <param name="trueBody">
        /// </param>
        /// <param name="openScope">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printIf(INode position, INode condition, INode[] trueBody, bool openScope, System.Object data)
        {
            // The cast selects the overload taking an else block array rather than a single else
            // statement.
            return printIf(position, condition, trueBody, (INode[])null, openScope, data);
        }

        /// <summary> Prints statement if
        /// 
        /// </summary>
        /// <param name="opening">
        /// </param>
        /// <param name="condition">
        /// </param>
        /// <param name="trueBody">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printIf(INode position, INode condition, INode[] trueBody, INode[] elseBody, System.Object data)
        {
            return printIf(position, condition, trueBody, elseBody, true, data);
        }

        /// <summary> Prints statement if
        /// 
        /// </summary>
        /// <param name="opening">
        /// </param>
        /// <param name="condition">
        /// </param>
        /// <param name="trueBody">
        /// </param>
        /// <param name="openScope">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printIf(INode position, INode condition, INode[] trueBody, INode[] elseBody, bool openScope, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_IF, position, true);
            condition.jjtAccept(this, data);
            printBlock(trueBody, openScope, data);
            // An else block is printed as a second block inside the if functor; readers tell the
            // branches apart by order only.
            if (elseBody != null)
            {
                printBlock(elseBody, openScope, data);
            }
            closeFunctor(RenderASTConstants_Fields.FUNCTOR_IF, true);
            return data;
        }

        /// <summary> Prints statement if
        /// 
        /// </summary>
        /// <param name="opening">
        /// </param>
        /// <param name="condition">
        /// </param>
        /// <param name="trueBody">
        /// </param>
        /// <param name="openScope">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printIf(INode position, INode condition, INode[] trueBody, INode elseStmt, bool openScope, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_IF, position, true);
            condition.jjtAccept(this, data);
            printBlock(trueBody, openScope, data);
            if (elseStmt != null)
            {
                // A single else statement, such as a chained else-if, is visited directly without
                // wrapping it in a block.
                elseStmt.jjtAccept(this, data);
            }
            closeFunctor(RenderASTConstants_Fields.FUNCTOR_IF, true);
            return data;
        }

        /// <summary> Prints statement switch>
        /// 
        /// </summary>
        /// <param name="position">
        /// </param>
        /// <param name="expression">
        /// </param>
        /// <param name="trueBody">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printSwitch(INode position, INode expression, INode[] body, System.Object data)
        {
            return printSwitch(position, expression, body, true, data);
        }

        /// <summary> Prints statement switch including an open scope flag
        /// 
        /// </summary>
        /// <param name="position">
        /// </param>
        /// <param name="expression">
        /// </param>
        /// <param name="trueBody">
        /// </param>
        /// <param name="openScope">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printSwitch(INode position, INode expression, INode[] body, bool openScope, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_SWITCH, position, true);
            expression.jjtAccept(this, data);
            printBlock(body, openScope, data);
            closeFunctor(RenderASTConstants_Fields.FUNCTOR_SWITCH, true);
            return data;
        }

        /// <summary> Prints statement case</summary>
        /// <param name="position">
        /// </param>
        /// <param name="expression">
        /// </param>
        /// <param name="body">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printCase(INode position, INode expression, INode[] body, System.Object data)
        {
            return printCase(position, expression, body, true, data);
        }

        /// <summary> Prints statement case</summary>
        /// <param name="position">
        /// </param>
        /// <param name="expression">
        /// </param>
        /// <param name="body">
        /// </param>
        /// <param name="openScope">true to open scope
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printCase(INode position, INode expression, INode[] body, bool openScope, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_CASE, position, true);
            expression.jjtAccept(this, data);
            printBlock(body, openScope, data);
            closeFunctor(RenderASTConstants_Fields.FUNCTOR_CASE, true);
            return data;
        }

        /// <summary> Prints statement break
        /// 
        /// 
        /// </summary>
        /// <param name="position">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printBreak(INode position, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_BREAK, position, false);
            closeFunctor(false);
            return data;
        }

        /// <summary> Prints statement return
        /// 
        /// 
        /// </summary>
        /// <param name="position">
        /// </param>
        /// <param name="expression">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printReturn(INode position, INode expression, System.Object data)
        {
            // A return with no expression stays on one line; with one, the expression is indented
            // and the close drops the indent again.
            bool newLine = expression != null;
            openFunctor(RenderASTConstants_Fields.FUNCTOR_RETURN, position, newLine);
            if (newLine)
            {
                expression.jjtAccept(this, data);
            }
            closeFunctor(newLine);
            return data;
        }

        /// <summary> Prints statement continue
        /// 
        /// </summary>
        /// <param name="position">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printContinue(INode position, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_CONTINUE, position, false);
            closeFunctor(false);
            return data;
        }

        /// <summary> Prints statement default</summary>
        /// <param name="position">
        /// </param>
        /// <param name="body">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printDefault(INode position, INode[] body, System.Object data)
        {
            return printDefault(position, body, true, data);
        }

        /// <summary> Prints statement default</summary>
        /// <param name="position">
        /// </param>
        /// <param name="body">
        /// </param>
        /// <param name="openScope">true to open scope
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printDefault(INode position, INode[] body, bool openScope, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_DEFAULT, position, true);
            printBlock(body, openScope, data);
            closeFunctor(true);
            return data;
        }

        /// <summary> Prints statement for</summary>
        /// <param name="position">
        /// </param>
        /// <param name="forInit">
        /// </param>
        /// <param name="forCond">
        /// </param>
        /// <param name="forInc">
        /// </param>
        /// <param name="body">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printFor(INode position, INode forInit, INode forCond, INode forInc, INode[] body, System.Object data)
        {
            return printFor(position, forInit, forCond, forInc, body, true, data);
        }

        /// <summary> Prints statement for</summary>
        /// <param name="position">
        /// </param>
        /// <param name="forInit">
        /// </param>
        /// <param name="forCond">
        /// </param>
        /// <param name="forInc">
        /// </param>
        /// <param name="body">
        /// </param>
        /// <param name="openScope">
        /// </param>
        /// <param name="data">
        /// 
        /// </param>
        /// <returns> data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printFor(INode position, INode forInit, INode forCond, INode forInc, INode[] body, bool openScope, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_FOR, position, true);
            // Each for part is optional; missing parts are omitted entirely, not printed as empty
            // functors.
            if (forInit != null)
            {
                this.openFunctor(RenderASTConstants_Fields.FUNCTOR_FORINIT, true);
                forInit.jjtAccept(this, data);
                this.closeFunctor(true);
            }
            if (forCond != null)
            {
                this.openFunctor(RenderASTConstants_Fields.FUNCTOR_FORCOND, true);
                forCond.jjtAccept(this, data);
                this.closeFunctor(true);
            }
            if (forInc != null)
            {
                this.openFunctor(RenderASTConstants_Fields.FUNCTOR_FORINC, true);
                forInc.jjtAccept(this, data);
                this.closeFunctor(true);
            }
            printBlock(body, openScope, data);
            closeFunctor(RenderASTConstants_Fields.FUNCTOR_FOR, true);
            return data;
        }

        /// <summary> Prints statement while
        /// 
        /// </summary>
        /// <param name="position">the position node to render
        /// </param>
        /// <param name="whileCond">conditional node to render
        /// </param>
        /// <param name="body">body of the statement while
        /// </param>
        /// <param name="data">the inherited data
        /// 
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printWhile(INode position, INode whileCond, INode[] body, System.Object data)
        {
            return printWhile(position, whileCond, body, true, data);
        }

        /// <summary> Prints statement while
        /// 
        /// </summary>
        /// <param name="position">the position node to render
        /// </param>
        /// <param name="whileCond">conditional node to render
        /// </param>
        /// <param name="body">body of the statement while
        /// </param>
        /// <param name="openScope">true to open scope
        /// </param>
        /// <param name="data">the inherited data
        /// 
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printWhile(INode position, INode whileCond, INode[] body, bool openScope, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_WHILE, position, true);
            whileCond.jjtAccept(this, data);
            printBlock(body, openScope, data);
            closeFunctor(RenderASTConstants_Fields.FUNCTOR_WHILE, true);
            return data;
        }

        /// <summary> Prints the id node depending on the amount of childrens of the node
        /// 
        /// </summary>
        /// <param name="id">the id node to render
        /// </param>
        /// <param name="data">the inherited data
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printId(INode id, System.Object data)
        {
            // An id with children is printed as a dot expression, its own token first and then its
            // children in order.
            if (id.jjtGetNumChildren() > 0)
            {
                this.openFunctor(RenderASTConstants_Fields.FUNCTOR_DOT, false);
                this.printId(id.TokenReference);
                id.childrenAccept(this, data);
                this.closeFunctor(false);
            }
            else
            {
                this.printId(id.TokenReference);
            }
            return data;
        }

        /// <summary> Prints a generated position</summary>
        /// <throws>  IOException  </throws>
        virtual public void printGeneratedPosition()
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_GENERATED_POSITION, false);
            closeFunctor(false);
        }

        /// <summary>
        /// Create an Identifier node to use in the pretty printer.
        /// 
        /// </summary>
        /// <param name="image">The image to store in the node
        /// </param>
        /// <param name="beginLine">The line where the identifier was found
        /// </param>
        /// <param name="beginColumn">THe column where the identifier begins
        /// </param>
        /// <returns> The ID
        /// </returns>
        public virtual INode createId(System.String image, int beginLine, int beginColumn)
        {
            // Subclasses must override this; the one-argument form also depends on it and uses -1
            // for both positions.
            throw new System.NotSupportedException("Method createId() not yet implemented by child class.");
        }

        /// <summary> Create an Identifier within an anonymous position
        /// 
        /// </summary>
        /// <param name="image">The image to store in the node
        /// </param>
        /// <returns> The ID
        /// </returns>
        public virtual INode createId(System.String image)
        {
            return createId(image, - 1, - 1);
        }

        /// <summary> Prints an import statement
        /// 
        /// </summary>
        /// <param name="importNames">List of imported classes
        /// </param>
        /// <param name="data">the inherited data
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printImport(System.String[] importNames, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_IMPORTS, false);
            // Each import gets a generated position because names are not tied to source tokens.
            for (int i = 0; i < importNames.Length; i++)
            {
                this.openFunctor(RenderASTConstants_Fields.FUNCTOR_IMPORT, false);
                this.printGeneratedPosition();
                printQuotedString(importNames[i]);
                this.closeFunctor(false);
            }
            closeFunctor(false);
            return data;
        }

        /// <summary> prints a package statement
        /// 
        /// </summary>
        /// <param name="packageName">name
        /// </param>
        /// <param name="data">the inherited data
        /// </param>
        /// <returns> the inherited data
        /// </returns>
        /// <throws>  IOException  </throws>
        virtual public System.Object printPackage(System.String packageName, System.Object data)
        {
            openFunctor(RenderASTConstants_Fields.FUNCTOR_PACKAGE, false);
            this.printGeneratedPosition();
            printQuotedString(packageName);
            this.closeFunctor(false);
            return data;
        }
    }
}
