/*
 * Runs five rule bodies of a pattern-matching runtime in one closure class, and closureid picks
 * which body apply runs. Id 0 combines IsEqual and IsFromUserLibrary tests on an item's ancestor
 * type. Id 1 resolves an item to a type name. Id 2 appends an Epair entry to
 * UserControlEventsSymbol. Id 3 looks up a user control's events and maps each one through an id 4
 * closure that rebuilds it as an Epair of event name and parameters. Each body binds its arguments
 * into a frame, adjoins that frame to the captured environment, and then runs matchers that return
 * a frame of bindings or theEmptyStream; steps pass values to each other only through environment
 * variables, so the order of defines and sets matters, and multi-solution steps re-enter through
 * call by numeric label.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	[Serializable()]
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument binder for closure id 3. It accepts only a one-element argument list and binds
		/// UserControlNameSymbol to that element. An empty list, or a list with a second element,
		/// gives theEmptyStream, which apply treats as a failed binding and hands to its fallback
		/// on exp. For example, args (A) gives a frame with one binding, and args (A B) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Read with its two negations, the test proceeds only when exp is non-empty and
			// exp.cdr is nil, that is, exactly one argument; the same test guards every
			// one-argument matcher in this class.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.UserControlNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure id 3, run after UserControlNameSymbol is bound. It first defines
		/// MhtUserControlEventsSymbol as GethashMultiple called with three arguments: StringAppend
		/// of the control name and the cached constant z1207307, the control name itself, and the
		/// value of UserTypesSymbol. forceAllSolutions drives the define, so the variable exists
		/// before the IsNull lookup on the following line reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.MhtUserControlEventsSymbol, env.lookupVariable(SymbolRegistry.GethashMultipleSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.UserControlNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.z1207307).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.UserControlNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.UserTypesSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// The IsNull answer's head is compared with Globals.FALSE by reference. Only that
			// exact object sends control on to EvaluateAlternative. Any other answer returns
			// Segment applied to an empty argument list, so a missing lookup ends closure id 3
			// here.
			return (object)env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.MhtUserControlEventsSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?EvaluateAlternative(env, globals):env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Second stage of closure id 3. It defines SegUserControlEventsSymbol by sending
		/// ToSegmentSymbol through MUtils.the_sexecuting to the MhtUserControlEvents value and
		/// applying the result with no arguments. It depends on EvaluateConditional having defined
		/// MhtUserControlEventsSymbol in this same environment first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.SegUserControlEventsSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ToSegmentSymbol, env.lookupVariable(SymbolRegistry.MhtUserControlEventsSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// This uses the same reference test against Globals.FALSE. When IsEmptySegment answers
			// FALSE, the segment has entries and ApplyConsequent runs. Otherwise the result is
			// Segment applied to no arguments, so no iteration takes place.
			return (object)env.lookupVariable(SymbolRegistry.IsEmptySegmentSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegUserControlEventsSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?ApplyConsequent(env, globals):env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Final stage of closure id 3. It stores SegmentLength of SegUserControlEventsSymbol in
		/// SegmentLengthUcSymbol. Then it defines SegmentResultSymbol as SegmentIterate called with
		/// a new RuleClosure of id 4 that captures this env, the cached constant m206686, and that
		/// length. The id 4 closure reads SegUserControlEventsSymbol through the captured env, so
		/// that variable must be defined before the closure is used. MatchPattern subtracts the
		/// same m206686 from each index it gets, so both uses must keep the same constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsequent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.SegmentLengthUcSymbol, env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegUserControlEventsSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.SegmentResultSymbol, env.lookupVariable(SymbolRegistry.SegmentIterateSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new RuleClosure((int) 4, env, globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.m206686).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegmentLengthUcSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Overwrites SegmentResultSymbol with SegmentMinus of the iteration result and a
			// segment whose only element is nil. Nil is what ExpandMatch returns for an event that
			// does not match its shape. The value of setVariable is what closure id 3 returns.
			// z1206551 is built as Compound(nil, nil) the first time it is needed and reused after
			// that.
			return env.setVariable(SymbolRegistry.SegmentResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegmentMinusSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegmentResultSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegmentSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.z1206551 != null?priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.z1206551:(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.z1206551 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Argument binder for closure id 4, which ApplyConsequent creates and passes to
		/// SegmentIterate. It follows the same one-argument rule as BindSingleTest and binds
		/// IndexTagSymbol to the single argument; any other count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IndexTagSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure id 4. It only forwards to MatchPattern, using an environment that
		/// already holds IndexTagSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatching(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPattern(env, globals);
		}
		
		/// <summary>
		/// Defines CurrentEventSymbol as SegmentRef called with the index first and the segment
		/// second. The index is IndexTag minus the cached m206686, and the segment is
		/// SegUserControlEventsSymbol, taken from the environment captured when ApplyConsequent
		/// built this closure. forceAllSolutions makes the define take effect before ExpandMatch
		/// looks the variable up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.CurrentEventSymbol, env.lookupVariable(SymbolRegistry.SegmentRefSymbol).apply(env.lookupVariable(SymbolRegistry.MinusSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IndexTagSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.m206686).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegUserControlEventsSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return ExpandMatch(env, globals);
		}
		
		/// <summary>
		/// Matches the current event against one nested shape, built by the chain starting at
		/// MatchListAtom. The event must be a list whose first element is the event name and whose
		/// remainder is a segment of one Epair term. That term has two arguments, and the second is
		/// a segment of one inner Epair term. The inner term's second argument is a FunType term
		/// with exactly two arguments. A match binds EventName, TypeName, ReturnType and
		/// ParamsSegment, and the result is Epair of EventName and ParamsSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.CurrentEventSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A non-empty match result is a frame. Adjoining its head makes EventNameSymbol and
			// ParamsSegmentSymbol visible to the Epair call below.
			if ((matchresult = MatchListAtom(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.EpairSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.EventNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ParamsSegmentSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// On failure the result is nil, the same value ApplyConsequent later removes with
				// SegmentMinus.
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Only a ListAtom can match. Its expanded content is then matched element by element, and
		/// any other kind of value yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)
			{
				return MatchListItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first element to EventNameSymbol and requires at least one element after it,
		/// so lists with zero or one element fail. For example, (E) fails at the second check,
		/// while (E S) passes S onward through withEndingAtomToKons.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!predicate)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!predicate)
			{
				return MatchTail(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pass-through to MatchSegmentTail. The frame holding EventName moves along unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The converted remainder must be a SegmentAtom. Its segmentValue is the list that
		/// MatchSegmentSingle checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The segment must hold exactly one element, and that element is then checked for an Epair
		/// head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchFunctorCall(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression counts as no match. Otherwise the returned
		/// expression is cast to Compound, and its cdr, the term's argument list, goes to
		/// MatchRestItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
			{
				return MatchRestItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments. The first is skipped without a binding, and the second
		/// goes to MatchRestSegment. For example, arguments (A S) pass S on, while (A) fails at the
		/// second check and (A S T) fails because S is not last.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!predicate)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True when nothing follows the skipped argument or more than one element remains, and
			// either case fails the match.
			predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!predicate)
			{
				return MatchRestSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The second argument of the outer Epair must itself be a SegmentAtom. MatchRestSingle
		/// then requires its value to hold exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchRestSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchRestFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That single element must again be a term headed by EpairSymbol, checked the same way as
		/// the outer one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
			{
				return MatchSecondItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the inner Epair's first argument to TypeNameSymbol and requires exactly one more
		/// argument. That argument must be a FunType term, which MatchThirdFunctor checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!predicate)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!predicate)
			{
				return MatchThirdFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The inner Epair's last argument must be headed by FunTypeSymbol, and its argument list
		/// goes to MatchTwoItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FunTypeSymbol)) != null)
			{
				return MatchTwoItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Length() decides the match, and any count other than two fails. The two arguments are
		/// bound in order to ReturnTypeSymbol and ParamsSegmentSymbol. ExpandMatch later reads only
		/// ParamsSegmentSymbol and EventNameSymbol from this frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ReturnTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ParamsSegmentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closure id 2. It requires exactly two arguments and binds them in
		/// order to UserControlNameKeySymbol and EventNameSymbol. Any other count gives
		/// theEmptyStream, and apply then falls back on exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.UserControlNameKeySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure id 2. It builds Epair of the key and String applied to the EventName
		/// value spliced in with crossAppend, then wraps that pair in a one-element Segment. It
		/// sets UserControlEventsSymbol to Segment of the old value's elements followed by the new
		/// segment's elements. crossAppend splices a value's elements into the argument list, while
		/// crossCons adds the value as one element. The result of setVariable is what this closure
		/// returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolRegistry.UserControlEventsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.UserControlEventsSymbol)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.SegmentSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.EpairSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.UserControlNameKeySymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.StringSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.EventNameSymbol)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Argument binder for closure id 1. It follows the one-argument rule and binds ItemSymbol
		/// to the sole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ItemSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure id 1. TypeSymbol is defined as nil in this environment and then set to
		/// ResolveBinding's result. The set therefore updates the binding created just before it,
		/// and ResolveBody then reads TypeSymbol back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			env.setVariable(SymbolRegistry.TypeSymbol, ResolveBinding(env, globals)).forceAllSolutions();
			return ResolveBody(env, globals);
		}
		
		/// <summary>
		/// If TypeSymbol's value is a TypeAmp term with exactly one argument, the result is that
		/// argument, bound as TypeNameSymbol. Otherwise the result is the cached constant z1207275,
		/// the same constant ApplyRule compares against in its IsEqual test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((matchresult = MatchSingleExpr(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.TypeNameSymbol);
			}
			else
			{
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.z1207275;
			}
		}
		
		/// <summary>
		/// TypeSymbol's head must be headed by TypeAmpSymbol, and MatchExprTail then checks its
		/// argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
			{
				return MatchExprTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the one-argument rule and binds TypeNameSymbol to the single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExprTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries patterns on Item's head in a fixed order. A one-argument TypeAmp term sends
		/// TypeName through IdAmp, then GetOnlyType, then ReduceTypeDots. A two-argument TypeDot
		/// term sends only its second argument, TypeName, through GetOnlyType and ReduceTypeDots.
		/// Any other value sends the whole Item through GetOnlyType and ReduceTypeDots. For
		/// example, an Item of the form TypeDot L N resolves to ReduceTypeDots of GetOnlyType of N.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.ItemSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((matchresult = MatchFunctorSingle(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.ReduceTypeDotsSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GetOnlyTypeSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdAmpSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.TypeNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				if ((matchresult = MatchFunctorArgs(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
					return env.lookupVariable(SymbolRegistry.ReduceTypeDotsSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GetOnlyTypeSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.TypeNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				else
				{
					matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
					return env.lookupVariable(SymbolRegistry.ReduceTypeDotsSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GetOnlyTypeSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ItemSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
			}
		}
		
		/// <summary>
		/// Checks for a TypeDotSymbol head, and MatchTwoArgs then handles its argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeDotSymbol)) != null)
			{
				return MatchTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds them in order to TypeLibSymbol and
		/// TypeNameSymbol. Any other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeLibSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for a TypeAmpSymbol head, and MatchSingleArg then requires exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
			{
				return MatchSingleArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the one-argument rule and binds TypeNameSymbol to the only argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closure id 0. It uses the same one-argument rule as BindOneItem and
		/// binds ItemSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ItemSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure id 0. TypeSymbol is defined as nil and then set to ResolveOutcome's
		/// result. AncestorTypeSymbol is then defined from BuildSegments, which reads TypeSymbol,
		/// so these steps must keep this order. AncestorFullNameSymbol becomes the symbol table's
		/// GetCompleteName of the ancestor type when IsNull of that type answers FALSE, and the
		/// cached constant z1206469 otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			env.setVariable(SymbolRegistry.TypeSymbol, ResolveOutcome(env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.AncestorTypeSymbol, BuildSegments(env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.AncestorFullNameSymbol, (object) env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.AncestorTypeSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.AncestorTypeSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals):priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.z1206469)).forceAllSolutions();
			// First test of two: IsEqual of AncestorFullName and the cached z1207275.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapresult = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IsEqualSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.AncestorFullNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.z1207275).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Each solution of the first test goes through call with label 5, which runs
			// ReduceConditional with the env and globals stored in state. That step keeps a
			// non-false answer or computes the second test.
			return mapresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 5, new object[] { env, globals}));
		}
		
		/// <summary>
		/// Continuation for label 5. A symbolic answer cannot be decided here and raises
		/// UnknownErrorException. A non-false answer is returned unchanged. On Globals.FALSE the
		/// second test runs, so the outcome is: the first answer if it is not FALSE; else FALSE if
		/// AncestorFullName does not equal m207274; else the IsFromUserLibrary answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool predicate = !arg.symbolicP();
			if (!predicate)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			predicate = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!predicate)
			{
				// The conditional on the FALSE reference chooses between Globals.FALSE and the
				// IsFromUserLibrary call. GetCompleteName of TypeSymbol and the library check
				// therefore run only after the m207274 comparison succeeds.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapresult = (object) env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.AncestorFullNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.m207274).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(SymbolRegistry.IsFromUserLibrarySymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.TypeSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				// Each solution of the second test passes through label 4, which rejects symbolic
				// answers.
				return mapresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 4, new object[] { env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Continuation for label 4. It raises the same error as ReduceConditional for symbolic
		/// answers and otherwise returns its argument; both branches give back the value they were
		/// given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool predicate = !arg.symbolicP();
			if (!predicate)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			predicate = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!predicate)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Computes the ancestor-type value from TypeSymbol's head. Two shapes match. One is a
		/// one-argument TypeAmp term. The other is a two-argument TypeAmp term whose first argument
		/// is equalp to the cached m206878 and whose second is a one-argument TypeAmp term. Either
		/// way, the inner type name goes to GetAncestorAllSources. Any other shape yields nil,
		/// which ApplyRule then tests with IsNull.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchPrefixed needs exactly one argument and MatchFirstExpr needs exactly two, so at
			// most one of them can match a given term.
			if ((matchresult = MatchPrefixed(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.GetAncestorAllSourcesSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.TypeNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				if ((matchresult = MatchFirstExpr(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
					return env.lookupVariable(SymbolRegistry.GetAncestorAllSourcesSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.TypeNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				else
				{
					matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Checks for the outer TypeAmpSymbol head of the two-argument form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
			{
				return MatchEqualsLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must be equalp to the cached m206878, and exactly one argument must
		/// follow it. That remaining argument goes to MatchWrapped. An empty list fails at the
		/// first test without touching car.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds.m206878);
			if (!predicate)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			predicate = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!predicate)
			{
				return MatchWrapped(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The remaining argument must itself be a TypeAmp term, and BindSingleItem then applies
		/// the one-argument rule to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
			{
				return BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TypeNameSymbol to the single argument of the inner TypeAmp term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for a TypeAmpSymbol head, and BindItemTail then requires exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
			{
				return BindItemTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TypeNameSymbol to the only argument of the TypeAmp term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Chooses TypeSymbol's value for ApplyRule by trying patterns on Item's head in order, and
		/// the first match wins. A one-argument TypeAmp term returns Item unchanged. A FunType term
		/// whose first argument is a one-argument TypeAmp term returns that first argument. Any
		/// other FunType term returns nil. A two-argument TypeDot term sends Reduce to the whole
		/// term. A value for which IsString holds goes through IdAmp, GetOnlyType and
		/// ReduceTypeDots. A VbPrimitiveType value returns nil. Anything else goes through
		/// GetOnlyType and ReduceTypeDots.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.ItemSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((matchresult = MatchPlainFunctor(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
				return env.lookupVariable(SymbolRegistry.ItemSymbol);
			}
			else
			{
				// This must run before MatchFunctorTail. Both accept FunType terms, and
				// MatchFunctorTail accepts every one, so swapping the two would make this branch
				// unreachable.
				if ((matchresult = MatchSegmentFunctor(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
					// TheTypeNoDashSymbol holds the first FunType argument as a whole term. For
					// FunType (TypeAmp T) A B, the result is (TypeAmp T).
					return env.lookupVariable(SymbolRegistry.TheTypeNoDashSymbol);
				}
				else
				{
					if ((matchresult = MatchFunctorTail(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Reached when a FunType term has no arguments, or when its first argument
						// is not a one-argument TypeAmp term; the result is nil.
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
					else
					{
						if ((matchresult = MatchAllParts(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
							// The Reduce message is sent to the whole TypeDot term, bound as
							// TheTypeDotSymbol by label 2, not to its two parts.
							return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ReduceSymbol, env.lookupVariable(SymbolRegistry.TheTypeDotSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
						}
						else
						{
							// BindRestMarker always succeeds and binds XSymbol to the whole
							// expression. ApplyMatchResult then keeps that frame only if
							// ExecuteRules does not answer FALSE.
							if ((matchresult = ApplyMatchResult(BindRestMarker(expr, cframe, env, globals), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							{
								env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
								return env.lookupVariable(SymbolRegistry.ReduceTypeDotsSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GetOnlyTypeSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.IdAmpSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ItemSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
							}
							else
							{
								// CheckType is given a fresh PairFrame.nil and returns it
								// unchanged when the type test passes. The match therefore carries
								// no bindings, and the result is nil.
								if ((matchresult = CheckType(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
								{
									return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
								}
								else
								{
									matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
									env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead());
									return env.lookupVariable(SymbolRegistry.ReduceTypeDotsSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GetOnlyTypeSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.ItemSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// A type test instead of a structural match. It succeeds with the given frame when
		/// AMHelper.isType accepts expr for VbPrimitiveTypeSymbol, and gives theEmptyStream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.VbPrimitiveTypeSymbol, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Guards a candidate frame with ExecuteRules, run in env extended by that frame. An empty
		/// input stays empty, and an empty rule answer rejects the frame. A single answer rejects
		/// it on Globals.FALSE and otherwise returns the frame. A multi-solution answer is
		/// flatmapped through label 3, which yields the frame for each non-false solution and
		/// nothing for each false one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool predicate = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!predicate)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			expresult = ExecuteRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			predicate = !(expresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!predicate)
			{
				expresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				predicate = !expresult.isSingletonStream();
				if (!predicate)
				{
					// For a singleton stream, the stream object itself is compared with
					// Globals.FALSE by reference.
					predicate = (object)expresult == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (!predicate)
					{
						expresult = matchresult;
					}
					else
					{
						expresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapresult = expresult;
					// Label 3 receives the frame in state[0] and returns it for each solution that
					// is not Globals.FALSE.
					expresult = mapresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 3, new object[] { matchresult}));
				}
			}
			return expresult;
		}
		
		/// <summary>
		/// The guard used by ApplyMatchResult: IsString applied to the value of XSymbol, which
		/// BindRestMarker set to the whole item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsStringSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.XSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds without testing, so every expression that reaches this step arrives at
		/// ApplyMatchResult with XSymbol bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches a two-argument TypeDot term, binding TypeLib and TypeName. For each resulting
		/// frame, label 2 adds TheTypeDotSymbol bound to the original term, which is captured in
		/// state before matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllParts(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			expresult = MatchWithFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapresult = expresult;
			return mapresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 2, new object[] { exp, env, globals}));
		}
		
		/// <summary>
		/// Continuation for label 2. exp is the whole term saved in state[0], and cframe is the
		/// frame produced by the structural match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TheTypeDotSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Checks for a TypeDotSymbol head, and MatchPairArgs then checks its argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeDotSymbol)) != null)
			{
				return MatchPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound to TypeLibSymbol and then TypeNameSymbol. Any
		/// other count fails, and ResolveOutcome moves on to its next pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeLibSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts any FunType term, whatever its argument count, because ComputeSegment never
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FunTypeSymbol)) != null)
			{
				return ComputeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Always succeeds. It hands the whole argument list to BindSegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ScopeTagSymbol to a new SegmentAtom over the argument list and returns the
		/// extended frame. For FunType with no arguments, the segment is built over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScopeTagSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Checks for a FunTypeSymbol head, and MatchSegmentRecursive then checks its argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FunTypeSymbol)) != null)
			{
				return MatchSegmentRecursive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument, and an empty argument list fails here. The first argument
		/// goes through MatchFirstSegment. For each resulting frame, label 1 binds ScopeTagSymbol
		/// to a SegmentAtom over the remaining arguments, passed in state as exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = MatchFirstSegment(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapresult = expresult;
				// State order {exp.cdr, env, globals} must match the casts in call's case 1.
				return mapresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 1, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 1. For FunType (TypeAmp T) A B, exp here is (A B), and ScopeTag
		/// becomes a segment over those two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindListSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Makes the same binding as BindSegmentAtom, applied to the arguments after the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ScopeTagSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Requires a one-argument TypeAmp term and binds TypeName to its argument. Label 0 then
		/// binds TheTypeNoDashSymbol to that term as a whole.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			expresult = MatchBoundFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapresult = expresult;
			// State order {exp, env, globals} must match the casts in call's case 0.
			return mapresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int) 0, new object[] { exp, env, globals}));
		}
		
		/// <summary>
		/// Continuation for label 0. exp is the term captured before matching, which ResolveOutcome
		/// later returns through TheTypeNoDashSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingCell(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TheTypeNoDashSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Checks for a TypeAmpSymbol head on the first FunType argument, and BindFirstItem then
		/// requires exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
			{
				return BindFirstItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TypeNameSymbol to the single argument of that TypeAmp term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This is the first pattern ResolveOutcome tries: a TypeAmpSymbol head with exactly one
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
			{
				return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds TypeNameSymbol to the only argument. ResolveOutcome still returns ItemSymbol's
		/// value rather than this binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created in this class.
		/// Each label and state array comes from the site that created the function, and each case
		/// casts state entries in the order that site stored them. Labels 5 and 4 take {env,
		/// globals}, label 3 takes {frame}, and labels 2, 1 and 0 take {expression, env, globals}.
		/// arg is the solution or frame being mapped. An unknown label leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 5:  result = ReduceConditional(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1])); break;
					
				case 4:  result = ReduceFalseBranch(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1])); break;
					
				// Label 3 filters ApplyMatchResult's multi-solution answers. A non-false solution
				// yields the stored frame, and Globals.FALSE yields theEmptyStream.
				case 3:  if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// For labels 2, 1 and 0, arg is the frame from the preceding structural match, and
				// the state holds the term or remaining argument list to bind next.
				case 2:  result = BindSegmentMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
					
				case 1:  result = ComputeListSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
					
				case 0:  result = BindBindingCell(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])); break;
					
			}
			return result;
		}
		
		
		/// <summary>
		/// Selects which body apply runs; apply handles ids 0 to 4. Only the constructor sets it,
		/// and getcopy carries it over to the new instance.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// globals is accepted but not stored. env goes to the base class, and cid goes to
		/// closureid.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{

			closureid = cid;
		}
		/// <summary>
		/// Runs the body chosen by closureid. It binds args into a frame and, when that succeeds,
		/// adjoins the frame's head to the env inherited through base(env), then runs the body.
		/// When binding fails, exp decides the result. CallXOperatorSymbol gives theEmptyStream, a
		/// SymbolAtom is returned as itself, and anything else raises OutOfTheLanguageException.
		/// For example, closure id 2 applied to three arguments fails in BindTwoItems, so the
		/// result depends only on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (closureid)
			{
				case 4:  res = BindSingleValue(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret = RunMatching(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
					}
					break;
				
				case 3:  res = BindSingleTest(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
					}
					break;
				
				case 2:  res = BindTwoItems(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret = AppendResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
					}
					break;
				
				case 1:  res = BindOneItem(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret = ResolveBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
					}
					break;
				
				case 0:  res = BindOneArg(args, env, globals);
					if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret = ApplyRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()), globals);
					}
					break;
				
			}
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This is a reference comparison with the registry symbol.
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				{
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Creates a closure with the same body over a new environment. Passing null for globals
		/// loses nothing, because the constructor does not read it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
	
}
