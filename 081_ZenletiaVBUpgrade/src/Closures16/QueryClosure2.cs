/*
 * Pattern-matching rewrite rules over parsed VB s-expressions, packaged as one closure atom whose
 * closureid picks one of four rules when apply is called. Ids 3 and 1 take an event parameter name
 * and an argument segment, match the segment's VbArg items into frames of bindings, and rebuild a
 * new segment of Def forms from those bindings. Ids 0 and 2 take one VbSubDecl, bind its seven
 * parts plus the whole declaration, and pass it to the function bound to GeneralEventCorrection.
 * Matchers return either a frame or KStream.theEmptyStream, and multi-step matches are chained by
 * flatmap with GenericInternalFunction continuations that come back through call by label. Matched
 * values are read back by lookupVariable in an environment extended with the matched frame.
 */
namespace Zenletia.VBUpgrade.Closures16 {
	/// <summary>
	/// Serializable closure whose behaviour is fixed at construction by closureid (0 to 3), which
	/// getcopy carries into copies. The env given to the constructor goes to the base class, and
	/// call and apply read the inherited env member when extending it with a matched frame.
	/// </summary>
	[System.Serializable]
	public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Matcher for closureid 3: requires exactly two arguments and returns a new frame binding
		/// EventParamName to the first and Args to the second, e.g. args (a b) give
		/// EventParamName=a and Args=b. Any other count, including zero, yields theEmptyStream,
		/// which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starting from PairFrame.nil means the returned frame holds just these two bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
			f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.EventParamName))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Args))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return f;
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 3; env must already hold the EventParamName and Args bindings from
		/// MatchColWidthChangeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ColWidthChangeParamBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (RewriteColWidthChangeParams(env, globals));
		}
		/// <summary>
		/// Rewrites the segment bound to Args. On a match it returns Segment applied to a
		/// two-element list: Def applied to (Row, IntegerP(), DefValueArg), then Def applied to
		/// (RowIsLast, IntegerP(), DefValueArg), with Row and RowIsLast taken from the matched
		/// VbArg items. The matched types under RowType and RowIsLastType are not used; both become
		/// IntegerP(). When the segment lacks exactly the two expected VbArg items, Segment is
		/// applied to no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteColWidthChangeParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The head of the value bound to Args is the expression matched below; matching starts
			// from the empty frame fourthcont.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp xk = env.lookupVariable(RuleSymbols.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nofoundtagflag; Zenletia.Kablok.Runtime.evaluator.environments.Frame fourthcont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of the match stream is read, through getHead; later frames are
			// not consulted.
			if ((nofoundtagflag = MatchColWidthChangeSegment(xk, fourthcont, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// Extending env with the frame makes Row and RowIsLast resolvable by lookupVariable in
			// the expression built next.
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nofoundtagflag.getHead())));
			// crossCons builds lists right to left: the innermost crossCons(nil) closes each Def's
			// argument list, and the outer crossCons puts the second Def before nil, so Segment
			// receives both Defs in source order.
			return ((env.lookupVariable(RuleSymbols.Segment))).apply(((env.lookupVariable(RuleSymbols.Def)))
			.apply(((env.lookupVariable(RuleSymbols.Row))).crossCons(((env.lookupVariable(RuleSymbols.IntegerP))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.DefValueArg)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null))
			, globals)
			.crossCons(((env.lookupVariable(RuleSymbols.Def)))
			.apply(((env.lookupVariable(RuleSymbols.RowIsLast))).crossCons(((env.lookupVariable(RuleSymbols.IntegerP))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
			.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.DefValueArg)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null))
			, globals)
			.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null))
			, globals);
			} else
			{
				nofoundtagflag = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nofoundtagflag.getHead())));
				// No match: Segment is applied to an empty Compound, so the result is whatever
				// Segment gives for no arguments rather than theEmptyStream.
				return ((env.lookupVariable(RuleSymbols.Segment))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom and matches the Compound list returned by segmentValue; any
		/// other expression kind yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
			return (MatchColWidthChangeSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).segmentValue(), cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first segment item as a row VbArg, then for the frames that match yields
		/// continues with label 4 in call, which hands the remaining items (exp.cdr) and that frame
		/// to MatchColWidthChangeRest. An empty list yields theEmptyStream, so the first item is
		/// required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return ((MatchRowArg(exp.car, cframe, env, globals))
			.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 4, new object[] { exp.cdr, env, globals })));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second step of the row-segment match: the rest must hold exactly one item, e.g. for
		/// segment (a b) the rest is (b) and b is matched as the RowIsLast VbArg. An empty rest or
		/// two or more remaining items give theEmptyStream, so the whole segment must have exactly
		/// two items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (MatchRowIsLastArg(exp.car, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks exp against the VbArg functor with WfeHelper.wfeFunctorCheckExpression, where
		/// null means mismatch; the parts after the first element are then matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRowIsLastArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.VbArg)))) != null) {
			return (MatchRowIsLastArgParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).cdr, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly three parts and adds them to the incoming frame in order: F2,
		/// RowIsLastType, RowIsLast. The incoming frame already carries the three bindings from
		/// MatchRowArgParts, so a successful segment match ends with six bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRowIsLastArgParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.F2))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.RowIsLastType))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.RowIsLast))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return cframe;
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same VbArg functor check as MatchRowIsLastArg, applied to the first segment item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRowArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.VbArg)))) != null) {
			return (MatchRowArgParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).cdr, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly three parts, e.g. parts (x t r) bind F1=x, RowType=t, Row=r; two or four
		/// parts give theEmptyStream and end the segment match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRowArgParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.F1))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.RowType))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Row))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return cframe;
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for closureid 2: accepts exactly one argument, the declaration, starting from an
		/// empty frame; zero or several arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceEventArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (MatchAdvanceEventSubDecl(exp.car, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches exp as a VbSubDecl, then through label 2 in call adds a SubDecl binding to the
		/// resulting frames; the captured exp is the one passed in here, not the value reassigned
		/// inside the functor check, so the full declaration is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tgh = null;
			tgh = (MatchAdvanceEventVbSubDecl(exp, cframe, env, globals));
			return ((tgh)
			.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 2, new object[] { exp, env, globals })));
		}
		/// <summary>
		/// Continuation for label 2: binds SubDecl to the declaration captured in the state array,
		/// on top of the seven part bindings already in cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAdvanceEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.SubDecl))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Requires the VbSubDecl functor; a null from wfeFunctorCheckExpression means the shape
		/// differs and theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceEventVbSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.VbSubDecl)))) != null) {
			return (MatchAdvanceEventSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).cdr, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly seven parts, bound in this fixed order: Modifiers, TypeKey, MethodName,
		/// Args, Imps, Body, HandlesName. A declaration with six or eight parts fails the whole
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceEventSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 7) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Modifiers))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.TypeKey))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.MethodName))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Args))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Imps))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Body))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.HandlesName))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return cframe;
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Result of rule 2: applies the function bound to GeneralEventCorrection to the
		/// two-element list (SpreadEventAdvanceParamCorrection, SubDecl), both looked up in env, so
		/// env must already contain the frame built by MatchAdvanceEventArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CorrectAdvanceEvent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env.lookupVariable(RuleSymbols.GeneralEventCorrection)))
			.apply(((env.lookupVariable(RuleSymbols.SpreadEventAdvanceParamCorrection)))
			.crossCons((((env.lookupVariable(RuleSymbols.SubDecl))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		/// <summary>
		/// Matcher for closureid 1, identical in shape to MatchColWidthChangeArgs: exactly two
		/// arguments bound to EventParamName and Args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
			f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.EventParamName))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Args))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return f;
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 1, delegating to RewriteAdvanceParams with env already extended by the
		/// argument frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceParamBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (RewriteAdvanceParams(env, globals));
		}
		/// <summary>
		/// Rewrites the Args segment holding one VbArg item into Segment applied to one Def, whose
		/// arguments are AdvanceNext, the result of BooleanP(), and DotKey applied to
		/// IdKey(EventParamName) and IdKey(IdKeyArg). The default value is thus built from the
		/// event parameter name bound by MatchAdvanceParamArgs, and the matched AdvanceNextType is
		/// replaced by BooleanP().
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteAdvanceParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp xk = env.lookupVariable(RuleSymbols.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nofoundtagflag; Zenletia.Kablok.Runtime.evaluator.environments.Frame fourthcont = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// As in the column-width rule, only the first match frame is read.
			if ((nofoundtagflag = MatchAdvanceSegment(xk, fourthcont, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nofoundtagflag.getHead())));
			// CompoundCache.IdKeyArgs is created on first use as the one-element list (IdKeyArg)
			// and reused by later calls; it is the argument list given to the second IdKey.
			return ((env.lookupVariable(RuleSymbols.Segment))).apply(((env.lookupVariable(RuleSymbols.Def)))
			.apply(((env.lookupVariable(RuleSymbols.AdvanceNext))).crossCons(((env.lookupVariable(RuleSymbols.BooleanP))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
			.crossCons(((env.lookupVariable(RuleSymbols.DotKey))).apply(((env.lookupVariable(RuleSymbols.IdKey))).apply(((env.lookupVariable(RuleSymbols.EventParamName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
			.crossCons(((env.lookupVariable(RuleSymbols.IdKey))).apply((CompoundCache.IdKeyArgs ?? (CompoundCache.IdKeyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.IdKeyArg)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
			.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
			.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
			.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
			} else
			{
				nofoundtagflag = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nofoundtagflag.getHead())));
				// No match: Segment is applied to an empty list, the same fallback as
				// RewriteColWidthChangeParams.
				return ((env.lookupVariable(RuleSymbols.Segment))).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom and matches its item list; anything else gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
			return (MatchAdvanceSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).segmentValue(), cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The advance segment must hold exactly one item, e.g. (a) matches but () and (a b) do
			// not.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (MatchAdvanceNextArg(exp.car, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// VbArg functor check for that single item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceNextArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.VbArg)))) != null) {
			return (MatchAdvanceNextArgParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).cdr, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly three parts, bound as F1, AdvanceNextType, AdvanceNext on the empty frame passed
		/// from RewriteAdvanceParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAdvanceNextArgParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.F1))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.AdvanceNextType))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.AdvanceNext))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return cframe;
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for closureid 0: exactly one argument, matched as a VbSubDecl the same way as
		/// MatchAdvanceEventArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeEventArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return (MatchColWidthChangeEventSubDecl(exp.car, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses label 0 as the continuation, so call routes the frames to
		/// BindColWidthChangeEventSubDecl rather than the advance variant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tgh = null;
			tgh = (MatchColWidthChangeEventVbSubDecl(exp, cframe, env, globals));
			return ((tgh)
			.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 0, new object[] { exp, env, globals })));
		}
		/// <summary>
		/// Continuation for label 0: adds SubDecl bound to the whole captured declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColWidthChangeEventSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.SubDecl))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// VbSubDecl functor check; null from the helper gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeEventVbSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.VbSubDecl)))) != null) {
			return (MatchColWidthChangeEventSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).cdr, cframe, env, globals));
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Seven parts in the same order as MatchAdvanceEventSubDeclParts; any other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColWidthChangeEventSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 7) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Modifiers))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.TypeKey))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.MethodName))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Args))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Imps))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.Body))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RuleSymbols.HandlesName))
			, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp = exp.cdr;
			return cframe;
			} else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Result of rule 0: GeneralEventCorrection applied to
		/// (SpreadEventColWidthChangeParamCorrection, SubDecl), differing from CorrectAdvanceEvent
		/// only in the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CorrectColWidthChangeEvent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((env.lookupVariable(RuleSymbols.GeneralEventCorrection)))
			.apply(((env.lookupVariable(RuleSymbols.SpreadEventColWidthChangeParamCorrection)))
			.crossCons((((env.lookupVariable(RuleSymbols.SubDecl))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		/// <summary>
		/// Dispatch for the GenericInternalFunction continuations created in this class: label
		/// selects the step, state is the object array captured when the continuation was made, and
		/// arg is the element handed in by flatmap. An unlisted label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label) {
				// Label 4 from MatchColWidthChangeSegmentItems: state is {remaining items, env,
				// globals} and arg is the frame from the first item.
				case 4:
					retval = (MatchColWidthChangeRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))));
					break;
				// Label 3 from apply with closureid 2 under CallXOperator: state holds just
				// globals, so the environment is the inherited env extended with the head of arg.
				case 3:
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult and read back on the next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					retval = (CorrectAdvanceEvent(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))));
					break;
				// Label 2: state is {declaration, env, globals}; arg is a frame holding the seven
				// parts.
				case 2:
					retval = (BindAdvanceEventSubDecl(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))));
					break;
				// Label 1 mirrors label 3 for closureid 0, ending in CorrectColWidthChangeEvent.
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					retval = (CorrectColWidthChangeEvent(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))));
					break;
				// Label 0: SubDecl binding for the column-width event match.
				case 0:
					retval = (BindColWidthChangeEventSubDecl(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))));
					break;
			}
			return retval;
		}
		/// <summary>
		/// Rule selector read by apply; values 0 to 3 pick a rule, and getcopy passes it to the new
		/// instance.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// cid becomes closureid; env goes to the base constructor.
		/// </summary>
		public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. exp is compared with
		/// RuleSymbols.CallXOperator: for rules 0 and 2 that decides between one result from the
		/// first match frame and a flatmapped stream over the frames, and on a failed match it
		/// decides between theEmptyStream and returning exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchflag = null;
			// Rule 3: on a match, the body runs with env extended by the first frame; exp is not
			// consulted.
			if (closureid==3) {
				matchflag = MatchColWidthChangeArgs(args, env, globals);
				if (matchflag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					retval = ColWidthChangeParamBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchflag.getHead()))), globals);
				}
			} else 
			if (closureid==2) {
				matchflag = MatchAdvanceEventArgs(args, env, globals);
				if (matchflag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Without CallXOperator, the first matched frame is corrected and the result
					// returned directly.
					if (exp != RuleSymbols.CallXOperator) {
						retval = CorrectAdvanceEvent(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchflag.getHead()))), globals);
					} else {
						// With CallXOperator, the frames in matchflag are corrected through label
						// 3, giving a stream of results.
						retval = (matchflag)
						.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 3, new object[] { globals }));
					}
				}
			} else 
			if (closureid==1) {
				// Rule 1 follows rule 3's pattern, with the advance-parameter matcher and body.
				matchflag = MatchAdvanceParamArgs(args, env, globals);
				if (matchflag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					retval = AdvanceParamBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchflag.getHead()))), globals);
				}
			} else 
			if (closureid==0) {
				// Rule 0 follows rule 2's pattern, with label 1 instead of 3 and the column-width
				// correction.
				matchflag = MatchColWidthChangeEventArgs(args, env, globals);
				if (matchflag != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != RuleSymbols.CallXOperator) {
						retval = CorrectColWidthChangeEvent(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchflag.getHead()))), globals);
					} else {
						retval = (matchflag)
						.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this), 1, new object[] { globals }));
					}
				}
			}
			// Reached for any rule whose matcher gave theEmptyStream. A closureid outside 0 to 3
			// leaves matchflag null, so this block is skipped and null is returned.
			if (matchflag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// Under CallXOperator a failed match yields theEmptyStream, so a stream consumer sees
			// no results.
			if (exp == RuleSymbols.CallXOperator) {
			retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
			// Otherwise a symbol exp is returned unchanged; any other non-matching exp raises
			// OutOfTheLanguageException carrying exp.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
			retval = exp;
			} else 
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			}
			return retval;
		}
		/// <summary>
		/// Copies keep closureid but take the supplied env; globals is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new QueryClosure2(closureid, env, null);
		}
	}
}
