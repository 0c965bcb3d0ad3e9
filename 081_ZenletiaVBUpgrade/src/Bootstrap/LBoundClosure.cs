/*
 * Provides the rewrite rules for the lower-bound and upper-bound calls, plus the shared symbol and
 * string constants they use. Each TypeConstructor registers itself under its functor and under
 * rescue-vb-expression. Its match binds the array operand and the dimension segment into a frame.
 * Its execbody installs two closures on the environment, told apart by closureid: expression-type
 * yields the :integer type and res-to applies the matching arrow rule to the array and dimension.
 * The closures read array and dimension by looking them up through their environment, so those
 * bindings must be visible there before res-to runs.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Bootstrap
{
    /// <summary>
    /// Rewrite rule for the lower-bound call: it binds the array operand and exposes
    /// expression-type and res-to methods through LBoundClosure.
    /// </summary>
    [Serializable]
    public class LBoundConstructor : TypeConstructor
    {

        /// <summary>
        /// Binds the functor to a new constructor and returns whatever defineVariable yields; the
        /// constructor also registers itself under rescue-vb-expression, so one call creates two
        /// bindings.
        /// </summary>
        public static Flowable DefineLBound(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new LBoundConstructor(env, globals));
        }

        /// <summary>
        /// Methods are added only while env reports it is not initialized. Id 0 serves
        /// expression-type and id 1 serves res-to.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(KnownSymbols.ExpressionTypeSymbol, new LBoundClosure(0, env, globals));
                env.defineMethod(KnownSymbols.ResToSymbol, new LBoundClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            /* no lleva segmento */
            Frame cframe = PairFrame.nil;
            // Matches a call with one or two arguments: the array and an optional dimension, bound
            // as a segment that may be empty. Any other shape yields the empty stream, which
            // callers read as "no match", not as an error.
            if (!((object)(exp) == (object)(Compound.nil)) && ((object)(exp.cdr) == (object)(Compound.nil) || (object)(exp.cdr.cdr) == (object)(Compound.nil)))
            {
                // The first argument is bound as it stands, with no evaluation.
                cframe = cframe.addBinding(new Binding(KnownSymbols.ArraySymbol, exp.car));
                // The segment runs from the tail to nil. For (a 2) the dimension is the segment
                // (2); for (a) it is an empty segment over nil.
                cframe = cframe.addBinding(new Binding(KnownSymbols.DimensionSymbol, new SegmentAtom(exp.cdr, Compound.nil)));
                // The frame itself is the successful result, so a match yields exactly one set of
                // bindings.
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Both bound constructors set the same type and register under the same
        /// rescue-vb-expression name in their environment.
        /// </summary>
        public LBoundConstructor(Environment e, Globals g) : base(KnownSymbols.VbLBoundSymbol)
        {
            env = e;
            globals = g;
            type = KnownSymbols.RescueVbExpression;
            e.defineVariable(KnownSymbols.RescueVbExpression, this);

        }
    }

    /// <summary>
    /// Uses one class for both installed methods; closureid picks the behaviour in apply.
    /// </summary>
    [Serializable]
    public class LBoundClosure : ClosureAtom
    {
        /// <summary>
        /// The arrow rule's result is handed back unchanged to apply, which returns it as the
        /// res-to answer.
        /// </summary>
        public Flowable ComputeLBound(Environment env, Globals globals)
        {
            // Rebuilds the call as the ":vb+lbound->" rewrite applied to (array . dimension).
            // Dimension is bound by LBoundConstructor.match and may be an empty segment.
            return env.lookupVariable(KnownSymbols.VbLBoundArrowSymbol).apply(env.lookupVariable(KnownSymbols.ArraySymbol).crossCons(env.lookupVariable(KnownSymbols.DimensionSymbol).crossAppend(Compound.nil)), null, globals);
        }

        /// <summary>
        /// The expression type is always what :integer yields with no arguments, whatever the array
        /// or dimension.
        /// </summary>
        public Flowable ComputeIntegerType(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// 0 means expression-type and 1 means res-to, as set in execbody; getcopy carries the id
        /// over.
        /// </summary>
        public int closureid = 0;
        public LBoundClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Both methods take no arguments. A non-nil args list marks a failed match and falls
        /// through to the fallback on exp. Example: args (x) with exp a SymbolAtom other than
        /// callxoperator returns that symbol; a non-symbol exp throws. An id other than 0 or 1
        /// returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            bool breakCondition;
            Flowable returnValue = null;
            switch (closureid)
            {
                case 1: 
                    breakCondition = !((object)(args) == (object)(Compound.nil));
                    if (!(breakCondition))
                    {
                        // PairFrame.nil marks success. Its head, cast to Frame, is adjoined to the
                        // closure's env, so the computation runs in a fresh scope where array and
                        // dimension are found by lookup.
                        returnValue = PairFrame.nil;
                        result = ComputeLBound(env.adjoin((Frame)returnValue.getHead()), globals);
                        break;
                    }
                    returnValue = KStream.theEmptyStream;
                    break;

                case 0: 
                    breakCondition = !((object)(args) == (object)(Compound.nil));
                    if (!(breakCondition))
                    {
                        returnValue = PairFrame.nil;
                        result = ComputeIntegerType(env.adjoin((Frame)returnValue.getHead()), globals);
                        break;
                    }
                    returnValue = KStream.theEmptyStream;
                    break;

            }
            // The fallback runs only on the empty-stream marker; on success the computed result is
            // returned.
            breakCondition = !((object)(returnValue) == (object)(KStream.theEmptyStream));
            if (!(breakCondition))
            {
                // This is a reference comparison, so it matches only the very instance held in
                // KnownSymbols.
                breakCondition = !((object)(exp) == (object)(KnownSymbols.CallXOperatorSymbol));
                if (!(breakCondition))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    breakCondition = !((object)(exp) is SymbolAtom);
                    if (!(breakCondition))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Reached for any exp that is neither callxoperator nor a symbol,
                        // including null.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same method to another environment. Globals is passed as null, which the
        /// constructor does not store anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LBoundClosure(closureid, env, null);
        }

    }

    /// <summary>
    /// Has the same shape as the lower-bound rule; only the arity check in match differs.
    /// </summary>
    [Serializable]
    public class UBoundConstructor : TypeConstructor
    {

        public static Flowable DefineUBound(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new UBoundConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(KnownSymbols.ExpressionTypeSymbol, new UBoundClosure(0, env, globals));
                env.defineMethod(KnownSymbols.ResToSymbol, new UBoundClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Any call with at least one argument matches: (a), (a 1) and (a 1 2) all bind. Only nil
        /// yields the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((object)(exp) == (object)(Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.ArraySymbol, exp.car));
                // Steps past the array so that the rest of the call becomes the dimension segment.
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Both exp arguments are the same tail, and the returned frame is the match result.
            return BindDimensionSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds dimension to the segment from exp to nil and returns the extended frame. Only exp
        /// and cframe are read.
        /// </summary>
        public Flowable BindDimensionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {



            return cframe = cframe.addBinding(new Binding(KnownSymbols.DimensionSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Uses the upper-bound functor but the same rescue-vb-expression type and registration
        /// name as the lower-bound constructor.
        /// </summary>
        public UBoundConstructor(Environment e, Globals g) : base(KnownSymbols.VbUBoundSymbol)
        {
            env = e;
            globals = g;
            type = KnownSymbols.RescueVbExpression;
            e.defineVariable(KnownSymbols.RescueVbExpression, this);

        }
    }

    /// <summary>
    /// Mirrors LBoundClosure, with the upper-bound arrow rule in place of the lower-bound one.
    /// </summary>
    [Serializable]
    public class UBoundClosure : ClosureAtom
    {
        /// <summary>
        /// Builds the argument list from the array and dimension bindings and applies the
        /// :vb+ubound-&gt; rule to it, with a null exp.
        /// </summary>
        public Flowable ComputeUBound(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.VbUBoundArrowSymbol).apply(env.lookupVariable(KnownSymbols.ArraySymbol).crossCons(env.lookupVariable(KnownSymbols.DimensionSymbol).crossAppend(Compound.nil)), null, globals);
        }

        public Flowable ComputeIntegerType(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
        }

        public int closureid = 0;
        public UBoundClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Uses the same dispatch and fallback as LBoundClosure.apply: non-nil args give the
        /// empty-stream marker, then exp decides among the empty stream, exp itself or an
        /// exception.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            bool breakCondition;
            Flowable returnValue = null;
            switch (closureid)
            {
                case 1: 
                    breakCondition = !((object)(args) == (object)(Compound.nil));
                    if (!(breakCondition))
                    {
                        returnValue = PairFrame.nil;
                        // The empty frame's head is adjoined so that array and dimension resolve
                        // through the closure's env.
                        result = ComputeUBound(env.adjoin((Frame)returnValue.getHead()), globals);
                        break;
                    }
                    returnValue = KStream.theEmptyStream;
                    break;

                case 0: 
                    breakCondition = !((object)(args) == (object)(Compound.nil));
                    if (!(breakCondition))
                    {
                        returnValue = PairFrame.nil;
                        result = ComputeIntegerType(env.adjoin((Frame)returnValue.getHead()), globals);
                        break;
                    }
                    returnValue = KStream.theEmptyStream;
                    break;

            }
            // As in the lower-bound closure, a successful result skips the fallback entirely.
            breakCondition = !((object)(returnValue) == (object)(KStream.theEmptyStream));
            if (!(breakCondition))
            {
                // Reference equality with the shared instance, so the parser must produce that
                // same atom for the match to succeed.
                breakCondition = !((object)(exp) == (object)(KnownSymbols.CallXOperatorSymbol));
                if (!(breakCondition))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    breakCondition = !((object)(exp) is SymbolAtom);
                    if (!(breakCondition))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid, so an expression-type copy stays an expression-type method.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new UBoundClosure(closureid, env, null);
        }


    }


    /*
|Namespace constants
*/
    [Serializable]
    public class KnownSymbols
    {
        /// <summary>
        /// Each symbol is fetched once when the type initialises. Names ending in -&gt; are rule
        /// names looked up by the closures; plain names such as array and dimension are frame
        /// binding keys.
        /// </summary>
        public static SymbolAtom RescueVbExpression = SymbolTable.getSymbol("rescue-vb-expression");
        public static SymbolAtom RescueVbStatement = SymbolTable.getSymbol("rescue-vb-statement");
        public static SymbolAtom RCommentStatement = SymbolTable.getSymbol("r-comment-statement");
        public static SymbolAtom ColonSymbol = SymbolTable.getSymbol(":colon");
        public static SymbolAtom ColonArrowSymbol = SymbolTable.getSymbol(":colon->");
        public static SymbolAtom BlankLineSymbol = SymbolTable.getSymbol(":blank-line");
        public static SymbolAtom BlankLineArrowSymbol = SymbolTable.getSymbol(":blank-line->");
        public static SymbolAtom NumberSymbol = SymbolTable.getSymbol("number");
        public static SymbolAtom VbAssertSymbol = SymbolTable.getSymbol(":vb+assert");
        public static SymbolAtom VbAssertArrowSymbol = SymbolTable.getSymbol(":vb+assert->");
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        public static SymbolAtom VbDebugPrintlineSymbol = SymbolTable.getSymbol(":vb+debug+printline");
        public static SymbolAtom VbDebugPrintlineArrowSymbol = SymbolTable.getSymbol(":vb+debug+printline->");
        public static SymbolAtom VbDebugPrintSymbol = SymbolTable.getSymbol(":vb+debug+print");
        public static SymbolAtom VbDebugPrintArrowSymbol = SymbolTable.getSymbol(":vb+debug+print->");
        public static SymbolAtom LprintSymbol = SymbolTable.getSymbol("lprint");
        public static SymbolAtom ItemsSymbol = SymbolTable.getSymbol("items");
        public static SymbolAtom VbGetSettingSymbol = SymbolTable.getSymbol(":vb+getsetting");
        public static SymbolAtom VbGetSettingArrowSymbol = SymbolTable.getSymbol(":vb+getsetting->");
        public static SymbolAtom VariantSymbol = SymbolTable.getSymbol(":variant");
        public static SymbolAtom AppNameSymbol = SymbolTable.getSymbol("appname");
        public static SymbolAtom SectionSymbol = SymbolTable.getSymbol("section");
        public static SymbolAtom KeySymbol = SymbolTable.getSymbol("key");
        public static SymbolAtom DefaultSymbol = SymbolTable.getSymbol("default");
        public static SymbolAtom VbFunLoadSymbol = SymbolTable.getSymbol(":vbfun+load");
        public static SymbolAtom VbLoadArrowSymbol = SymbolTable.getSymbol(":vb+load->");
        public static SymbolAtom FormSymbol = SymbolTable.getSymbol(":form");
        public static SymbolAtom FormNameSymbol = SymbolTable.getSymbol("form");
        public static SymbolAtom VbUBoundSymbol = SymbolTable.getSymbol(":vb+ubound");
        public static SymbolAtom VbUBoundArrowSymbol = SymbolTable.getSymbol(":vb+ubound->");
        public static SymbolAtom VbLBoundSymbol = SymbolTable.getSymbol(":vb+lbound");
        /// <summary>
        /// Match stores under this key and both closures look it up. Renaming it on one side breaks
        /// res-to.
        /// </summary>
        public static SymbolAtom DimensionSymbol = SymbolTable.getSymbol("dimension");
        public static SymbolAtom VbLBoundArrowSymbol = SymbolTable.getSymbol(":vb+lbound->");
        public static SymbolAtom ResToSymbol = SymbolTable.getSymbol("res-to");
        public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol(":integer");
        public static SymbolAtom ExpressionTypeSymbol = SymbolTable.getSymbol("expression-type");
        /// <summary>
        /// Serves as the key for the first call argument, written by both match methods and read by
        /// ComputeLBound and ComputeUBound.
        /// </summary>
        public static SymbolAtom ArraySymbol = SymbolTable.getSymbol("array");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        /// <summary>
        /// The closures compare exp against this field by reference, so its identity matters, not
        /// just its name.
        /// </summary>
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
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");

    }

    /*
    |Strings used in the procedures and declarations for other constants.
    */
    [Serializable]
    public class LiteralStrings
    {
        /// <summary>
        /// Each text atom is a single shared instance created when the type initialises.
        /// </summary>
        public static StringAtom AssertText = new StringAtom("Assert");
        public static StringAtom PrintText = new StringAtom("Print");
        public static StringAtom BlankValue = new StringAtom("");

    }
}
