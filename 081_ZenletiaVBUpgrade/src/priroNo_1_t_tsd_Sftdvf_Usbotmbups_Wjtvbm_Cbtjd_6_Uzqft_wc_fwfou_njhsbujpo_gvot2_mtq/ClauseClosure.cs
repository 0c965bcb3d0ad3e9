/*
 * Rewrites matched forms into new forms through four rules, run as a pattern-matching closure over
 * the Kablok runtime's frames and lazy streams. apply picks a rule by closureid. Each rule first
 * matches its arguments by building a Frame of bindings, where the shared empty stream means no
 * match. It then adjoins that frame to the closure's environment and evaluates a body that looks
 * up operators such as Segment, DefSymbol and Seq by symbol to assemble the output form. Matching
 * runs through chains of small methods joined by flatmap and interleave; each continuation is a
 * GenericInternalFunction or GenericPromise that re-enters through call with a numeric label and a
 * state array, so labels and state layouts must match between where they are created and the
 * switch in call. Constant one-item lists are built on first use and kept in static
 * CachedConstants slots that all instances share.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
	using System;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Each instance holds a closureid that chooses one of four rules in apply, and inherits from
	/// ClosureAtom the environment that matched frames are adjoined to. The class is also its own
	/// continuation target. Every helper function or promise it creates keeps a reference to this
	/// instance and comes back through call, so one object serves both as the callable rule and as
	/// the receiver of its own deferred match steps.
	/// </summary>
	[Serializable()]
	public class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches the argument list of rule 3 by position. Exactly three items bind EventArgsName,
		/// Args and Body, in that order, in a fresh frame. Any other length, including zero or
		/// four, yields the empty stream, and apply then takes its fallback path. For example the
		/// list (e a b) gives EventArgsName=e, Args=a, Body=b. The frame is returned as the
		/// Flowable itself, and apply reads it back with getHead before adjoining it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length is checked before any car or cdr, so the three positional steps below can
			// never walk past the end of the list.
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventArgsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// exp is advanced after each binding only to reach the next item; after the third
				// binding the local is no longer read.
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return (frame);
			}
			else
			{
				// A mismatch is signalled with the shared empty stream instance, which every
				// caller in this class tests by reference rather than by contents.
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for rule 3 once its three arguments are bound. It only forwards, so the
		/// behaviour of rule 3 lives in EvaluateConditional and RunAssignments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateConditional(env, globals);
		}
		
		/// <summary>
		/// Decides whether the bound Args value has the shape rule 3 rewrites. It takes the head of
		/// Args and runs ExpandSegmentAtom on it, starting from an empty frame. On a match only the
		/// first resulting frame is adjoined, and RunAssignments builds the rewritten form.
		/// Otherwise an empty frame is adjoined and Body comes back unchanged. A handler whose
		/// arguments are not a segment of three or four VbArgSymbol forms therefore passes through
		/// this rule untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = (env.lookupVariable(Symbols.Args)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the test keeps the match stream so that its first frame can be
			// adjoined; any further frames in that stream are never looked at.
			if (!((stream_2 = ExpandSegmentAtom(head, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_2.getHead());
				return (RunAssignments(env, globals));
			}
			else
			{
				// The no-match path still adjoins an empty frame before the lookup; Body is found
				// one level out, in the frame that BindThreeArguments bound.
				stream_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_2.getHead());
				return ((env.lookupVariable(Symbols.Body)));
			}
		}
		
		/// <summary>
		/// Builds the replacement for the handler body as a Seq of three parts: the Vars segment of
		/// declarations, the Settings segment holding one assignment, and the original Body last.
		/// Vars and Settings are each stored with defineVariable in env and then read back when the
		/// final Seq is assembled, so both definitions must run before that last expression. Each
		/// operator used here is looked up in env at call time, so its meaning comes from the
		/// environment the closure was created in and not from this class.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssignments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// out_env_6 is the same environment object as env, so defining Vars through it makes
			// the name visible to the final lookup at the end of this method.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment out_env_6 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sym_1_atom_5 = Symbols.Vars;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_27 = (env.lookupVariable(Symbols.Segment));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_98 = (env.lookupVariable(Symbols.DefSymbol));
			// Source, and later X, Y and State, are the third items of the matched VbArgSymbol
			// forms (see BindTripleGoals, BindTripleTerms, ParseTripleBindings and
			// ParseThreeTerms), so each DefSymbol below declares one of the handler's own
			// parameter names.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_217 = (env.lookupVariable(Symbols.Source));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_262 = (env.lookupVariable(Symbols.ConstructorSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_1_datum_cons_2;
			// The one-item list (ControlTypeName) is built the first time it is needed and kept in
			// a static slot, so every later call, on any instance, reuses that same Compound
			// instead of allocating a new list.
			if (CachedConstants.CompoundSlot008 != null)
			{
				sym_1_datum_cons_2 = CachedConstants.CompoundSlot008;
			}
			else
			{
				sym_1_datum_cons_2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.ControlTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot008 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_1_datum_cons_2;
			}
			// ConstructorSymbol applied to (ControlTypeName) gives the type form used when
			// declaring Source.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_294 = (stream_262.apply(sym_1_datum_cons_2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_344 = (env.lookupVariable(Symbols.FuncallSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_566 = (env.lookupVariable(Symbols.DotSymbol));
			// IdSymbol applied to the EventArgsName value gives the identifier of the event
			// argument object; each Dot call below pairs that identifier with one member
			// identifier.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_948 = (env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_630 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_37_datum_cons_60;
			// Slot 007 holds (GetSourceName), the member name used to initialise Source.
			if (CachedConstants.CompoundSlot007 != null)
			{
				sym_37_datum_cons_60 = CachedConstants.CompoundSlot007;
			}
			else
			{
				sym_37_datum_cons_60 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.GetSourceName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot007 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_37_datum_cons_60;
			}
			// First declaration, in shape Def(Source, Constructor(ControlTypeName),
			// Funcall(Dot(Id(eventArgs), Id(GetSourceName)))), so Source is declared with the
			// control type and initialised from a call on a member of the event argument object.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_694 = (stream_98.apply(stream_217.crossCons(stream_294.crossCons(stream_344.apply(stream_566.apply(stream_948.crossCons(stream_630.apply(sym_37_datum_cons_60, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			// Picks the State part from the IsState flag bound during matching, compared by
			// reference with Globals.FALSE. FALSE, meaning three VbArgSymbol forms, gives an empty
			// Segment and adds nothing. Any other value, meaning four forms, gives
			// Seq(LogAndGetEwi(LogmObjNotUpgraded, ArgumentName, StateName), Def(State, Integer(),
			// 0)), which pairs a LogAndGetEwi call with a declaration of State as an Integer
			// initialised to zero.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_6785 = ((env.lookupVariable(Symbols.IsState)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(Symbols.Segment)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : (env.lookupVariable(Symbols.SeqSymbol)).apply((env.lookupVariable(Symbols.LogAndGetEwi)).apply((env.lookupVariable(Symbols.LogmObjNotUpgraded)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ArgumentName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.StateName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.DefSymbol)).apply((env.lookupVariable(Symbols.State)).crossCons((env.lookupVariable(Symbols.IntegerSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroInt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_5280 = (env.lookupVariable(Symbols.DefSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_4899 = (env.lookupVariable(Symbols.X));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_5013 = (env.lookupVariable(Symbols.IntegerSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_5200 = (env.lookupVariable(Symbols.DotSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_5636 = (env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_5466 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_131_datum_cons_159;
			// Slot 037 holds (XName), the member that X is read from.
			if (CachedConstants.CompoundSlot037 != null)
			{
				sym_131_datum_cons_159 = CachedConstants.CompoundSlot037;
			}
			else
			{
				sym_131_datum_cons_159 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.XName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot037 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_131_datum_cons_159;
			}
			// Second declaration, Def(X, Integer(), Dot(Id(eventArgs), Id(XName))): the parameter
			// named by X becomes an Integer taken from the event argument object's member.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_5713 = (stream_5280.apply(stream_4899.crossCons(stream_5013.crossCons(stream_5200.apply(stream_5636.crossCons(stream_5466.apply(sym_131_datum_cons_159, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_8174 = (env.lookupVariable(Symbols.DefSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_7793 = (env.lookupVariable(Symbols.Y));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_7850 = (env.lookupVariable(Symbols.IntegerSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_7519 = (env.lookupVariable(Symbols.DotSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_7955 = (env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_7619 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_192_datum_cons_220;
			// Slot 035 holds (YName), the member that Y is read from.
			if (CachedConstants.CompoundSlot035 != null)
			{
				sym_192_datum_cons_220 = CachedConstants.CompoundSlot035;
			}
			else
			{
				sym_192_datum_cons_220 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.YName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot035 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_192_datum_cons_220;
			}
			// Third declaration, the same as the X one but for Y with YName. The Vars segment
			// defined next lists the Source declaration, then the State part joined with
			// crossAppend, then the X and Y declarations.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_7677 = (stream_8174.apply(stream_7793.crossCons(stream_7850.crossCons(stream_7519.apply(stream_7955.crossCons(stream_7619.apply(sym_192_datum_cons_220, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)out_env_6.defineVariable(sym_1_atom_5, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(stream_27.apply(stream_694.crossCons(stream_6785.crossAppend(stream_5713.crossCons(stream_7677.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			// Second stored value: Settings is a Segment with one assignment,
			// Assign(Dot(Id(eventArgs), Id(EffectName)), Id(DragDropEffectsAllName)).
			Zenletia.Kablok.Runtime.evaluator.environments.Environment out_env_10211 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sym_1_atom_11155 = Symbols.Settings;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_10249 = (env.lookupVariable(Symbols.Segment));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_10268 = (env.lookupVariable(Symbols.AssignSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_10279 = (env.lookupVariable(Symbols.DotSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_10291 = (env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventArgsName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_10269 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_260_datum_cons_280;
			// Slot 006 holds (EffectName), the member on the left side of the assignment.
			if (CachedConstants.CompoundSlot006 != null)
			{
				sym_260_datum_cons_280 = CachedConstants.CompoundSlot006;
			}
			else
			{
				sym_260_datum_cons_280 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.EffectName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot006 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_260_datum_cons_280;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_10285 = (stream_10279.apply(stream_10291.crossCons(stream_10269.apply(sym_260_datum_cons_280, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_10324 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_18_datum_cons_36;
			// Slot 009 holds (DragDropEffectsAllName) and is shared with BuildRuleArgs and
			// ExecuteRuleTail, which fill it the same way, so whichever of them runs first creates
			// the list.
			if (CachedConstants.CompoundSlot009 != null)
			{
				sym_18_datum_cons_36 = CachedConstants.CompoundSlot009;
			}
			else
			{
				sym_18_datum_cons_36 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DragDropEffectsAllName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot009 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_18_datum_cons_36;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)out_env_10211.defineVariable(sym_1_atom_11155, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(stream_10249.apply(stream_10268.apply(stream_10285.crossCons(stream_10324.apply(sym_18_datum_cons_36, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			// Final form: Seq applied to Vars, then Settings, then Body. The declarations come
			// first, the assignment second, and the original statements last; the two stored
			// segments are joined with crossAppend and Body is added with crossCons as the closing
			// item.
			return ((env.lookupVariable(Symbols.SeqSymbol)).apply((env.lookupVariable(Symbols.Vars)).crossAppend((env.lookupVariable(Symbols.Settings)).crossAppend((env.lookupVariable(Symbols.Body)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// First step of the rule 3 argument match. Only a SegmentAtom is accepted, and its items
		/// from segmentValue are matched as a list by ExpandSegmentItems. Any other head, such as a
		/// plain list or a symbol, gives the empty stream, which sends EvaluateConditional down its
		/// unchanged-Body path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return (ExpandSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first item with ParseFourthFunctor, which binds SymbolF1, Type1 and Source.
		/// For each frame that step yields, matching continues on the rest of the list under label
		/// 16 (ExpandTailWithFrame). An empty list fails at once; the full chain needs three or
		/// four items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = ParseFourthFunctor(exp.car, cframe, env, globals);
				ClauseClosure c = this;
				int cid = 16;
				// state holds the rest of the list, env and globals in the order that case 16 of
				// call reads them; the frame is not stored here because it arrives as call's arg.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return (stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second item with ParseThirdFunctor, binding SymbolF2, Type2 and X on top of
		/// the frame built by the first item, then continues with the remaining list under label
		/// 15. Bindings pile up because each step extends the cframe it was given rather than
		/// starting over. An empty list here means only one item was present, and the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = ParseThirdFunctor(exp.car, cframe, env, globals);
				ClauseClosure c = this;
				int cid = 15;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return (stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the third item with ParseSecondFunctor, binding SymbolF3, Type3 and Y, then
		/// passes the rest to ForwardProcessClause under label 14. A list that is already empty
		/// here had only two items and fails, so fewer than three forms never match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = ParseSecondFunctor(exp.car, cframe, env, globals);
				ClauseClosure c = this;
				int cid = 14;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return (stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 14; it forwards to ProcessClauseList, which handles the optional fourth
		/// item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardProcessClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (ProcessClauseList(exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Handles an optional last item and records in IsState whether it was present. With
		/// nothing left it binds IsState to FALSE. With an item that matches ParseFunctorArgs,
		/// which binds SymbolF4, Type4 and State, label 13 binds IsState to TRUE, but only if
		/// nothing follows that item. Worked cases: four VbArgSymbol forms yield one frame with
		/// IsState=TRUE, three yield one with IsState=FALSE, and five forms, or a fourth item of
		/// another shape, yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_0;
			bool condition_10 = !(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp);
			if (!condition_10)
			{
				// (FALSE . nil) is a one-item list, so BindSingleFrame accepts it and binds
				// IsState to FALSE.
				return (BindSingleFrame(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				stream_0 = ProcessClauseHead(exp.car, cframe, env, globals);
				condition_10 = stream_0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!condition_10)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = stream_0;
					ClauseClosure c = this;
					int cid = 13;
					object[] state = new object[3];
					// Unlike the other continuations, state[0] holds the whole remaining list
					// rather than its tail; case 13 takes the cdr itself.
					state[0] = exp;
					state[1] = env;
					state[2] = globals;
					// The FALSE alternative is built with the non-empty remaining list as its
					// tail, so BindSingleFrame rejects it, and the interleave contributes only the
					// TRUE results from the flatmap.
					return ((stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state))).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindSingleFrame(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)));
				}
				else
				{
					// A fourth item of the wrong shape leads here; this FALSE alternative fails
					// for the same reason, so the whole match fails instead of quietly ignoring
					// the item.
					return (BindSingleFrame(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
			}
		}
		
		/// <summary>
		/// Matches the optional fourth item; it only forwards to ParseFunctorArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (ParseFunctorArgs(exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Accepts only a list of exactly one item and binds IsState to that item on the given
		/// frame. An empty list, or a list with anything after its first item, gives the empty
		/// stream. Callers build the list as a flag, TRUE or FALSE, followed by whatever input is
		/// left, so the length test is also the check that no input items remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsState, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives a non-null compound when exp has the VbArgSymbol functor
		/// and null otherwise; the cdr of that compound holds the form's arguments, which
		/// ParseThreeTerms binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.VbArgSymbol)) != null)
			{
				return (ParseThreeTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the three arguments of the fourth VbArgSymbol form to SymbolF4, Type4 and State;
		/// any other count fails. State is the name RunAssignments declares as an Integer set to
		/// zero when IsState is TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SymbolF4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.State, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the same VbArgSymbol functor test to the third item and continues into
		/// ParseTripleBindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.VbArgSymbol)) != null)
			{
				return (ParseTripleBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds exactly three arguments of the third form to SymbolF3, Type3 and Y; any other
		/// count fails. Y later becomes the name that RunAssignments declares and reads from the
		/// YName member.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTripleBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SymbolF3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the VbArgSymbol functor test to the second item and continues into
		/// BindTripleTerms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.VbArgSymbol)) != null)
			{
				return (BindTripleTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds exactly three arguments of the second form to SymbolF2, Type2 and X; any other
		/// count fails. X later becomes the name that RunAssignments declares and reads from the
		/// XName member.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SymbolF2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the VbArgSymbol functor test to the first item and continues into
		/// BindTripleGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.VbArgSymbol)) != null)
			{
				return (BindTripleGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds exactly three arguments of the first form to SymbolF1, Type1 and Source, so a form
		/// with arguments (a b c) gives SymbolF1=a, Type1=b, Source=c. Source names the variable
		/// that RunAssignments declares first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SymbolF1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Source, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument match for rule 2: exactly one argument, bound to Exp in a fresh frame. Zero
		/// arguments, or two or more, give the empty stream and apply takes its fallback path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
		}
		
		/// <summary>
		/// Body of rule 2. It defines SourceControlId as nil, then defines EventArgs as
		/// New(Constructor(DragEventArgsTypeName), Param(segment from BuildRuleArgs)), then tests
		/// SourceControlId. BuildRuleArgs assigns SourceControlId when Exp has the expected Call
		/// shape. When the reduced test is not FALSE the result is ChangeCallEventParams(Exp,
		/// EventArgs) alone. Otherwise a call of DoBeginDragName on SourceControlId is placed in a
		/// Seq before that same form. SourceControlId is defined before BuildRuleArgs runs and read
		/// only after it, so these steps cannot be reordered.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.SourceControlId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
			// out_env_1 is the same object as env, so EventArgs is defined where the later lookups
			// of EventArgs find it.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment out_env_1 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sym_10_atom_0 = Symbols.EventArgs;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_25 = (env.lookupVariable(Symbols.NewSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_46 = (env.lookupVariable(Symbols.ConstructorSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_10_datum_cons_8;
			if (CachedConstants.CompoundSlot013 != null)
			{
				sym_10_datum_cons_8 = CachedConstants.CompoundSlot013;
			}
			else
			{
				sym_10_datum_cons_8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DragEventArgsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot013 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_10_datum_cons_8;
			}
			// Constructor applied to (DragEventArgsTypeName) gives the type of the new event
			// argument object.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_68 = (stream_46.apply(sym_10_datum_cons_8, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			// Param wraps the six-item segment from BuildRuleArgs as the constructor's argument
			// list; calling BuildRuleArgs inside this definition is also the step that assigns
			// SourceControlId.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_98 = (env.lookupVariable(Symbols.ParamSymbol));
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)out_env_1.defineVariable(sym_10_atom_0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(stream_25.apply(stream_68.crossCons(stream_98.apply(BuildRuleArgs(env, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			// IsNull is applied to SourceControlId, and label 12 (ReduceCondition) reduces the
			// result to a constant, falling back to an equality test against Nothing when IsNull
			// gives FALSE. A symbolic result at either step throws.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_793 = ((env.lookupVariable(Symbols.IsNull)).apply((env.lookupVariable(Symbols.SourceControlId)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_792_mapresult_1 = ((stream_793).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {env, globals})));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_result;
			// Only the head of the reduced stream is checked. Any value other than the FALSE
			// singleton counts as true, so the DoBeginDragName call is added only when both tests
			// come out FALSE.
			if (stream_792_mapresult_1.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				stream_result = ((env.lookupVariable(Symbols.ChangeCallEventParams)).apply((env.lookupVariable(Symbols.Exp)).crossCons((env.lookupVariable(Symbols.EventArgs)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_801 = (env.lookupVariable(Symbols.SeqSymbol));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_805 = (env.lookupVariable(Symbols.FuncallSymbol));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_809 = (env.lookupVariable(Symbols.DotSymbol));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_813 = (env.lookupVariable(Symbols.SourceControlId));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_817 = (env.lookupVariable(Symbols.IdSymbol));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_41_datum_cons_45;
				// Slot 034 holds (DoBeginDragName), the member called on the source control.
				if (CachedConstants.CompoundSlot034 != null)
				{
					sym_41_datum_cons_45 = CachedConstants.CompoundSlot034;
				}
				else
				{
					sym_41_datum_cons_45 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DoBeginDragName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedConstants.CompoundSlot034 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_41_datum_cons_45;
				}
				// Seq(Funcall(Dot(SourceControlId, Id(DoBeginDragName))),
				// ChangeCallEventParams(Exp, EventArgs)): the call on the source control comes
				// before the rewritten call.
				stream_result = (stream_801.apply(stream_805.apply(stream_809.apply(stream_813.crossCons(stream_817.apply(sym_41_datum_cons_45, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.ChangeCallEventParams)).apply((env.lookupVariable(Symbols.Exp)).crossCons((env.lookupVariable(Symbols.EventArgs)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			}
			return stream_result;
		}
		
		/// <summary>
		/// Label 12 continuation that folds the IsNull result into a constant. A symbolic result
		/// cannot be decided while rewriting and raises UnknownErrorException. FALSE leads to a
		/// second test, IsEqualValue(Nothing(), SourceControlId), reduced by label 11. Any other
		/// value is returned as it is. Together this is an or of the two tests, with the second
		/// test built only when the first is FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_10 = !(arg.symbolicP());
			if (!condition_10)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			condition_10 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!condition_10)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_17 = (env.lookupVariable(Symbols.IsEqualValue)).apply((env.lookupVariable(Symbols.NothingSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.SourceControlId)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				ClauseClosure c = this;
				int cid = 11;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return ((stream_17.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state))));
			}
			else
			{
				return (arg);
			}
		}
		
		/// <summary>
		/// Label 11 continuation. A symbolic equality result raises the same exception; otherwise
		/// the value is returned, with FALSE given back as the Globals.FALSE singleton so the
		/// reference comparison in ExecuteRuleBody works.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_10 = !(arg.symbolicP());
			if (!condition_10)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			condition_10 = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!condition_10)
			{
				return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			}
			else
			{
				return (arg);
			}
		}
		
		/// <summary>
		/// Produces the six-item argument segment for the new event object from Exp. When Exp is a
		/// Call whose first argument is an Id string followed by source control, X, Y and an
		/// optional state, ExecuteRuleTail builds the segment from those values and assigns
		/// SourceControlId. Otherwise the result is Segment(Nothing(), 0, 0, 0,
		/// Id(DragDropEffectsAllName), Id(DragDropEffectsAllName)), which keeps the same count and
		/// order of items, and SourceControlId is left as nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = (env.lookupVariable(Symbols.Exp)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of a successful match is adjoined; ExecuteRuleTail then reads
			// the matched values from that extended environment.
			if (!((stream_2 = ParseRuleHead(head, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_2.getHead());
				return (ExecuteRuleTail(env, globals));
			}
			else
			{
				// The fallback path adjoins an empty frame so the operators below are looked up
				// through an extended environment just as on the match path.
				stream_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_2.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_22 = (env.lookupVariable(Symbols.Segment));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_25 = (env.lookupVariable(Symbols.NothingSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				// The three zeros are the same cached atom; they take the places that
				// ExecuteRuleTail fills with the state, X and Y values.
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom int_30_atom_30 = CachedConstants.ZeroInt;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom int_30_atom_39 = CachedConstants.ZeroInt;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom int_30_atom_48 = CachedConstants.ZeroInt;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_78 = (env.lookupVariable(Symbols.IdSymbol));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_120_datum_cons_124;
				// Slot 009 is read twice, so the last two items of the fallback segment are both
				// built from the same cached list.
				if (CachedConstants.CompoundSlot009 != null)
				{
					sym_120_datum_cons_124 = CachedConstants.CompoundSlot009;
				}
				else
				{
					sym_120_datum_cons_124 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DragDropEffectsAllName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedConstants.CompoundSlot009 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_120_datum_cons_124;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_87 = (stream_78.apply(sym_120_datum_cons_124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_97 = (env.lookupVariable(Symbols.IdSymbol));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_119_datum_cons_121;
				if (CachedConstants.CompoundSlot009 != null)
				{
					sym_119_datum_cons_121 = CachedConstants.CompoundSlot009;
				}
				else
				{
					sym_119_datum_cons_121 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DragDropEffectsAllName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedConstants.CompoundSlot009 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_119_datum_cons_121;
				}
				return ((stream_22.apply(stream_25.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)int_30_atom_30).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)int_30_atom_39).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)int_30_atom_48).crossCons(stream_87.crossCons(stream_97.apply(sym_119_datum_cons_121, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)));
			}
		}
		
		/// <summary>
		/// Builds the six-item segment for a matched call: New(Constructor(DataObjectTypeName),
		/// Param(SourceControl)), then the state value, then X and Y each passed through
		/// TwipsToPixelsXName or TwipsToPixelsYName and cast to Integer, then
		/// Id(DragDropEffectsAllName) twice. Its first step assigns SourceControlId from
		/// SourceControl, which is how ExecuteRuleBody later sees that the match succeeded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.setVariable(Symbols.SourceControlId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.SourceControl)))).forceAllSolutions();
			// These lookups run in the environment extended with the match frame, so
			// SourceControl, X, Y, State and IsState resolve to the matched call's arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_27 = (env.lookupVariable(Symbols.Segment));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_44 = (env.lookupVariable(Symbols.NewSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_89 = (env.lookupVariable(Symbols.ConstructorSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_34_datum_cons_38;
			// Slot 012 holds (DataObjectTypeName), the type of the object built from the source
			// control.
			if (CachedConstants.CompoundSlot012 != null)
			{
				sym_34_datum_cons_38 = CachedConstants.CompoundSlot012;
			}
			else
			{
				sym_34_datum_cons_38 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DataObjectTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot012 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_34_datum_cons_38;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_55 = (stream_44.apply(stream_89.apply(sym_34_datum_cons_38, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.ParamSymbol)).apply((env.lookupVariable(Symbols.SourceControl)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			// A call with only source control, X and Y has IsState FALSE and gets the cached zero
			// here; a call with a fourth argument passes that argument through unchanged as State.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_301 = ((env.lookupVariable(Symbols.IsState)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedConstants.ZeroInt : env.lookupVariable(Symbols.State));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_357 = (env.lookupVariable(Symbols.CastSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_391 = (env.lookupVariable(Symbols.FuncallSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_447 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_76_datum_cons_78;
			if (CachedConstants.CompoundSlot011 != null)
			{
				sym_76_datum_cons_78 = CachedConstants.CompoundSlot011;
			}
			else
			{
				sym_76_datum_cons_78 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.TwipsToPixelsXName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot011 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_76_datum_cons_78;
			}
			// Funcall(Id(TwipsToPixelsXName), X); the next step wraps it in Cast to Integer().
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_416 = (stream_391.apply(stream_447.apply(sym_76_datum_cons_78, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.X)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_481 = (stream_357.apply(stream_416.crossCons((env.lookupVariable(Symbols.IntegerSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_503 = (env.lookupVariable(Symbols.CastSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_511 = (env.lookupVariable(Symbols.FuncallSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_519 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_82_datum_cons_86;
			if (CachedConstants.CompoundSlot010 != null)
			{
				sym_82_datum_cons_86 = CachedConstants.CompoundSlot010;
			}
			else
			{
				sym_82_datum_cons_86 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.TwipsToPixelsYName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot010 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_82_datum_cons_86;
			}
			// Funcall(Id(TwipsToPixelsYName), Y), wrapped in Cast to Integer() on the next step,
			// in the same way as for X.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_530 = (stream_511.apply(stream_519.apply(sym_82_datum_cons_86, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.Y)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_536 = (stream_503.apply(stream_530.crossCons((env.lookupVariable(Symbols.IntegerSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_549 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_29_datum_cons_31;
			if (CachedConstants.CompoundSlot009 != null)
			{
				sym_29_datum_cons_31 = CachedConstants.CompoundSlot009;
			}
			else
			{
				sym_29_datum_cons_31 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DragDropEffectsAllName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot009 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_29_datum_cons_31;
			}
			// Two equal Id(DragDropEffectsAllName) items end the segment, both built from shared
			// slot 009.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_483 = (stream_549.apply(sym_29_datum_cons_31, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_560 = (env.lookupVariable(Symbols.IdSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_30_datum_cons_33;
			if (CachedConstants.CompoundSlot009 != null)
			{
				sym_30_datum_cons_33 = CachedConstants.CompoundSlot009;
			}
			else
			{
				sym_30_datum_cons_33 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DragDropEffectsAllName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot009 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_30_datum_cons_33;
			}
			return (stream_27.apply(stream_55.crossCons(stream_301.crossCons(stream_481.crossCons(stream_536.crossCons(stream_483.crossCons(stream_560.apply(sym_30_datum_cons_33, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// Start of the rule 2 pattern: Exp must have the CallSymbol functor, and its arguments go
		/// to ParseRuleCondition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol)) != null)
			{
				return (ParseRuleCondition(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first call argument must be an Id string, which ParseTermFunctor splits; for each
		/// resulting frame, label 10 (CollectRuleTerms) matches the remaining arguments. A call
		/// with no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRuleCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = ParseTermFunctor(exp.car, cframe, env, globals);
				ClauseClosure c = this;
				int cid = 10;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return (stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the next three call arguments by position to SourceControl, X and Y, failing as
		/// soon as one is missing, and hands whatever is left to ProcessTermsChain. For
		/// Call(Id("a_b"), s, x, y) the frame gets SourceControl=s, X=x and Y=y, and the empty
		/// remainder then sets IsState to FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRuleTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_10 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!condition_10)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SourceControl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			condition_10 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!condition_10)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			condition_10 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!condition_10)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ((ProcessTermsChain(exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// Applies the same optional-last-item pattern as ProcessClauseList. Nothing left binds
		/// IsState to FALSE; one item binds State to it and IsState to TRUE; two or more fail,
		/// because BindListTail rejects a tail after TRUE and the FALSE alternative has the
		/// non-empty list as its tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTermsChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_0;
			bool condition_10 = !(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp);
			if (!condition_10)
			{
				return (BindListTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				stream_0 = AddTermBinding(exp.car, cframe, env, globals);
				condition_10 = stream_0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!condition_10)
				{
					// The TRUE alternative starts from the frame with State bound; the FALSE
					// alternative starts from the original cframe and fails here, so the
					// interleave yields at most one frame.
					return ((BindListTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_0, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindListTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals))));
				}
				else
				{
					return ((BindListTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals)));
				}
			}
		}
		
		/// <summary>
		/// Binds State to the item as it stands, with no shape check, so any value can become State
		/// and this step always yields a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTermBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.State, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts exactly one item and binds IsState to it, the same as BindSingleFrame but on the
		/// rule 2 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsState, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return (cframe);
			}
		}
		
		/// <summary>
		/// The first call argument must have the IdSymbol functor; its arguments go to
		/// ParseTermArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol)) != null)
			{
				return (ParseTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument inside the Id form and passes it to ParseStringTerm; none,
		/// or more than one, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			else
			{
				return ((ParseStringTerm(exp.car, cframe, env, globals)));
			}
		}
		
		/// <summary>
		/// Only a StringAtom matches; its characters, as the list from toCharList, are split by
		/// ExpandStringCharacters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStringTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return (ExpandStringCharacters(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the split with the character list serving both as the current position and as the
		/// start of the CompName segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((ExpandSegmentSequence(exp, exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// Splits a character list at an underscore into CompName, the characters before it, and
		/// EventName, the characters after it. seg_12 runs from iseg to the current position; it is
		/// bound to CompName at once and grows in place through setEnd. At each underscore
		/// SkipInitialItem tries the rest, and a success is interleaved with a label 9 promise that
		/// resumes the search one character later. EventName may not contain an underscore, so
		/// "a_b_c" gives only CompName="a_b", EventName="c"; with no underscore the result is
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// frame_15 keeps the frame from before CompName was bound, so a resumed search binds
			// its own CompName on a clean frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_15 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_16 = null;
			// The segment starts empty because its start and end are both the current position.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg_12));
			for  ( ;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  ) 
			{
				if ((stream_16 = SkipInitialItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_37 = stream_16;
					ClauseClosure c = this;
					int cid = 9;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame_15;
					state[3] = env;
					state[4] = globals;
					// The promise is forced only when more results are asked for, so later
					// underscore positions are searched lazily.
					return (stream_37.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(c, cid, state)));
				}
				// No match at this position: advance one character and extend the CompName segment
				// to cover it.
				exp = exp.cdr;
				seg_12.setEnd(exp);
			}
			// At the end of the list SkipInitialItem sees nil and returns the empty stream, so a
			// string with no usable underscore fails.
			return (SkipInitialItem(exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Succeeds only when the current character equals the cached underscore atom. It drops
		/// that character and matches the rest as EventName through ExpandSegmentChain; nil or any
		/// other character gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipInitialItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore))
			{
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ((ExpandSegmentChain(exp, exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// Binds EventName to the characters from iseg to the end and requires that none of them is
		/// an underscore. seg_5 grows through setEnd as each character is accepted, so the bound
		/// segment covers the whole tail once ReturnRemainder sees nil. An underscore stops the
		/// walk with characters left over, and ReturnRemainder then fails. An empty tail, as in
		/// "ab_", succeeds with an empty EventName. When an item test yields several frames,
		/// matching goes on per frame through label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_0 = null;
			// frame_2 is the frame without EventName and is what each character test receives; the
			// frame returned on success is cframe, which carries the EventName binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_2 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg_5));
			for  ( ;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  ) 
			{
				if ((stream_0 = TryExpandItem(exp.car, frame_2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single-frame result keeps the loop going on the same stack without
					// creating a continuation.
					if (stream_0.isSingletonStream())
					{
						frame_2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_0.getHead();
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_16 = stream_0;
						ClauseClosure c = this;
						int cid = 8;
						object[] state = new object[4];
						state[0] = exp;
						state[1] = iseg;
						state[2] = env;
						state[3] = globals;
						return (stream_16.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
					}
				}
				else
				{
					// A rejected character leaves exp non-nil, so this call returns the empty
					// stream.
					return ((ReturnRemainder(exp, cframe, env, globals)));
				}
				seg_5.setEnd(exp);
			}
			return ((ReturnRemainder(exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// Inverts CheckEqualsMarker: an underscore gives the empty stream, and any other character
		/// returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryExpandItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((CheckEqualsMarker(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return cframe;
		}
		
		/// <summary>
		/// Accepts only when the whole list has been used, returning the frame; leftover characters
		/// make the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Compares with equalp against the cached underscore character atom; a match returns the
		/// frame and anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEqualsMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return cframe;
		}
		
		/// <summary>
		/// Argument match for rule 1, the same shape as BindHead: exactly one argument, bound to
		/// Exp in a fresh frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
		}
		
		/// <summary>
		/// Body of rule 1. It defines EventArgs as New(Constructor(CursorChangeEventArgsTypeName),
		/// Param(four-item segment from BuildQueryArgs)) and returns ChangeCallEventParams(Exp,
		/// EventArgs). The definition must come before the returned expression, which looks
		/// EventArgs up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment out_env_0 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sym_4_atom_0 = Symbols.EventArgs;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_20 = (env.lookupVariable(Symbols.NewSymbol));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_21 = (env.lookupVariable(Symbols.ConstructorSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_13_datum_cons_12;
			// Slot 015 holds (CursorChangeEventArgsTypeName) and is also read by ExecuteFilter for
			// the type of its second parameter.
			if (CachedConstants.CompoundSlot015 != null)
			{
				sym_13_datum_cons_12 = CachedConstants.CompoundSlot015;
			}
			else
			{
				sym_13_datum_cons_12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.CursorChangeEventArgsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot015 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_13_datum_cons_12;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_37 = (stream_21.apply(sym_13_datum_cons_12, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			// BuildQueryArgs runs inside the EventArgs definition; unlike BuildRuleArgs it assigns
			// no variable that this method reads afterwards.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_45 = (env.lookupVariable(Symbols.ParamSymbol));
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)out_env_0.defineVariable(sym_4_atom_0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(stream_20.apply(stream_37.crossCons(stream_45.apply(BuildQueryArgs(env, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			return ((env.lookupVariable(Symbols.ChangeCallEventParams)).apply((env.lookupVariable(Symbols.Exp)).crossCons((env.lookupVariable(Symbols.EventArgs)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// When Exp is a Call whose first argument is an Id string followed by exactly four more
		/// arguments, this returns Segment(ForceType(IntegerType(), CursorIndex),
		/// ForceType(DoubleType(), XPos), ForceType(DoubleType(), YPos), ForceType(BooleanType(),
		/// BTracking)), fixing the type of each argument. Otherwise it returns the cached
		/// Segment(0, 0, 0, FALSE), which has the same count and order of items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = (env.lookupVariable(Symbols.Exp)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((stream_2 = ParseQueryFunctor(head, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first matching frame is adjoined, so CursorIndex, XPos, YPos and
				// BTracking are read from it.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_2.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_11 = (env.lookupVariable(Symbols.ForceType)).apply((env.lookupVariable(Symbols.IntegerType)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.CursorIndex)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_13 = (env.lookupVariable(Symbols.ForceType)).apply((env.lookupVariable(Symbols.DoubleType)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.XPos)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_15 = (env.lookupVariable(Symbols.ForceType)).apply((env.lookupVariable(Symbols.DoubleType)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.YPos)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_17 = (env.lookupVariable(Symbols.ForceType)).apply((env.lookupVariable(Symbols.BooleanType)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.BTracking)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				return ((env.lookupVariable(Symbols.Segment)).apply(stream_11.crossCons(stream_13.crossCons(stream_15.crossCons(stream_17.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			}
			else
			{
				// The fallback path adjoins an empty frame before looking up Segment, in the same
				// way as on the match path.
				stream_2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_2.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_28 = (env.lookupVariable(Symbols.Segment));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_32_datum_cons_35;
				if (CachedConstants.CompoundSlot014 != null)
				{
					sym_32_datum_cons_35 = CachedConstants.CompoundSlot014;
				}
				else
				{
					// Slot 014 caches the four-item default list (0 0 0 FALSE), built by nesting
					// from the last item backwards.
					sym_32_datum_cons_35 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroInt, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroInt, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.ZeroInt, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
					CachedConstants.CompoundSlot014 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_32_datum_cons_35;
				}
				return (stream_28.apply(sym_32_datum_cons_35, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			}
		}
		
		/// <summary>
		/// Exp must have the CallSymbol functor; its arguments go to ParseQueryArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol)) != null)
			{
				return (ParseQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first call argument is split by ParseQueryFunctorItem, and for each resulting frame
		/// label 7 binds the rest with BindQueryFourTerms. A call with no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = ParseQueryFunctorItem(exp.car, cframe, env, globals);
				ClauseClosure c = this;
				int cid = 7;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return (stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly four remaining arguments, bound in order to CursorIndex, XPos, YPos and
		/// BTracking; three or five arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryFourTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CursorIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XPos, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YPos, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.BTracking, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first call argument must have the IdSymbol functor; its arguments go to
		/// ParseQueryBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol)) != null)
			{
				return (ParseQueryBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument inside the Id form, passed to ParseQueryString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			else
			{
				return ((ParseQueryString(exp.car, cframe, env, globals)));
			}
		}
		
		/// <summary>
		/// Only a StringAtom matches; its character list goes to ExpandQueryString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return (ExpandQueryString(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the rule 1 split with the list as both the current position and the segment
		/// start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryString(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((ExpandQuerySegments(exp, exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// The same underscore split as ExpandSegmentSequence, binding CompName and EventName, but
		/// its promise uses label 6 so a resumed search continues in this rule 1 chain rather than
		/// in the rule 2 one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuerySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_15 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_16 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg_12));
			for  ( ;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  ) 
			{
				if ((stream_16 = SkipQueryItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_37 = stream_16;
					ClauseClosure c = this;
					int cid = 6;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame_15;
					state[3] = env;
					state[4] = globals;
					// Results at this underscore come first; the promise searches later underscore
					// positions only when more results are needed.
					return (stream_37.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(c, cid, state)));
				}
				exp = exp.cdr;
				seg_12.setEnd(exp);
			}
			// At the end of the list this returns the empty stream, so a string with no usable
			// underscore fails.
			return (SkipQueryItem(exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Succeeds only on an underscore character; it drops that character and passes the rest to
		/// ExpandQueryChain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipQueryItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore))
			{
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ((ExpandQueryChain(exp, exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// Binds EventName to the rest of the characters, allowing no underscore in them, with
		/// seg_5 grown in place by setEnd; multi-frame item results continue through label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_2 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg_5));
			for  ( ;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  ) 
			{
				if ((stream_0 = TryQueryItem(exp.car, frame_2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (stream_0.isSingletonStream())
					{
						frame_2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_0.getHead();
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_16 = stream_0;
						ClauseClosure c = this;
						int cid = 5;
						object[] state = new object[4];
						state[0] = exp;
						state[1] = iseg;
						state[2] = env;
						state[3] = globals;
						return (stream_16.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
					}
				}
				else
				{
					return ((ReturnQueryRemainder(exp, cframe, env, globals)));
				}
				seg_5.setEnd(exp);
			}
			return ((ReturnQueryRemainder(exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// An underscore gives the empty stream, and any other character returns the frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryQueryItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((CheckQueryMarker(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only once every character has been used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnQueryRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Compares against the cached underscore atom with equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return cframe;
		}
		
		/// <summary>
		/// Argument match for rule 0: exactly one argument, which must be a VbSubDeclSymbol form.
		/// Unlike the other rules, this one starts matching the form itself while building its
		/// first frame, rather than only binding the argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTopLevelClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			else
			{
				return ((ParseClauseFunctor(exp.car, frame, env, globals)));
			}
		}
		
		/// <summary>
		/// The argument must have the VbSubDeclSymbol functor; its arguments go to BindClauseTerms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseClauseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.VbSubDeclSymbol)) != null)
			{
				return (BindClauseTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first two arguments to Modifiers and TypeName, splits the third, the name
		/// string, through ProcessClauseItem, and for each resulting frame binds the remaining four
		/// under label 3 (BindFourClauseTerms). A matching form therefore has exactly seven
		/// arguments, for example (m t "Ctl_Evt" a i b h), and the name must split at an
		/// underscore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool condition_10 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!condition_10)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			condition_10 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!condition_10)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			condition_10 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!condition_10)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = ProcessClauseItem(exp.car, cframe, env, globals);
				ClauseClosure c = this;
				int cid = 3;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return (stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds exactly four remaining arguments to Args, Imps, Body and HandlesName; any other
		/// count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourClauseTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the name string and then, under label 2, binds the whole string atom to
		/// MethodName on each resulting frame, so MethodName, CompName and EventName all come from
		/// the same item. state[0] keeps the unsplit item for that later binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_0 = null;
			stream_0 = ParseClauseSegment(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_1 = stream_0;
			ClauseClosure c = this;
			int cid = 2;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return (stream_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
		}
		
		/// <summary>
		/// Binds MethodName to the unsplit name item; ExecuteFilter puts it back unchanged into the
		/// rebuilt declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Only a StringAtom matches; its characters go to ExpandClauseString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return (ExpandClauseString(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the rule 0 split with the list as both the current position and the segment
		/// start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseString(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((ExpandClauseSegments(exp, exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// The same underscore split again, for rule 0, binding CompName and EventName; its promise
		/// uses label 1 so a resumed search stays in this chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_15 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_16 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg_12));
			for  ( ;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  ) 
			{
				if ((stream_16 = SkipClauseItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_37 = stream_16;
					ClauseClosure c = this;
					int cid = 1;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame_15;
					state[3] = env;
					state[4] = globals;
					// Results at this underscore come first, and later underscore positions are
					// searched only if more are needed.
					return (stream_37.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(c, cid, state)));
				}
				exp = exp.cdr;
				seg_12.setEnd(exp);
			}
			// At the end of the list this returns the empty stream, so a name with no usable
			// underscore makes rule 0 fail.
			return (SkipClauseItem(exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Succeeds only on an underscore character, dropping it and matching the rest through
		/// ExpandClauseChain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipClauseItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore))
			{
				exp = exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ((ExpandClauseChain(exp, exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// Binds EventName to the rest of the characters, allowing no underscore, with seg_5 grown
		/// in place; multi-frame item results continue through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_2 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg_5));
			for  ( ;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  ) 
			{
				if ((stream_0 = TryClauseItem(exp.car, frame_2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (stream_0.isSingletonStream())
					{
						frame_2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream_0.getHead();
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_16 = stream_0;
						ClauseClosure c = this;
						int cid = 0;
						object[] state = new object[4];
						state[0] = exp;
						state[1] = iseg;
						state[2] = env;
						state[3] = globals;
						return (stream_16.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
					}
				}
				else
				{
					return ((ReturnClauseRemainder(exp, cframe, env, globals)));
				}
				seg_5.setEnd(exp);
			}
			return ((ReturnClauseRemainder(exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// An underscore gives the empty stream, and any other character returns the frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryClauseItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((CheckClauseMarker(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only once every character has been used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnClauseRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		
		/// <summary>
		/// Compares against the cached underscore atom with equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.CharAtomUnderscore))
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 0. It first replaces Body with
		/// RubyEventCwGraphCursorChangedParameterCorrection(EventArgsVarName, Args, Body). It then
		/// returns ChangeRubyEventParamsToWfcEvents applied to a new parameter segment and the
		/// rebuilt declaration. The segment holds two VbArgSymbol forms, (FALSE,
		/// Constructor(ObjectTypeName), EventSenderName) and (FALSE,
		/// Constructor(CursorChangeEventArgsTypeName), EventArgsVarName). The declaration is
		/// VbSubDecl with the seven matched parts in their original order, so it differs from the
		/// input only in Body, and the setVariable must run first for that to hold.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.setVariable(Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env.lookupVariable(Symbols.RubyEventCwGraphCursorChangedParameterCorrection)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventArgsVarName).crossCons((env.lookupVariable(Symbols.Args)).crossCons((env.lookupVariable(Symbols.Body)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_27 = (env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_65 = (env.lookupVariable(Symbols.Segment));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_85 = (env.lookupVariable(Symbols.VbArgSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom bool_90 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_102 = (env.lookupVariable(Symbols.ConstructorSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_110_datum_cons_125;
			// Slot 062 holds (ObjectTypeName), the type of the first new parameter.
			if (CachedConstants.CompoundSlot062 != null)
			{
				sym_110_datum_cons_125 = CachedConstants.CompoundSlot062;
			}
			else
			{
				sym_110_datum_cons_125 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.ObjectTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot062 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_110_datum_cons_125;
			}
			// First new parameter: VbArgSymbol applied to FALSE, Constructor(ObjectTypeName) and
			// EventSenderName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_122 = (stream_85.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)bool_90).crossCons(stream_102.apply(sym_110_datum_cons_125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventSenderName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_138 = (env.lookupVariable(Symbols.VbArgSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom bool_142 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_150 = (env.lookupVariable(Symbols.ConstructorSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sym_43_datum_cons_97;
			if (CachedConstants.CompoundSlot015 != null)
			{
				sym_43_datum_cons_97 = CachedConstants.CompoundSlot015;
			}
			else
			{
				sym_43_datum_cons_97 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.CursorChangeEventArgsTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedConstants.CompoundSlot015 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sym_43_datum_cons_97;
			}
			// Second new parameter: VbArgSymbol applied to FALSE,
			// Constructor(CursorChangeEventArgsTypeName) and EventArgsVarName, the same name
			// passed to the body correction above.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_132 = (stream_138.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)bool_142).crossCons(stream_150.apply(sym_43_datum_cons_97, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.EventArgsVarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
			// Body is looked up again here, so it returns the corrected value that setVariable
			// stored at the start of this method, while the other six parts keep their matched
			// values.
			return (stream_27.apply(stream_65.apply(stream_122.crossCons(stream_132.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(Symbols.VbSubDeclSymbol)).apply((env.lookupVariable(Symbols.Modifiers)).crossCons((env.lookupVariable(Symbols.TypeName)).crossCons((env.lookupVariable(Symbols.MethodName)).crossCons((env.lookupVariable(Symbols.Args)).crossCons((env.lookupVariable(Symbols.Imps)).crossCons((env.lookupVariable(Symbols.Body)).crossCons((env.lookupVariable(Symbols.HandlesName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above. label is the cid given at creation, and state is the array filled there,
		/// so each case must read state in the order it was written. For flatmap continuations arg
		/// is the frame from the previous match step and is passed on as cframe. The promise cases
		/// 9, 6 and 1 ignore arg and resume from the frame saved in state[2]. A label with no case
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toreturn = null;
			switch (label)
			{
				case 16:
					toreturn = ExpandTailWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 15:
					toreturn = ProcessSecondTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 14:
					toreturn = ForwardProcessClause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 13:
					// Rebuilds the flag list as (TRUE . tail of the saved list); it binds IsState
					// only when no item follows the fourth VbArgSymbol form.
					toreturn = BindSingleFrame(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 12:
					toreturn = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 11:
					toreturn = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 10:
					toreturn = CollectRuleTerms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 9:
					// Restarts the split one character past the underscore that already matched,
					// keeping the original segment start so the next CompName includes that
					// underscore.
					toreturn = ExpandSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 8:
					toreturn = ExpandSegmentChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 7:
					toreturn = BindQueryFourTerms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 6:
					toreturn = ExpandQuerySegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 5:
					toreturn = ExpandQueryChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 4:
					// Reached from rule 0 when exp is CallXOperator: the frame is adjoined to the
					// closure's own env and the result is kept in a static field on
					// InternalFunction before ExecuteFilter runs. That field is shared by every
					// caller and overwritten on each call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					toreturn = ExecuteFilter(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 3:
					toreturn = BindFourClauseTerms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 2:
					toreturn = BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 1:
					toreturn = ExpandClauseSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 0:
					toreturn = ExpandClauseChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return toreturn;
		}
		
		/// <summary>
		/// Chooses the rule apply runs: 3, 2, 1 or 0. getcopy passes it on to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; apply and the continuations receive globals on each call instead.
		/// </summary>
		public ClauseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid. Each rule matches args into a frame, adjoins the
		/// first frame to env and evaluates its body. When the match fails the result depends on
		/// exp: CallXOperator gives the empty stream, a SymbolAtom is returned as it is, and
		/// anything else throws OutOfTheLanguageException with exp. Worked case for rule 3: args (e
		/// a b), where a is a matching segment, yields the Seq form from RunAssignments; if a is
		/// not a segment, the rule still matches and yields b unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toreturn = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsaux = null;
			switch (closureid)
			{
				case 3:
					// Rules 3, 2 and 1 adjoin only the head frame of their match; only rule 0 can
					// rewrite once per matching frame.
					argsaux = BindThreeArguments(args, env, globals);
					if (argsaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						toreturn = EvaluateDefault(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argsaux.getHead()), globals);
					}
					break;
				case 2:
					argsaux = BindHead(args, env, globals);
					if (argsaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						toreturn = ExecuteRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argsaux.getHead()), globals);
					}
					break;
				case 1:
					argsaux = BindHeadOnly(args, env, globals);
					if (argsaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						toreturn = ExecuteQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argsaux.getHead()), globals);
					}
					break;
				case 0:
					argsaux = ParseTopLevelClause(args, env, globals);
					if (argsaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// When exp is not CallXOperator, rule 0 rewrites only the first frame;
						// with CallXOperator every matching frame is rewritten through label 4 and
						// the results are joined by flatmap.
						if (exp != Symbols.CallXOperator)
						{
							toreturn = ExecuteFilter(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argsaux.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream_37 = argsaux;
							ClauseClosure c = this;
							int cid = 4;
							// Only globals goes into state because case 4 takes the environment
							// from the closure's own env.
							object[] state = new object[1];
							state[0] = globals;
							toreturn = (stream_37.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(c, cid, state)));
						}
					}
					break;
			}
			// argsaux stays null for a closureid other than 0 to 3, so this fallback is skipped
			// and null is returned.
			if (argsaux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					toreturn = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						toreturn = (exp);
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return toreturn;
		}
		
		/// <summary>
		/// Creates a closure for the same rule over the given environment; globals is passed as
		/// null because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ClauseClosure(this.closureid, env, null);
		}
	}
	
}
