/*
 * Implements four closures, selected by closureid, that each rewrite a call form into a new form.
 * apply first checks that the call has exactly two operands and binds them as Args and Expr in a
 * fresh frame. The matching expansion method then reads Args and tests whether its head is a
 * segment of the required length, sometimes trying two lengths in turn. If the segment matches, it
 * binds the segment's elements by name and builds the result by applying operator functions it
 * looks up by symbol in the environment. A matched call with a mismatched segment yields
 * Compound.nil; a call without two operands goes to apply's symbol fallback.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	
	[System.Serializable()]
	public class ClosureForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry binder for closureid 3. It returns a frame when the operand list has exactly two
		/// elements, and theEmptyStream otherwise. apply compares the result with theEmptyStream by
		/// reference to tell the two outcomes apart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings start from the shared empty PairFrame.nil. Each addBinding result is
			// assigned back, so the returned frame holds both bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The count is strict. For (a b), Args is bound to a and Expr to b. Both (a) and (a b
			// c) fail.
			if (exp.Length() == 2)
			{
				// The first operand becomes Args. The expansion method reads it back with
				// lookupVariable to test the segment shape.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, exp.car));
				// Stepping to cdr makes exp.car the second operand on the next line.
				exp = exp.cdr;

				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				exp = exp.cdr;
				
			return frame;
			}
			else
			{
				// Returning this sentinel, rather than null, is what sends apply into its symbol
				// or exception fallback.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to the body unchanged. Here env already has the Args/Expr frame adjoined by
		/// apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandWithPairsBody(env, globals);
		}
		
		/// <summary>
		/// Expands closureid 3. It needs a one-element segment in Args, binds that element to Path,
		/// and builds a nested form around the FileInfoTypeText and LastWriteTimeName names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the bound Args value as a Sexp. BindSegmentItems only accepts it when
			// it is a SegmentAtom.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argsHead = (env.lookupVariable(SymbolCatalog.Args)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstlist3380 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3380 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		// The assignment inside the condition keeps the matched frame for the adjoin below. A
		// match failure falls to the else branch, which returns Compound.nil.
		if (!((firstlist3380 = (BindSegmentItems(argsHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			// Adjoining the segment frame makes Path resolve to the matched element in the lookups
			// below. The earlier Args/Expr frame stays reachable through env.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) firstlist3380.getHead());
			
			// Lazily builds a one-element compound of FileInfoTypeText and stores it on
			// VbNameMappings. Later expansions then reuse that same instance instead of allocating
			// a new one.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fileInfoType = VbNameMappings.PendingCompound116;
			if (fileInfoType == null)
			{
				fileInfoType = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileInfoTypeText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameMappings.PendingCompound116 = fileInfoType;
			}
			
			// Same lazy caching, for the LastWriteTimeName compound held in PendingCompound115.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastWriteTime = VbNameMappings.PendingCompound115;
			if (lastWriteTime == null)
			{
				lastWriteTime = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.LastWriteTimeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameMappings.PendingCompound115 = lastWriteTime;
			}
			
			// Each operator is fetched by symbol and called with a list built with crossCons onto
			// Compound.nil. The outer call applies ColonDot to two items. The first is ColonNew
			// applied to ColonConstructor(fileInfoType) followed by
			// ColonParam(ForceType(AmpString(), Path)). The second is ColonId(lastWriteTime). For
			// Path bound to p, p appears only inside the ForceType call.
			return env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ColonNew).apply(env.lookupVariable(SymbolCatalog.ColonConstructor).apply(fileInfoType, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonParam).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Path).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(lastWriteTime, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		else
		{
			firstlist3380 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// A matched operand pair with the wrong segment shape gives Compound.nil. apply
			// returns this as the result, since its own fallback only runs when the operand
			// binding fails.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		}
		/// <summary>
		/// Segment matcher for closureid 3. It accepts only a SegmentAtom whose contents
		/// BindSingleItem can bind, and returns the extended frame or theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result162817 = null;
			
			// Any Sexp other than a SegmentAtom, such as a plain symbol or list, fails at once
			// without looking inside.
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				// segmentValue gives the segment's contents as a Compound, which BindSingleItem
				// checks for length one.
				result162817 = BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals);
				
				// The inner failure is passed up unchanged, so the caller sees a single sentinel
				// whichever level failed.
				if (result162817 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The successful result is a Frame, so the cast holds. It becomes the value
				// returned below.
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result162817;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Binds Path to the only element of a one-element list. Otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The negated condition is true only when exp is non-empty and its cdr is
			// Compound.nil. For (x) it binds Path to x; () and (x y) both fail.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The frame passed in is extended rather than replaced, so any bindings already in
				// cframe are kept.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Path, exp.car));
				
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binder for closureid 2, with the same rule as BindPairOperands: exactly two
		/// operands bound as Args and Expr, or theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperandsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, exp.car));
				exp = exp.cdr;

				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				exp = exp.cdr;
				
			return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to the closureid 2 body with the Args/Expr frame already adjoined to env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairsAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandWithPairsAltBody(env, globals);
		}
		
		/// <summary>
		/// Expands closureid 2. It tries a two-element segment first, then a one-element segment.
		/// Both paths bind Filenum and build the same call on the FileSystemFileAttrText name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairsAltBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Read once and shared by both match attempts below, so the second attempt sees the
			// same Args value.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argsHead = (env.lookupVariable(SymbolCatalog.Args)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstlist3379 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3379 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		// First attempt: BindSegmentItemsSecond needs exactly two elements, binding Filenum and
		// Rettype. For (n t) it succeeds here; for (n) it fails and the one-element attempt runs.
		if (!((firstlist3379 = BindSegmentItemsSecond(argsHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			// Makes Filenum resolve to the first segment element in the call built below.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) firstlist3379.getHead());
			
			// Lazy, shared one-element compound for FileSystemFileAttrText, reused across calls
			// and across both match branches.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fileAttr = VbNameMappings.PendingCompound117;
			if (fileAttr == null)
			{
				fileAttr = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileSystemFileAttrText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameMappings.PendingCompound117 = fileAttr;
			}
			
			// Builds ColonFuncall applied to two items: ColonId(fileAttr), then
			// ForceType(AmpInteger(), Filenum). Filenum is therefore passed on wrapped in an
			// integer type form.
			return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(fileAttr, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Filenum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		else
		{
			// Second attempt: a one-element segment binds only Filenum. It runs only after the
			// two-element match has failed.
			if (!((firstlist3379 = BindSegmentItemsAlt(argsHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoins the one-element frame in place of the failed attempt's result, which was
				// never adjoined.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) firstlist3379.getHead());
				
				// Same cache check as the first branch. Whichever branch runs first creates the
				// compound, and the other reuses it.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fileAttr = VbNameMappings.PendingCompound117;
				if (fileAttr == null)
				{
					fileAttr = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileSystemFileAttrText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound117 = fileAttr;
				}
				
				// Builds the same ColonFuncall form as the two-element branch, so (n) and (n t)
				// give identical output for the same n.
				return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(fileAttr, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Filenum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		else
		{
			firstlist3379 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Neither segment length matched, such as an empty segment or one with three elements.
			// The result is Compound.nil.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
			}
			}
		/// <summary>
		/// Segment matcher for the one-element Filenum case of closureid 2. It gives theEmptyStream
		/// for non-segments or for contents BindSingleItemAlt rejects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItemsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result162818 = null;
			
			// Only a SegmentAtom can match. Other Sexp kinds fall through to the failure return.
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				result162818 = BindSingleItemAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals);
				
				if (result162818 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result162818;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Binds Filenum to the sole element of a one-element list, using the same length-one test
		/// as BindSingleItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItemAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The test is true only for a non-empty list with a Compound.nil cdr, that is, exactly
			// one element.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Filenum, exp.car));
				
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Segment matcher for the two-element case of closureid 2. It delegates the length check
		/// and binding to BindSegmentPairSecond.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItemsSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result162819 = null;
			
			// The type test comes first, so segmentValue is only called on a SegmentAtom.
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				result162819 = BindSegmentPairSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals);
				
				if (result162819 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result162819;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Binds Filenum and then Rettype from a list of exactly two elements. Any other length
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPairSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// For (n t), Filenum becomes n and Rettype becomes t. Lengths 0, 1 and 3 all fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Filenum, exp.car));
				exp = exp.cdr;

				// exp has already been advanced once, so car here is the second element.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rettype, exp.car));
				exp = exp.cdr;
				
			return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binder for closureid 1, with the same two-operand Args/Expr rule as the other
		/// entry binders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperandsThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, exp.car));
				exp = exp.cdr;

				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				exp = exp.cdr;
				
			return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to the closureid 1 body with the Args/Expr frame adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairsThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandWithPairsThirdBody(env, globals);
		}
		
		/// <summary>
		/// Expands closureid 1. It needs a one-element segment, binds Filenum, and builds a call on
		/// the FileSystemEofText name. There is no second shape to try.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairsThirdBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argsHead = (env.lookupVariable(SymbolCatalog.Args)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstlist3378 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3378 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		// Only the one-element shape is tried. On failure the else branch returns Compound.nil.
		if (!((firstlist3378 = BindSegmentItemsThird(argsHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) firstlist3378.getHead());
			
			// Lazily creates the FileSystemEofText compound in PendingCompound118 and reuses it
			// after the first call.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eof = VbNameMappings.PendingCompound118;
			if (eof == null)
			{
				eof = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FileSystemEofText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameMappings.PendingCompound118 = eof;
			}
			
			// Same structure as the closureid 2 output: ColonFuncall on ColonId(eof) and
			// ForceType(AmpInteger(), Filenum). Only the named compound differs.
			return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(eof, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Filenum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		else
		{
			firstlist3378 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
			}
		/// <summary>
		/// Segment matcher for closureid 1. It accepts a SegmentAtom whose contents hold exactly
		/// one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItemsThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result162822 = null;
			
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				result162822 = BindSingleItemThird(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals);
				
				if (result162822 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result162822;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Binds Filenum to the single element. It returns theEmptyStream for an empty list or for
		/// more than one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItemThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// True only when exp has one element: it is not Compound.nil and its cdr is.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Filenum, exp.car));
				
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry binder for closureid 0, with the same exact-two-operands rule binding Args and
		/// Expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperandsFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, exp.car));
				exp = exp.cdr;

				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp.car));
				exp = exp.cdr;
				
			return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to the closureid 0 body with the Args/Expr frame adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairsFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandWithPairsFourthBody(env, globals);
		}
		
		/// <summary>
		/// Expands closureid 0. It tries a five-element segment first, then a four-element one, and
		/// builds a call on the FinancialDdbTypeText name. Each of Cost, Salvage, Life and Period
		/// is wrapped as a double.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithPairsFourthBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argsHead = (env.lookupVariable(SymbolCatalog.Args)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstlist3377 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3377 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
		// The five-element match binds Factor as well. A four-element segment fails here and is
		// retried below.
		if (!((firstlist3377 = BindSegmentItemsFourth(argsHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) firstlist3377.getHead());
			
			// Lazily created FinancialDdbTypeText compound, shared by both branches through
			// PendingCompound119.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ddbType = VbNameMappings.PendingCompound119;
			if (ddbType == null)
			{
				ddbType = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FinancialDdbTypeText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameMappings.PendingCompound119 = ddbType;
			}
			
			// The call takes ColonId(ddbType), the four ForceType(AmpDouble(), x) items in the
			// order Cost, Salvage, Life, Period, and a last argument chosen from Factor. The inner
			// conditional gives FALSE when StarGenerateCsharp's head is FALSE, and otherwise the
			// result of EqualQ(Factor, AmpDefaultValue()). If the head of that value is FALSE,
			// Factor is wrapped as a double; otherwise TwoInt is used.
			return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(ddbType, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Cost).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Salvage).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Life).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Period).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((env.lookupVariable(SymbolCatalog.StarGenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Factor).crossCons(env.lookupVariable(SymbolCatalog.AmpDefaultValue).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Factor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : VbNameMappings.TwoInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}
		else
		{
			// Fallback for a four-element segment, which binds no Factor.
			if (!((firstlist3377 = BindSegmentItemsFifth(argsHead, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoins the four-binding frame so that Cost, Salvage, Life and Period resolve
				// below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) firstlist3377.getHead());
				
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ddbType = VbNameMappings.PendingCompound119;
				if (ddbType == null)
				{
					ddbType = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.FinancialDdbTypeText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound119 = ddbType;
				}
				
				// The four leading items are the same as in the five-element branch, but the last
				// argument is always TwoInt, since no Factor was supplied.
				return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(ddbType, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Cost).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Salvage).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Life).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Period).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(VbNameMappings.TwoInt.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
			}
		else
		{
			firstlist3377 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Neither four nor five elements matched, so the expansion yields Compound.nil.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
			}
			}
		/// <summary>
		/// Segment matcher for the four-element case of closureid 0. It delegates to BindFourItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItemsFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result162821 = null;
			
			// Non-segment Args values are rejected before any element is read.
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				result162821 = BindFourItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals);
				
				if (result162821 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result162821;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Binds Cost, Salvage, Life and Period in that order from a list of exactly four elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// For (c s l p) the bindings are Cost=c, Salvage=s, Life=l, Period=p. Three or five
			// elements give theEmptyStream.
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Cost, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Salvage, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Life, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Period, exp.car));
				exp = exp.cdr;
				
			return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Segment matcher for the five-element case of closureid 0. It delegates to BindFiveItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItemsFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result162823 = null;
			
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				result162823 = BindFiveItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals);
				
				if (result162823 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result162823;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// Binds Cost, Salvage, Life, Period and Factor from a list of exactly five elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// For (c s l p f) the first four bindings match BindFourItems and Factor becomes f. A
			// four-element list fails here, which lets the caller try the four-element matcher.
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Cost, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Salvage, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Life, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Period, exp.car));
				exp = exp.cdr;

				// Factor is the fifth element. The expansion compares it with AmpDefaultValue() to
				// decide whether to pass it on or use TwoInt.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Factor, exp.car));
				exp = exp.cdr;
				
			return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Selects which of the four binder and expansion pairs apply runs. getcopy carries it to
		/// copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored. Only cid is kept, and env goes to the ClosureAtom base, which
		/// apply reads as env.
		/// </summary>
		public ClosureForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
            : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid. It runs the chosen entry binder on args and, on success,
		/// expands with that frame adjoined to env. If binding fails, it falls back on the form of
		/// exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result162824 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable list3380 = null;
			
		// A closureid outside 0 to 3 matches no case. list3380 then stays null, the fallback test
		// below is false, and null is returned.
		switch (closureid)
		{
		// Each case follows the same order: bind the two operands, then expand only if binding did
		// not return the sentinel.
		case 3:
			list3380 = BindPairOperands(args, env, globals);
			
			if (!(list3380 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// env is the base closure environment. The Args/Expr frame is adjoined to a new
				// environment passed to the expansion, while env itself is not reassigned.
				result162824 = ExpandWithPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) list3380.getHead()), globals);
			}
			
			break;
		// closureid 2 uses the Filenum expansion that accepts segments of one or two elements.
		case 2:
			list3380 = BindPairOperandsAlt(args, env, globals);
			
			if (!(list3380 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				result162824 = ExpandWithPairsAlt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) list3380.getHead()),globals);
			}
			
			break;
		// closureid 1 uses the single-element Filenum expansion.
		case 1:
			list3380 = BindPairOperandsThird(args, env, globals);
			
			if (!(list3380 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				result162824 = ExpandWithPairsThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) list3380.getHead()),globals);
			}
			
			break;
		// closureid 0 uses the Cost/Salvage/Life/Period expansion with an optional Factor.
		case 0:
			list3380 = BindPairOperandsFourth(args, env, globals);
			
			if (!(list3380 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				result162824 = ExpandWithPairsFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) list3380.getHead()),globals);
			}
			
			break;
		}
		
		// This is reached only when the operand count was not two. A failed segment match inside
		// an expansion returns Compound.nil instead and skips this block.
		if (list3380 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // exp equal to the CallxOperator symbol gives theEmptyStream. Any other SymbolAtom
                // is returned as it is. Any other value raises OutOfTheLanguageException with exp.
                if (exp == SymbolCatalog.CallxOperator)
                {
                    
                    result162824 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    
                    // A symbol that is not the call operator is returned as the result in place of
                    // an expansion.
                    result162824 = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// Holds the expansion's result, Compound.nil from a segment mismatch, a fallback
			// value, or null for an unknown closureid.
			return result162824;
		}
		
		/// <summary>
		/// Copies the closure into another environment, keeping closureid so the copy dispatches to
		/// the same expansion.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// null is passed for globals because the constructor does not use it.
			return new ClosureForm(closureid, env, null);
		}
	}
}
