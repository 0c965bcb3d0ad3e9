/*
 * Implements a closure whose integer id picks one of four statement patterns: print-stack-trace
 * (3), goto (2), gosub (1) and resume (0). apply first runs the matching Match method, which
 * checks the shape of the argument list and returns either a frame of bindings or the shared empty
 * stream. On success that frame is adjoined to the captured environment, and the paired Generate
 * method builds its result by looking up helper closures there and applying them to nested lists
 * built with crossCons. When the pattern does not match, the expression is returned unchanged,
 * replaced by the empty stream, or rejected. Resume generation defers two condition checks through
 * flatmap callbacks, which re-enter the closure through call with a label and a saved {env,
 * globals} state array.
 */
using System;
#pragma warning disable 219
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
	[Serializable]
	public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule body in apply: 0 resume, 1 gosub, 2 goto, 3 print stack trace; getcopy
		/// carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment reaches the base closure, which
		/// is why getcopy can pass null for it.
		/// </summary>
		public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		// Apply methods

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_42342 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv_42342 = null;
			// Each case follows the same steps: match the arguments against the captured
			// environment, and only if a frame came back, extend env with it so the Generate
			// method can look up the bound pattern variables alongside the helpers already in env.
			switch(this.closureid) 
			{
				case 3:
					newenv_42342 = this.MatchPrintStackTraceArgs(args, this.env, globals);
					// theEmptyStream is compared by reference; it is the no-match marker returned
					// by every Match method below.
					if (newenv_42342 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The head of the match result is cast to Frame and adjoined, so a binding
						// such as IdAtom becomes visible to lookupVariable inside
						// GeneratePrintStackTrace.
						result_42342 = this.GeneratePrintStackTrace(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv_42342.getHead()), globals);
					}
					break;
				case 2:
					newenv_42342 = this.MatchGotoArgs(args, this.env, globals);
					if (newenv_42342 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result_42342 = this.GenerateGoto(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv_42342.getHead()), globals);
					}
					break;
				case 1:
					newenv_42342 = this.MatchGosubArgs(args, this.env, globals);
					if (newenv_42342 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result_42342 = this.GenerateGosub(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv_42342.getHead()), globals);
					}
					break;
				case 0:
					newenv_42342 = this.MatchResumeArgs(args, this.env, globals);
					if (newenv_42342 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result_42342 = this.GenerateResume(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv_42342.getHead()), globals);
					}
					break;
			}
			// Fallback when the pattern failed: the call-operator atom yields the empty stream,
			// any other symbol is returned unchanged, and anything else is outside the language
			// and raises OutOfTheLanguageException.
			if (newenv_42342 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == VbStatementSymbols.CallxOperatorAtom)
				{
					result_42342 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result_42342 = exp;
				}
				else 
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// On a successful match this is the Generate result; it stays null only when closureid
			// is outside 0 to 3, because newenv then remains null and neither branch assigns it.
			return result_42342;
		}
        /// <summary>
        /// Accepts exactly one argument: the list must be non-empty and its tail nil. For (x) it
        /// returns a frame binding IdAtom to x; for () or (x y) it returns the empty stream, which
        /// apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrintStackTraceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_16491 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame_16491 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_16491.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.IdAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))))));
				return frame_16491;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GeneratePrintStackTrace(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Nesting from the inside out: ResRewrite is applied to the bound id, IdMarker to the
			// cached one-element list holding PrintStackTraceMethod, DotMarker to those two
			// results, and ParamMarker to an empty list. CallMarker then gets the dot result and
			// the parameter result. ReservedCompound3 is created on first use and reused by every
			// later call.
			return env.lookupVariable(VbStatementSymbols.CallMarker).apply(env.lookupVariable(VbStatementSymbols.DotMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.IdAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.IdMarker).apply(((((KnownAtoms.ReservedCompound3 == null) ? ((KnownAtoms.ReservedCompound3) = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownAtoms.PrintStackTraceMethod, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) : (KnownAtoms.ReservedCompound3)))
				as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ParamMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument shape as MatchPrintStackTraceArgs, but the single argument is bound to
		/// LabelAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_16485 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame_16485 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_16485.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.LabelAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))))));
				return frame_16485;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Converts the bound label through GetVarNameFromLabelAtom and passes that single result
		/// to GotoMarker; unlike gosub and resume, this path does not consult GenerateCsharpAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GenerateGoto(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbStatementSymbols.GotoMarker).apply(env.lookupVariable(VbStatementSymbols.GetVarNameFromLabelAtom).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Same shape as MatchGotoArgs: one argument, bound to LabelAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGosubArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_16478 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame_16478 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_16478.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.LabelAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))))));
				return frame_16478;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GenerateGosub(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When the head of GenerateCsharpAtom is FALSE, the raw label goes straight to
			// GosubMarker. Otherwise the result is a not-supported statement whose text is
			// StringAppendAtom applied to three parts: GoSubLabelPrefix, the label name from
			// GetLabelNameAtom, and CloseParen.
			return (env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbStatementSymbols.GosubMarker).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(VbStatementSymbols.GenerateNotSupportedStatementAtom).apply(env.lookupVariable(VbStatementSymbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.GoSubLabelPrefix)
				.crossCons(env.lookupVariable(VbStatementSymbols.GetLabelNameAtom).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.CloseParen)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_16467 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires exactly two arguments: the first is bound to LabelAtom and the second to
			// HasEwiPredicate, which GenerateResume later reads through CheckGenerateCsharp.
			if ((exp.Length() == 2))
			{
				frame_16467 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_16467.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.LabelAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))))));
				// Advances to the tail so the next binding reads the second element.
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				frame_16467 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_16467.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.HasEwiPredicate, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
				return frame_16467;
			}
			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GenerateResume(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition is evaluated lazily: GenerateCsharpAtom is flatmapped through call
			// label 1 (CheckGenerateCsharp), which consults HasEwiPredicate only when the first
			// value is FALSE. The head is FALSE only when both are FALSE. If GenerateCsharp and
			// HasEwi are both FALSE, ResumeMarker is applied to the rewritten label. If either is
			// true, the result is the not-supported text built from ResumeLabelPrefix, the label
			// name and CloseParen.
			return (env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 1, new System.Object[]{env,
				globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbStatementSymbols.ResumeMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(VbStatementSymbols.GenerateNotSupportedStatementAtom).apply(env.lookupVariable(VbStatementSymbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.ResumeLabelPrefix)
				.crossCons(env.lookupVariable(VbStatementSymbols.GetLabelNameAtom).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.CloseParen)
				.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}

		/// <summary>
		/// Callback for label 1. A symbolic value cannot be tested, so it throws; a non-FALSE value
		/// is returned as is, which short-circuits the test; FALSE defers to HasEwiPredicate
		/// through label 0 with the same env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGenerateCsharp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) return env.lookupVariable(VbStatementSymbols.HasEwiPredicate).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 0, new System.Object[]{env,
				globals}));
			else return arg;
		}

		/// <summary>
		/// Callback for label 0: rejects symbolic values and otherwise returns the value it was
		/// given, so FALSE stays FALSE and any other constant counts as true.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHasEwi(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else return arg;
		}

		/// <summary>
		/// Entry point for the GenericInternalFunction callbacks. The label is the one given when
		/// the function was built, and state holds env at index 0 and globals at index 1, matching
		/// the arrays built in GenerateResume and CheckGenerateCsharp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			switch(label) 
			{
				case 1:
					return CheckGenerateCsharp(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
				case 0:
					return CheckHasEwi(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
			}
			// Only labels 0 and 1 are created in this class; any other label gives null.
			return null;
		}

		/// <summary>
		/// Rebinds the same rule body to another environment. The id is kept so the copy dispatches
		/// to the same pattern, and globals is passed as null because the constructor does not use
		/// it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConditionalClosure(this.closureid, env, null);
		}
	}
}
