using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{
    [Serializable,]
    public class SpecialFormClosure
        : ClosureAtom
    {
		public int closureid = 0;
        public SpecialFormClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            closureid = cid;
		}

        public Flowable BindFirstArgument(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts exactly one argument. Zero arguments, or more than one, give no match.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
		

        public Flowable ApplyToFirstArgument(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // Hands the single argument to CommentRemaining as its only argument.
            return env.lookupVariable(RuleSymbols.CommentRemainingSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
		

        public Flowable ExpandFirstArgument(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchThenExpand(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
		

        /// <summary>
        /// Pipeline: interleaved expansion, then a type-checked argument match (label 5), then a
        /// binding of the block (label 4).
        /// </summary>
        public Flowable MatchThenExpand(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Flowable matchresult;
            matchresult = null;
            matchresult = ExpandInterleaved(exp, cframe, env, globals);
            object[] delayedState = {exp, env, globals};
            return matchresult.flatmap(new GenericInternalFunction(this, 5, delayedState));
        }
		

        public Flowable AddDeferredBinding(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            cframe = cframe.addBinding(new Binding(RuleSymbols.BlockSymbol, exp));
            return cframe;
        }
		

        public Flowable MatchArguments(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            return new MatchSchArgs().apply(new SchMatcherFuncList(new SpecialFormClosure.TypeCheckMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new SchMatcherFuncList(new SpecialFormClosure.TypeCheckMatcher(env), null), exp, env));
        }
		

        /// <summary>
        /// The match result is interleaved with a lazily evaluated promise, label 3, which matches
        /// rest arguments against the untouched original frame. This way both alternatives are
        /// explored fairly, and neither one starves the other.
        /// </summary>
        public Flowable ExpandInterleaved(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // Kept separately so that the deferred alternative starts from the frame as it was
            // before any bindings were made here.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Flowable matchresult;
            matchresult = null;
            matchresult = ExpandMatchResult(PassThroughFrame(exp, cframe, env, globals), env, globals);
            object[] delayedState = {exp, originalFrame, env, globals};
            return matchresult.interleave(new GenericPromise(this, 3, delayedState));
        }
		

        public Flowable MatchRestArguments(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            return new MatchSchArgs().apply(new SchMatcherFuncList(new SpecialFormClosure.SegmentMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch1Symbol, new SchMatcherFuncList(new SpecialFormClosure.SegmentMatcher(env), null), exp, env));
        }
		

        /// <summary>
        /// Runs the rule predicate in the matched frame. An empty stream stays empty. A single
        /// result keeps the frame unless it is FALSE. A multi-valued result is filtered element by
        /// element through label 2.
        /// </summary>
        public Flowable ExpandMatchResult(  Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable cm;
            cm = null;
            cm = LookupResultVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
            // This branch keeps the empty stream as it is. It is listed so that the singleton test
            // below never sees an empty stream.
            if (cm == KStream.theEmptyStream) cm = KStream.theEmptyStream;
            else if (cm.isSingletonStream())
            {
                if (cm != Globals.FALSE) cm = matchresult;
                else cm = KStream.theEmptyStream;
            }
            else
            {
                object[] delayedState = {matchresult};
                cm = cm.flatmap(new GenericInternalFunction(this, 2, delayedState));
            }

            return cm;
        }
		

        public Flowable LookupResultVariable(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            return env.lookupVariable(RuleSymbols.GenerateCsharpSymbol);
        }
		

        public Flowable PassThroughFrame(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            return cframe;
        }
		

        public Flowable EvaluateDefinitions(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            return DefineBuiltinProcedures(env, globals);
        }
		

        public Flowable DefineBuiltinProcedures(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // Installs the helper closures in order. The repeated definitions of
            // SchReplaceTempFunction under closures 2, 3 and 5 rely on defineVariable giving it
            // several alternatives; the last call then applies it to the block.
            env.defineVariable(RuleSymbols.EvalNewStructSymbol, new SpecialFormClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol, RuleSymbols.SchReplaceTempFunctionSymbol).forceAllSolutions();
            env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol, new SpecialFormClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol, new SpecialFormClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol, new SpecialFormClosure(5, env, globals)).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.SchReplaceTempFunctionSymbol).apply(env.lookupVariable(RuleSymbols.BlockSymbol).crossCons(Compound.nil), null, globals);
        }
		

        public Flowable ParseFirstAtomArgument(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Binds Stat only when the argument has the error-handling-without-EWI type. Any
                // other argument makes the whole match fail.
                if (AMHelper.isType(RuleSymbols.ErrorHandlingWithoutEwiRuleSymbol, exp.car, env, globals)) cframe = cframe.addBinding(new Binding(RuleSymbols.StatSymbol, exp.car));
                else return KStream.theEmptyStream;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
		

        public Flowable ApplyExecutingSymbol(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // Produces a sequence of the generated EWI marker followed by the original statement.
            // The marker is built by executing GenerateEwi on Stat.
            return env.lookupVariable(RuleSymbols.SeqSymbol).apply(MUtils.the_sexecuting(RuleSymbols.GenerateEwiSymbol, env.lookupVariable(RuleSymbols.StatSymbol)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.StatSymbol).crossCons(Compound.nil)), null, globals);
        }
		

        public Flowable BindFirstArgumentFrame(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return ExpandCompoundArguments(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
		

        public Flowable ExpandCompoundArguments(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Flowable matchresult;
            matchresult = null;
            matchresult = CheckExpressionWellFormed(exp, cframe, env, globals);
            object[] delayedState = {exp, env, globals};
            return matchresult.flatmap(new GenericInternalFunction(this, 0, delayedState));
        }
		

        public Flowable AddSexpBinding(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructureSymbol, exp));
            return cframe;
        }
		

        public Flowable CheckExpressionWellFormed(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wellFormed;
            // A null result from the well-formedness check means exp cannot be decomposed, so the
            // match fails instead of being cast.
            if ((wellFormed = WfeHelper.wfeCheckExpression(exp)) != null) return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) wellFormed, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
		

        public Flowable BindHeadAndRest(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // An empty compound has no functor, so the match fails here. A one-element compound
            // binds an empty rest segment.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
		

        public Flowable BindRemainingSegment(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // The rest segment spans from exp to the end of the list. The iseg argument is not
            // read.
            return cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
		

        public Flowable RunLoopIteration(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            env.defineVariable(RuleSymbols.ChangedSymbol, Globals.FALSE).forceAllSolutions();
            // ChangedSymbol must be reset to FALSE before the map. Closure 4, applied to each
            // element of the rest segment, sets it to TRUE whenever its replacement differs from
            // the input. The flag therefore reports whether any child changed.
            env.defineVariable(RuleSymbols.NewElementsSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new SpecialFormClosure(4, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // If nothing changed, the original structure is returned as it is and no new node is
            // built. Otherwise EvalNewStruct rebuilds it from the original, the functor and the
            // new elements.
            return env.lookupVariable(RuleSymbols.ChangedSymbol).getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.OriginalStructureSymbol) : env.lookupVariable(RuleSymbols.EvalNewStructSymbol).apply(env.lookupVariable(RuleSymbols.OriginalStructureSymbol).crossCons(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(env.lookupVariable(RuleSymbols.NewElementsSymbol).crossCons(Compound.nil))), null, globals);
        }
		

        public Flowable BindSingleOperand(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
		

        public Flowable NegateAndStoreResult(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // The changed flag is set only when Eq finds x and its replacement different. The
            // double negation reduces to this: when they are equal the expression evaluates to
            // TRUE and has no side effect.
            env.defineVariable(RuleSymbols.ResSymbol, env.lookupVariable(RuleSymbols.SchReplaceTempFunctionSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            ((env.lookupVariable(RuleSymbols.EqSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(env.lookupVariable(RuleSymbols.ResSymbol).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(RuleSymbols.ChangedSymbol, Globals.TRUE)).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ResSymbol);
        }
		

        public Flowable BindOperandFrame(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
		

        public Flowable LookupFirstArgument(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            return env.lookupVariable(RuleSymbols.XSymbol);
        }
		

        public Flowable BindThreeArguments(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Requires exactly three arguments, bound in order: old struct, functor, new elements.
            // Any other count yields no match.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.OldStructSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(RuleSymbols.NewElementsSymbol, exp.car));
                exp = exp.cdr;

            }
            else return KStream.theEmptyStream;
            return cframe;
        }
		

        public Flowable ComputeMembershipResult(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

        {
            // With an empty optimized environment, the functor is applied directly to the new
            // elements. Otherwise the functor is first evaluated in that environment and the
            // result is applied.
            env.defineVariable(RuleSymbols.NewStructSymbol, env.lookupVariable(RuleSymbols.NullPredicateSymbol).apply(((Sexp) env.optimize()).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewElementsSymbol).crossAppend(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.FunctorSymbol).apply(env.lookupVariable(RuleSymbols.NewElementsSymbol).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
            ((env.lookupVariable(RuleSymbols.NullPredicateSymbol).apply(RuleStrings.ConversionCompound != null ? RuleStrings.ConversionCompound : (RuleStrings.ConversionCompound = new Compound(Compound.nil, Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(RuleSymbols.NewStructSymbol, Compound.nil.apply(env.lookupVariable(RuleSymbols.OldStructSymbol).crossCons(env.lookupVariable(RuleSymbols.NewStructSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.NewStructSymbol);
		}
		

        /// <summary>
        /// Continuation dispatcher for the stream callbacks created in this class. The label passed
        /// to GenericInternalFunction or GenericPromise picks the branch, and state holds the
        /// values captured at that point. Each label must match the layout of the state array built
        /// at its creation site, or the casts below fail.
        /// </summary>
        public override Flowable call(  int label, object[] state, Sexp arg)
        {
            Flowable flow;
            flow = null;
			switch (label)
			{
				case 6:
					// The frame arrives as the head of arg and is layered onto this closure's
					// environment before the definitions are evaluated. The result is stored in a
					// shared static field, so it is only valid until the next adjoin that writes
					// to it.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					flow = EvaluateDefinitions(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5:
				// The captured environment here is the closure's own env field, not state[1].
				// Label 4 therefore binds the block against this closure's environment.
				object[] delayedState = {(Sexp) state[0], env, (Globals) state[2]};
					flow = MatchArguments((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]).flatmap(new GenericInternalFunction(this, 4, delayedState));
					break;
				case 4:
					flow = AddDeferredBinding((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					flow = MatchRestArguments((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					// Label 2 filters: a non-false predicate result lets the stored match result
					// through, and FALSE drops the branch. This is the multi-solution form of the
					// singleton test in ExpandMatchResult.
					if (arg != Globals.FALSE) flow = (Flowable) state[0];
					else return KStream.theEmptyStream;
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					flow = RunLoopIteration(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					flow = AddSexpBinding((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
					break;

			}

            return flow;
        }

        /// <summary>
        /// Entry point when the closure is applied. closureid picks which argument pattern is tried
        /// and which body runs. If the pattern does not match, the tail below decides the result
        /// from exp instead.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Flowable exp,  Globals globals)
        {
            Flowable result;
            result = null;
            Flowable matrexpr;
            matrexpr = null;
			switch (closureid)
			{
				case 5:
					matrexpr = ParseFirstAtomArgument(args, env, globals);
					if (matrexpr != KStream.theEmptyStream) result = ApplyExecutingSymbol(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matrexpr.getHead()), globals);
					break;
				case 4:
					matrexpr = BindSingleOperand(args, env, globals);
					if (matrexpr != KStream.theEmptyStream) result = NegateAndStoreResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matrexpr.getHead()), globals);
					break;
				case 3:
					matrexpr = BindFirstArgumentFrame(args, env, globals);
					if (matrexpr != KStream.theEmptyStream)
					{
						// Outside the CallX operator only the first frame of the match is used.
						// Under CallX every frame from the match stream is run, through label 1.
						if (exp != RuleSymbols.CallXOperatorSymbol) result = RunLoopIteration(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matrexpr.getHead()), globals);
						else
						{
							object[] delayedState = {globals};
							result = matrexpr.flatmap(new GenericInternalFunction(this, 1, delayedState));
						}
					}
					break;
				case 2:
					matrexpr = BindOperandFrame(args, env, globals);
					if (matrexpr != KStream.theEmptyStream) result = LookupFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matrexpr.getHead()), globals);
					break;
				case 1:
					matrexpr = BindThreeArguments(args, env, globals);
					if (matrexpr != KStream.theEmptyStream) result = ComputeMembershipResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matrexpr.getHead()), globals);
					break;
				case 6:
					matrexpr = BindFirstArgument(args, env, globals);
					if (matrexpr != KStream.theEmptyStream) result = ApplyToFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matrexpr.getHead()), globals);
					break;
				case 0:
					matrexpr = ExpandFirstArgument(args, env, globals);
					if (matrexpr != KStream.theEmptyStream)
					{
						// Same split as closure 3: the first frame only, or every frame through
						// label 6 under CallX.
						if (exp != RuleSymbols.CallXOperatorSymbol) result = EvaluateDefinitions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matrexpr.getHead()), globals);
						else
						{
							object[] delayedState = {globals};
							result = matrexpr.flatmap(new GenericInternalFunction(this, 6, delayedState));
						}
					}
					break;
			}

			// A failed match under the CallX operator yields an empty stream, so the caller can
			// try other alternatives. A failed match with a symbol as exp returns that symbol
			// unchanged. Any other exp is rejected with OutOfTheLanguageException.
			if (matrexpr == KStream.theEmptyStream) if (exp == RuleSymbols.CallXOperatorSymbol) result = KStream.theEmptyStream;
			else if (exp is SymbolAtom) result = exp;
			else
			{
				throw new OutOfTheLanguageException(exp);
			}

			return result;
        }

        public override ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
        {
            // The copy keeps closureid and takes the new environment. Globals is passed as null,
            // and the constructor does not store it.
            return new SpecialFormClosure(closureid, env, null);
		}
		

		
        [Serializable,]
        public class TypeCheckMatcher
            : SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public TypeCheckMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) 
            {
                env = e;
            }
            public override Flowable match(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

            {
                // Keeps the frame unchanged for statements of the rule's type and rejects all
                // others.
                if (!AMHelper.isType(RuleSymbols.ErrorHandlingWithoutEwiRuleSymbol, exp, env, globals)) return KStream.theEmptyStream;
                return cframe;
            }
        }
		

		
        [Serializable,]
        public class SegmentMatcher
            : SchMatcherFunc
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) 
            {
                env = e;
            }
            public Flowable MatchTryExpression(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
                // Only expressions whose functor is Try match. The arguments after Try become the
                // Code segment.
                if ((functorExp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TrySymbol)) != null) return MatchTryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) functorExp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
		

            public Flowable MatchTryArguments(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

            {
                return BindSegmentAtom(exp, exp, cframe, env, globals);
            }
		

            public Flowable BindSegmentAtom(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

            {
                // Code is bound to the whole remaining argument list as a segment atom. The iseg
                // argument is not read.
                return cframe = cframe.addBinding(new Binding(RuleSymbols.CodeSymbol, new SegmentAtom(exp, Compound.nil)));
            }
		
            public override Flowable match(  Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)

            {
                return MatchTryExpression(exp, cframe, env, globals);
            }
        }
    }
}
