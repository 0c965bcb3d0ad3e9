/*
 * Binds accessor symbols in a runtime environment to closure objects, so later code can find them
 * by symbol. SymbolConstants holds the symbols used as keys, and NullConstants holds the atoms
 * used as values. PrimitiveBindings.initialize first calls GetSegmentFlowable, which defines
 * *deff-identation* and eval-depth-first, then applies whatever "segment" is bound to. Only after
 * that does initialize define the accessor symbols. Each closure is built from the same env and
 * globals it is defined in, and every definition is forced with forceAllSolutions straight away,
 * so the bindings are made in the order written.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    /// <summary>
    /// Symbols used as variable names. Each is fetched from SymbolTable.getSymbol once, when the
    /// class is first used, and then reused as the key passed to defineVariable and lookupVariable.
    /// Renaming a string here changes the name that runtime code must use to reach the binding.
    /// </summary>
    [Serializable()]
    public class SymbolConstants {
        public static SymbolAtom PointerParamSymbol = SymbolTable.getSymbol("%ptr-param");
        public static SymbolAtom PointerAccessorSymbol = SymbolTable.getSymbol(":ptr->");
        public static SymbolAtom OutParamSymbol = SymbolTable.getSymbol("%out-param");
        public static SymbolAtom OutParamAccessorSymbol = SymbolTable.getSymbol(":out-param->");
        public static SymbolAtom AttributeSymbol = SymbolTable.getSymbol("attribute");
        public static SymbolAtom AttributeParamSymbol = SymbolTable.getSymbol("%attribute");
        public static SymbolAtom AttributeAccessorSymbol = SymbolTable.getSymbol(":attribute->");
        public static SymbolAtom AttributesSymbol = SymbolTable.getSymbol("attributes");
        public static SymbolAtom AttributeListParamSymbol = SymbolTable.getSymbol("%attribute-list");
        public static SymbolAtom AttributeListAccessorSymbol = SymbolTable.getSymbol(":attribute-list->");
        public static SymbolAtom ResultAccessorSymbol = SymbolTable.getSymbol("res->");
        public static SymbolAtom ParenSymbol = SymbolTable.getSymbol("%paren");
        public static SymbolAtom ParenAccessorSymbol = SymbolTable.getSymbol(":paren->");
        public static SymbolAtom FalseSymbol = SymbolTable.getSymbol("%false");
        public static SymbolAtom NullBooleanAccessorSymbol = SymbolTable.getSymbol(":null-boolean->");
        public static SymbolAtom NullStringAccessorSymbol = SymbolTable.getSymbol(":null-string->");
        public static SymbolAtom NullSmallIntAccessorSymbol = SymbolTable.getSymbol(":null-smallint->");
        public static SymbolAtom NullIntegerAccessorSymbol = SymbolTable.getSymbol(":null-integer->");
        public static SymbolAtom NullDoubleAccessorSymbol = SymbolTable.getSymbol(":null-double->");
        public static SymbolAtom NullCharAccessorSymbol = SymbolTable.getSymbol(":null-char->");
        public static SymbolAtom NullDecimalAccessorSymbol = SymbolTable.getSymbol(":null-decimal->");
        public static SymbolAtom NullDateTimeAccessorSymbol = SymbolTable.getSymbol(":null-datetime->");
        public static SymbolAtom NullDateAccessorSymbol = SymbolTable.getSymbol(":null-date->");
        public static SymbolAtom IdParamSymbol = SymbolTable.getSymbol("%id");
        public static SymbolAtom NullTimeAccessorSymbol = SymbolTable.getSymbol(":null-time->");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The spelling "identation" is part of the symbol's name; lookups must use this exact
        /// string to find the binding made in GetSegmentFlowable.
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
    
    /// <summary>
    /// Shared atoms and results. The Compound fields start as null and get no value anywhere in the
    /// code shown.
    /// </summary>
    [Serializable()]
    public class NullConstants {
        /// <summary>
        /// The message atoms are built once and shared by reference, so every user sees the same
        /// StringAtom instance.
        /// </summary>
        public static StringAtom NullStringMessage = new StringAtom("Null.STRING");
        public static Compound NullBooleanResult = null;
        public static StringAtom NullIntegerMessage = new StringAtom("Null.INTEGER");
        public static Compound NullSmallIntResult = null;
        public static StringAtom NullDoubleMessage = new StringAtom("Null.DOUBLE");
        public static Compound NullIntegerResult = null;
        public static StringAtom NullNullMessage = new StringAtom("Null.NULL");
        public static Compound NullDateResult = null;
        /// <summary>
        /// Used as the starting value of *deff-identation* in GetSegmentFlowable.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }
    
    /// <summary>
    /// Startup unit that fills an Environment with the primitive accessor bindings.
    /// </summary>
    [Serializable()]
    public class PrimitiveBindings : FileBase {
        /// <summary>
        /// Runs the segment setup first, then defines sixteen accessor symbols. The symbol
        /// "segment" must already be bound in env before this is called, because GetSegmentFlowable
        /// looks it up. Every path ends by returning 1 once all bindings are made.
        /// </summary>
        public override int initialize(Environment env, Globals globals) {
            // The Flowable returned by applying "segment" is driven to completion here, before any
            // accessor below is defined.
            GetSegmentFlowable(env, globals).forceAllSolutions();
            // The closure classes reuse the indices 0 to 3. A binding is therefore picked by the
            // pair of class and index, not by the index alone. For example, LookupClosure(3) and
            // ParameterFlowable(1) are different bindings.
            env.defineVariable(SymbolConstants.NullTimeAccessorSymbol, new QueryClosure(3, env, globals)).forceAllSolutions();
            // The four LookupClosure bindings use indices 0 to 3 in sequence for the date,
            // datetime, decimal and char symbols.
            env.defineVariable(SymbolConstants.NullDateAccessorSymbol, new LookupClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.NullDateTimeAccessorSymbol, new LookupClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.NullDecimalAccessorSymbol, new LookupClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.NullCharAccessorSymbol, new LookupClosure(3, env, globals)).forceAllSolutions();
            // NullNumberFlowable also serves :null-string-> with index 3, so the class is shared
            // across the number and string accessors.
            env.defineVariable(SymbolConstants.NullDoubleAccessorSymbol, new NullNumberFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.NullIntegerAccessorSymbol, new NullNumberFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.NullSmallIntAccessorSymbol, new NullNumberFlowable(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.NullStringAccessorSymbol, new NullNumberFlowable(3, env, globals)).forceAllSolutions();
            // ReferenceFlowable with indices 0 to 3 backs the null-boolean, paren, attribute-list
            // and attribute accessors, in that order.
            env.defineVariable(SymbolConstants.NullBooleanAccessorSymbol, new ReferenceFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.ParenAccessorSymbol, new ReferenceFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.AttributeListAccessorSymbol, new ReferenceFlowable(2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.AttributeAccessorSymbol, new ReferenceFlowable(3, env, globals)).forceAllSolutions();
            // The two ParameterFlowable bindings are the last definitions. Code that runs later
            // can rely on every accessor above already being bound.
            env.defineVariable(SymbolConstants.OutParamAccessorSymbol, new ParameterFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolConstants.PointerAccessorSymbol, new ParameterFlowable(1, env, globals)).forceAllSolutions();
            // The return value does not depend on any step above; it is always 1.
            return 1;
        }
        /// <summary>
        /// Sets up the indentation and eval-depth-first variables, then applies the value bound to
        /// "segment" to the empty list nil, with null as the second argument and the shared
        /// globals. It returns the Flowable without forcing it, so the caller decides when it runs.
        /// </summary>
        public Flowable GetSegmentFlowable(Environment env, Globals globals) {
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // *deff-identation* starts out holding the shared empty StringAtom from NullConstants.
            env.defineVariable(SymbolConstants.DeffIdentationSymbol, NullConstants.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // eval-depth-first is first bound to a QueryClosure built with index 0.
            env.defineVariable(SymbolConstants.EvalDepthFirstSymbol, new QueryClosure(0, env, globals)).forceAllSolutions();
            // The same symbol is defined again, now with index 1. Whichever binding defineVariable
            // keeps is the one later lookups of eval-depth-first will see.
            env.defineVariable(SymbolConstants.EvalDepthFirstSymbol, new QueryClosure(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // If "segment" is unbound in env at this point, this lookup has nothing to apply. That
            // is why the symbol must be defined before initialize runs.
            return env.lookupVariable(SymbolConstants.SegmentSymbol).apply(Compound.nil, null, globals);
        }
    }
}
