/*
 * Rewrites program terms through four pattern-matching clauses, chosen by closureid. Clauses 0 and
 * 3 each match a single VbSubDecl term with seven operands and rebuild it with an extended body,
 * after a segment of two VbArg entries. Clause 2 turns a one-element VbArg segment into a Def
 * term, and clause 1 wraps its single argument with ChangeCalleventparams. Each clause first binds
 * the arguments into a Frame; apply adjoins that frame to the closure's environment, and the
 * clause body reads the bindings back with lookupVariable and combines them by applying functions
 * looked up there. For the CallXOperator case of clauses 0 and 3, apply defers the body through
 * flatmap, which routes each match result back into call by label. When matching fails, apply
 * returns the empty stream or the symbol passed as exp, or throws.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
	[Serializable]
	public class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Selects the clause apply runs: 0, 1, 2 or 3. Any other value matches no case, so
		/// localresult stays null. Because null is not the empty stream, apply then returns null
		/// without reaching the failure handling.
		/// </summary>
		public int closureid = (int)0;
		/// <summary>
		/// Only cid is kept here; env goes to the base class and globals is not stored, which is
		/// why getcopy can pass null for it.
		/// </summary>
		public ClauseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the matching step of the selected clause on args and, when it succeeds, runs the
		/// clause body in the closure environment extended with the bound frame. exp is compared
		/// against CallXOperator, so it picks both the deferred path and what a failed match
		/// returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable localresult = null;
			bool condition;
			object[] localglobals;
			switch (closureid) {
				case 3:
					// Clause 3 matches args as a one-element list holding a VbSubDecl term with
					// exactly seven operands.
					localresult = EvaluateSingleArgument(args, this.env, globals);
					// Every matching helper in this class returns theEmptyStream on a miss, so a
					// reference comparison separates a match from a miss.
					condition = System.Object.ReferenceEquals(localresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (condition) {
						// Outside CallXOperator, only the head of the match result is used: it is
						// cast to Frame and adjoined to env directly.
						condition = System.Object.ReferenceEquals(exp, SymbolRegistry.CallXOperator) == false;
						if (condition) {
							retval = RunSevenArgumentSetup(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) localresult.getHead()), globals);
						} else {
							// Under CallXOperator the body is not run here. Instead, flatmap maps
							// over the match result with a GenericInternalFunction that calls back
							// into call on this closure, passing globals through a state array.
							var localSsource = localresult;
							var localSthis = this;
							// Label 1 must agree with the case in call that runs
							// RunSevenArgumentSetup; changing one without the other sends clause 3
							// to the wrong body.
							int localSclosure = 1;
							// The layout is fixed: call reads state[0] back as Globals, so globals
							// must stay at index 0 of this one-slot array.
							localglobals = new object[(int) (1)];
							localglobals[0] = (object)(globals);
							retval = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) localSsource).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) localSthis, localSclosure, localglobals));
						};
					};
					break;
				case 2:
					// Clause 2 needs exactly two arguments. It has no deferred path, so on a match
					// its body always runs directly on the head frame.
					localresult = EvaluateTwoArguments(args, this.env, globals);
					condition = System.Object.ReferenceEquals(localresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (condition) {
						retval = RunTwoArgumentSetup(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) localresult.getHead()), globals);
					};
					break;
				case 1:
					// Clause 1 accepts exactly one argument of any shape and binds it to Exp, so
					// it fails only when args is empty or holds more than one element.
					localresult = BindOneArgument(args, this.env, globals);
					condition = System.Object.ReferenceEquals(localresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (condition) {
						retval = DefineSymbolValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) localresult.getHead()), globals);
					};
					break;
				case 0:
					// Clause 0 matches the same single VbSubDecl form with seven operands as
					// clause 3. The two clauses differ only in the body they run,
					// RunSevenArgumentSetupChecked here.
					localresult = EvaluateSevenArgumentsChecked(args, this.env, globals);
					condition = System.Object.ReferenceEquals(localresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false;
					if (condition) {
						condition = System.Object.ReferenceEquals(exp, SymbolRegistry.CallXOperator) == false;
						if (condition) {
							retval = RunSevenArgumentSetupChecked(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) localresult.getHead()), globals);
						} else {
							var localSsource = localresult;
							var localSthis = this;
							// Label 0 selects the RunSevenArgumentSetupChecked branch in call, as
							// label 1 does for clause 3.
							int localSclosure = 0;
							localglobals = new object[(int) (1)];
							localglobals[0] = (object)(globals);
							retval = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) localSsource).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) localSthis, localSclosure, localglobals));
						};
					};
					break;
			}
			// Reached for every clause whose match failed; after a successful match retval keeps
			// the value set above.
			condition = System.Object.ReferenceEquals(localresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == true;
			if (condition) {
				// Example: clause 1 called with two arguments fails to match. If exp is
				// CallXOperator the result is the empty stream; if exp is a SymbolAtom that symbol
				// itself is returned; any other exp throws OutOfTheLanguageException carrying exp.
				condition = System.Object.ReferenceEquals(exp, SymbolRegistry.CallXOperator) == true;
				if (condition) {
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom == true;
					if (condition) {
						retval = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					};
				};
			};
			return retval;
		}
		/// <summary>
		/// Builds a new closure with the same clause over another environment. Passing null for
		/// globals has no effect because the constructor does not keep that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ClauseClosure(closureid, env, null);
		}
		/// <summary>
		/// Callback entry for the GenericInternalFunction built in apply. Label 1 comes from clause
		/// 3 and label 0 from clause 0; arg is one element of the match result and state[0] holds
		/// the Globals. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label) {
				case 1:
					// The adjoined environment is first written to the static
					// InternalFunction.addjoinresult. That field is shared across all instances
					// and is overwritten on each call here before being passed on.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retval = RunSevenArgumentSetup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:
					// Same adjoin-and-store step as label 1, feeding the clause 0 body instead.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retval = RunSevenArgumentSetupChecked(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return retval;
		}
		/// <summary>
		/// Requires args to be a one-element list; the element goes to CheckFunctorBody with an
		/// empty PairFrame that will collect bindings. An empty or longer list returns the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
				return CheckFunctorBody(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// When wfeFunctorCheckExpression returns null, exp did not pass the check against
			// VbSubDecl. A non-null result is cast to Compound, and its cdr, the operands after
			// the functor, is bound.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null) {
				return BindSevenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds exactly seven operands, in order, to Modifiers, Type, MethodName, Args, Imps,
			// Body and HandlesName, each cast to Flowable. The returned Frame is the match result
			// whose head apply adjoins. Any other operand count, such as six or eight, gives the
			// empty stream.
			if (exp.Length() == (int) (7)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Body of clause 3 and of the label 1 callback; env must already hold the seven bindings
		/// from BindSevenArguments. It works in three ordered steps. First it defines Controlname
		/// as GetComponentId applied to AmpId applied to MethodName, forced with forceAllSolutions
		/// and its value discarded. Next it rewrites Body in place. Last it builds the result,
		/// which reads the rewritten Body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSevenArgumentSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Replaces Body with Seq applied to the elements of
			// RubyEventWebBrowserTitleChangeParameterCorrection(ListItemC, Args), followed by the
			// elements of the old Body, since crossAppend joins the two lists. This must run
			// before the return below reads Body again.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventWebBrowserTitleChangeParameterCorrection).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The result is Seq of one term: ChangeRubyEventParamsToWfcEvents applied to two
			// terms. The first is a Segment of VbArg(FALSE, Constructor(ListItemA), NilOperand)
			// and VbArg(FALSE, Constructor(ListItemB), ListItemC). The second is a VbSubDecl
			// rebuilt from the seven bindings with the new Body. CachedListA and CachedListB are
			// built on first use and kept in static fields, so later calls reuse the same
			// Compound.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Clause 2 match: exactly two arguments, bound in order to EventParamName and Args, with
		/// the frame returned as the match result. Any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == (int) (2)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Passes straight through to ProcessTwoArgumentList with the same environment and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTwoArgumentSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ProcessTwoArgumentList(env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTwoArgumentList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the Args value is inspected, and it is matched as a segment.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segmentvals = env.lookupVariable(SymbolRegistry.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable interpretationresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Succeeds only when that head is a SegmentAtom whose value is a one-element list
			// holding a VbArg term with three operands. The resulting F1, Type1 and TextVariable
			// bindings are adjoined so that the lookup below can read TextVariable.
			if (ReferenceEquals((interpretationresult = EvaluateSegment(segmentvals, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) interpretationresult.getHead());
				// Returns Segment(Def(TextVariable, StringKeyword(),
				// DotKeyword(CallKeyword(IdKeyword(ListItemD), IdKeyword(NilOperand),
				// IdKeyword(ListItemE)), IdKeyword(ListItemF)))). Each one-element IdKeyword
				// argument list is cached in a static field on first use.
				return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.TextVariable).crossCons(env.lookupVariable(SymbolRegistry.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListD ?? (SymbolAtomTable.CachedListD = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemD, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListC ?? (SymbolAtomTable.CachedListC = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListE ?? (SymbolAtomTable.CachedListE = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListF ?? (SymbolAtomTable.CachedListF = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemF, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			} else {
				// A head that does not fit the pattern does not fail the clause: an empty
				// PairFrame is adjoined and Segment is applied to an empty list. Example: Args
				// holding a segment of two VbArg terms gives this empty Segment result, not the
				// empty stream.
				interpretationresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) interpretationresult.getHead());
				return env.lookupVariable(SymbolRegistry.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			};
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Values that are not a SegmentAtom return the empty stream; segmentValue is called
			// only after this type test.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return EvaluateSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).segmentValue(), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Same one-element check as EvaluateSingleArgument, here applied to the contents of the
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
				return CheckSecondFunctor(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same functor check as CheckFunctorBody, but against VbArg; a null result means no
			// match.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null) {
				return BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Binds exactly three operands, in order, to F1, Type1 and TextVariable; any other count
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == (int) (3)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TextVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
				// The element is bound to Exp without being inspected, and the Frame is returned
				// as the match result.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Body of clause 1. It first defines NewParam as NewKeyword(Constructor(ListItemB),
		/// ParamKeyword()), forced with forceAllSolutions. It then returns
		/// ChangeCalleventparams(Exp, NewParam). The definition must come first because the return
		/// looks NewParam up. CachedListB is the same static list that the seven-operand bodies
		/// use.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSymbolValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewParam, env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same one-element check as EvaluateSingleArgument, feeding the clause 0 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSevenArgumentsChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
				return CheckSevenArgumentFunctor(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Same VbSubDecl check as CheckFunctorBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSevenArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null) {
				return BindSevenArgumentsChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Makes the same bindings as BindSevenArguments, so both seven-operand bodies read the
		/// same seven names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArgumentsChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == (int) (7)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Body of clause 0 and of the label 0 callback. It takes the same three ordered steps as
		/// RunSevenArgumentSetup: define Controlname, rewrite Body, then build the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSevenArgumentSetupChecked(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// This is the only line that differs from RunSevenArgumentSetup: Body is rewritten
			// with RubyEventWebBrowserStatusTextChangeParameterCorrection instead of the
			// title-change correction.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventWebBrowserStatusTextChangeParameterCorrection).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Builds the same Seq, Segment and rebuilt VbSubDecl as RunSevenArgumentSetup, reading
			// the Body set on the previous line.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListB ?? (SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
}
