/*
 * Matches a declaration-shaped list and then evaluates a body that derives names from the match.
 * match walks the list from left to right. A run of leading elements accepted by the
 * RenamesToMarker functor check becomes the RenamesQuery segment, the next three elements bind
 * AccessMod, Modifiers and NameSymbol, and the tail splits into a Params segment and a final
 * TypeName. Each step returns a frame, KStream.theEmptyStream for failure, or a stream that
 * continues lazily through call, which dispatches on the numeric labels handed to GenericPromise
 * and GenericInternalFunction. execbody then adds four closure methods to an uninitialized
 * environment, resets IsIndexer and CachedEwiResult, and computes RenamesToName from RenamesQuery,
 * NameSymbol and RenamingTable.
 */
namespace Zenletia.VBUpgrade.Closures25
{
	[System.Serializable]
	public class SegmentMatcherType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new instance. The constructor also binds
		/// JavaSinglePropDeclaration in the same env, so one call creates two bindings to the same
		/// object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentMatcherType(env, globals));
		}
		
		/// <summary>
		/// Sets up the instance's behaviour in env. The four closure methods are added only while
		/// env reports that it is not initialized, so repeated runs do not redefine them. The three
		/// variables below are rebound on every run.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolRegistry.SetIsIndexer, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureForm(0, env, globals));
				env.defineMethod(SymbolRegistry.SetName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureForm(1, env, globals));
				env.defineMethod(SymbolRegistry.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureForm(2, env, globals));
				env.defineMethod(SymbolRegistry.ToRes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureForm(3, env, globals));
			}
			// IsIndexer is reset to FALSE and CachedEwiResult to nil each time the body runs.
			env.defineVariable(SymbolRegistry.IsIndexer, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			// MatchAllSequence reads RenamesQuery and NameSymbol, the symbols that match binds,
			// plus RenamingTable, StringAppend and CurrentModuleName, so all of these must resolve
			// in env at this point.
			env.defineVariable(SymbolRegistry.RenamesToName, MatchAllSequence(env, globals));
			env.defineVariable(SymbolRegistry.CachedEwiResult, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		
		/// <summary>
		/// Computes the value for RenamesToName in two steps. First it binds ParserRename to the
		/// result of MatchSegmentOrElement and forces all solutions of the object that
		/// defineVariable returns. ParserRename must be defined before the second step, because
		/// that step looks it up by name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.ParserRename, MatchSegmentOrElement(env, globals))).forceAllSolutions();
			// Calls the GetRenamedName method of RenamingTable with three arguments: StringAppend
			// applied to CurrentModuleName, DotSeparator and NameSymbol; the ParserRename value;
			// and RenamingTable's Properties. Argument lists are built with crossCons and end in
			// Compound.nil. For example, with module name M and NameSymbol n, the first argument
			// is StringAppend applied to (M DotSeparator n).
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetRenamedName, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))	, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParserRename).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.Properties, env.lookupVariable(SymbolRegistry.RenamingTable)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))	, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Picks ParserRename from the RenamesQuery segment, which must hold exactly one element
		/// for either branch to succeed. An element whose arguments are exactly a name and TRUE
		/// takes the first branch. Any other element that passes the functor check and has at least
		/// one argument takes the second branch. Everything else yields nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOrElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead is applied to the RenamesQuery value. Its result is only used if it is a
			// SegmentAtom; otherwise both branches fail and nil is returned.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tseg = env.lookupVariable(SymbolRegistry.RenamesQuery).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Both attempts start from the same empty frame, so no binding from the first attempt
			// carries into the second.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame env2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This branch is tried first because its pattern, (name TRUE), would also satisfy the
			// second branch.
			if(!((object)(result = MatchSegmentSingle(tseg, env2, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first frame of the result stream is used. That frame binds only
				// RenName, so the NameSymbol lookup below resolves to the binding visible in the
				// enclosing environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
				return env.lookupVariable(SymbolRegistry.NameSymbol);
			}
			if(!((object)(result = TryMatchSegment(tseg, env2, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// This frame binds RenName to the first argument and VbctrlFlag to the rest, so
				// the result is the first argument. For example, an element with arguments (a b c)
				// gives a.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
				return env.lookupVariable(SymbolRegistry.RenName);
			}
			// Reached when RenamesQuery does not hold exactly one element, or its element fails
			// the functor check or has no arguments.
			return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// First link of the second branch. It accepts only a SegmentAtom and passes on the
		/// elements it holds; anything else fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element, because the condition reduces to exp
		/// not nil and exp.cdr nil. For example, (x) continues with x, while () and (x y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchWrappedSequence(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continues only when wfeFunctorCheckExpression returns non-null for exp against
		/// RenamesToMarker. The cdr of the compound it returns is treated as the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.RenamesToMarker)) != null))
			{
				return BindFirstAndMatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument. The first argument is bound to RenName and the remainder is
		/// passed on; an empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RenName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds VbctrlFlag to a SegmentAtom spanning from exp to the end of the list, and returns
		/// the extended frame itself as the single result. For example, after RenName takes a from
		/// (a b c), VbctrlFlag covers (b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.VbctrlFlag, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// First link of the first branch. It mirrors TryMatchSegment but ends in MatchOptionalFlag
		/// instead of binding a remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same one-element test as MatchSegmentValue: the list must be non-nil with a nil
		/// cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchWrappedItem(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same functor check as MatchWrappedSequence, but continues with
		/// MatchOptionalFlag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.RenamesToMarker)) != null))
			{
				return MatchOptionalFlag(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the argument list has exactly two items and the second is equalp to
		/// Globals.TRUE; the first item is bound to RenName. For example, (a TRUE) yields a frame
		/// with RenName a, while (a), (a b) and (a TRUE b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// anonymous serves as a plain flag. It is first true when the length is not 2, and is
			// then reassigned to be true when the second item equals TRUE.
			bool anonymous = !(exp.Length() == 2);
			if(!anonymous)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RenName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				anonymous = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
				if(!anonymous)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point of the pattern match. It starts from an empty frame and passes exp twice:
		/// once as the cursor that advances, and once as the fixed start of the RenamesQuery
		/// segment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchElementSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes leading elements that MatchFunctorElement accepts, growing the RenamesQuery
		/// segment over them, then hands the first rejected element to MatchHeadElements. Element
		/// matches thread through cframe2, so each later element must repeat the arguments the
		/// first one bound to SSymbol. MatchHeadElements receives cframe, which carries the
		/// RenamesQuery binding but not those element bindings. In the singleton case the loop
		/// never retries with a shorter segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			// The segment starts empty (start iseg, end exp). The binding holds this same object,
			// so each setEnd below widens what RenamesQuery refers to.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RenamesQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tseg));
			while(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if(!((object)(result = TryMatchElement(exp.car, cframe2, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if(result.isSingletonStream())
					{
						cframe2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead();
					}
					else
					{
						// A result with several frames cannot be threaded through the loop, so the
						// rest of the list is matched once per frame. Call label 2 re-enters this
						// method with the saved cursor and start, using the frame as cframe.
						return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first rejected element starts the declaration head. Having zero leading
					// elements is allowed.
					return MatchHeadElements(exp, cframe, env, globals);
				}
				tseg.setEnd(exp);
			}
			// Reached only when every element was consumed. MatchHeadElements then fails, because
			// it needs at least three more elements.
			return MatchHeadElements(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the next three elements to AccessMod, Modifiers and NameSymbol in that order,
		/// failing if the list runs out first, then matches what remains. For example, (pub shared
		/// Foo p T) binds pub, shared and Foo, and continues with (p T).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool anonymous = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!anonymous)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AccessMod, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			anonymous = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!anonymous)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			anonymous = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!anonymous)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp is passed twice so that the Params segment starts at the first element after the
			// name.
			return MatchRestWithInterleave(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the rest into a Params segment and a final TypeName by widening Params one
		/// element at a time until exactly one element is left. For (p q T), the loop widens Params
		/// over p and then q, and MatchFinalElement binds TypeName to T with Params spanning p q.
		/// An empty rest fails, because the loop does not run and MatchFinalElement rejects nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe2 keeps the frame without the Params binding, so the lazy continuation can
			// bind a fresh segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tseg));
			while(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if(!((object)(result = MatchFinalElement(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The first solution is returned at once, and further alternatives are
					// produced lazily through call label 1, which resumes from exp.cdr with the
					// saved frame. Here exp holds one element, so that continuation starts from
					// nil and yields no further frame.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[]{exp, iseg, cframe2, env, globals}));
				}
				exp = exp.cdr;
				tseg.setEnd(exp);
			}
			return MatchFinalElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a one-element list and binds TypeName to that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an element only when wfeFunctorCheckExpression returns non-null for it against
		/// RenamesToMarker, then matches the element's arguments against SSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.RenamesToMarker)) != null))
			{
				return MatchSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first accepted element finds SSymbol unbound and binds it to its whole argument
		/// list. Every later element finds it bound and must match it exactly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object)cframe.getValue(SymbolRegistry.SSymbol) != null))
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchSegmentStart(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds SSymbol to a segment that starts at iseg and widens by one cell per iteration.
		/// RequireEndOfList succeeds only at nil, so the single result binds SSymbol to all of the
		/// arguments. For (a b), the segment grows over a, then over b, and the frame is returned
		/// when the cursor reaches nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tseg));
			while(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if(!((object)(result = RequireEndOfList(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Call label 0 resumes here from exp.cdr with the frame that lacks SSymbol,
					// producing further alternatives lazily through interleave.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[]{exp, iseg, cframe2, env, globals}));
				}
				exp = exp.cdr;
				tseg.setEnd(exp);
			}
			return RequireEndOfList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares the arguments with the segment already bound to SSymbol, element by element
		/// using equalp, from the segment's start to its end. It then requires the arguments to end
		/// exactly there. With (a b) bound, the arguments (a b) succeed, while (a), (a c) and (a b
		/// c) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fseg;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp s = cframe.getBinding(SymbolRegistry.SSymbol).firstValue();
			if(s is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)s;
				fseg = seg.getEnd();
				iseg = seg.getStart();
			}
			else
			{
				// An SSymbol value that is not a segment throws instead of returning the empty
				// stream, so it aborts the whole match rather than failing one alternative.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The loop stops on reference equality with the end cell, so fseg must be reachable
			// from iseg by following cdr.
			while(!((object)iseg == (object)fseg))
			{
				if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					if(!exp.car.equalp(iseg.car))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				iseg = iseg.cdr;
				exp = exp.cdr;
			}
			return RequireEndOfInput(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the frame only when no arguments remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEndOfInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the same test as RequireEndOfInput. MatchSegmentStart uses it to accept the
		/// segment only once the segment reaches the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Resumes deferred matching steps. Labels 0 and 1 come from GenericPromise; they ignore
		/// arg and resume one element past the saved cursor in state[0]. Label 2 comes from
		/// GenericInternalFunction and uses arg as the frame to continue with. Each state array
		/// must keep the element order used where it was built.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch(label)
			{
				case 2: 
				{
				
				result = MatchElementSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				
				break;
				
				}
				
				case 1: 
				{
				
				result = MatchRestWithInterleave(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				
				break;
				
				}
				
				case 0: 
				{
				
				result = MatchSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				
				break;
				
				}
			}
			
			// Any label other than 0, 1 or 2 leaves result null.
			return result;
		}
		
		/// <summary>
		/// Passes VbInterfacePropMarker to the base constructor, stores e and g, sets type to
		/// JavaSinglePropDeclaration, and binds that same symbol to this instance in e.
		/// Constructing an instance therefore changes e as a side effect.
		/// </summary>
		public SegmentMatcherType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolRegistry.VbInterfacePropMarker)
		{
			
			env = e;
			
			globals = g;
			
			type = SymbolRegistry.JavaSinglePropDeclaration;
			
			e.defineVariable(SymbolRegistry.JavaSinglePropDeclaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
	}
}
