/*
 * Manual test driver for QualifiedSymbolTable over an XML data store. setUp opens the store file,
 * creating its directory, and wraps it in a symbol table. addData rebuilds a sample tree of
 * modules, classes, overloaded functions, variables and typedefs. xmlStore dumps a scope as XML
 * next to the store file, and tearDown closes the table. Main runs setUp, addData,
 * xmlStoreSymbolTable and tearDown in that order. Exceptions in setUp, tearDown and Main are
 * printed to standard error and not rethrown.
 */
using System;
using System.IO;

using com.pridalin.freedom.symboltable.qualified;
using com.pridalin.freedom.symboltable.qualified.api;
using com.pridalin.freedom.symboltable.qualified.utils;

namespace com.pridalin.freedom.symboltable.qualified.test
{
	/// <summary> Clase de test para SymbolTable
	/// 
	/// </summary>
    public class QTest
    {
        /// <summary>
        /// The store file and every XML dump are derived from this FileInfo's full path.
        /// </summary>
        private static readonly System.IO.FileInfo FILE_DATA_BASE = new System.IO.FileInfo("E:/dev/SymbolTable/db/symboltable.xml");
        private const System.String DATA_BASE = "E:/dev/SymbolTable/db/symboltable.xml";
        /// <summary>
        /// Created by setUp and set to null by tearDown. Every other instance method needs setUp to
        /// have run first.
        /// </summary>
        private QualifiedSymbolTable symbolTable;
		
        /// <summary>
        /// testName is ignored.
        /// </summary>
        public QTest(System.String testName)
        {
        }
		
		
        /// <exception cref=""> Exception
        /// 
        /// </exception>
        protected internal virtual void  setUp()
        {
            try
            {
                System.IO.FileInfo file = FILE_DATA_BASE;
                // The directory must exist before the data store opens the file.
                System.IO.Directory.CreateDirectory(file.DirectoryName);
				
                QXMLDataStore dataStore = new QXMLDataStore();
                dataStore.open(file, 0, false);
                symbolTable = new QualifiedSymbolTable(dataStore);
            }
            catch (System.Exception t)
            {
                // If opening fails, the exception is only printed and symbolTable stays null.
                // Later calls then throw NullReferenceException.
                SupportClass.WriteStackTrace(t, Console.Error);
            }
        }
		
        protected internal virtual void  tearDown()
        {
            try
            {
                symbolTable.close();
                symbolTable = null;
            }
            catch (System.Exception t)
            {
                SupportClass.WriteStackTrace(t, Console.Error);
            }
        }
		
        public virtual void  xmlStore(QScope scope, System.String ext)
        {
            // The extension goes after the store's full name and is followed by ".xml". Example:
            // ext ".del" gives "symboltable.xml.del.xml", and an empty ext gives
            // "symboltable.xml.xml", so a dump never overwrites the store file itself.
            // FileMode.Create truncates an existing dump.
            System.IO.FileInfo file = new System.IO.FileInfo(FILE_DATA_BASE.FullName + ext + ".xml");
            System.IO.Stream output = new FileStream(file.FullName, System.IO.FileMode.Create);
            StreamWriter writer = new StreamWriter(output);
            QUtils.xmlPrint(writer, scope);
            // Closing the writer already closes output as well.
            writer.Close();
            output.Close();
        }
		
        public virtual void  testSymbolTable()
        {
            addData();
            xmlStore(symbolTable.CurrentScope, "");
            QScope rootScope = symbolTable.CurrentScope;
        }

        public virtual void checkTypeEquivalence(String symbolName1, String symbolName2)
        {
        }
        public virtual void printType(System.String symbolName)
        {
        }
		
        public virtual void  print(System.String text)
        {
            System.Console.Out.WriteLine(text);
        }
		
        public virtual void  print(QElement element)
        {
            // Writes directly to the process's standard output stream.
            QUtils.xmlPrint(Console.OpenStandardOutput(), element);
        }

