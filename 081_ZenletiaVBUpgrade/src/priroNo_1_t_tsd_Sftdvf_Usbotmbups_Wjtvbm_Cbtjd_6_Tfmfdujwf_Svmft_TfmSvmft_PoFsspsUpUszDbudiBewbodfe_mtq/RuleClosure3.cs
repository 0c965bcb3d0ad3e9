using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
	[Serializable]
	public class RuleClosure3: ClosureAtom
	{
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Each label is a continuation point that a GenericPromise or GenericInternalFunction
			// in this class created, and state holds the values it captured. Labels 9 to 11 take a
			// match frame from the stream and run the rule body for closure ids 0, 2 and 3.
			if (label == 11) {
				// The adjoined environment goes through the shared static
				// InternalFunction.addjoinresult before it is used, so it can be overwritten by
				// any other call that sets that field.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return EvaluateAppendBranch(InternalFunction.addjoinresult, ((Globals)state[0]));
			}
			if (label == 10) {
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return ExpandRestBranch(InternalFunction.addjoinresult, ((Globals)state[0]));
			}
			if (label == 9) {
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				return InitializeQuery(InternalFunction.addjoinresult, ((Globals)state[0]));
			}
			if (label == 8) {
				// Label 8 comes from ProcessGoalList: state holds the arguments left after the
				// variable name, and these must be exactly a type and an initial value.
				return BindPairArguments(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			}
			if (label == 7) {
				// Labels 7 and 6 filter multi-valued proof results. Each non-FALSE answer lets the
				// captured match frame through, and a FALSE answer drops it.
				if (!(arg == Globals.FALSE)) {
					return ((Flowable)state[0]);
				}else {
					return KStream.theEmptyStream;
				}
			}
			if (label == 6) {
				if (!(arg == Globals.FALSE)) {
					return ((Flowable)state[0]);
				}else {
					return KStream.theEmptyStream;
				}
			}
			if (label == 5) {
				// Labels 5, 4 and 3 chain the alternatives of TryAllSolutions. Each one
				// interleaves its own pattern with the next label, so every alternative is tried
				// and none can starve the others.
				return ProveAtomicSentence(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, 4, state));
			}
			if (label == 4) {
				return ProveCompound(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, 3, state));
			}
			if (label == 3) {
				return ProveSentence(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			}
			if (label == 2) {
				return CheckNullaryMarker(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			}
			if (label == 1) {
				return CheckUnaryGoal(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			}
			if (label == 0) {
				return BindSingleGoal(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			}
			// An unknown label gives null, not the empty stream.
			return null;
		}
		public int closureid=0;
		/// <summary>
		/// The rule variant is chosen only by cid. The globals argument is not stored.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the pattern for closureid. On success it runs the matching body on
		/// every frame when exp is CallXOperator, and otherwise only on the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable matchresult = null;
			// Id 1 is the per-declaration closure that InitializeQuery builds and hands to
			// MapSegment. It always runs only on the first match.
			if (closureid == 1) {
				matchresult = BindSingleTerm(args, env, globals);
				if (!(matchresult == KStream.theEmptyStream)) {
					return Solve(env.adjoin((Frame)matchresult.getHead()), globals);
				}
			}else {
				if (closureid == 3) {
					matchresult = BindHead(args, env, globals);
					if (!(matchresult == KStream.theEmptyStream)) {
						if (!(exp == OnErrorSymbols.CallXOperator)) {
							return EvaluateAppendBranch(env.adjoin((Frame)matchresult.getHead()), globals);
						}else {
							return matchresult.flatmap(new GenericInternalFunction(this, 11, globals));
						}
					}
				}else {
					if (closureid == 2) {
						matchresult = BindFirstTerm(args, env, globals);
						if (!(matchresult == KStream.theEmptyStream)) {
							if (!(exp == OnErrorSymbols.CallXOperator)) {
								return ExpandRestBranch(env.adjoin((Frame)matchresult.getHead()), globals);
							}else {
								return matchresult.flatmap(new GenericInternalFunction(this, 10, globals));
							}
						}
					}else {
						if (closureid == 0) {
							matchresult = MatchSingleArgument(args, env, globals);
							if (!(matchresult == KStream.theEmptyStream)) {
								if (!(exp == OnErrorSymbols.CallXOperator)) {
									return InitializeQuery(env.adjoin((Frame)matchresult.getHead()), globals);
								}else {
									return matchresult.flatmap(new GenericInternalFunction(this, 9, globals));
								}
							}
						}
					}
				}
			}
			// No pattern matched. Under CallXOperator the result is an empty stream. Otherwise a
			// symbol is passed back unchanged and any other expression raises
			// OutOfTheLanguageException.
			if ((matchresult == KStream.theEmptyStream)) {
				if ((exp == OnErrorSymbols.CallXOperator)) {
					return KStream.theEmptyStream;
				}else {
					if (exp is SymbolAtom) {
						return exp;
					}else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return matchresult;
		}
		
		/// <summary>
		/// The copy keeps the rule id but is bound to the new environment. Null globals is harmless
		/// because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
		
		/// <summary>
		/// Needs at least one argument, and the first must pass the StatementRule type test. It is
		/// bound to Stat and the rest goes to PrevComments.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				if (AMHelper.isType(OnErrorSymbols.StatementRule, exp.car, env, globals)) {
					cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stat, ((Flowable)exp.car)));
				}else {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// iseg is not used. The whole remaining list becomes one segment, so an empty tail still
		/// matches as an empty segment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.PrevComments, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		
		public Flowable EvaluateAppendBranch(Environment env, Globals globals)
		{
			// When PrevComments is not empty, its elements are wrapped in SeqKeyword; otherwise an
			// empty Segment is used. A ParamDirective followed by the statement wrapped in
			// SeqKeyword is appended, and LambdaArrow is applied to the result.
			return env.lookupVariable(OnErrorSymbols.LambdaArrow).apply((env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.PrevComments).crossCons(((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE?(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.PrevComments).crossAppend(((Flowable)Compound.nil)), null, globals)):(env.lookupVariable(OnErrorSymbols.Segment).apply(((Compound)Compound.nil), null, globals))).crossAppend(env.lookupVariable(OnErrorSymbols.ParamDirective).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.Stat).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Like BindHead, but the first argument is bound to Expr with no type test.
		/// </summary>
		public Flowable BindFirstTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.Expr, ((Flowable)exp.car)));
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(OnErrorSymbols.PrevComments, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		
		public Flowable ExpandRestBranch(Environment env, Globals globals)
		{
			// Same shape as EvaluateAppendBranch, except that Expr goes in without a SeqKeyword
			// wrapper.
			return env.lookupVariable(OnErrorSymbols.LambdaArrow).apply((env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.PrevComments).crossCons(((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE?(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.PrevComments).crossAppend(((Flowable)Compound.nil)), null, globals)):(env.lookupVariable(OnErrorSymbols.Segment).apply(((Compound)Compound.nil), null, globals))).crossAppend(env.lookupVariable(OnErrorSymbols.ParamDirective).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(OnErrorSymbols.Expr).crossCons(((Flowable)Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matches only when there is exactly one argument, and that argument is a DefListKeyword
		/// form.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			}else {
				return CheckFunctor(exp.car, cframe, env, globals);
			}
		}
		
		public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.DefListKeyword));
			if ((exp != null)) {
				return BindTwoArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The DefListKeyword form must carry exactly two arguments: the modifier list and the
		/// declarations. A form with one or three arguments fails.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.ModifierList, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.Decls, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Inits and NewDecls start as empty segments and are filled only by the closure-1 calls
		/// below, through setVariable. Each is forced at once so the variable exists before
		/// MapSegment runs.
		/// </summary>
		public Flowable InitializeQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(OnErrorSymbols.Inits, env.lookupVariable(OnErrorSymbols.Segment).apply(((Compound)Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(OnErrorSymbols.NewDecls, env.lookupVariable(OnErrorSymbols.Segment).apply(((Compound)Compound.nil), null, globals))).forceAllSolutions();
			Flowable matchresult;
			// If Decls is not a segment yet, it is wrapped in one so MapSegment can walk it. A
			// Decls value that is already a segment is left as it is.
			if (env.lookupVariable(OnErrorSymbols.IsSegment).apply(env.lookupVariable(OnErrorSymbols.Decls).crossCons(((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) {
				matchresult = Globals.FALSE;
			}else {
				matchresult = Globals.TRUE;
			}
			(((Flowable)matchresult).getHead() == Globals.FALSE?Globals.TRUE:(env.setVariable(OnErrorSymbols.Decls, env.lookupVariable(OnErrorSymbols.Segment).apply(env.lookupVariable(OnErrorSymbols.Decls).crossCons(((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			(env.lookupVariable(OnErrorSymbols.MapSegment).apply(new RuleClosure3(1, env, globals).crossCons(env.lookupVariable(OnErrorSymbols.Decls).crossCons(((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
			// The result is EPair(Inits, DefListKeyword(ModifierList, NewDecls)). For example, one
			// declaration with a plain initial value gives one assignment in Inits and one bare
			// declaration in NewDecls.
			return env.lookupVariable(OnErrorSymbols.EPair).apply(env.lookupVariable(OnErrorSymbols.Inits).crossCons(env.lookupVariable(OnErrorSymbols.DefListKeyword).apply(env.lookupVariable(OnErrorSymbols.ModifierList).crossCons(env.lookupVariable(OnErrorSymbols.NewDecls).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// MapSegment calls the closure with one declaration at a time. Anything other than exactly
		/// one argument does not match.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || ((exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}else {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.Decl, ((Flowable)exp.car)));
				return cframe;
			}
		}
		
		public Flowable Solve(Environment env, Globals globals)
		{
			return SolveClauses(env, globals);
		}
		
		/// <summary>
		/// The order of the tests matters. The constant-initializer case and the final case must be
		/// tried before the general three-argument case, because CheckClauseFunctor would also
		/// match them and split them into declaration plus assignment.
		/// </summary>
		public Flowable SolveClauses(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(OnErrorSymbols.Decl).getHead();
			Flowable joinresult = null;
			Frame cframe = PairFrame.nil;
			if (!((joinresult = CheckQueryFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
				env = env.adjoin((Frame)joinresult.getHead());
				// Initial value accepted by IsProvable: the declaration is appended again with
				// DefaultCase as its initial value, and nothing is added to Inits.
				return env.setVariable(OnErrorSymbols.NewDecls, env.lookupVariable(OnErrorSymbols.Segment).apply(env.lookupVariable(OnErrorSymbols.NewDecls).crossAppend(env.lookupVariable(OnErrorSymbols.DefKeyword).apply(env.lookupVariable(OnErrorSymbols.VarName).crossCons(env.lookupVariable(OnErrorSymbols.VarType).crossCons(env.lookupVariable(OnErrorSymbols.DefaultCase).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals));
			}else {
				if (!((joinresult = CheckBodyFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					env = env.adjoin((Frame)joinresult.getHead());
					// The modifier list contains the final modifier: the declaration is appended
					// with its initial value unchanged.
					return env.setVariable(OnErrorSymbols.NewDecls, env.lookupVariable(OnErrorSymbols.Segment).apply(env.lookupVariable(OnErrorSymbols.NewDecls).crossAppend(env.lookupVariable(OnErrorSymbols.DefKeyword).apply(env.lookupVariable(OnErrorSymbols.VarName).crossCons(env.lookupVariable(OnErrorSymbols.VarType).crossCons(env.lookupVariable(OnErrorSymbols.VarInit).crossCons(((Flowable)Compound.nil)))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals));
				}else {
					if (!((joinresult = CheckClauseFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
						env = env.adjoin((Frame)joinresult.getHead());
						return AssertFacts(env, globals);
					}else {
						// Not a three-argument DefKeyword, for example a declaration without an
						// initial value. It is copied to NewDecls as it is.
						joinresult = PairFrame.nil;
						env = env.adjoin((Frame)joinresult.getHead());
						return env.setVariable(OnErrorSymbols.NewDecls, env.lookupVariable(OnErrorSymbols.Segment).apply(env.lookupVariable(OnErrorSymbols.NewDecls).crossAppend(env.lookupVariable(OnErrorSymbols.Decl).crossCons(((Flowable)Compound.nil))), null, globals));
					}
				}
			}
		}
		
		/// <summary>
		/// Inits must be extended before NewDecls is set, because only the NewDecls update is
		/// returned as the result. The Inits update is forced so it takes effect.
		/// </summary>
		public Flowable AssertFacts(Environment env, Globals globals)
		{
			// Adds an AssignOperator with IdKeyword(VarName) as target and VarInit as value.
			env.setVariable(OnErrorSymbols.Inits, env.lookupVariable(OnErrorSymbols.Segment).apply(env.lookupVariable(OnErrorSymbols.Inits).crossAppend(env.lookupVariable(OnErrorSymbols.AssignOperator).apply(env.lookupVariable(OnErrorSymbols.IdKeyword).apply(env.lookupVariable(OnErrorSymbols.VarName).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(OnErrorSymbols.VarInit).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
			// The declaration is appended with only name and type, without its initial value.
			return env.setVariable(OnErrorSymbols.NewDecls, env.lookupVariable(OnErrorSymbols.Segment).apply(env.lookupVariable(OnErrorSymbols.NewDecls).crossAppend(env.lookupVariable(OnErrorSymbols.DefKeyword).apply(env.lookupVariable(OnErrorSymbols.VarName).crossCons(env.lookupVariable(OnErrorSymbols.VarType).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals));
		}
		
		public Flowable CheckClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.DefKeyword));
			if ((exp != null)) {
				return BindThreeArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarName, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarType, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarInit, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.DefKeyword));
			if ((exp != null)) {
				return ProcessGoalList(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument is bound to VarName and kept only if the final check succeeds. The
		/// remaining arguments then go to label 8.
		/// </summary>
		public Flowable ProcessGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)) {
				return FilterMatchResults(BindHeadTerm(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarType, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarInit, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty match stays empty. A single non-FALSE result keeps the match frame, and a
		/// multi-valued result is filtered per answer through label 7.
		/// </summary>
		public Flowable FilterMatchResults(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			}
			Flowable proofresult = null;
			// The proof runs in env adjoined with the match frame, because ModifierList is read
			// from the environment.
			proofresult = ProveFrame(env.adjoin((Frame)matchresult), globals);
			if ((proofresult == KStream.theEmptyStream)) {
				proofresult = KStream.theEmptyStream;
			}else {
				if (proofresult.isSingletonStream()) {
					if (!(proofresult == Globals.FALSE)) {
						proofresult = matchresult;
					}else {
						proofresult = KStream.theEmptyStream;
					}
				}else {
					proofresult = proofresult.flatmap(new GenericInternalFunction(this, 7, new object[]{matchresult}));
				}
			}
			return proofresult;
		}
		
		public Flowable ProveFrame(Environment env, Globals globals)
		{
			// Asks whether the segment ModifierList includes the final modifier.
			return env.lookupVariable(OnErrorSymbols.SegmentIncludes).apply(env.lookupVariable(OnErrorSymbols.FinalModifier).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(OnErrorSymbols.ModifierList).crossCons(((Flowable)Compound.nil))), null, globals);
		}
		
		public Flowable BindHeadTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarName, ((Flowable)exp)));
			return cframe;
		}
		
		public Flowable CheckQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.DefKeyword));
			if ((exp != null)) {
				return BindTerms(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches exactly three arguments. The third is bound to DefaultCase and must pass
		/// IsProvable.
		/// </summary>
		public Flowable BindTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarName, ((Flowable)exp.car)));
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarType, ((Flowable)exp.car)));
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream;
			}
			if ((exp == Compound.nil) || ((exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}else {
				return FilterResults(BindSecondTerm(exp.car, cframe, env, globals), env, globals);
			}
		}
		
		/// <summary>
		/// Same filtering as FilterMatchResults, with label 6 and IsProvable as the test.
		/// </summary>
		public Flowable FilterResults(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			}
			Flowable proofresult = null;
			proofresult = ProveWithoutCheck(env.adjoin((Frame)matchresult), globals);
			if ((proofresult == KStream.theEmptyStream)) {
				proofresult = KStream.theEmptyStream;
			}else {
				if (proofresult.isSingletonStream()) {
					if (!(proofresult == Globals.FALSE)) {
						proofresult = matchresult;
					}else {
						proofresult = KStream.theEmptyStream;
					}
				}else {
					proofresult = proofresult.flatmap(new GenericInternalFunction(this, 6, new object[]{matchresult}));
				}
			}
			return proofresult;
		}
		
		public Flowable ProveWithoutCheck(Environment env, Globals globals)
		{
			return IsProvable(env, globals);
		}
		
		public Flowable BindSecondTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OnErrorSymbols.DefaultCase, ((Flowable)exp)));
			return cframe;
		}
		
		/// <summary>
		/// Returns TRUE if any alternative gives at least one frame. The frames themselves are
		/// thrown away.
		/// </summary>
		public Flowable IsProvable(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(OnErrorSymbols.DefaultCase).getHead();
			Flowable joinresult = null;
			Frame cframe = PairFrame.nil;
			if (!((joinresult = TryAllSolutions(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
				return Globals.TRUE;
			}else {
				joinresult = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// The first alternative is the ConstantExpressionRule type test. Labels 5, 4 and 3 add the
		/// FunCall form, the IdKeyword form and the dotted FunCall form, in that order.
		/// </summary>
		public Flowable TryAllSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame ciframe = cframe;
			Flowable cooperativechoice = null;
			cooperativechoice = RequireType(exp, cframe, env, globals);
			return cooperativechoice.interleave(new GenericPromise(this, 5, new object[]{exp, ciframe, env, globals}));
		}
		
		public Flowable ProveSentence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckNotFunctor(exp, cframe, env, globals);
		}
		
		public Flowable ProveCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ProveCompoundBody(exp, cframe, env, globals);
		}
		
		public Flowable ProveAtomicSentence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ProveAtomicGoal(exp, cframe, env, globals);
		}
		
		public Flowable RequireType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(OnErrorSymbols.ConstantExpressionRule, exp, env, globals)) {
				return KStream.theEmptyStream;
			}else {
				return cframe;
			}
		}
		
		/// <summary>
		/// Matches FunCall whose first argument is a DotOperator of IdKeyword(QualifierName) and
		/// IdKeyword(MemberName), followed by exactly one further argument equal to CallArgument.
		/// </summary>
		public Flowable CheckNotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.FunCall));
			if ((exp != null)) {
				return ProveNotArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveNotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)) {
				return CheckConjunctionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a one-element list whose element equals CallArgument.
		/// </summary>
		public Flowable CheckNullaryMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil)) || (!exp.car.equalp(CachedConstants.CallArgument)))) {
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckConjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.DotOperator));
			if ((exp != null)) {
				return ProveConjunction(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)) {
				return ProveFirstConjunct(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The DotOperator must have exactly one operand after the qualifier, and it must be
		/// IdKeyword(MemberName).
		/// </summary>
		public Flowable CheckUnaryGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || ((exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}else {
				return CheckOrFunctor(exp.car, cframe, env, globals);
			}
		}
		
		public Flowable CheckOrFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.IdKeyword));
			if ((exp != null)) {
				return CheckOrMarker(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckOrMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil)) || (!exp.car.equalp(CachedConstants.MemberName)))) {
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveFirstConjunct(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.IdKeyword));
			if ((exp != null)) {
				return ProveRestConjunct(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveRestConjunct(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil)) || (!exp.car.equalp(CachedConstants.QualifierName)))) {
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches IdKeyword with the single argument ConstantName.
		/// </summary>
		public Flowable ProveCompoundBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.IdKeyword));
			if ((exp != null)) {
				return CheckCompoundMarker(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckCompoundMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil)) || (!exp.car.equalp(CachedConstants.ConstantName)))) {
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches FunCall whose head is IdKeyword(TypedCallName), followed by exactly one
		/// argument, which label 0 binds to VarType.
		/// </summary>
		public Flowable ProveAtomicGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.FunCall));
			if ((exp != null)) {
				return CheckAtomicMarker(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckAtomicMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)) {
				return ProveFirstGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This VarType binding lives only in a frame that IsProvable throws away, so it never
		/// reaches the declaration that is rebuilt.
		/// </summary>
		public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || ((exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}else {
				cframe = cframe.addBinding(new Binding(OnErrorSymbols.VarType, ((Flowable)exp.car)));
				return cframe;
			}
		}
		
		public Flowable ProveFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)OnErrorSymbols.IdKeyword));
			if ((exp != null)) {
				return CheckGoalMarker(((Compound)(exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckGoalMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil)) || (!exp.car.equalp(CachedConstants.TypedCallName)))) {
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
	}
}
