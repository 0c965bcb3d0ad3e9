/*
 * Implements four callable closures for event migration, picked by closureid, that each match
 * their argument list into a frame of bindings and then evaluate a body in the closure's
 * environment extended by that frame. Matchers return a frame, or KStream.theEmptyStream when the
 * shape does not fit, and chain through flatmap and interleave continuations built from a numeric
 * label plus a state array; call later resumes the step stored under that label. Closure 3 decodes
 * an event call and passes its type, event name and arguments to the IsAUserDefEventQuery
 * function, closure 2 decides whether a type declares an event, closure 1 tests whether a type
 * expression belongs to UserLibraries, and closure 0 returns FALSE. The labels created in the
 * matchers and in apply must match the cases handled in call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq {
	using System;

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	[Serializable]
	public class EventMigrationClosures : ClosureAtom {
		/// <summary>
		/// Matches the arguments of closure 3 and yields a stream of frames binding Type,
		/// Eventname, Index and TheArgs. For example, args (A E S), where A is an AmpType compound
		/// holding ControlArrayKey and T and S is a segment of (3 a b), yield Type=T, Eventname=E,
		/// Index=3 and TheArgs a segment of (a b). An empty argument list yields the empty stream.
		/// </summary>
		public Flowable MatchUserDefEventCallArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil)) {
				// The first argument is matched on its own, starting from an empty frame; every
				// frame it produces is then extended by label 4 with the remaining arguments.
				Flowable matched = MatchControlArrayType(exp.car, cframe, env, globals);
				{
					EventMigrationClosures closure = this;
					int label = (int) (4);
					object[] state = (object[] )new object[3];
					state[0] = (object) (Sexp) exp.cdr;
					state[1] = (object) env;
					state[2] = (object) globals;
					return (Flowable) matched.flatmap((InternalFunction)new GenericInternalFunction(closure, label, state) );
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two remaining arguments: the event name and a segment. A missing segment
		/// or any extra argument fails the match.
		/// </summary>
		public Flowable MatchEventNameAndSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool failed = (bool) (exp == Compound.nil);
			if (!failed) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Eventname, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			failed = (bool) (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!failed) {
				return MatchArgsSegment(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The last argument only matches when it is a SegmentAtom; its contents, not the atom
		/// itself, are split next.
		/// </summary>
		public Flowable MatchArgsSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchIndexAndArgs((Compound) (exp as SegmentAtom).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment's first element becomes Index and the rest becomes TheArgs, which may hold
		/// no elements. A segment with no elements cannot supply an index, so it fails.
		/// </summary>
		public Flowable MatchIndexAndArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Index, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindArgsSegment(exp, (Compound) exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining list in a new SegmentAtom so TheArgs stays a segment value and is
		/// not bound as a plain list.
		/// </summary>
		public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.TheArgs, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a compound headed by MigrationSymbols.AmpType and matches what follows the
		/// head.
		/// </summary>
		public Flowable MatchControlArrayType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.AmpType)) != null) {
				return MatchControlArrayTypeArgs(((Compound) (Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The AmpType compound must carry exactly two elements after its head.
		/// </summary>
		public Flowable MatchControlArrayTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool failed = !(exp.Length() == 2);
			if (!failed) {
				// equalp here is true when the first element is ControlArrayKey, so the match goes
				// on only in that case and fails for any other key.
				failed = exp.car.equalp((Sexp) ControlEventAtoms.ControlArrayKey);
				if (!failed) {
					return KStream.theEmptyStream;
				}
				else {
					exp = (Compound) exp.cdr;
					// The second element becomes Type, and the frame itself is returned as the
					// single match result.
					cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, (Flowable) exp.car));
					exp = (Compound) exp.cdr;
					return (Flowable) cframe;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the IsAUserDefEventQuery function found in the environment with the list (Type
		/// Eventname TheArgs) and returns whatever it returns.
		/// </summary>
		public Flowable EvalUserDefEventCall(Environment env, Globals globals) {
			return (Flowable) env.lookupVariable(MigrationSymbols.IsAUserDefEventQuery).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Eventname).crossCons(env.lookupVariable(MigrationSymbols.TheArgs).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Closure 2 takes exactly three arguments, bound in order to Comptype, Eventname and
		/// TheArgs. Any other count yields the empty stream.
		/// </summary>
		public Flowable MatchUserDefEventArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Comptype, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Eventname, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TheArgs, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return (Flowable) cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// When TheArgs is null it is first replaced by the result of calling Segment with no
		/// arguments; otherwise it is left as is. Each step that defines or sets a variable is
		/// forced with forceAllSolutions so later lookups in this method see the new value.
		/// </summary>
		public Flowable EvalIsAUserDefEvent(Environment env, Globals globals) {
			((Flowable) (env.lookupVariable(MigrationSymbols.NullQuery).apply(env.lookupVariable(MigrationSymbols.TheArgs).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.TheArgs, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)))).forceAllSolutions();
			((Sexp) env.defineVariable(MigrationSymbols.Typename, env.lookupVariable(MigrationSymbols.GetTypeNameFromTypeExpression).apply(env.lookupVariable(MigrationSymbols.Comptype).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(MigrationSymbols.CompleteTypeName, MUtils.the_sexecuting((Sexp) MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.Comptype).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The complete name replaces Typename only when Comptype passes IsUserTypeQuery and
			// its complete name differs from the plain type name; in every other case the plain
			// name is kept.
			Flowable useCompleteName;
			if (env.lookupVariable(MigrationSymbols.IsUserTypeQuery).apply(env.lookupVariable(MigrationSymbols.Comptype).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) if (env.lookupVariable(MigrationSymbols.EqualQuery).apply(env.lookupVariable(MigrationSymbols.Typename).crossCons(env.lookupVariable(MigrationSymbols.CompleteTypeName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
				useCompleteName = Globals.FALSE;
			}
			else useCompleteName = Globals.TRUE; else useCompleteName = Globals.FALSE;
			((Flowable) (useCompleteName.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.Typename, env.lookupVariable(MigrationSymbols.CompleteTypeName)))).forceAllSolutions();
			// A null Typename ends the check with FALSE before any event table is looked up.
			Flowable hasTypeName;
			if (env.lookupVariable(MigrationSymbols.NullQuery).apply(env.lookupVariable(MigrationSymbols.Typename).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				hasTypeName = Globals.FALSE;
			}
			else hasTypeName = Globals.TRUE;
			return ((Flowable) (hasTypeName.getHead() == Globals.FALSE ? Globals.FALSE : EvalEventDefined(env, globals)));
		}
		/// <summary>
		/// Looks up Eventdefs with GethashMultiple, using Typename joined to EventsKey as the key,
		/// plus Typename and UserTypes.
		/// </summary>
		public Flowable EvalEventDefined(Environment env, Globals globals) {
			((Sexp) env.defineVariable(MigrationSymbols.Eventdefs, env.lookupVariable(MigrationSymbols.GethashMultiple).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.Typename).crossCons(((Sexp) ControlEventAtoms.EventsKey).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Typename).crossCons(env.lookupVariable(MigrationSymbols.UserTypes).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			Flowable isUserDefEvent;
			// With no Eventdefs, a user type counts as declaring the event only when
			// GetEventdeclArgsInTypeInterface returns a non-null result for (Comptype Eventname
			// TheArgs); a type that is not a user type gives FALSE.
			if (env.lookupVariable(MigrationSymbols.NullQuery).apply(env.lookupVariable(MigrationSymbols.Eventdefs).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) if (env.lookupVariable(MigrationSymbols.IsUserTypeQuery).apply(env.lookupVariable(MigrationSymbols.Comptype).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) if (env.lookupVariable(MigrationSymbols.NullQuery).apply(env.lookupVariable(MigrationSymbols.GetEventdeclArgsInTypeInterface).apply(env.lookupVariable(MigrationSymbols.Comptype).crossCons(env.lookupVariable(MigrationSymbols.Eventname).crossCons(env.lookupVariable(MigrationSymbols.TheArgs).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				isUserDefEvent = Globals.FALSE;
			}
			else isUserDefEvent = Globals.TRUE; else isUserDefEvent = Globals.FALSE; else {
				// With Eventdefs present, they must be a MultipleHashtableShift form that is not
				// empty; any other form of Eventdefs gives FALSE.
				Flowable hasShiftedEvents;
				if (IsMultipleHashtableShift(env, globals).getHead() != Globals.FALSE) if (MUtils.the_sexecuting(MigrationSymbols.EmptyQuery, env.lookupVariable(MigrationSymbols.Eventdefs)).apply(Compound.nil, null, globals).getHead() != Globals.FALSE) {
					hasShiftedEvents = Globals.FALSE;
				}
				else hasShiftedEvents = Globals.TRUE; else hasShiftedEvents = Globals.FALSE;
				// The event then counts as declared only when Get on Eventdefs with Eventname
				// returns a non-null value.
				if (hasShiftedEvents.getHead() != Globals.FALSE) if (env.lookupVariable(MigrationSymbols.NullQuery).apply(MUtils.the_sexecuting(MigrationSymbols.Get, env.lookupVariable(MigrationSymbols.Eventdefs)).apply(env.lookupVariable(MigrationSymbols.Eventname).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
					isUserDefEvent = Globals.FALSE;
				}
				else isUserDefEvent = Globals.TRUE; else isUserDefEvent = Globals.FALSE;
			}
			return (Flowable) isUserDefEvent;
		}
		/// <summary>
		/// Tests the head of Eventdefs against the MultipleHashtableShift pattern and turns the
		/// match result into TRUE or FALSE. The frame it binds is dropped.
		/// </summary>
		public Flowable IsMultipleHashtableShift(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(MigrationSymbols.Eventdefs).getHead();
			Flowable sol = null;
			Frame cframe = PairFrame.nil;
			if (!((sol = MatchMultipleHashtableShift(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
				return Globals.TRUE;
			}
			else {
				return Globals.FALSE;
			}
		}
		public Flowable MatchMultipleHashtableShift(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.MultipleHashtableShift)) != null) {
				return (Flowable) MatchShiftSymbol(((Compound) (Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The shift form must carry exactly one argument, bound to SymbolX.
		/// </summary>
		public Flowable MatchShiftSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool failed = (bool) (exp == Compound.nil ? true : !(exp.cdr == Compound.nil));
			if (!failed) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closure 1 takes exactly one argument, which must be a type expression.
		/// </summary>
		public Flowable MatchIsUserTypeArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil))) {
				return (Flowable) MatchTypeExpression(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries the AmpType form first and interleaves its results with the AmpTypeDot form. The
		/// second form is passed as a promise under label 2 and is not computed before this call
		/// returns.
		/// </summary>
		public Flowable MatchTypeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame ncframe = cframe;
			Flowable matched = null;
			matched = (Flowable) MatchAmpTypeExpression(exp, cframe, env, globals);
			Flowable stream = matched;
			{
				EventMigrationClosures closure = this;
				int label = (int) (2);
				object[] state = (object[] )new object[4];
				state[0] = (object) (Sexp) exp;
				state[1] = (object) (Sexp) ncframe;
				state[2] = (object) env;
				state[3] = (object) globals;
				return (Flowable) stream.interleave((Forzable)new GenericPromise(closure, label, state) );
			}
		}
		public Flowable MatchTypeExpressionAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return (Flowable) MatchAmpTypeDotExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the AmpTypeDot form, then label 1 binds TheType in each frame it yields.
		/// </summary>
		public Flowable MatchAmpTypeDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matched = null;
			matched = (Flowable) MatchAmpTypeDot(exp, cframe, env, globals);
			Flowable stream = matched;
			{
				EventMigrationClosures closure = this;
				int label = (int) (1);
				object[] state = (object[] )new object[3];
				state[0] = (object) (Sexp) exp;
				state[1] = (object) env;
				state[2] = (object) globals;
				return (Flowable) stream.flatmap((InternalFunction)new GenericInternalFunction(closure, label, state) );
			}
		}
		/// <summary>
		/// TheType is bound to the whole matched expression, head included, and not to its tail.
		/// </summary>
		public Flowable BindTypeFromAmpTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TheType, (Flowable) exp));
			return (Flowable) cframe;
		}
		/// <summary>
		/// SymbolS1 receives everything after the AmpTypeDot head as a segment; any number of
		/// elements, zero included, is accepted.
		/// </summary>
		public Flowable MatchAmpTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.AmpTypeDot)) != null) {
				return (Flowable) MatchAmpTypeDotSegment(((Compound) (Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpTypeDotSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (Flowable) BindAmpTypeDotSegment(exp, (Compound) exp, cframe, env, globals);
		}
		public Flowable BindAmpTypeDotSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolS1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same steps as the AmpTypeDot path, but for the AmpType head, with label 0 binding
		/// TheType.
		/// </summary>
		public Flowable MatchAmpTypeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable matched = null;
			matched = (Flowable) MatchAmpType(exp, cframe, env, globals);
			Flowable stream = matched;
			{
				EventMigrationClosures closure = this;
				int label = (int) (0);
				object[] state = (object[] )new object[3];
				state[0] = (object) (Sexp) exp;
				state[1] = (object) env;
				state[2] = (object) globals;
				return (Flowable) stream.flatmap((InternalFunction)new GenericInternalFunction(closure, label, state) );
			}
		}
		public Flowable BindTypeFromAmpType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TheType, (Flowable) exp));
			return (Flowable) cframe;
		}
		/// <summary>
		/// Any tail is accepted after an AmpType head. The ControlArrayKey check applies only to
		/// closure 3's own matcher.
		/// </summary>
		public Flowable MatchAmpType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.AmpType)) != null) {
				return (Flowable) MatchAmpTypeSegment(((Compound) (Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpTypeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (Flowable) BindAmpTypeSegment(exp, (Compound) exp, cframe, env, globals);
		}
		public Flowable BindAmpTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolS1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Gets the complete name of TheType through the symbol table, takes its left side with
		/// GetLeftSide, and asks SegmentIncludesQuery whether UserLibraries contains it.
		/// </summary>
		public Flowable EvalIsUserType(Environment env, Globals globals) {
			return (Flowable) env.lookupVariable(MigrationSymbols.SegmentIncludesQuery).apply(env.lookupVariable(MigrationSymbols.GetLeftSide).apply(MUtils.the_sexecuting((Sexp) MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.TheType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.UserLibraries).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Closure 0 accepts exactly one argument and binds it to SymbolX; EvalFalse ignores it.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SymbolX, (Flowable) exp.car));
				return (Flowable) cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvalFalse(Environment env, Globals globals) {
			return (Flowable) Globals.FALSE;
		}
		/// <summary>
		/// Chooses which match-and-evaluate pair apply runs: 0, 1, 2 or 3.
		/// </summary>
		public int closureid = (int) (0);
		public EventMigrationClosures(int cid, Environment env, Globals globals)
			: base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// When exp is Callxoperator, closures 3 and 1 evaluate their body once for every matching
		/// frame through a flatmap. Otherwise only the first frame is used. Closures 2 and 0 always
		/// use only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid) {
				case 3 :
				bindings = (Flowable) MatchUserDefEventCallArgs(args, env, globals);
				if (bindings != KStream.theEmptyStream) {
					if (!(exp == MigrationSymbols.Callxoperator)) {
						result = (Flowable) EvalUserDefEventCall(env.adjoin((Frame) (Sexp) bindings.getHead()), globals);
					}
					else {
						Flowable stream = bindings;
						{
							EventMigrationClosures closure = this;
							int label = (int) (5);
							object[] state = (object[] )new object[1];
							state[0] = (object) globals;
							result = (Flowable) stream.flatmap((InternalFunction)new GenericInternalFunction(closure, label, state) );
						}
					}
				}
				break;
				case 2 :
				bindings = (Flowable) MatchUserDefEventArgs(args, env, globals);
				if (bindings != KStream.theEmptyStream) {
					result = (Flowable) EvalIsAUserDefEvent(env.adjoin((Frame) (Sexp) bindings.getHead()), globals);
				}
				break;
				case 1 :
				bindings = (Flowable) MatchIsUserTypeArgs(args, env, globals);
				if (bindings != KStream.theEmptyStream) {
					if (!(exp == MigrationSymbols.Callxoperator)) {
						result = (Flowable) EvalIsUserType(env.adjoin((Frame) (Sexp) bindings.getHead()), globals);
					}
					else {
						Flowable stream = bindings;
						{
							EventMigrationClosures closure = this;
							int label = (int) (3);
							object[] state = (object[] )new object[1];
							state[0] = (object) globals;
							result = (Flowable) stream.flatmap((InternalFunction)new GenericInternalFunction(closure, label, state) );
						}
					}
				}
				break;
				case 0 :
				bindings = (Flowable) MatchSingleArg(args, env, globals);
				if (bindings != KStream.theEmptyStream) {
					result = (Flowable) EvalFalse(env.adjoin((Frame) (Sexp) bindings.getHead()), globals);
				}
				break;
			}
			// On a failed match, a Callxoperator call yields no solutions, a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (bindings == KStream.theEmptyStream) {
				if (exp == MigrationSymbols.Callxoperator) {
					result = (Flowable) KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					result = (Flowable) exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment, so the same closure can
		/// run under a new scope.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return (ClosureAtom) new EventMigrationClosures(closureid, env, null);
		}
		/// <summary>
		/// Resumes a continuation created earlier under a label. For labels 0, 1 and 4, arg is the
		/// frame produced by the previous match and state holds the expression, environment and
		/// globals captured with it; label 2 ignores arg. Labels 5 and 3 extend this closure's own
		/// environment with the head of arg before evaluating.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable resultado = null;
			switch (label) {
				case 5 :
				// addjoinresult is a static member on InternalFunction, written here and read
				// right away, so its value is shared by all closures.
				InternalFunction.addjoinresult = env.adjoin((Frame) (Sexp) arg.getHead());
				resultado = EvalUserDefEventCall(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				case 4 :
				resultado = (Flowable) MatchEventNameAndSegment((Compound) state[0], (Frame) (Sexp) arg, (Environment) state[1], (Globals) state[2]);
				break;
				case 3 :
				InternalFunction.addjoinresult = env.adjoin((Frame) (Sexp) arg.getHead());
				resultado = (Flowable) EvalIsUserType(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				case 2 :
				resultado = (Flowable) MatchTypeExpressionAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
				case 1 :
				resultado = (Flowable) BindTypeFromAmpTypeDot((Sexp) state[0], (Frame) (Sexp) arg, (Environment) state[1], (Globals) state[2]);
				break;
				case 0 :
				resultado = (Flowable) BindTypeFromAmpType((Sexp) state[0], (Frame) (Sexp) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return resultado;
		}
	}
}
