/*
 * Defines two runtime closures for the Kablok evaluator that behave identically. Each accepts
 * exactly one argument, binds it to the symbol x in a new frame adjoined to the closure's captured
 * environment, and then calls the functions bound to epair and extend in that environment. A
 * two-element list built from xxxxx.m178 and xxxxx.m4236 is created once and cached in the static
 * field xxxxx.z14237, which both closures read and fill, so whichever runs first builds it. A call
 * with zero or several arguments raises an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel
    {
    
        /// <summary>
        /// Holds symbols interned through SymbolTable as static fields; the closures below look up
        /// Extend and EPair and bind X.
        /// </summary>
        [Serializable()]
        public class LibrarySymbols
        {
        public LibrarySymbols(){}
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");


        }
    }
    [System.Serializable]
    public class ASPTypeLibrary___Library__ : ClosureAtom
    {
        public ASPTypeLibrary___Library__(
            Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // tempEnv is still null when passed, and BindArguments does not read its env
            // parameter, so the frame is built before the new environment exists.
            Environment tempEnv = null;
            Flowable temp_47_ = BindArguments(args, tempEnv, globals);
            // The empty stream is how BindArguments reports that the argument list did not have
            // exactly one element.
            if ((object)temp_47_ == (object)KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // apply casts the head of the returned value back to Frame. The new environment
            // extends the captured env with x bound to the argument, so epair and extend are
            // resolved through that chain.
            tempEnv = env.adjoin((Frame)temp_47_.getHead());
            Compound segment;
            // The first call from either class builds the list and stores it in the shared static
            // field, and later calls reuse that same object.
            if ((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.z14237 != null)
            {
                segment = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.z14237;
            }
            else
            {
                segment = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.m178, new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.m4236, (Compound)Compound.nil));
                priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.z14237 = segment;
            }
            // Runs inner to outer: epair is applied to the cached segment, its result is
            // crossCons'd with nil, and that value is passed to extend, whose result is returned.
            // Null is passed as the exp argument to both calls.
            return tempEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.LibrarySymbols.Extend).apply(tempEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.LibrarySymbols.EPair).apply(segment
            , (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Succeeds only for a one-element list. For (a), exp is not nil and exp.cdr is nil, so
            // x is bound to a. For () the first test fails, and for (a b) the cdr is not nil.
            if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
            {
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.LibrarySymbols.X, (Flowable)exp.car));
                return frame;
            }
            // apply compares this value by reference, so this exact singleton must be returned to
            // signal failure.
            return KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// Same behaviour as ASPTypeLibrary___Library__, including the shared cached segment.
    /// </summary>
    [Serializable()]
    public class VBScript_Global___Library__ : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public VBScript_Global___Library__(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment tempEnv = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_49_ = BindArguments(args, tempEnv, globals);
            // A wrong argument count ends here with the same exception message as the other
            // closure.
            if ((object)temp_49_ == (object)KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            tempEnv = env.adjoin((Frame)temp_49_.getHead());
            Compound segment;
            // Reads and fills the same static cache as the other class, so the segment may already
            // have been built by it.
            if ((object)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.z14237 != null)
            {
                segment = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.z14237;
            }
            else
            {
                segment = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.m178, new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.m4236, (Compound)Compound.nil));
                priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.xxxxx.z14237 = segment;
            }
            // Same epair-then-extend chain as in the other closure, evaluated in the environment
            // where x is bound.
            return tempEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.LibrarySymbols.Extend).apply(tempEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.LibrarySymbols.EPair).apply(segment
            , (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Same one-argument rule: only a list whose cdr is nil and which is not itself nil
            // gets a frame binding x.
            if (!(((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil)))
            {
                frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_Mjcsbsz_drarovel.LibrarySymbols.X, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

    }
}
