/*
 * Implements a closure whose apply runs one of four zero-argument bodies, chosen by closureid:
 * ComputeType, BuildExpression, GetBType or GetAType. Each body reads and writes variables such as
 * A, B, AType, BType, Type and SymbolTable in the closure's environment, with a new empty frame
 * adjoined on top. GetAType and GetBType fill their type variable only when IsNull reports it
 * empty. They expand the operand with GetDefaultPropsToScalar, take GetOnlyType and unwrap an
 * AmpFunType form. ComputeType resolves Type only while it equals UnresolvedType, first seeding it
 * from GetHighestNumericType of A and B and then adjusting it by operand types and segment
 * contents. The OR tests inside CheckOperandTypes are flatmapped continuations that come back
 * through call by label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Rules
{
    [Serializable]
    public class PrimitiveClosure2 : ClosureAtom
    {
        /// <summary>
        /// Returns Type after making sure it is resolved. IsEqual compares Type with
        /// UnresolvedType, and only a non-FALSE head runs ResolveType; otherwise Globals.TRUE is
        /// forced, which does nothing. forceAllSolutions makes the side effects happen before the
        /// lookup below, so a later call finds Type already set and skips the work.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(((Sexp)AtomConstants.UnresolvedType).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : ResolveType(env, globals)).forceAllSolutions();
            // Read after the forced step, so the caller sees the newly set value or the value left
            // by an earlier call.
            return env.lookupVariable(CommonSymbols.Type);
        }

        /// <summary>
        /// Computes Type in three ordered steps. It seeds Type from GetHighestNumericType of A and
        /// B. Then, only when GenerateCsharp is not FALSE, it lets CheckOperandTypes overwrite
        /// Type. Last, it may overwrite Type again with AmpDouble. The order matters because the
        /// final step tests the value the earlier steps leave in Type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // GetHighestNumericType is fetched through SymbolTable by MUtils.the_sexecuting and
            // applied to the list (A B). Forcing the setVariable stream stores the result before
            // the later steps read Type.
            env.setVariable(CommonSymbols.Type, MUtils.the_sexecuting(CommonSymbols.GetHighestNumericType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            (env.lookupVariable(CommonSymbols.GenerateCsharp).getHead() == Globals.FALSE ? Globals.TRUE : CheckOperandTypes(env, globals)).forceAllSolutions();
            // Two nested conditions. When Type equals the value of AmpSingle, SegmentHasA checks
            // whether the value of AmpCurrency occurs in Segment applied to (A B); only if both
            // hold is SetType called with AmpDouble. If Type is not that value, the inner FALSE
            // becomes TRUE and Type stays as it is. The SetType stream is returned unforced, so
            // the forceAllSolutions in ComputeType applies it.
            return (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpSingle).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(CommonSymbols.SegmentHasA, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.AmpCurrency).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(CommonSymbols.SetType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Overwrites Type from AType and BType. It reads those variables directly, not through
        /// GetAType or GetBType, so it sees whatever they hold at call time. Type is first set to
        /// AmpDouble, and it becomes AmpSingle only when neither operand type equals AmpDouble and
        /// at least one equals AmpSingle. Example: AType AmpSingle with BType anything but
        /// AmpDouble gives AmpSingle, while AType AmpDouble gives AmpDouble whatever BType is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperandTypes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forced at once, so AmpDouble is the default that the steps below may only replace
            // with AmpSingle.
            env.lookupVariable(CommonSymbols.SetType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // A short-circuit OR. The flatmap passes the head of the AType comparison to label 3
            // (OrBTypeIsDouble), which compares BType only when that head is FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable anyDouble = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
            // Negates the OR: any non-FALSE head counts as true, so noDouble is TRUE only when
            // both comparisons gave FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable noDouble = anyDouble.getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            // Evaluated only when no operand type equals AmpDouble. It uses the same OR pattern
            // through label 1 (OrBTypeIsSingle) and label 0. When noDouble is FALSE, this is FALSE
            // and the AmpDouble default stays.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable anySingle = noDouble.getHead() != Globals.FALSE ? env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.AmpSingle).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })) : Globals.FALSE;
            // TRUE means no change. Otherwise the SetType stream is returned unforced, so the
            // forceAllSolutions in ResolveType applies it.
            return anySingle.getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(CommonSymbols.SetType).apply(env.lookupVariable(CommonSymbols.AmpSingle).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Continuation for label 3, receiving the result of comparing AType with AmpDouble. A
        /// non-FALSE arg is returned as the OR's answer without looking at BType. FALSE moves on to
        /// comparing BType and continues at label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrBTypeIsDouble(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic result cannot pick a branch here, so evaluation stops with
            // UnknownErrorException. The other three continuations make the same check.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                // env and globals are packed into the state array so call can hand them to
                // CheckBTypeIsDouble.
                return env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Continuation for label 2, the last operand of the AmpDouble OR. After the symbolic check
        /// it returns Globals.FALSE for a FALSE arg and arg itself otherwise, which becomes the
        /// whole OR's answer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBTypeIsDouble(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Continuation for label 1. It works like OrBTypeIsDouble but compares BType with
        /// AmpSingle and continues at label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrBTypeIsSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.AmpSingle).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Continuation for label 0. It closes the AmpSingle OR the same way CheckBTypeIsDouble
        /// closes the AmpDouble one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBTypeIsSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Builds the text of the operation. GetExpr, fetched from FormatExpression, formats A and
        /// B separately, and StringAppend joins the A text, OperatorText and the B text in that
        /// order. The returned stream is not forced here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CommonSymbols.StringAppend).apply(
			MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil), null, globals).crossCons(
            ((Sexp)AtomConstants.OperatorText).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))
			, null, globals);
        }

        /// <summary>
        /// Returns BType, filling it on first use. A non-FALSE IsNull head runs ResolveBType and
        /// forces its effect. A BType that is already set is kept and not recomputed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetBType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : ResolveBType(env, globals)).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.BType);
        }

        /// <summary>
        /// Stores the expanded operand in ExpandedB first and forces it, because MatchBType reads
        /// ExpandedB. Then it stores the matched type in BType and returns that setVariable stream
        /// for GetBType to force.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // GetDefaultPropsToScalar is applied to the one-element list (B).
            env.setVariable(CommonSymbols.ExpandedB, env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.setVariable(CommonSymbols.BType, MatchBType(env, globals));
        }

        /// <summary>
        /// Reduces ExpandedB to a type. Suppose GetOnlyType gives an AmpFunType form with exactly
        /// two arguments, the second an empty segment; then the first argument is the type. Any
        /// other expression is the type itself. Example: an AmpFunType form with arguments T and an
        /// empty segment yields T. A bare T yields T, and an AmpFunType form with three arguments
        /// is returned whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of GetOnlyType's stream is matched, and later solutions are ignored.
            Sexp arg = env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.ExpandedB).crossCons(Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable obj = null;
            // Each match attempt starts from an empty frame, so bindings from one attempt do not
            // carry into the other.
            Frame cframe2 = PairFrame.nil;
            if ((obj = MatchBTypeFunctor(arg, cframe2, env, globals)) != KStream.theEmptyStream)
            {
                // The matcher returns a frame, and adjoining it makes TheType visible to the
                // lookup on the next line. The reassignment changes only this method's env
                // parameter.
                env = env.adjoin((Frame)obj.getHead());
                return env.lookupVariable(CommonSymbols.TheType);
            }
            else
            {
                // Fallback arm: binds TheType to the whole expression.
                if ((obj = BindBTypeDefault(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)obj.getHead());
                    return env.lookupVariable(CommonSymbols.TheType);
                }
                else
                {
                    throw new OutOfTheLanguageException(AtomConstants.UnmatchedExpression);
                }
            }
        }

        /// <summary>
        /// Default match arm. It adds a binding of TheType to expr onto cframe and returns the new
        /// frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBTypeDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.TheType, expr));
            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression gives null unless exp is headed by AmpFunType. On a
        /// match, only the argument list (the cdr) is matched further. The empty stream means no
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBTypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)) != null)
            {
                return MatchBTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the argument list of an AmpFunType form. It needs exactly two elements: the
        /// first is bound to TheType and the second must be an empty SegmentAtom. Any other length,
        /// or a second element that is not an empty segment, gives the empty stream, so MatchBType
        /// falls back to the default arm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The binding is added before the second element is checked; on failure the frame
                // is dropped, so this early binding has no effect.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.TheType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns AType, working like GetBType: AType is resolved through ResolveAType only when
        /// IsNull reports it empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetAType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.AType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : ResolveAType(env, globals)).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.AType);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // GetDefaultPropsToScalar is applied to (A), and the result is stored and forced
            // before MatchAType reads ExpandedA.
            env.setVariable(CommonSymbols.ExpandedA, env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.setVariable(CommonSymbols.AType, MatchAType(env, globals));
        }

        /// <summary>
        /// Same matching as MatchBType, on ExpandedA. The result is the first argument of a
        /// two-argument AmpFunType form whose second argument is an empty segment, or else the
        /// GetOnlyType result itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp arg = env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.ExpandedA).crossCons(Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable obj = null;
            Frame cframe2 = PairFrame.nil;
            if ((obj = MatchATypeFunctor(arg, cframe2, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)obj.getHead());
                return env.lookupVariable(CommonSymbols.TheType);
            }
            else
            {
                if ((obj = BindATypeDefault(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)obj.getHead());
                    return env.lookupVariable(CommonSymbols.TheType);
                }
                else
                {
                    throw new OutOfTheLanguageException(AtomConstants.UnmatchedExpression);
                }
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindATypeDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.TheType, expr));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchATypeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)) != null)
            {
                return MatchATypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same rule as MatchBTypeArgs: exactly two elements, with an empty SegmentAtom second, and
        /// the first bound to TheType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchATypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.TheType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Dispatch for the GenericInternalFunction continuations made in this class. The label
        /// picks the method, arg is the head from the flatmapped stream, and state holds the env
        /// and globals packed at creation. A label without a case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            switch (label)
            {
                // Labels 3 and 2 form the AmpDouble OR; labels 1 and 0 form the AmpSingle OR.
                case 3: result = OrBTypeIsDouble(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
                case 2: result = CheckBTypeIsDouble(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
                case 1: result = OrBTypeIsSingle(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
                case 0: result = CheckBTypeIsSingle(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
            }

            return result;
        }

        /// <summary>
        /// Chooses which body apply runs: 3 is ComputeType, 2 BuildExpression, 1 GetBType and 0
        /// GetAType. getcopy passes it on to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id and hands env to ClosureAtom; the bodies run in that env.
        /// </summary>
        public PrimitiveClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Calls the body chosen by closureid. Every body takes no arguments. With an empty args
        /// list the body runs in the closure's env with a new empty frame adjoined. Any other args
        /// list marks the call as unmatched.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;


            switch (closureid)
            {
                case 3: if (args == Compound.nil) { frame = PairFrame.nil; result = ComputeType(env.adjoin((Frame)frame.getHead()), globals); } else frame = KStream.theEmptyStream; break;
                case 2: if (args == Compound.nil) { frame = PairFrame.nil; result = BuildExpression(env.adjoin((Frame)frame.getHead()), globals); } else frame = KStream.theEmptyStream; break;
                case 1: if (args == Compound.nil) { frame = PairFrame.nil; result = GetBType(env.adjoin((Frame)frame.getHead()), globals); } else frame = KStream.theEmptyStream; break;
                case 0: if (args == Compound.nil) { frame = PairFrame.nil; result = GetAType(env.adjoin((Frame)frame.getHead()), globals); } else frame = KStream.theEmptyStream; break;
            }

            // An unmatched call depends on exp. The Callxoperator symbol gives the empty stream,
            // and any other SymbolAtom is returned as the result. Anything else raises
            // OutOfTheLanguageException carrying exp.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == CommonSymbols.Callxoperator) result = KStream.theEmptyStream; else
                    if (exp is SymbolAtom) result = exp; else
                        throw new OutOfTheLanguageException(exp);
            }

            return result;
        }

        /// <summary>
        /// Makes a closure with the same closureid over the given env, so the same body then works
        /// on that env's variables.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PrimitiveClosure2(closureid, env, null);
        }
    }
}