        private QScope openFunctionScope(System.String functionName, System.String[] parameters)
        {
            return null;
        }
        private QScope openScope(System.String scopeName)
        {
            // Opens the first child with that name. If no child matches, indexing the empty array
            // throws.
            QElement[] scopes = symbolTable.CurrentScope.getChildren(scopeName);
            symbolTable.openScope((QScope) scopes[0]);
            return symbolTable.CurrentScope;
        }
        
        public virtual void  scopeTest()
        {            

            QScope fileScope;
            QScope classScope;
            QScope functionScope;
			
            fileScope = openScope(FILE_DATA_BASE.FullName);
            classScope = openScope("classA");
            functionScope = openFunctionScope("functionA1", new System.String[]{"varPUINT"});

            printType("param1");
            printType("varA");
            printType("includeVar");
            checkTypeEquivalence("varA", "param1");
            checkTypeEquivalence("varA", "localA");
            checkTypeEquivalence("localA", "param1");
            symbolTable.closeScope(functionScope);

            functionScope = openFunctionScope("functionA1", new System.String[]{"varUINT"});
            printType("varA");
            printType("varBase");
            
            symbolTable.closeScope(functionScope);
            symbolTable.closeScope(classScope);
            symbolTable.closeScope(fileScope);
        }
        private void  addData()
        {
            QScope functionScope = null;

            // Empties the table first, so each run starts from a clean tree. The ".del" dump
            // records the state right after the deletion.
            symbolTable.deleteQElement(symbolTable.CurrentScope);
            xmlStore(symbolTable.CurrentScope, ".del");

            // The scope that is current after this call is used below as the file scope that
            // receives the include reference.
            symbolTable.addModule("TestModule",true, true);

            //- Añade la referencia directamente sobre el file actual por motivos de falta de implementación de "function includes" 
            QScope fileScope = symbolTable.CurrentScope;
            fileScope.addIncludeReference("userinclude",false);

            QScope classScope = symbolTable.CurrentScope.addClass("classA");
            // Opening classA makes it current. It has to be closed with closeScope before the next
            // class is added at file level.
            symbolTable.openScope(classScope);

            
            // inserta herencia y controla las herencias a componentes no insertados (fuera de registro)
            classScope.addExtendsReference("classBase");


            addSimpleVar(classScope, "varA", "int", false);
            addSimpleVar(classScope, "varPUINT", "PUINT", false);
            addSimpleVar(classScope, "varUINT", "UINT", false);
            
            // functionA1 is added twice with different return types and parameter types (PUINT,
            // then UINT), giving two overloads under one name.
            functionScope = classScope.addFunction("functionA1", false);
            functionScope.addSpecifier("inline");
            functionScope.addType("char");

            addSimpleVar(functionScope, "param1", "PUINT", true);

            // Declares a second varA inside the function, typed "unsigned int *", alongside
            // classA's varA of type int.
            QElement externVar = functionScope.addVariable("varA", false);
            externVar.addSpecifier("unsigned");
            externVar.addType("int");
            externVar.addType("*");

            QElement localVar = functionScope.addVariable("localA", false);
            localVar.addType("UINT");
            localVar.addType("*");

            functionScope = classScope.addFunction("functionA1", false);
            functionScope.addType("int");
            addSimpleVar(functionScope, "param1", "UINT", true);

            symbolTable.closeScope(classScope);
            

            // After classA is closed, CurrentScope is back at file level, and classBase is added
            // there.
            classScope = symbolTable.CurrentScope;
            
            classScope = classScope.addClass("classBase");
            symbolTable.openScope(classScope);
            
            addSimpleVar(classScope, "varBase", "long", false);

            functionScope = classScope.addFunction("functionBase1", false);
            addSimpleVar(functionScope, "param1", "long", true);
            addSimpleVar(functionScope, "param2", "short", true);

            symbolTable.closeScope(classScope);

            classScope = symbolTable.CurrentScope;
            symbolTable.closeScope(classScope);

            classScope = symbolTable.CurrentScope;

            symbolTable.addModule("userinclude",true, true);
            classScope = symbolTable.CurrentScope;

            addSimpleVar(classScope, "includeVar", "long", false);
            
            QElement typeVar;
            // The typedefs form a chain: PUINT is UINT *, and UINT is unsigned int. Resolving
            // varPUINT or functionA1's PUINT parameter therefore takes two typedef steps.
            typeVar = classScope.addTypedef("UINT");
            typeVar.addType("unsigned");
            typeVar.addType("int");
            typeVar = classScope.addTypedef("PUINT");
            typeVar.addType("UINT");
            typeVar.addType("*");

            symbolTable.closeScope(classScope);

            classScope = symbolTable.CurrentScope;

        }

