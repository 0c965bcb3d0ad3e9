/*
 * Matching and condition helpers for ConditionalAtom that inspect syntax trees held in environment
 * variables. Each Test* method reads the head of one environment variable and runs a chain of
 * Match* methods starting from the empty PairFrame.nil. It then turns any result other than
 * KStream.theEmptyStream into Globals.TRUE and the empty stream into Globals.FALSE. The Match*
 * methods take the current Frame and return it, possibly extended by addBinding, on success, or
 * theEmptyStream on failure; callers detect failure by reference comparison with theEmptyStream.
 * CheckAllSolutions first defines IsSelfIndexer, then reads it back and combines it with the Test*
 * results and functions looked up from the environment. Results with several solutions are
 * continued through GenericInternalFunction or GenericPromise objects built on this instance with
 * a numeric index and captured arguments.
 */
namespace Zenletia.VBUpgrade.Closures25
{
	public partial class ConditionalAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Branches on a condition that must already be a constant: the exact Globals.FALSE object
		/// starts a further evaluation, and any other value is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWhenTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic condition cannot be decided here, so it is rejected with an exception
			// instead of being treated as true or false.
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Reference comparison, so only the shared Globals.FALSE instance takes this branch;
			// every other constant, TRUE included, falls through to the else branch.
			if (((arg) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				// Looks up StringAppend and applies it to a two-element argument list:
				// InteropAtoms.UserControlPrefix followed by the value of NameSymbol. It wraps
				// that result in a one-element list and passes it to the function bound to
				// IsReservedName. Each result of that call is then flatmapped through the
				// continuation with index 8, which carries env and globals.
				return (
				((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
				// BEGIN SILENUS CODE FOR:  FlatmapFlowable : ( for. initl. )
				
				env.lookupVariable(SymbolRegistry.IsReservedName).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.UserControlPrefix).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				
				))
				.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {env, globals}))
				// END SILENUS CODE, generated from:  FlatmapFlowable : ( for. code))
				);
			} else {
				return arg;
			}
		}
		
		/// <summary>
		/// After the symbolic check, both branches yield a reference equal to arg, because the
		/// FALSE branch returns the same object that arg was just compared equal to.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (!((arg) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				return arg;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Succeeds when the head of Modifiers is a segment whose elements all pass
		/// MatchSingleElement; an empty segment reaches the end of the list at once and so also
		/// gives TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatchSucceeds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				//Store the expression to be verified
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.Modifiers).getHead();
				//Store the result
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				
				// The match starts from the empty frame PairFrame.nil, and only the identity of
				// the result is tested, so any bindings it carries are discarded.
				if ((res = MatchSegmentAtom( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
		}
		
		/// <summary>
		/// Only a SegmentAtom can match; its list of elements is unwrapped and matched, and any
		/// other kind of expression fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
					return MatchCompound2( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// The same list is passed as both the list to walk and the segment start, so the walk
		/// begins at the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound2(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchSequence( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the list one element at a time, threading the current frame through
		/// MatchSingleElement. It succeeds only if every element is accepted and the end of the
		/// list is reached.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null ;
				// lframe is the frame threaded through the loop, while cframe keeps the frame the
				// walk began with.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
				//Iterate
				while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// The element is tested against the current frame; a rejected element ends the
					// walk at once.
					if ((res = MatchSingleElement(exp.car, lframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						exp = exp.cdr;
						// A single result lets the loop continue in place with that frame. Several
						// results cannot be threaded, so the rest of the walk is handed to the
						// continuation with index 7 for each of them.
						if (res.isSingletonStream())
						{
							// The single result is used as the frame for the next element.
							lframe =(Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead();
						}
						else
						{
							// The captured exp has already been moved past the current element, so
							// the continuation resumes with the rest of the list.
							return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp, iseg, env, globals}));
						}
					}
					else
					{
						

						// exp is not nil here, so MatchEndOfList yields the empty stream and the
						// whole match fails. Example: for elements [a, b] where b is rejected, the
						// walk stops at [b] and returns theEmptyStream.
						return this.MatchEndOfList( exp, cframe, env, globals);

					}
				}

				// The loop only exits when exp is nil, so this returns cframe, the frame the walk
				// started with.
				return this.MatchEndOfList( exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// An element is accepted, returning the frame unchanged, only when MatchTypeCheck yields
		/// the empty stream, meaning isType does not report the element as VbAccessModifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (this.MatchTypeCheck( exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			
		}
		
		/// <summary>
		/// Succeeds with the given frame only when the whole list has been consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Type test with no bindings: returns the frame when AMHelper.isType reports exp as
		/// VbAccessModifier, else the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeCheck(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.VbAccessModifier, exp, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			
		}
		
		/// <summary>
		/// Computes a TRUE/FALSE decision. It returns FALSE at the first check that fails, in this
		/// order: GenerateCsharp is FALSE, the continuation with index 6 over IsSelfIndexer gives
		/// FALSE, the get declaration check fails, the set declaration check fails. Otherwise the
		/// let declaration check decides the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.IsSelfIndexer, ((( TestAssertionHolds( env, globals).getHead()) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE :
				
				// BEGIN SILENUS CODE FOR:  FlatmapFlowable : ( if. initl. )
				env.lookupVariable(SymbolRegistry.SegmentIncludes).apply(env.lookupVariable(SymbolRegistry.DefaultPropMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
				// END SILENUS CODE, generated from:  FlatmapFlowable : ( if. code))
				).forceAllSolutions();
				// The IsSelfIndexer definition above runs first, before any of these checks,
				// because the check at the next step reads that variable back.
				if (!(( env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead()) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
				{
					// The value just stored in IsSelfIndexer is flatmapped through the
					// continuation with index 6, and only the head of the result is tested against
					// FALSE.
					if (!((env.lookupVariable(SymbolRegistry.IsSelfIndexer).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {env, globals})).getHead()) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
					{
						// A GetDecl head that is not a JavaSinglePropDeclaration counts as passing
						// (TRUE). Otherwise IsIndexerCandidate is run on GetDecl through
						// MUtils.the_sexecuting with no arguments, and a FALSE head makes the
						// whole method return FALSE.
						if (!(((((TestFirstSolution( env, globals).getHead()) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE :  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsIndexerCandidate, env.lookupVariable(SymbolRegistry.GetDecl)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							// Same rule for SetDecl: a head that is not a
							// JavaSinglePropDeclaration passes, otherwise IsIndexerCandidate must
							// not give FALSE.
							if (!(((((TestSecondSolution( env, globals).getHead()) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE :  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsIndexerCandidate, env.lookupVariable(SymbolRegistry.SetDecl)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
							{
								// For LetDecl the value is returned directly instead of being
								// tested: TRUE when the head is not a JavaSinglePropDeclaration,
								// otherwise the stream produced by IsIndexerCandidate.
								return ((( TestThirdSolution( env, globals).getHead()) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsIndexerCandidate, env.lookupVariable(SymbolRegistry.LetDecl)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
							}
							else
							{
								return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
							}
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			
		}
		
		/// <summary>
		/// Same shape as EvaluateWhenTrue: a symbolic argument throws, any constant other than
		/// Globals.FALSE is returned as is, and FALSE starts a further evaluation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWhenFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (((arg) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				// Calls the function bound to IsInheritedIndexer with an empty argument list, then
				// flatmaps each of its results through the continuation with index 5, which
				// carries env and globals.
				return (
				// BEGIN SILENUS CODE FOR:  FlatmapFlowable : ( for. initl. )
				
				env.lookupVariable(SymbolRegistry.IsInheritedIndexer).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				
				.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {env, globals}))
				// END SILENUS CODE, generated from:  FlatmapFlowable : ( for. code))
				);
			} else {
				return arg;
			}
		}
		
		/// <summary>
		/// Same behaviour as ReduceWhenTrue: after the symbolic check, the returned value is always
		/// arg itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (!((arg) == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				return arg;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// TRUE when the head of GetDecl is a JavaSinglePropDeclaration according to
		/// AMHelper.isType; the frame is not used beyond the empty-stream test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestFirstSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				//Store the expression to be verified
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.GetDecl).getHead();
				//Store the result
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				
				if ((res = MatchTypeOnly( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
		}
		
		/// <summary>
		/// Type test only: returns the given frame unchanged on success and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOnly(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			
		}
		
		/// <summary>
		/// Same test as TestFirstSolution, applied to the head of SetDecl.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSecondSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				//Store the expression to be verified
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.SetDecl).getHead();
				//Store the result
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				
				if ((res = MatchTypeOnlyFrame( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
		}
		
		/// <summary>
		/// Same JavaSinglePropDeclaration check as MatchTypeOnly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOnlyFrame(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			
		}
		
		/// <summary>
		/// Same test as TestFirstSolution, applied to the head of LetDecl.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestThirdSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				//Store the expression to be verified
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.LetDecl).getHead();
				//Store the result
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				
				if ((res = MatchTypeOnlyAlt( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
		}
		
		/// <summary>
		/// Same JavaSinglePropDeclaration check as MatchTypeOnly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOnlyAlt(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			
		}
		
		/// <summary>
		/// TRUE when the head of Params is a segment holding exactly one element, that element is
		/// an ArgMarker functor form, and its arguments satisfy MatchBindingsSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAssertionHolds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
				//Store the expression to be verified
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.Params).getHead();
				//Store the result
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				
				if ((res = MatchSegmentTail( exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			
		}
		
		/// <summary>
		/// Only a SegmentAtom is accepted, and its element list is passed on; any other expression
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
					return MatchSingleCompound( ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// Requires a list of exactly one element. Example: (a) passes a to MatchFunctorHead, while
		/// the empty list and (a b) both fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCompound(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				// The negated test reads: the list is not nil and its cdr is nil.
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return MatchFunctorHead( exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// The expression must pass WfeHelper.wfeFunctorCheckExpression for ArgMarker; a null
		/// return means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				// exp is replaced by the checked expression, which is then cast to Compound so its
				// cdr, the argument list, can be matched.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker))!= null)
				{
					return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// The argument list is both the list to scan and the start of the prefix segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchBindingsSequence( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the first position whose element satisfies MatchFirstElement, binding ArgS1 to
		/// the prefix of skipped elements. Example: for arguments [a, b, c] where only c matches, a
		/// and b are skipped, ArgS1 covers [a, b], and the match result for c is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingsSequence(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				
				// cenv keeps the frame from before ArgS1 was added and is passed to the promise.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cenv = cframe;
				//Used for multivalue as state id, or binding
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				//Bind and add
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				// The segment starts empty (start and end both at exp) and is bound once. Because
				// setEnd later changes the same object, the binding already in cframe sees the
				// growing prefix without being rebound.
				cframe = cframe.addBinding(
                        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgS1, 
                        seg
                        )
                        );
				//Iterate
				while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// The first matching position ends the loop; positions after it are not tried
					// here.
					if ((res = MatchFirstElement( exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The results found at this position are interleaved with the promise with
						// index 4, which captures the current position, segment start and the
						// frame from before ArgS1 was added.
						return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, iseg, cenv, env, globals}));
					}
					// Move past a rejected element and extend the ArgS1 segment so it ends just
					// before the new position.
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// The loop only exits with exp at nil, where MatchFirstElement returns the empty
				// stream, so no match gives failure.
				return MatchFirstElement( exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Matches the element at the head of the list and passes each resulting frame, together
		/// with the remaining tail, to the continuation with index 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// exp.cdr is captured so the continuation works on the elements after the
					// matched one.
					return (
					MatchElement( exp.car, cframe, env, globals) 
					
					// BEGIN SILENUS CODE FOR:  FlatmapFlowable : ( isTypeList list. initl.)
					.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals})))
					// END SILENUS CODE, generated from:  FlatmapFlowable : ( isTypeList list.code)
					)
					;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// Starts segment binding with the list serving as both position and segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceStart(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.BindSegment( exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Always succeeds: binds ArgS2 to a segment from exp up to the end of the list, so
		/// everything from exp onward is captured.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				return 
				cframe.addBinding(
                        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgS2, 
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        )
                        )
                    ;
			
		}
		
		/// <summary>
		/// An element matches only if it is a ByvalMarker functor form, as checked by
		/// WfeHelper.wfeFunctorCheckExpression, and that form has no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				// A null return means exp is not such a form; otherwise the returned value is cast
				// to Compound and its cdr holds the arguments.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ByvalMarker))!= null)
				{
					return MatchEmptyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame only for the empty list, so any argument after the
		/// ByvalMarker functor makes MatchElement fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyList(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
	}
}
