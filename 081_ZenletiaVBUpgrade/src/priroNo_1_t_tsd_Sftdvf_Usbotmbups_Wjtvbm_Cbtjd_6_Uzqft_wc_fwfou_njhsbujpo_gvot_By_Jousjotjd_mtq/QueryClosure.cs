/*
 * Rewrites Kablok s-expressions for Visual Basic declarations through four closures chosen by
 * closureid: 0 returns a new closure of id 1, 1 and 3 each take one VbSubDecl form, and 2 takes an
 * event parameter name and a segment of VbArg forms. Each closure's matcher threads a Frame
 * through addBinding and yields the frame on success or KStream.theEmptyStream on failure. Steps
 * that can yield several frames continue through GenericInternalFunction or GenericPromise
 * objects, and call dispatches on their labels. apply then adjoins a matched frame to the
 * closure's environment, and a template method reads the bound names through lookupVariable to
 * build the result.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	/// <summary>
	/// One class serves four closures: closureid, set in the constructor, decides in apply which
	/// argument pattern is matched and which template is built from the match.
	/// </summary>
	[Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for closure 3: succeeds only when args holds exactly one element, and
		/// passes that element on with an empty starting frame; nil or a longer list yields the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame; each successful step returns a frame extended
			// with one more binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a one-element list, that is not nil and with a nil tail. Example: (x)
			// passes, while () and (x y) fail.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateFunctorArgs(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that exp is a form headed by VbSubDecl; wfeFunctorCheckExpression gives null on a
		/// mismatch, otherwise the form as a Compound whose cdr holds the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the helper's result, so the cast below applies to the checked
			// form rather than to the raw input.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				// Only the operands (the cdr) are bound; the functor symbol itself is dropped.
				return BindSevenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the seven VbSubDecl operands by position: Modifiers, Type, MethodName, Args, Imps,
		/// Body, HandlesName. Any other count fails as a whole, so a partly filled frame is never
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length is checked before any car/cdr step, so each step below is known to have an
			// element. For example, six operands return the empty stream before anything is bound.
			if (exp.Length() == 7)
			{
				// Each addBinding returns the extended frame, which is reassigned to cframe; the
				// order of these calls fixes which operand each name receives.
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
				// The frame itself is returned as the result stream, standing for a single match.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Template for closure 3, run against an environment that already holds the seven bindings
		/// from BindSevenArguments. It first rewrites Body in that environment, then builds the
		/// output from the updated bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls RubyEventListViewAfterLabelEditParameterCorrection with (ListItemC, Args),
			// places its result ahead of the current Body elements via crossAppend, wraps the
			// whole list in Seq and stores it back as Body. forceAllSolutions makes these calls
			// run now, before the next statement reads Body.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventListViewAfterLabelEditParameterCorrection).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Builds Seq(ChangeRubyEventParamsToWfcEvents(Segment(VbArg(FALSE,
			// Constructor(ListItemA), NilOperand), VbArg(FALSE, Constructor(ListItemB),
			// ListItemC)), VbSubDecl(Modifiers, Type, MethodName, Args, Imps, Body,
			// HandlesName))). The rebuilt declaration reads Body after the setVariable above, so
			// swapping the two statements would emit the old body. CachedListA and CachedListB are
			// one-element lists built on first use and reused afterwards.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListA != null) ? SymbolAtomTable.CachedListA : SymbolAtomTable.CachedListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemA, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NilOperand).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply((SymbolAtomTable.CachedListB != null) ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemB, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemC).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry matcher for closure 2: requires exactly two arguments, bound as EventParamName and
		/// Args. Any other count gives the empty stream, and apply falls through to its no-match
		/// handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Delegates straight to EvaluateSegmentBody with the same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegmentBody(env, globals);
		}
		/// <summary>
		/// Template for closure 2. Reads the head of the bound Args value. When it is a segment of
		/// exactly two VbArg forms accepted by ExpandSegmentAtom, it emits two Def statements;
		/// otherwise it emits an empty Segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Args comes from the environment built by apply, not from a parameter, so this runs
			// correctly only after the frame from BindTwoArguments has been adjoined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_init = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// ExpandSegmentAtom starts from an empty frame, so the match frame holds only the
			// segment bindings. Only the first frame of that stream is used below.
			if (!((cframe_init = ExpandSegmentAtom(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the match frame makes F1, Cancel, F2 and Newstring visible to the
				// lookups in the template.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_init.getHead());
				// Builds Segment(Def(Cancel, Boolean(), Dot(Id(EventParamName), Id(ListItemD))),
				// Def(Newstring, StringKeyword(), Dot(Id(EventParamName), Id(ListItemE)))). F1 and
				// F2 are bound by the match but are not read here. CachedListD and CachedListE are
				// one-element lists created on first use.
				return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Cancel).crossCons(env.lookupVariable(SymbolRegistry.Boolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListD != null) ? SymbolAtomTable.CachedListD : SymbolAtomTable.CachedListD = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemD, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Newstring).crossCons(env.lookupVariable(SymbolRegistry.StringKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((SymbolAtomTable.CachedListE != null) ? SymbolAtomTable.CachedListE : SymbolAtomTable.CachedListE = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// With no match, an empty frame is adjoined and Segment is called with nil.
				// Closure 2 therefore returns whatever Segment yields for no arguments instead of
				// failing.
				cframe_init = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_init.getHead());
				return env.lookupVariable(SymbolRegistry.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom and matches the list returned by segmentValue; any other
		/// value, including a plain list, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ExpandSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first element as a VbArg whose type is an (Integer) form. For each resulting
		/// frame, it continues with the rest of the list through label 8 (ExpandFirstArgument). An
		/// empty segment fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The GenericInternalFunction stores the tail, env and globals; flatmap hands each
				// frame from ExpandFunctorHead back to call as arg.
				return ExpandFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second half of the segment match: the remaining list must hold exactly one element, so
		/// the whole segment must hold exactly two. Example: three VbArg forms leave a two-element
		/// tail here and fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExpandFunctorForm(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the second segment element to be a VbArg form, whose operands go to
		/// BindRestArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindRestArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the operands of the second VbArg. The first is bound as F2, the second must be a
		/// StringKeyword form with no operands, and exactly one more operand must follow (label 7,
		/// BindSingleArgument). Running out of operands at either step fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!atEnd)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!atEnd)
			{
				// CheckFunctorForm yields the frame or nothing; the flatmap then binds the last
				// operand from exp.cdr.
				return CheckFunctorForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Newstring to the sole remaining operand; zero operands, or two or more, fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Newstring, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a StringKeyword form with no operands of its own; EndOfArgumentList
		/// rejects any operand after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StringKeyword)) != null)
			{
				return EndOfArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through only when no operands are left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first segment element as a VbArg form and hands its operands to
		/// BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				// Operands only; the VbArg functor is not bound.
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the operands of the first VbArg. F1 gets the first, the second must be an
		/// Integer form with no operands, and exactly one more operand is then bound as Cancel
		/// through label 6 (BindSingleValue).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!atEnd)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!atEnd)
			{
				return CheckLabelForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Cancel to the last operand when exactly one remains; otherwise the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Cancel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires an Integer form; EndOfLabelList then rejects it if it carries any operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLabelForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Integer)) != null)
			{
				return EndOfLabelList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty tail keeps the frame; anything left over fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfLabelList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result of closure 0: a new QueryClosure with id 1 over the given environment, so calling
		/// closure 0 yields the closure that rewrites six-operand VbSubDecl forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateClosureBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return new QueryClosure(1, env, globals);
		}
		/// <summary>
		/// Entry matcher for closure 1: takes exactly one argument and matches it with
		/// EvaluateOperandStream, starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateOperandStream(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the argument as a declaration. For each resulting frame, label 4 adds EventDecl
		/// bound to the whole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_init = null;
			cframe_init = EvaluateFunctorOperand(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_forz = cframe_init;
			// exp is kept in the continuation state, so BindExpressionValue binds the original
			// argument and not just its operands.
			return temp_forz.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds EventDecl to the full expression carried in the continuation state; this step
		/// never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Requires a VbSubDecl form; its operands go to BindPairOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
			{
				return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first two operands as Modifiers and Type. The third must be a string atom that
		/// EvaluateStringOperand can split, and for each split label 3 binds the remaining
		/// operands. A list with fewer than three operands fails at the step where it runs out.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!atEnd)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!atEnd)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!atEnd)
			{
				// The continuation receives exp.cdr, the operands after the string.
				// BindTripleArguments requires exactly three of them, so the whole form must have
				// six operands.
				return EvaluateStringOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Args, Imps and Code by position; any count other than three fails before anything
		/// is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the string operand. For each split, label 2 binds SubName to the unsplit string
		/// atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_init = null;
			cframe_init = EvaluateStringAtom(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_forz = cframe_init;
			return temp_forz.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds SubName to the original string atom taken from the continuation state; this step
		/// always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SubName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Only StringAtom values are split. toCharList turns the text into a list of character
		/// atoms for the segment scan, and any other operand fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ScanCharSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with the prefix segment beginning and ending at the start of the list,
		/// so the prefix is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanCharSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanSegmentsLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position in turn as the end of the CompName prefix. A position counts only if
		/// the element there equals MarkerAtom and ScanMarkedSegments accepts the rest. Example
		/// with [x, M, y, M, z], M being the marker: the first M leaves [y, M, z], which fails
		/// because of the second M; the second M gives CompName [x, M, y] and EventName [z].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// iframe keeps the frame without the CompName binding, so the resumed scan can add its
			// own fresh segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_init = null;
			// sbind is bound into the frame first and then widened in place with setEnd as the
			// loop advances, so the binding always spans from iseg to the current position.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sbind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) sbind));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first accepted split is returned at once, and scanning of later positions is
				// placed in a GenericPromise (label 1) that interleave merges with it.
				if (!((cframe_init = SkipLeadingMarker(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_forz = cframe_init;
					return temp_forz.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{exp, iseg, iframe, env, globals}));
				}
				// Advance one element; the prefix now includes the element just rejected.
				exp = exp.cdr;
				sbind.setEnd(exp);
			}
			// After the loop exp is nil, so SkipLeadingMarker yields the empty stream: no position
			// gave a split.
			return SkipLeadingMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current element is the marker. The marker is dropped, and the
		/// rest becomes the EventName scan, starting with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SymbolAtomTable.MarkerAtom)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ScanMarkedSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventName to everything from iseg to the end of the list, provided none of those
		/// elements is MarkerAtom. Each element is tested with CheckSegmentTerminator; a marker
		/// stops the scan, and the non-nil tail then makes EndOfSegmentList fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanMarkedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe_init = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sbind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) sbind));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The test runs against iframe, which lacks the EventName binding. The frame
				// returned by the test only replaces iframe, while the result returned at the end
				// is cframe.
				if (!((cframe_init = CheckSegmentTerminator(exp.car, iframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single frame is absorbed and the loop continues in place; several frames
					// would each restart the scan through label 0 with the tail after this
					// element.
					if (cframe_init.isSingletonStream())
					{
						iframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe_init.getHead());
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_forz = cframe_init;
						return temp_forz.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// Here exp still points at a marker, so EndOfSegmentList returns the empty
					// stream.
					return EndOfSegmentList(exp, cframe, env, globals);
				}
				// Widen EventName to include the element just accepted.
				sbind.setEnd(exp);
			}
			// Reached only with exp nil, so the frame carrying EventName is returned.
			return EndOfSegmentList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverse of MatchMarkerAtom: the empty stream for a marker element, and the given frame
		/// for anything else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(MatchMarkerAtom(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// A nil tail means the whole list was consumed and the frame is the result; any remaining
		/// element fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Compares with equalp against SymbolAtomTable.MarkerAtom; on equality the frame is
		/// returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolAtomTable.MarkerAtom))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Template for closure 1, run against an environment holding Modifiers, Type, SubName,
		/// Args, Imps, Code, CompName, EventName and EventDecl. Three calls on the ExtenderManager
		/// value run for their effects, each forced with forceAllSolutions, and the method then
		/// returns the declaration rebuilt from six of those bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinTemplates(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ActivateExtender, obtained through MUtils.the_sexecuting on the ExtenderManager
			// value, receives (Helpers.ScClassRefStr(HelperItem), ExtenderString, TRUE).
			// CachedHelperList is built on first use and reused afterwards.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ActivateExtender, env.lookupVariable(SymbolRegistry.ExtenderManager)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScClassRefStr, env.lookupVariable(SymbolRegistry.Helpers)).apply((SymbolAtomTable.CachedHelperList != null) ? SymbolAtomTable.CachedHelperList : SymbolAtomTable.CachedHelperList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.HelperItem, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ExtenderString).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// AddExtraInitCode receives ExtenderString and a %call expression whose callee is
			// %dot(%dot(%this, %id(ExtenderString)), %id(IdItemA)) and whose arguments are
			// %dot(%this, %id(StringName(CompName))) and %true. CompName is the prefix split off
			// the string operand.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.AddExtraInitCode, env.lookupVariable(SymbolRegistry.ExtenderManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ExtenderString).crossCons(env.lookupVariable(SymbolRegistry.PercentCall).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentThis).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply((SymbolAtomTable.CachedExtenderList != null) ? SymbolAtomTable.CachedExtenderList : SymbolAtomTable.CachedExtenderList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ExtenderString, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply((SymbolAtomTable.CachedIdListA != null) ? SymbolAtomTable.CachedIdListA : SymbolAtomTable.CachedIdListA = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.IdItemA, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentParam).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentThis).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentTrue).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Same shape as the previous call, but with IdItemB, and the second argument is
			// StringAppend(StringName(CompName), SuffixString) instead of %true.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.AddExtraInitCode, env.lookupVariable(SymbolRegistry.ExtenderManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ExtenderString).crossCons(env.lookupVariable(SymbolRegistry.PercentCall).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentThis).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply((SymbolAtomTable.CachedExtenderList != null) ? SymbolAtomTable.CachedExtenderList : SymbolAtomTable.CachedExtenderList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ExtenderString, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply((SymbolAtomTable.CachedIdListB != null) ? SymbolAtomTable.CachedIdListB : SymbolAtomTable.CachedIdListB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.IdItemB, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentParam).apply(env.lookupVariable(SymbolRegistry.PercentDot).apply(env.lookupVariable(SymbolRegistry.PercentThis).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.PercentId).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.SuffixString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Rebuilds VbSubDecl(Modifiers, Type, SubName, Args, Imps, Code) in the operand order
			// that BindPairOperands and BindTripleArguments matched. SubName is the whole original
			// string atom, so the returned declaration carries the same six operands.
			return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.SubName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Code).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher: each GenericInternalFunction or GenericPromise created above
		/// carries a label and a state array, and is called back here with that label. For the
		/// flatmap labels arg is the next frame, and the state slots hold the values saved when the
		/// continuation was made, in the order of the array literal.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retNode = null;
			
			switch (label)
			{
			// Label 9 comes from apply in CallXOperator mode for closure 3. Each frame is adjoined
			// to the closure's own env, the result is stored in the static
			// InternalFunction.addjoinresult field, and ProcessJoinQuery runs with it.
			case 9:
				
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				retNode = ProcessJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			// Resumes the segment match after the first VbArg; state[0] is the rest of the
			// segment.
			case 8:
				
				retNode = ExpandFirstArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Binds Newstring from the operands left after the StringKeyword form.
			case 7:
				
				retNode = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Binds Cancel from the operands left after the Integer form.
			case 6:
				
				retNode = BindSingleValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Per-frame counterpart of label 9 for closure 1, running BuildJoinTemplates.
			case 5:
				
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				retNode = BuildJoinTemplates(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			// state[0] is the whole argument of closure 1, which is bound as EventDecl.
			case 4:
				
				retNode = BindExpressionValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// state[0] is the operand list after the string, matched as Args, Imps and Code.
			case 3:
				
				retNode = BindTripleArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// state[0] is the unsplit string atom, which is bound as SubName.
			case 2:
				
				retNode = BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Promise from ScanSegmentsLoop: state[0] is the position just accepted, so its cdr
			// resumes the scan one element later. state[2] is the frame from before CompName was
			// bound, and arg is not read.
			case 1:
				
				retNode = ScanSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			// Restarts ScanMarkedSegments for one of several frames; the EventName segment still
			// starts at state[1].
			case 0:
				
				retNode = ScanMarkedSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			// A label outside 0–9 leaves retNode null.
			return retNode;
		}
		/// <summary>
		/// Selects the behaviour in apply and is carried over by getcopy: 0 makes a closure of id
		/// 1, 1 and 3 rewrite VbSubDecl forms of six and seven operands, and 2 rewrites an event
		/// argument segment.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args, then the template on the environment extended
		/// with the match. exp acts as a mode flag. When it is CallXOperator, every frame is
		/// processed via flatmap and a failed match yields the empty stream. Otherwise only the
		/// first frame is used, and a failed match returns exp if it is a SymbolAtom or throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retNode = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameStream = null;
			switch (closureid)
			{
			// Closure 1: one VbSubDecl form of six operands whose third is a string containing
			// MarkerAtom.
			case 1: 
				
				frameStream = EvaluateArgumentList(args, env, globals);
				if (!(frameStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Outside CallXOperator mode, frames after the first are ignored.
					if (exp != SymbolRegistry.CallXOperator)
					{
						retNode = BuildJoinTemplates(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameStream.getHead()), globals);
					}
					else
					{
						retNode = frameStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{globals}));
					}
				}
				break;
			// Closure 3: one VbSubDecl form of exactly seven operands; no string split is
			// involved.
			case 3: 
				
				frameStream = EvaluateHead(args, env, globals);
				if (!(frameStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (exp != SymbolRegistry.CallXOperator)
					{
						retNode = ProcessJoinQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameStream.getHead()), globals);
					}
					else
					{
						retNode = frameStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{globals}));
					}
				}
				break;
			// Closure 2 has no CallXOperator branch: it always takes the first frame, and
			// BindTwoArguments yields at most one frame.
			case 2: 
				
				frameStream = BindTwoArguments(args, env, globals);
				if (!(frameStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					retNode = EvaluateSegmentStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameStream.getHead()), globals);
				}
				break;
			// Closure 0 accepts only an empty argument list and returns a new closure with id 1;
			// any argument sends it to the no-match handling below.
			case 0: 
				
				if (!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					frameStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retNode = CreateClosureBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameStream.getHead()), globals);
				}
				else
				{
					frameStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// No-match handling shared by all ids. A frameStream that stays null, for an id
			// outside 0–3, skips this block, and null is returned.
			if (frameStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
				{
					retNode = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Outside CallXOperator mode, a symbol passed as exp is returned unchanged as
					// the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						retNode = exp;
					}
					else
					{
						// Any other exp turns a failed match into an exception rather than an
						// empty result.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retNode;
		}
		/// <summary>
		/// A copy keeps closureid and uses the new environment; globals is passed as null, and the
		/// constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}
