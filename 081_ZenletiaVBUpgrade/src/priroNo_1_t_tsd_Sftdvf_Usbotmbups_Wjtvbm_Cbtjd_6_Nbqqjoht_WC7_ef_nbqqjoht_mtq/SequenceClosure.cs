/*
 * Four rewrite closures, chosen by closureid, each take one expression argument and rewrite it
 * into a member-access or assignment form by calling functions looked up in the environment. apply
 * binds the argument to Expression and runs the selected body. The body first tries the pattern
 * (DotRef x y) and then (AssignRef (DotRef x y) z), and yields Compound.nil when neither fits.
 * Matchers return a Frame on success or KStream.theEmptyStream on failure. The assignment matchers
 * continue through flatmap with a GenericInternalFunction whose label routes back into call, which
 * binds Z from the remaining operands. When the argument list does not have exactly one element,
 * apply falls back on its exp parameter instead of evaluating.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using System.Linq.Expressions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Convert = System.Convert;
using UInt32 = System.UInt32;
using Int32 = System.Int32;
using Thread = System.Threading.Thread;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
    /// <summary>
    /// All four closure bodies live in one type: closureid picks the body that apply runs, and
    /// getcopy carries that id over to a copy bound to another environment.
    /// </summary>
    [Serializable]
    public class SequenceClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body: 3 runs Evaluate, 2 EvaluateHead, 1 EvaluateLead, 0 EvaluateTrail. The
        /// same numbers reappear as flatmap labels handled in call.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env reaches the base closure, which is why
        /// getcopy can pass null here.
        /// </summary>
        public SequenceClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        // Closure 3

        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty frame, so the returned frame holds only the argument binding.
            Frame frame = PairFrame.nil;
            // Exactly one argument is accepted: an empty list, or a list with a second element,
            // yields the empty stream, which apply treats as a failed call.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Entry point apply uses for closure 3; the env it receives already contains the
            // Expression binding.
            return EvaluateBody(env, globals);
        }

        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // getHead takes the first element of the value bound by BindFirstArgument, which is
            // the single expression being rewritten.
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            // Each pattern attempt starts from an empty frame; its bindings reach env only if that
            // attempt matches.
            Frame frame = PairFrame.nil;
            // First pattern, (DotRef x y), which binds X and Y when it matches.
            Flowable match = ResolveInitialClause(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                // Only the first matching frame is used; adjoining it makes X and Y visible to the
                // lookups below.
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                // ArrowRes is applied to the one-element list (X), giving the rewritten target
                // expression.
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                // Builds the one-element compound holding CallSyntaxKey on first use and stores it
                // in a static field on DataEnvironmentAtoms, so every later call reuses the same
                // instance.
                Compound callSyntax = DataEnvironmentAtoms.ReservedCompound44 ?? (DataEnvironmentAtoms.ReservedCompound44 = new Compound(DataEnvironmentAtoms.CallSyntaxKey, (Compound)Compound.nil));
                // The result is DotMarker applied to (target, IdMarker(CallSyntaxKey)), a member
                // access on the rewritten target.
                return dot.apply(target.crossCons(id.apply(callSyntax, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            // Second pattern, (AssignRef (DotRef x y) z), which binds X, Y and Z and is tried only
            // after the first pattern has failed.
            match = ResolveFirstClause(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                // Any value other than Globals.FALSE counts as design mode. In that case no
                // assignment is built, and the result of LogEwi with the LogmControlsNotSupported
                // message is returned instead.
                if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmControlsNotSupported).crossCons(Compound.nil), (Flowable)null, globals);
                }
                Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                Compound callSyntax = DataEnvironmentAtoms.ReservedCompound44 ?? (DataEnvironmentAtoms.ReservedCompound44 = new Compound(DataEnvironmentAtoms.CallSyntaxKey, (Compound)Compound.nil));
                // Builds the same member access as the first branch, which becomes the left side
                // of the assignment.
                Flowable member = dot.apply(target.crossCons(id.apply(callSyntax, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
                // The right side is ArrowRes applied to (Z); AssignMarker receives the list
                // (member, value).
                return assign.apply(member.crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            // Neither pattern matched. Compound.nil is not the empty stream, so apply's fallback
            // on exp does not run for this case.
            return Compound.nil;
        }

        public Flowable ResolveFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null unless exp is headed by AssignRef; otherwise
            // its result is read as a Compound whose cdr holds the operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                // For (AssignRef (DotRef a b) c), the operands passed on are ((DotRef a b) c).
                return EvaluateFirstClauses(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateFirstClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An assignment with no operands cannot match.
            if (exp != Compound.nil)
            {
                // Matches the first operand against (DotRef x y); for the example this produces
                // the frame {X=a, Y=b}.
                Flowable matches = ResolveTailClause(exp.car, cframe, env, globals);
                // call unpacks this array by position (operands, env, globals), so the order here
                // must stay in step with call.
                object[] state = new object[] { exp.cdr, env, globals };
                // flatmap hands each frame from the match to call with label 3; for the example,
                // call sees state[0] = (c) together with the frame {X=a, Y=b}.
                return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, state));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one operand may remain: (c) binds Z=c, giving {X=a, Y=b, Z=c}, while () or
            // (c d) gives the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResolveTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment target must itself be headed by DotRef; its cdr is then the pair to
            // bind.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindTailPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindTailPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length must be exactly 2: (a b) binds X=a and Y=b, while (a) or (a b c) fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                // Steps to the second operand before binding Y; the frame returned by each
                // addBinding is kept for the next binding.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResolveInitialClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same DotRef check as ResolveTailClause, but it is applied to the whole expression
            // for the plain member-access pattern.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindInitialPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindInitialPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same two-operand rule as BindTailPair, applied to the operands of the top-level
            // DotRef.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // Closure 2

        public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
        {
            // Same single-argument binding as BindFirstArgument, used by apply for closure 2.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateHead(Environment env, Globals globals)
        {
            // Entry point for closure 2, called with the Expression binding already adjoined.
            return EvaluateHeadBody(env, globals);
        }

        public Flowable EvaluateHeadBody(Environment env, Globals globals)
        {
            // Same two-pattern flow as EvaluateBody; the member key is PreparedKey instead of
            // CallSyntaxKey.
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame frame = PairFrame.nil;
            // Tries (DotRef x y) before the assignment pattern.
            Flowable match = ResolveHeadClause(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                // Cached in ReservedCompound45, a separate field from the one closure 3 uses.
                Compound prepared = DataEnvironmentAtoms.ReservedCompound45 ?? (DataEnvironmentAtoms.ReservedCompound45 = new Compound(DataEnvironmentAtoms.PreparedKey, (Compound)Compound.nil));
                return dot.apply(target.crossCons(id.apply(prepared, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            // Falls through to (AssignRef (DotRef x y) z) only when the member-access pattern
            // failed.
            match = ResolveHeadTail(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                // In design mode this body returns the unsupported-controls log result instead of
                // an assignment, as closure 3 does.
                if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmControlsNotSupported).crossCons(Compound.nil), (Flowable)null, globals);
                }
                Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                Compound prepared = DataEnvironmentAtoms.ReservedCompound45 ?? (DataEnvironmentAtoms.ReservedCompound45 = new Compound(DataEnvironmentAtoms.PreparedKey, (Compound)Compound.nil));
                // Left side: the PreparedKey member of the rewritten X.
                Flowable member = dot.apply(target.crossCons(id.apply(prepared, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
                // Right side is ArrowRes of (Z), and the pair goes to AssignMarker.
                return assign.apply(member.crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            return Compound.nil;
        }

        public Flowable ResolveHeadTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-null only for expressions headed by AssignRef.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                return EvaluateHeadTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds X and Y from the first operand if it is a two-operand DotRef.
                Flowable matches = ResolveHeadTailClause(exp.car, cframe, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                // Label 2 makes call continue in BindHeadTailArgument with the remaining operands.
                return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, state));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindHeadTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds Z only when exactly one operand follows the DotRef target.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResolveHeadTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment target must be headed by DotRef.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindHeadTailPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindHeadTailPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required; X takes the first and Y the second.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResolveHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks the whole expression for DotRef, for the read-only member-access branch.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindHeadPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same two-operand rule as the other pair binders.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // Closure 1

        public Flowable BindLeadArgument(Compound exp, Environment env, Globals globals)
        {
            // Same single-argument binding as the other closures, used by apply for closure 1.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateLead(Environment env, Globals globals)
        {
            // Entry point for closure 1.
            return EvaluateLeadBody(env, globals);
        }

        public Flowable EvaluateLeadBody(Environment env, Globals globals)
        {
            // The read branch matches the other closures apart from its key. The assignment branch
            // differs in three ways: it logs nothing in design mode, it chooses a different target
            // there, and it passes the value through GetCursorTypeEnum.
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame frame = PairFrame.nil;
            Flowable match = ResolveLeadClause(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                // CursorTypeKey compound, cached in ReservedCompound46.
                Compound cursorType = DataEnvironmentAtoms.ReservedCompound46 ?? (DataEnvironmentAtoms.ReservedCompound46 = new Compound(DataEnvironmentAtoms.CursorTypeKey, (Compound)Compound.nil));
                return dot.apply(target.crossCons(id.apply(cursorType, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            // Assignment pattern, tried only when the read pattern failed.
            match = ResolveLeadTail(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                Flowable target;
                // In design mode the target is IdMarker of the string made by appending
                // DeCurrentCommandName's value to RsKey; otherwise it is ArrowRes of X, as in the
                // read branch.
                if (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Globals.FALSE)
                {
                    target = env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.StringAppend).apply(((Sexp)DataEnvironmentAtoms.RsKey).crossCons(env.lookupVariable(LispSymbols.DeCurrentCommandName).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
                }
                else
                {
                    target = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), (Flowable)null, globals);
                }
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                Compound cursorType = DataEnvironmentAtoms.ReservedCompound46 ?? (DataEnvironmentAtoms.ReservedCompound46 = new Compound(DataEnvironmentAtoms.CursorTypeKey, (Compound)Compound.nil));
                // Member access on the chosen target with the CursorTypeKey member.
                Flowable member = dot.apply(target.crossCons(id.apply(cursorType, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
                // The value is GetCursorTypeEnum applied to (Z), where the other closures use
                // ArrowRes.
                return assign.apply(member.crossCons(env.lookupVariable(LispSymbols.GetCursorTypeEnum).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            return Compound.nil;
        }

        public Flowable ResolveLeadTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires the AssignRef functor before looking at the operands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                return EvaluateLeadTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateLeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the assignment target against (DotRef x y).
                Flowable matches = ResolveLeadTailClause(exp.car, cframe, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                // Label 1 routes the continuation to BindLeadTailArgument.
                return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, state));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindLeadTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one trailing operand becomes Z; any other count fails the match.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResolveLeadTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment target must be headed by DotRef.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindLeadTailPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindLeadTailPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds X and Y only for exactly two operands.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResolveLeadClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Read-branch check on the whole expression.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindLeadPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindLeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same two-operand binding as the other pair binders.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // Closure 0

        public Flowable BindTrailArgument(Compound exp, Environment env, Globals globals)
        {
            // Same single-argument binding as the other closures, used by apply for closure 0.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateTrail(Environment env, Globals globals)
        {
            // Entry point for closure 0.
            return EvaluateTrailBody(env, globals);
        }

        public Flowable EvaluateTrailBody(Environment env, Globals globals)
        {
            // In both branches the target is an identifier built from MemberPrefixKey and
            // DeCurrentCommandName's value, so it does not depend on X. There is also no
            // design-mode check in this body.
            Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
            Frame frame = PairFrame.nil;
            // ResyriRexilPair matches (DotRef x y) on the whole expression.
            Flowable match = ResyriRexilPair(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                // StringAppend receives (MemberPrefixKey, command name), and IdMarker turns the
                // joined string into the target.
                Flowable target = env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.StringAppend).apply(((Sexp)DataEnvironmentAtoms.MemberPrefixKey).crossCons(env.lookupVariable(LispSymbols.DeCurrentCommandName).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                // CommandTextKey compound, cached in ReservedCompound47.
                Compound commandText = DataEnvironmentAtoms.ReservedCompound47 ?? (DataEnvironmentAtoms.ReservedCompound47 = new Compound(DataEnvironmentAtoms.CommandTextKey, (Compound)Compound.nil));
                return dot.apply(target.crossCons(id.apply(commandText, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            // ResyriRexilClause matches (AssignRef (DotRef x y) z).
            match = ResyriRexilClause(expression, frame, env, globals);
            if (match != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
                Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
                // The target is rebuilt the same way as in the read branch.
                Flowable target = env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.StringAppend).apply(((Sexp)DataEnvironmentAtoms.MemberPrefixKey).crossCons(env.lookupVariable(LispSymbols.DeCurrentCommandName).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
                Flowable id = env.lookupVariable(LispSymbols.IdMarker);
                Compound commandText = DataEnvironmentAtoms.ReservedCompound47 ?? (DataEnvironmentAtoms.ReservedCompound47 = new Compound(DataEnvironmentAtoms.CommandTextKey, (Compound)Compound.nil));
                Flowable member = dot.apply(target.crossCons(id.apply(commandText, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
                // Assigns ArrowRes of (Z) to the CommandTextKey member of that target.
                return assign.apply(member.crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }

            return Compound.nil;
        }

        public Flowable ResyriRexilClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-null only for expressions headed by AssignRef.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
            {
                return EvaluateTrailClauses(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateTrailClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds X and Y from the first operand if it is a two-operand DotRef.
                Flowable matches = ResyriRexilTail(exp.car, cframe, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                // Label 0 routes the continuation to BindTrailTail.
                return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, state));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindTrailTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one remaining operand binds Z; any other count fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResyriRexilTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment target must be headed by DotRef.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindTrailPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindTrailPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required, bound to X and then Y.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ResyriRexilPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Read-branch DotRef check on the whole expression.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
            {
                return BindTrailPairTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindTrailPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same two-operand binding, used for the read branch of closure 0.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // Dispatch

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Continuation entry used by flatmap: label names which closure's Z binder runs, state
            // is the array built by that closure's matcher, and arg is the frame from the DotRef
            // match.
            Flowable result = null;
            // Each matcher passes its own constant label, so this switch does not read closureid.
            switch (label)
            {
                case 3:
                    // state[0] holds the operands left after the target, state[1] the env and
                    // state[2] the globals.
                    result = BindTailArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = BindHeadTailArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = BindLeadTailArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = BindTrailTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Only the case that runs sets bindings; result keeps the body's output when binding
            // succeeds.
            Flowable result = null;
            Flowable bindings = null;
            // Chooses the body by the id fixed at construction.
            switch (closureid)
            {
                case 3:
                    // Binds the argument list to Expression in a fresh frame.
                    bindings = BindFirstArgument(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        // The binding is adjoined to the closure's own stored env, which getcopy
                        // can replace.
                        result = Evaluate(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 2:
                    // Closure 2 binds the same way.
                    bindings = BindHeadArgument(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        result = EvaluateHead(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 1:
                    // Closure 1 binds the same way.
                    bindings = BindLeadArgument(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        result = EvaluateLead(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 0:
                    // Closure 0 binds the same way.
                    bindings = BindTrailArgument(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        result = EvaluateTrail(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
            }

            // Reached when the argument list did not have exactly one element, in which case the
            // exp parameter decides the outcome.
            if (bindings == KStream.theEmptyStream)
            {
                // Compared by reference: CallXOperator turns a failed call into the empty stream.
                if (exp == LispSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // Any other symbol is returned unchanged.
                    result = exp;
                }
                else
                {
                    // Any other value is outside the forms handled here and raises
                    // OutOfTheLanguageException.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            // After a successful binding this is the body's output, which may be Compound.nil when
            // no pattern matched.
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid and takes the new env; globals goes in as null because the
            // constructor does not read it.
            return new SequenceClosure(closureid, env, null);
        }
    }
}
