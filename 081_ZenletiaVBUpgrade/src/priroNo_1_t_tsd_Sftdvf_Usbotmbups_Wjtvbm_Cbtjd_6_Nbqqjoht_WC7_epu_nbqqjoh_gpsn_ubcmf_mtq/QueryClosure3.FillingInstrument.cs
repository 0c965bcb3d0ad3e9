/*
 * Recognises argument shapes of rectangle-drawing forms and builds the brush expression for a
 * filled rectangle. Each matcher takes an expression and a frame and returns a Flowable:
 * KStream.theEmptyStream when the shape does not fit, or a frame carrying new bindings when it
 * does. Matchers that can succeed in several ways merge their alternatives with interleave. The
 * optional-argument chain goes MatchOptionalColor → BindIsColor → MatchOptionalBox → BindIsBox →
 * MatchOptionalDrawStyle → BindIsDrawStyle → BindRestSegment, and each step passes the unconsumed
 * tail forward. BuildFillingInstrument later reads the IsColor and Color bindings that this chain
 * produces.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
	using System;
	using Object = System.Object;
	public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Needs IsColor bound in env, and Color too when IsColor is not FALSE, as the
		/// optional-argument chain leaves them. Writes two variables, DrawMethod and then
		/// FillingInstrument, and returns the Flowable from the second write.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFillingInstrument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the DrawMethod assignment take effect before
			// FillingInstrument is built.
			env.setVariable(SymbolRegistry.DrawMethod, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) FormSymbols.FillRectangleSymbol).forceAllSolutions();
			// Builds NewKeyword applied to (ConstructorKeyword(SolidBrushType)
			// ParamKeyword(colour)). When IsColor's head is anything but FALSE, the colour is
			// ForceType applied to TypeRef(OleColorSymbol) and the bound Color. Otherwise it is
			// IdKeyword(ColorBlack), and Color is not read at all. The CompoundSlot fields are
			// built on first use and reused on every later call.
			return env.setVariable(SymbolRegistry.FillingInstrument, env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply((FormSymbols.CompoundSlot060 != null) ? FormSymbols.CompoundSlot060 : (FormSymbols.CompoundSlot060 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(FormSymbols.SolidBrushType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((((((Object) env.lookupVariable(SymbolRegistry.IsColor).getHead()) != ((Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.TypeRef).apply((FormSymbols.CompoundSlot058 != null) ? FormSymbols.CompoundSlot058 : (FormSymbols.CompoundSlot058 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(FormSymbols.OleColorSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Color).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot059 != null) ? FormSymbols.CompoundSlot059 : (FormSymbols.CompoundSlot059 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(FormSymbols.ColorBlack, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Matches only an IdRef form whose one argument is BfSymbol. The frame comes back
		/// unchanged, because the match adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBfIdRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not an IdRef form. On success exp
			// is reassigned, so the cast to Compound below can take its argument list from cdr.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null)
			{
				return MatchBfArgument((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on a list of exactly one element equal to BfSymbol under equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBfArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated test passes only when exp is not nil, its cdr is nil and its car equals
			// BfSymbol. For (Bf) the frame is returned. For (), (Bf x) or (B) the result is empty.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.car.equalp(FormSymbols.BfSymbol) == false))
			{
				// The frame itself stands as the single successful match, with no added bindings.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as MatchBfIdRef, but the one argument must be BSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBIdRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null)
			{
				return MatchBArgument((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as MatchBfArgument, against BSymbol: exactly one element, and that element
		/// equalp BSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.car.equalp(FormSymbols.BSymbol) == false))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reduces a condition that must already be a constant. A non-FALSE value decides the
		/// result as it stands. FALSE falls through to a second test: whether FiveValue equals
		/// DrawStyleValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDrawStyleCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic (unbound) condition cannot be decided here, so it fails with an exception
			// instead of yielding a stream.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// This is a reference comparison against the single Globals.FALSE object, not a
			// structural one. Every other value counts as not false.
			if ((((Object) arg) == ((Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				// Calls the IsEqual function on the list (FiveValue DrawStyleValue). flatmap then
				// passes each result to this closure's internal function number 15, which also
				// receives env and globals.
				return env.lookupVariable(SymbolRegistry.IsEqual).apply((FormSymbols.FiveValue).crossCons(env.lookupVariable(SymbolRegistry.DrawStyleValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new Object [] {env, globals}));
			}
			else
			{
				// When the condition is not FALSE it is returned as is, and the equality test is
				// never evaluated.
				return arg;
			}
		}
		/// <summary>
		/// Both non-symbolic branches return a value identical to arg. The method's only effect is
		/// to reject symbolic conditions by throwing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Reference comparison with Globals.FALSE, as in CheckDrawStyleCondition.
			if ((((Object) arg) == ((Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Matches a Call form and hands its argument list to MatchCallArguments. Any other form
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null)
			{
				return MatchCallArguments((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty argument list gives no match, so a Call needs at least one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument goes to EvaluateIfMatched. flatmap then feeds each resulting
				// frame to internal function 14, which also receives the remaining arguments, env
				// and globals.
				return EvaluateIfMatched(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new Object [] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same stepping as MatchCallArguments. The first element must be a ParamList form, and
		/// internal function 13 takes the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Every frame MatchParamList yields for the head goes on to internal function 13,
				// together with the tail.
				return MatchParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new Object [] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the whole list it is given to Flags, so it always succeeds with exactly one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlags(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFlagsSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlagsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Wraps exp in a SegmentAtom ending at nil, so Flags holds the entire sequence,
			// including an empty one. The new frame is both stored in cframe and returned.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Flags, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches a ParamList form and passes its items on. Any other form gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null)
			{
				return MatchParamListItems((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty item list fails. Otherwise the first item must match PointGs, and internal
		/// function 12 handles the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchPointGs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object [] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point of the optional-argument chain: Color, then Box, then DrawStyle, then Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOptionalColor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each optional slot gives two alternatives: take the head as the value, or skip the slot
		/// and keep the whole list. For one argument (x) there are four frames: x as Color, x as
		/// Box, x as DrawStyle, or all three flags FALSE with Rest holding (x).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// With no arguments left the slot is skipped. IsColor is FALSE, Color stays unbound,
			// and nil goes forward.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
			{
				return BindIsColor(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable colorFrame;
				// BindColor binds the head to Color in a new frame. The original cframe is kept
				// for the skip branch.
				colorFrame = BindColor(exp.car, cframe, env, globals);
				if ((colorFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The take branch binds IsColor TRUE and continues after the head. The skip
					// branch continues from the unmodified cframe with the head still in place.
					// interleave merges both solution streams.
					return BindIsColor(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) colorFrame, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) BindIsColor(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					// Only reached if BindColor yields the empty stream. The slot is then skipped
					// in the same way as for an empty list.
					return BindIsColor(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
		/// <summary>
		/// Binds Color to exp unconditionally and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Color, exp));
			return cframe;
		}
		/// <summary>
		/// exp carries a flag in its car and the unconsumed arguments in its cdr. The Compound
		/// built by the caller packs both into one parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Callers always pass a freshly built Compound, so the nil branch below is not reached
			// through the chain shown here.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsColor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the flag is bound, the remaining arguments move on to the Box slot.
			return MatchOptionalBox(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same take-or-skip logic as MatchOptionalColor, for the Box slot and its IsBox flag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalBox(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
			{
				return BindIsBox(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable boxFrame;
				boxFrame = BindBox(exp.car, cframe, env, globals);
				if ((boxFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Take branch: Box is bound, IsBox is TRUE and the head is consumed. Skip
					// branch: IsBox is FALSE and the head is kept. The two are interleaved.
					return BindIsBox(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) boxFrame, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) BindIsBox(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindIsBox(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
		/// <summary>
		/// Binds Box to exp unconditionally and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBox(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Box, exp));
			return cframe;
		}
		/// <summary>
		/// Binds the IsBox flag from the car of exp, then passes its cdr on to the DrawStyle slot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsBox(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsBox, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchOptionalDrawStyle(exp, cframe, env, globals);
		}
		/// <summary>
		/// Last optional slot, using the same take-or-skip logic. Whatever follows it ends up in
		/// Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalDrawStyle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp))
			{
				return BindIsDrawStyle(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable drawStyleFrame;
				drawStyleFrame = BindDrawStyle(exp.car, cframe, env, globals);
				if ((drawStyleFrame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// As in the Color and Box slots, the frame with DrawStyle bound and the
					// unmodified frame are explored side by side through interleave.
					return BindIsDrawStyle(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) drawStyleFrame, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) BindIsDrawStyle(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindIsDrawStyle(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
		/// <summary>
		/// Binds DrawStyle to exp unconditionally and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDrawStyle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DrawStyle, exp));
			return cframe;
		}
		/// <summary>
		/// Binds the IsDrawStyle flag, then ends the chain by binding every argument still
		/// unconsumed to Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsDrawStyle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IsDrawStyle, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp is passed twice, as both the list and the segment start. Rest therefore covers
			// everything left after the three optional slots.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest always binds, even to an empty segment. Every path that reaches here yields one
			// frame, so failure can only come from earlier steps.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches a PointGs form and hands its argument list to BindOperatorPair. Any other form
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointGs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PointGs)) != null)
			{
				return BindOperatorPair((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