        public virtual void addMappingTest()
        {
            // Starts from an empty table, as addData does.
            symbolTable.deleteQElement(symbolTable.CurrentScope);

            QScope storeFileScope;
            QScope functionScope;

            // Procedimientos y variables globales
            storeFileScope = symbolTable.addModule("stdio.h", true, true);

            functionScope = symbolTable.CurrentScope.addFunction("printf", true);

            QElement returnVar = functionScope.addVariable("str", true);
            returnVar.addType("char");
            returnVar.addType("*");

            functionScope = symbolTable.CurrentScope.addFunction("poli", true);

            addSimpleVar(functionScope, "p1", "char", true);
            addSimpleVar(functionScope, "p2", "int", true);

            // poli is added twice, with (char, int) and (int, int) parameters, so the library
            // module holds two overloads.
            functionScope = symbolTable.CurrentScope.addFunction("poli", true);

            addSimpleVar(functionScope, "p1", "int", true);
            addSimpleVar(functionScope, "p2", "int", true);

            symbolTable.closeScope(storeFileScope);

            storeFileScope = symbolTable.addModule("thread.h", true, true);

            functionScope = symbolTable.CurrentScope.addFunction("thr_create", true);
            
            addSimpleVar(functionScope, "parm1", "int", true);
            addSimpleVar(functionScope, "parm2", "int", true);

            symbolTable.closeScope(storeFileScope);

            //Comprobación de referencias y ocultación de varibles

            storeFileScope = symbolTable.addModule("E:/Development/Preprocesador/data/srcprueba.cpp", true, true);

            // References the two modules added just above, which already exist when the source
            // file refers to them.
            symbolTable.CurrentScope.addIncludeReference("stdio.h", true);
            symbolTable.CurrentScope.addIncludeReference("thread.h", true);


            functionScope = symbolTable.CurrentScope.addFunction("foo", false);

            addSimpleVar(functionScope, "x", "int", false);
            addSimpleVar(functionScope, "y", "int", false);
            addSimpleVar(functionScope, "c", "char", false);
            addSimpleVar(functionScope, "i", "char", false);
            
            QScope functionInnerScope;
            // Two sibling inner scopes each redeclare c, as float and as int, shadowing the
            // function-level c of type char.
            functionInnerScope = functionScope.addInnerScope();
            addSimpleVar(functionInnerScope, "c", "float", false);
            
            functionInnerScope = functionScope.addInnerScope();
            addSimpleVar(functionInnerScope, "c", "int", false);
            
            symbolTable.closeScope(storeFileScope);
            // Escribe en disco para poder revisar el contenido después
            xmlStore(symbolTable.CurrentScope,"");
        }
        
        public virtual void xmlStoreSymbolTable()
        {
            xmlStore(symbolTable.CurrentScope, "");
        }
		
        private void  addSimpleVar(QScope scope, System.String varName, System.String varType, bool isParam)
        {
            // Adds a variable with a single type token; isParam is passed on to addVariable
            // unchanged.
            QElement var = scope.addVariable(varName, isParam);
            var.addType(varType);
        }

        [STAThread]
        public static void  Main(System.String[] args)
        {
            try
            {
                // setUp must come before addData, and tearDown closes the table at the end.
                // scopeTest and addMappingTest are not run from here.
                QTest doIt = new QTest("");
                doIt.setUp();
                doIt.addData();
                doIt.xmlStoreSymbolTable();
                doIt.tearDown();
            }
            catch (System.Exception t)
            {
                SupportClass.WriteStackTrace(t, Console.Error);
            }
        }
        
    }
}
