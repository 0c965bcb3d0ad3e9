/*
 * Matches s-expression terms and builds calls for a query-style closure atom. A returned Frame
 * stands for one solution and KStream.theEmptyStream stands for failure. Matcher methods check a
 * term's functor with WfeHelper.wfeFunctorCheckExpression (CallType, ParamListType, DotType), walk
 * its argument list head first, and add bindings such as Data, Frmt, SymbolX, SymbolY and Expr to
 * a frame; flatmap passes each frame on to a numbered internal-function continuation of this same
 * atom. Body methods read variables back from an Environment, apply procedures looked up there,
 * and build argument lists with crossCons. One-element compounds are built on first use and stored
 * in static PendingCompound fields of VbRuntimeNames, so later calls reuse the same objects.
 */
using System;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	public partial class LogicQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Succeeds with the caller's frame, unchanged, when exp is equalp to RtfClipboardFormatId;
		/// any other value gives the empty stream. It adds no bindings and does not use env or
		/// globals, so it is a pure guard with the same test as ExcludeTagFour.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExcludeTagOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(VbRuntimeNames.RtfClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same guard as ExcludeTagOne, but it compares against TextClipboardFormatId, the same
		/// test that ExcludeTagThree makes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExcludeTagTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(VbRuntimeNames.TextClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// First applies the procedure bound to LogDifferentBehaviorEwi to the list
		/// (ClipboardSetText) and forces all its solutions, so that call runs to completion before
		/// any later lookup; its results are thrown away. Then it applies FuncallMarker to a
		/// three-element list: DotMarker applied to (IdMarker of (ClipboardType), IdMarker of
		/// (SetText)); ForceType applied to (StringType applied to an empty list, the Data
		/// variable); and the ResFrmt variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequencedGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Build-once cache: while PendingCompound104 is null, a new (ClipboardSetText) list is
			// created and stored. Every later call, from here or from RunAllGoalsWithLookup,
			// reuses that same Compound instead of allocating a new one.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;a = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;if (VbRuntimeNames.PendingCompound104 != null)
			{
				b = VbRuntimeNames.PendingCompound104;
			}
			else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.ClipboardSetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbRuntimeNames.PendingCompound104 = b;
			};a.apply(b, null, globals).forceAllSolutions();Zenletia.Kablok.Runtime.evaluator.streams.Flowable c;c = env.lookupVariable(SymbolCatalog.FuncallMarker);Zenletia.Kablok.Runtime.evaluator.streams.Flowable d;d = env.lookupVariable(SymbolCatalog.DotMarker);Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;e = env.lookupVariable(SymbolCatalog.IdMarker);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f;if (VbRuntimeNames.PendingCompound116 != null)
			{
				// Same cache pattern for (ClipboardType), the argument list given to the first
				// IdMarker call; the slot is shared with RunAllGoalsWithLookup.
				f = VbRuntimeNames.PendingCompound116;
			}
			else
			{
				f = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbRuntimeNames.PendingCompound116 = f;
			};Zenletia.Kablok.Runtime.evaluator.streams.Flowable g;g = e.apply(f, null, globals);Zenletia.Kablok.Runtime.evaluator.streams.Flowable h;h = env.lookupVariable(SymbolCatalog.IdMarker);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound i;if (VbRuntimeNames.PendingCompound106 != null)
			{
				// Same cache pattern for (SetText). Its IdMarker result becomes the second element
				// of the pair passed to DotMarker, right after the ClipboardType result.
				i = VbRuntimeNames.PendingCompound106;
			}
			else
			{
				i = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.SetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbRuntimeNames.PendingCompound106 = i;
			};return c.apply(d.apply(g.crossCons(h.apply(i, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Data).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResFrmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Selects a result from the head of the LiteralValueFrmt variable by trying cases in
		/// order; the first match wins. TextClipboardFormatId gives IdMarker applied to
		/// (TextTextDataFormat). RtfClipboardFormatId gives IdMarker applied to
		/// (RtfTextDataFormat). Any other value gives ForceType applied to (StringType applied to
		/// an empty list, the Frmt variable). For example, when the head equals
		/// TextClipboardFormatId, ExcludeTagFour is never called.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each case test starts from the empty PairFrame.nil and returns either that frame or
			// the empty stream. Comparing against theEmptyStream by reference tells a match from a
			// failure. On a match, the head of b is adjoined to env before the case body looks
			// anything up.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.LiteralValueFrmt).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;bool d = (b = ExcludeTagThree(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if (!d)
			{
				// Text case. The new env holds the adjoined frame, and IdMarker is applied to a
				// (TextTextDataFormat) list cached in PendingCompound111.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead());Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;f = env.lookupVariable(SymbolCatalog.IdMarker);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound g;if (VbRuntimeNames.PendingCompound111 != null)
				{
					g = VbRuntimeNames.PendingCompound111;
				}
				else
				{
					g = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.TextTextDataFormat, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbRuntimeNames.PendingCompound111 = g;
				};return f.apply(g, null, globals);
			}
			else
			{
				// Runs only after the text test failed. It reuses b and d and compares the same
				// head value against RtfClipboardFormatId.
				d = (b = ExcludeTagFour(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!d)
				{
					// Rtf case, built the same way as the text case. Its (RtfTextDataFormat) list
					// is cached in PendingCompound110.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead());Zenletia.Kablok.Runtime.evaluator.streams.Flowable i;i = env.lookupVariable(SymbolCatalog.IdMarker);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound j;if (VbRuntimeNames.PendingCompound110 != null)
					{
						j = VbRuntimeNames.PendingCompound110;
					}
					else
					{
						j = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.RtfTextDataFormat, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						VbRuntimeNames.PendingCompound110 = j;
					};return i.apply(j, null, globals);
				}
				else
				{
					// Fallback when neither id matched. b is set straight to PairFrame.nil and its
					// head is adjoined, just as in the matched branches, so all three branches
					// extend env the same way before Frmt is looked up and converted through
					// ForceType.
					b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) b.getHead());return env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Frmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
			}
		}
		
		/// <summary>
		/// The guard SolveAlternatives uses second. It returns cframe when expr equals
		/// RtfClipboardFormatId and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExcludeTagFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(VbRuntimeNames.RtfClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The guard SolveAlternatives uses first. It returns cframe when expr equals
		/// TextClipboardFormatId and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExcludeTagThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(VbRuntimeNames.TextClipboardFormatId))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Matches exp as a CallType term through ProcessCdrOfTagged. For every frame that yields,
		/// it continues with internal function 15 of this atom, which receives the original exp
		/// together with env and globals. When the match yields no frames, there is nothing for the
		/// continuation to run on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;a = ProcessCdrOfTagged(exp, cframe, env, globals);return a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Always succeeds. It returns cframe extended with a binding of Expr to exp. Because exp
		/// is cast to Flowable, callers must pass an Sexp that is also a Flowable, or the cast
		/// throws InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;
		}
		
		/// <summary>
		/// The functor check replaces exp with its result. A null result means exp is not a
		/// CallType term and gives the empty stream. Otherwise the term is cast to Compound and its
		/// cdr, the argument list, goes to ConjoinList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCdrOfTagged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ConjoinList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument as a DotType pair through ProcessBindingForm. Each frame that
		/// produces is passed with the remaining list to internal function 14. A nil list returns
		/// the empty stream, so a call term with no arguments has no solutions here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = ProcessBindingForm(exp.car, cframe, env, globals);return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same walk as ConjoinList, but the first element must be a ParamListType term (through
		/// ProcessDisjunctionForm) and the rest goes to internal function 13. The elements are
		/// chained by flatmap, so frames from the first element feed the rest; nil gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjoinList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = ProcessDisjunctionForm(exp.car, cframe, env, globals);return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with cframe only when exp is exactly the one-element list (TRUE) under equalp.
		/// For example, (TRUE) passes, (TRUE TRUE) fails because its cdr is not nil, and nil or a
		/// single non-TRUE element fails as well.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Negated, the condition reads: exp is not nil, exp.cdr is nil, and exp.car equalp
			// TRUE. Because || short-circuits, exp.cdr and exp.car are read only after the nil
			// test has passed.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A ParamListType term passes its argument list to BindPairArguments; any other term fails
		/// with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDisjunctionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly two arguments, binding Data to the first and Frmt to the second. Any
		/// other length fails. For example, arguments (a b) give Data = a and Frmt = b, while (a)
		/// or (a b c) give no solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The second addBinding is called on the frame returned by the first, so the
				// returned frame carries both Data and Frmt.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Data, exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Frmt, exp.car));exp = exp.cdr;return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A DotType term passes its argument list to BindSecondaryPair; any other term gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
			{
				return BindSecondaryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly two arguments, binding SymbolX to the first and SymbolY to the second in
		/// chained addBinding calls; any other count fails. For example, (p q) gives SymbolX = p
		/// and SymbolY = q.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondaryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, exp.car));exp = exp.cdr;return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Takes the same steps as ExecuteSequencedGoals and shares its cached lists in
		/// PendingCompound104, 116 and 106. The only difference is that FuncallMarker receives two
		/// arguments: the DotMarker result and the ForceType string conversion of Data; ResFrmt is
		/// not passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAllGoalsWithLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in ExecuteSequencedGoals, the LogDifferentBehaviorEwi call on (ClipboardSetText)
			// is forced to all solutions and its result discarded before FuncallMarker, DotMarker
			// and IdMarker are looked up.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;a = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;if (VbRuntimeNames.PendingCompound104 != null)
			{
				b = VbRuntimeNames.PendingCompound104;
			}
			else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.ClipboardSetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbRuntimeNames.PendingCompound104 = b;
			};a.apply(b, null, globals).forceAllSolutions();Zenletia.Kablok.Runtime.evaluator.streams.Flowable c;c = env.lookupVariable(SymbolCatalog.FuncallMarker);Zenletia.Kablok.Runtime.evaluator.streams.Flowable d;d = env.lookupVariable(SymbolCatalog.DotMarker);Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;e = env.lookupVariable(SymbolCatalog.IdMarker);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f;if (VbRuntimeNames.PendingCompound116 != null)
			{
				f = VbRuntimeNames.PendingCompound116;
			}
			else
			{
				f = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.ClipboardType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbRuntimeNames.PendingCompound116 = f;
			};Zenletia.Kablok.Runtime.evaluator.streams.Flowable g;g = e.apply(f, null, globals);Zenletia.Kablok.Runtime.evaluator.streams.Flowable h;h = env.lookupVariable(SymbolCatalog.IdMarker);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound i;if (VbRuntimeNames.PendingCompound106 != null)
			{
				i = VbRuntimeNames.PendingCompound106;
			}
			else
			{
				i = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbRuntimeNames.SetText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbRuntimeNames.PendingCompound106 = i;
			};return c.apply(d.apply(g.crossCons(h.apply(i, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Data).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// A CallType term passes its arguments to ConjoinTailGoals; a non-matching term gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDisjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return ConjoinTailGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the first element to m234198, then for each resulting frame continues with
		/// internal function 12 over the rest of the list. A nil list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinTailGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = m234198(exp.car, cframe, env, globals);return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Walks the list like ConjoinList, but the first element goes through
		/// ProcessSingleArgument and the rest goes to internal function 11; nil fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCompoundList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = ProcessSingleArgument(exp.car, cframe, env, globals);return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Makes the same test as NegateSingleGoal: it succeeds with cframe only for the
		/// one-element list (TRUE) and gives the empty stream for nil, longer lists or a non-TRUE
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleNonTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A ParamListType term passes its arguments to BindSingleArgument; any other term gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Data. Unlike BindPairArguments, it leaves
		/// Frmt unbound in the frame. For example, (a) gives Data = a, while nil or (a b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil test comes first, so exp.cdr is read only on a non-empty list; a non-nil cdr
			// means two or more arguments.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Data, exp.car));return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
