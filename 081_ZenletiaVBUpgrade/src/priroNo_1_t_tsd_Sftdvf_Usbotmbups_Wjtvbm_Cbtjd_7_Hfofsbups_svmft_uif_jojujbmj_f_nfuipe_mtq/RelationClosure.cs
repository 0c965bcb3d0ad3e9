/*
 * Implements a rewrite-rule closure for the Kablok runtime whose integer id picks one of five
 * rules. Each rule pattern-matches its single argument into a binding frame, adjoins that frame to
 * the closure's environment, and builds a result by calling functions looked up there, such as
 * GetPropString2, Segment and MapSegment. apply runs the matcher for the id and then either
 * evaluates the rule body on the first matching frame or, when exp is CallXOperator, flatmaps
 * every frame through a GenericInternalFunction that re-enters call with the id as label and the
 * globals in state[0]. A failed match returns exp unchanged if it is a symbol, throws otherwise,
 * or yields the empty stream under CallXOperator. Rule 3 creates rule-4 closures at run time to
 * handle each element of a rest segment.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
	/// <summary>
	/// Serializable closure atom whose rule is chosen by closureid and whose bindings come from the
	/// env inherited from ClosureAtom.
	/// </summary>
	[System.Serializable]
	public class RelationClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule selector read by apply (0 to 4) and reused as the label for stream callbacks; call
		/// handles labels 0 to 3 only.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; each rule body receives globals from apply or from
		/// call's state array instead.
		/// </summary>
		public RelationClosure (int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Re-entry point for GenericInternalFunction during a flatmap: arg's head is one match
		/// frame and state[0] holds the Globals captured in apply. The label equals the closureid
		/// that built the callback, so label 2 runs the assignment body, and so on.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable vResult = null;
			switch (label) {
				case 3:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult before use, so that field holds whichever
					// environment this method adjoined last.
					InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
					vResult = MapRest (InternalFunction.addjoinresult, (Globals)state [0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
					vResult = AssignPropString (InternalFunction.addjoinresult, (Globals)state [0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
					vResult = ValInArrayPropString (InternalFunction.addjoinresult, (Globals)state [0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
					vResult = CallPropString (InternalFunction.addjoinresult, (Globals)state [0]);
					break;
			}
			// A label outside 0 to 3 matches no case and returns null.
			return vResult;
		}
		/// <summary>
		/// exp is the form being rewritten; comparing it by reference to
		/// SymbolCatalog.CallXOperator chooses between the single-result path and the stream path.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable vResult = null;
			Flowable evargs = null;
			switch (this.closureid) {
				// Rule 4 has no stream path: it always takes the first frame, and call has no
				// label 4 to re-enter.
				case 4:
					evargs = this.MatchSingleArg (args, this.env, globals);
					// Matchers signal failure by returning the empty stream object itself, so an
					// identity comparison is enough.
					if (evargs != KStream.theEmptyStream) {
						vResult = ElementPropString (this.env.adjoin ((Frame)evargs.getHead ()), globals);
					}
					break;
				case 3:
					evargs = this.MatchRestArgs (args, this.env, globals);
					if (evargs != KStream.theEmptyStream) {
						// Outside CallXOperator only the first match frame is evaluated.
						if (exp != SymbolCatalog.CallXOperator) {
							vResult = MapRest (this.env.adjoin ((Frame)evargs.getHead ()), globals);
						} else {
							// Under CallXOperator each frame is passed through call with label 3
							// and flatmap joins the results into one stream.
							vResult = evargs.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, new object[] { globals }));
						}
					}
					break;
				case 2:
					evargs = this.MatchAssignArgs (args, this.env, globals);
					if (evargs != KStream.theEmptyStream) {
						if (exp != SymbolCatalog.CallXOperator) {
							vResult = AssignPropString (this.env.adjoin ((Frame)evargs.getHead ()), globals);
						} else {
							vResult = evargs.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 2, new object[] { globals }));
						}
					}
					break;
				case 1:
					evargs = this.MatchValInArrayArgs (args, this.env, globals);
					if (evargs != KStream.theEmptyStream) {
						if (exp != SymbolCatalog.CallXOperator) {
							vResult = ValInArrayPropString (this.env.adjoin ((Frame)evargs.getHead ()), globals);
						} else {
							vResult = evargs.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, new object[] { globals }));
						}
					}
					break;
				case 0:
					evargs = this.MatchCallArgs (args, this.env, globals);
					if (evargs != KStream.theEmptyStream) {
						if (exp != SymbolCatalog.CallXOperator) {
							vResult = CallPropString (this.env.adjoin ((Frame)evargs.getHead ()), globals);
						} else {
							vResult = evargs.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object[] { globals }));
						}
					}
					break;
			}
			// Runs after the switch for every rule whose matcher failed.
			if (evargs == KStream.theEmptyStream) {
				if (exp != SymbolCatalog.CallXOperator) {
					// Non-matching symbols pass through as themselves; any other non-matching form
					// is outside the handled language and raises OutOfTheLanguageException.
					if (!(exp is SymbolAtom)) {
						throw new OutOfTheLanguageException (exp);
					} else {
						vResult = exp;
					}
				} else {
					// In stream mode a failed match contributes no results.
					vResult = KStream.theEmptyStream;
				}
			}
			return vResult;
		}
		/// <summary>
		/// Rebinds the same rule id to a new environment; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq.RelationClosure (this.closureid, env, null);
		}
		/// <summary>
		/// Rule 3 matcher: succeeds only when args has exactly one element, e.g. (s) but not () or
		/// (s t).
		/// </summary>
		public Flowable MatchRestArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty PairFrame.nil, so each successful match yields a
			// fresh frame.
			Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchRestSegment (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRestSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The sole argument must already be a SegmentAtom; its elements are unwrapped and
			// rebound.
			if (exp is SegmentAtom) {
				return this.MatchRestElements (((Sexp)(SegmentAtom)exp).segmentValue (), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRestElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list is passed both as the remaining elements and as iseg; BindRest does not
			// read iseg and binds the whole list.
			return this.BindRest (exp, exp, cframe, env, globals);
		}
		public Flowable BindRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to a new SegmentAtom over the whole element list, so a segment of (a b
			// c) gives Rest = segment (a b c).
			cframe = cframe.addBinding (new Binding (
				    SymbolCatalog.Rest,
				    (SegmentAtom)new SegmentAtom (
					    exp,
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Rule 3 body: calls the function bound to MapSegment with two arguments, a new rule-4
		/// closure over this environment and the value of Rest. Each rule-4 application binds X to
		/// one argument and returns GetPropString2 of it, so for Rest = (a b) the mapper is handed
		/// a closure that turns a into GetPropString2(a).
		/// </summary>
		public Flowable MapRest (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (SymbolCatalog.MapSegment).apply (
				    new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq.RelationClosure (
					    4,
					    env,
					    globals)
				    .crossCons (
					    env.lookupVariable (SymbolCatalog.Rest)
				    .crossCons (
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 4 matcher: binds X to the sole argument with no shape check; any argument count
		/// other than one fails.
		/// </summary>
		public Flowable MatchSingleArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding (new Binding (
					    SymbolCatalog.X,
					    (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 4 body: applies GetPropString2 to the one-element list (X), with exp null.
		/// </summary>
		public Flowable ElementPropString (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (SymbolCatalog.GetPropString2).apply (
				    env.lookupVariable (SymbolCatalog.X)
				    .crossCons (
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Rule 2 matcher: one argument, which must be an Assign form.
		/// </summary>
		public Flowable MatchAssignArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchAssign (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAssign (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns the form when its functor is Assign, or null
			// otherwise; the operands are the tail after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolCatalog.Assign)) != null) {
				return this.BindAssignOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindAssignOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required; (Assign l r) binds Left to l and leaves r
			// unbound, so the right-hand side plays no part in the result.
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (
					    SymbolCatalog.Left,
					    (Flowable)exp.car));
				// These steps advance the local list past both operands; the returned frame does
				// not depend on them.
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2 body: the result is GetPropString2 applied to the left operand only.
		/// </summary>
		public Flowable AssignPropString (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (SymbolCatalog.GetPropString2).apply (
				    env.lookupVariable (SymbolCatalog.Left)
				    .crossCons (
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Rule 1 matcher: one argument, which must be a ValInArray form.
		/// </summary>
		public Flowable MatchValInArrayArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchValInArray (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValInArray (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolCatalog.ValInArray)) != null) {
				return this.BindValInArrayOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindValInArrayOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least one operand is needed: the first becomes X and the rest, possibly empty,
			// become Params.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding (new Binding (
					    SymbolCatalog.X,
					    (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// The tail is passed both as the remaining list and as the segment start; Params takes
			// all of it.
			return this.BindValInArrayParams (exp, exp, cframe, env, globals);
		}
		public Flowable BindValInArrayParams (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (
				    SymbolCatalog.Params,
				    (SegmentAtom)new SegmentAtom (
					    exp,
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Rule 1 body: builds the four-element list (GetPropString2(X), OpenBracketAtom,
		/// GetPropString2(Params), CloseBracketAtom) and passes it to the function bound to
		/// Segment. For (ValInArray a i j), X is a and Params is the segment (i j), so the bracket
		/// atoms sit on either side of the result for (i j), after the result for a.
		/// </summary>
		public Flowable ValInArrayPropString (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (SymbolCatalog.Segment).apply (
					env.lookupVariable (SymbolCatalog.GetPropString2).apply (
						env.lookupVariable (SymbolCatalog.X)
				    .crossCons (
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
				    .crossCons (
						((Sexp)TokenTable.OpenBracketAtom)
				    .crossCons (
						env.lookupVariable (SymbolCatalog.GetPropString2).apply (
							env.lookupVariable (SymbolCatalog.Params)
					    .crossCons (
						    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
					    .crossCons (
							((Sexp)TokenTable.CloseBracketAtom)
					    .crossCons (
						    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Rule 0 matcher: one argument, which must be a CallMarker form, with the same X and
		/// Params split as rule 1.
		/// </summary>
		public Flowable MatchCallArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchCall (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolCatalog.CallMarker)) != null) {
				return this.BindCallOperands (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindCallOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty operand list fails the match, so (CallMarker) alone yields the empty
			// stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding (new Binding (
					    SymbolCatalog.X,
					    (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return this.BindCallParams (exp, exp, cframe, env, globals);
		}
		public Flowable BindCallParams (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Params is bound to the operands after the first, e.g. (CallMarker f a b) gives X = f
			// and Params = segment (a b).
			cframe = cframe.addBinding (new Binding (
				    SymbolCatalog.Params,
				    (SegmentAtom)new SegmentAtom (
					    exp,
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Rule 0 body: applies GetPropString2 to X alone; Params is bound by the matcher but not
		/// read here.
		/// </summary>
		public Flowable CallPropString (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (SymbolCatalog.GetPropString2).apply (
				    env.lookupVariable (SymbolCatalog.X)
				    .crossCons (
					    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
}
