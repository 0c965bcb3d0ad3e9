/*
 * Registers a type constructor in an evaluator environment that recognizes seven-element compound
 * expressions and binds their parts to named pattern variables. DefineForEachStatement creates the
 * constructor, whose own constructor binds it under vb-statement; the caller's functor symbol then
 * gets a second binding to the same object. When execbody runs against an environment that reports
 * itself uninitialized, it installs four numbered rule closures as methods. match answers with
 * either a frame of bindings or the empty stream. The symbol and literal atoms used by these rules
 * are static fields in Names and Constants, created when each class is first touched.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_uzqft_mtq
{
	/// <summary>
	/// Type constructor whose match and execbody hooks are called by the evaluator; env, globals
	/// and type are inherited fields set by the constructor.
	/// </summary>
	[Serializable]
    public class Procedures: TypeConstructor
    {
      /// <summary>
      /// The result is whatever defineVariable returns for the functor binding. Building the
      /// Procedures instance has already bound it under vb-statement, so after this call one object
      /// sits under two names in env.
      /// </summary>
      public static Flowable DefineForEachStatement(SymbolAtom functor, Environment env, Globals globals) {
         return env.defineVariable(functor, new Procedures(env, globals));
    }
    /// <summary>
    /// Method installation is skipped when IsInitialized reports true, so calling this again on an
    /// initialized environment adds no duplicate methods.
    /// </summary>
    public override void execbody(Environment env, Globals globals) {
        if (!env.IsInitialized()) {
            {
               // The integer passed to each RuleClosure selects which compiled rule it runs;
               // indices 0 to 3 are used here, in ascending order.
               env.defineMethod(Names.GetStrSymbol,
                                new RuleClosure(0, env, globals));
            }

            {
               // elem-declared? receives two closures, rule 1 here and rule 2 below, registered in
               // that order under the same symbol; how defineMethod combines them is decided by
               // the environment.
               env.defineMethod(Names.ElemDeclaredSymbol,
                                new RuleClosure(1, env, globals));
            }

            {
               env.defineMethod(Names.ElemDeclaredSymbol,
                                new RuleClosure(2, env, globals));
            }

            {
               env.defineMethod(Names.ToResSymbol,
                                new RuleClosure(3, env, globals));
            }

        }

    }

    /// <summary>
    /// Destructures a compound positionally: each of the seven elements is taken with car, bound to
    /// the next pattern variable, and then dropped with cdr.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals) {
            // Bindings accumulate from the empty frame, and each addBinding result is assigned
            // back to theFrame, so a binding is kept only through that reassignment.
            Frame theFrame=PairFrame.nil;
            // Only exactly seven elements match; six or eight fall through to the empty stream,
            // which the caller treats as no match rather than an error. For example (a b c d e f
            // g) binds nodelist=a, elem=b, out-loop1=c, out-loop2=d, loop-stat1=e, loop-stat2=f,
            // loop-type=g.
            if (exp.Length() == 7) {
                // The cast to Flowable throws InvalidCastException if an element is not a
                // Flowable, so a wrongly typed element raises an exception instead of failing the
                // match.
                theFrame=theFrame.addBinding(new Binding(Names.NodeListSymbol,
                                                    (Flowable) exp.car));
                exp = exp.cdr;
                {
                    theFrame=theFrame.addBinding(new Binding(Names.ElemSymbol,
                                                        (Flowable) exp.car));
                    exp = exp.cdr;
                }

                {
                    theFrame=theFrame.addBinding(new Binding(Names.OutLoop1Symbol,
                                                        (Flowable) exp.car));
                    exp = exp.cdr;
                }

                {
                    theFrame=theFrame.addBinding(new Binding(Names.OutLoop2Symbol,
                                                        (Flowable) exp.car));
                    exp = exp.cdr;
                }

                {
                    theFrame=theFrame.addBinding(new Binding(Names.LoopStat1Symbol,
                                                        (Flowable) exp.car));
                    exp = exp.cdr;
                }

                {
                    theFrame=theFrame.addBinding(new Binding(Names.LoopStat2Symbol,
                                                        (Flowable) exp.car));
                    exp = exp.cdr;
                }

                {
                    theFrame=theFrame.addBinding(new Binding(Names.LoopTypeSymbol,
                                                        (Flowable) exp.car));
                    exp = exp.cdr;
                }

                // The finished frame itself is returned as the Flowable result of a successful
                // match.
                return theFrame;
            }
            else 
                return KStream.theEmptyStream;


    }

    
     
    /// <summary>
    /// The base constructor receives &amp;&amp;xml-enumerator, while the type field is set to
    /// vb-statement, so the two symbols play separate roles.
    /// </summary>
    public Procedures(Environment e, Globals g): base(Names.XmlEnumeratorSymbol) { 
			env = e;
			globals = g;
            type = Names.VbStatementSymbol;
            // A side effect of construction: every new instance rebinds vb-statement in the given
            // environment to itself, so the most recently built instance is the one found under
            // that name.
            e.defineVariable(Names.VbStatementSymbol, this);

		}

	}

	/// <summary>
	/// Holds interned symbols shared by the rules. SymbolTable.getSymbol is called once per field
	/// during static initialization, and the same spelling presumably yields the same atom, so
	/// these fields can be compared with atoms the parser produces.
	/// </summary>
	[Serializable]
    public class Names
    {

		

		/// <summary>
		/// Value stored in the constructor's type field and bound to the constructor instance in
		/// the environment.
		/// </summary>
		public static SymbolAtom VbStatementSymbol=
		SymbolTable.getSymbol("vb-statement");

		/// <summary>
		/// Passed to the TypeConstructor base constructor by Procedures.
		/// </summary>
		public static SymbolAtom XmlEnumeratorSymbol=
		SymbolTable.getSymbol("&&xml-enumerator");

		public static SymbolAtom SegmentIncludesSymbol=
		SymbolTable.getSymbol("segment-includes?");

		/// <summary>
		/// Colon-prefixed names such as :+, :dot and :for are distinct symbols from their
		/// &amp;-prefixed counterparts further down, such as &amp;dot.
		/// </summary>
		public static SymbolAtom PlusOperatorSymbol=
		SymbolTable.getSymbol(":+");

		public static SymbolAtom DotOperatorSymbol=
		SymbolTable.getSymbol(":dot");

		public static SymbolAtom LessThanSymbol=
		SymbolTable.getSymbol(":<");

		public static SymbolAtom IntegerSymbol=
		SymbolTable.getSymbol(":integer");

		public static SymbolAtom IdSymbol=
		SymbolTable.getSymbol(":id");

		public static SymbolAtom ForElemSymbol=
		SymbolTable.getSymbol(":for-elem");

		public static SymbolAtom ForControlSymbol=
		SymbolTable.getSymbol(":for-control");
		public static SymbolAtom ForSymbol=
		SymbolTable.getSymbol(":for");

		public static SymbolAtom ValInArraySymbol=
		SymbolTable.getSymbol(":valinarray");

		public static SymbolAtom CastSymbol=
		SymbolTable.getSymbol(":cast");

		public static SymbolAtom AssignOperatorSymbol=
		SymbolTable.getSymbol(":=");

		public static SymbolAtom ForSeqSymbol=
		SymbolTable.getSymbol("for-seq");

		public static SymbolAtom GetInnerTypeSymbol=
		SymbolTable.getSymbol("get-inner-type");

		public static SymbolAtom NextNodeTypeSymbol=
		SymbolTable.getSymbol("next-node-type");

		public static SymbolAtom NodeListResultSymbol=
		SymbolTable.getSymbol("nodelist-res");

		public static SymbolAtom ElemTypeResultSymbol=
		SymbolTable.getSymbol("elem-type-res");

		public static SymbolAtom ArrowResultSymbol=
		SymbolTable.getSymbol("->res");

		public static SymbolAtom ElemResultSymbol=
		SymbolTable.getSymbol("elem-res");

		public static SymbolAtom GetNewVarNameSymbol=
		SymbolTable.getSymbol("get-new-var-name");

		public static SymbolAtom ForVarNameSymbol=
		SymbolTable.getSymbol("for-var-name");

		public static SymbolAtom NotSymbol=
		SymbolTable.getSymbol("&not");
		public static SymbolAtom ParenSymbol=
		SymbolTable.getSymbol("&paren");
		public static SymbolAtom WhileSymbol=
		SymbolTable.getSymbol("&while");

		public static SymbolAtom DoUntilSymbol=
		SymbolTable.getSymbol("&do-until");

		public static SymbolAtom EqualSymbol=
		SymbolTable.getSymbol("equal?");

		public static SymbolAtom SeqSymbol=
		SymbolTable.getSymbol("&seq");
		public static SymbolAtom NothingSymbol=
		SymbolTable.getSymbol("&nothing");

		public static SymbolAtom IsSymbol=
		SymbolTable.getSymbol("&is");
		public static SymbolAtom DoWhileSymbol=
		SymbolTable.getSymbol("&do-while");

		public static SymbolAtom DoSymbol=
		SymbolTable.getSymbol("&do");
		public static SymbolAtom SetSymbol=
		SymbolTable.getSymbol("&set");

		public static SymbolAtom ParamListSymbol=
		SymbolTable.getSymbol("&param-list");
		public static SymbolAtom IdentifierSymbol=
		SymbolTable.getSymbol("&id");

		public static SymbolAtom DotSymbol=
		SymbolTable.getSymbol("&dot");
		public static SymbolAtom CallSymbol=
		SymbolTable.getSymbol("&call");

		public static SymbolAtom ColonSeqSymbol=
		SymbolTable.getSymbol(":seq");
		public static SymbolAtom ElemTypeSymbol=
		SymbolTable.getSymbol("elem-type");

		public static SymbolAtom SymbolTableSymbol=
		SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetTypeSymbol=
		SymbolTable.getSymbol("get-type");

		public static SymbolAtom NodeListTypeSymbol=
		SymbolTable.getSymbol("nodelist-type");

		public static SymbolAtom ToResSymbol=
		SymbolTable.getSymbol("to-res");
		public static SymbolAtom S1Symbol=
		SymbolTable.getSymbol("s1");

		public static SymbolAtom S2Symbol=
		SymbolTable.getSymbol("s2");

		public static SymbolAtom DimListSymbol=
		SymbolTable.getSymbol("&dim-list");
		public static SymbolAtom D1Symbol=
		SymbolTable.getSymbol("d1");

		public static SymbolAtom D2Symbol=
		SymbolTable.getSymbol("d2");

		public static SymbolAtom DimSymbol=
		SymbolTable.getSymbol("&dim");
		public static SymbolAtom TypeSymbol=
		SymbolTable.getSymbol("&type");

		public static SymbolAtom CodeSymbol=
		SymbolTable.getSymbol("code");
		public static SymbolAtom ElemNameSymbol=
		SymbolTable.getSymbol("elem-name");

		/// <summary>
		/// Method name that execbody binds to two rule closures.
		/// </summary>
		public static SymbolAtom ElemDeclaredSymbol=
		SymbolTable.getSymbol("elem-declared?");

		/// <summary>
		/// Method name bound to rule closure 0.
		/// </summary>
		public static SymbolAtom GetStrSymbol=
		SymbolTable.getSymbol("get-str");
		/// <summary>
		/// The seven symbols from loop-type up to nodelist are the pattern variables that match
		/// fills, in reverse order of their position in the compound.
		/// </summary>
		public static SymbolAtom LoopTypeSymbol=
		SymbolTable.getSymbol("loop-type");

		public static SymbolAtom LoopStat2Symbol=
		SymbolTable.getSymbol("loop-stat2");

		public static SymbolAtom LoopStat1Symbol=
		SymbolTable.getSymbol("loop-stat1");

		public static SymbolAtom OutLoop2Symbol=
		SymbolTable.getSymbol("out-loop2");

		public static SymbolAtom OutLoop1Symbol=
		SymbolTable.getSymbol("out-loop1");

		public static SymbolAtom ElemSymbol=
		SymbolTable.getSymbol("elem");

		public static SymbolAtom NodeListSymbol=
		SymbolTable.getSymbol("nodelist");
		public static SymbolAtom StatsSymbol=
		SymbolTable.getSymbol("stats");

		public static SymbolAtom SSymbol=
		SymbolTable.getSymbol("s");

		public static SymbolAtom ProcessStatementSymbol=
		SymbolTable.getSymbol("process-statement");
		public static SymbolAtom ProcessEmbeddedStatsSymbol=
		SymbolTable.getSymbol("process-embedded-stats");

		public static SymbolAtom SegmentSymbol=
		SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol=
		SymbolTable.getSymbol("callxoperator");

		public static SymbolAtom OriginalStructureSymbol=
		SymbolTable.getSymbol("original-structure");

		public static SymbolAtom FunctorSymbol=
		SymbolTable.getSymbol("functor");

		public static SymbolAtom RestSymbol=
		SymbolTable.getSymbol("rest");

		public static SymbolAtom MapSegmentSymbol=
		SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol=
		SymbolTable.getSymbol("new-rest");

		public static SymbolAtom XVariableSymbol=
		SymbolTable.getSymbol("x");

		public static SymbolAtom EvalSymbol=
		SymbolTable.getSymbol("eval");

		public static SymbolAtom ResultSymbol=
		SymbolTable.getSymbol("result");

		public static SymbolAtom EvalDepthFirstSymbol=
		SymbolTable.getSymbol("eval-depth-first");

		/// <summary>
		/// The spelling in the symbol string is used exactly as the key, so any code that looks
		/// this symbol up must spell it the same way.
		/// </summary>
		public static SymbolAtom DeffIndentationSymbol=
		SymbolTable.getSymbol("*deff-identation*");

		

}
	/// <summary>
	/// Literal atoms built once as static fields and shared by the rules, so the rules reuse these
	/// instances instead of allocating new ones.
	/// </summary>
	[Serializable]
    public class Constants{
        /// <summary>
        /// Interface names are held as plain string atoms; nothing here resolves them to types.
        /// </summary>
        public static StringAtom NamedNodeMapInterfaceName=new StringAtom("IXMLDOMNamedNodeMap");

         public static StringAtom NodeListInterfaceName=new StringAtom("IXMLDOMNodeList");

         /// <summary>
         /// Every CachedExpression field starts as null and nothing in this class assigns it, so
         /// code that reads one must handle null until something else fills it.
         /// </summary>
         public static Compound CachedExpression1=null;

         public static Compound CachedExpression2=null;

         public static StringAtom CountName=new StringAtom("Count");

         /// <summary>
         /// Shared integer atoms for one and zero.
         /// </summary>
         public static IntegerAtom OneValue=new IntegerAtom(1);

         public static IntegerAtom ZeroValue=new IntegerAtom(0);

         public static StringAtom NextNodeName=new StringAtom("NextNode");

         /// <summary>
         /// Holds the single-letter name i as a string atom.
         /// </summary>
         public static StringAtom IndexVariableName=new StringAtom("i");
         /// <summary>
         /// The three loop keywords WHILE, DO-UNTIL and DO-WHILE are upper case. NextNodeName on
         /// the earlier field and NextNodeMethodName here differ only in letter case, so they are
         /// two separate atoms.
         /// </summary>
         public static StringAtom WhileKeyword=new StringAtom("WHILE");

         public static StringAtom DoUntilKeyword=new StringAtom("DO-UNTIL");

         public static StringAtom DoWhileKeyword=new StringAtom("DO-WHILE");
         public static StringAtom NextNodeMethodName=new StringAtom("nextNode");

         public static StringAtom ResetName=new StringAtom("Reset");

         public static Compound CachedExpression3=null;

         public static Compound CachedExpression4=null;

         public static Compound CachedExpression5=null;
         public static StringAtom ElementInterfaceName=new StringAtom("IXMLDOMElement");

         public static Compound CachedExpression6=null;
         public static StringAtom NodeInterfaceName=new StringAtom("IXMLDOMNode");

         public static Compound CachedExpression7=null;
         /// <summary>
         /// Holds an empty string atom.
         /// </summary>
         public static StringAtom EmptyText=new StringAtom("");

         public static Compound CachedExpression8=null;

         public static Compound CachedExpression9=null;
	}
}
