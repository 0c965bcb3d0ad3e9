/*
 * Pattern matching over name strings and type expressions, where each matcher takes an expression
 * and a frame and returns either the extended frame as its solution or the shared empty stream on
 * failure. Execute asks the symbol table for a complete name and splits that string into Class, a
 * dot, Interface, an underscore and Method. It adjoins the first split frame to the environment
 * and hands off to ForceSolutions. ForceSolutions queries the interfaces manager about Class,
 * Interface and the joined interface and method name, and depending on the answers forces either
 * TRUE or TryFirstSolution. TryFirstSolution fetches a type, destructures it into a return type
 * and an argument list, and compares segment lengths. The remaining matchers walk segment and
 * argument lists, chaining per-element matches with flatmap and deferring further string splits
 * through promises.
 */
namespace Zenletia.VBUpgrade.Closures20
{
	public partial class ClosureQueryAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a two-element list: the first element is bound to ReturnType and the second
		/// to ArgTypes, and the extended frame is returned as the single result. Any other length,
		/// including the empty list, gives the empty stream and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// addBinding returns a frame, so cframe is reassigned each time and the ArgTypes
				// binding is added onto the frame that already holds ReturnType.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ReturnType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ArgTypes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns nil whether or not the name splits, so its value carries no match result. Only a
		/// successful split reaches ForceSolutions, and only the first frame of the split stream is
		/// used, so later Class, Interface and Method splits are not examined here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The symbol-table call receives FunctionRef as a one-element argument list, and only
			// the head of its result stream is kept; a head that is not a string atom makes
			// MatchStringAtom fail.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp apath = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cpsListObjStream = null;
			// Matching starts from the empty frame, so the split bindings are the only ones in the
			// frame later adjoined to env.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Failure is signalled by returning the shared empty-stream instance, so it is tested
			// by reference identity.
			if ((System.Object) (cpsListObjStream = MatchStringAtom(apath, frame, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining puts Class, Interface and Method in scope for the lookups made by
				// ForceSolutions and TryFirstSolution.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cpsListObjStream.getHead());
				return ForceSolutions(env, globals);
			}
			
			// A name with no dot, or with no underscore after the first usable dot, ends here.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Evaluates one conditional expression, forces all of its solutions and then returns nil.
		/// The interfaces manager is first asked whether the string of Class implements the string
		/// of Interface; a FALSE head keeps FALSE, otherwise ImplementsAClass is asked about the
		/// string of Interface, an underscore and Method, e.g. IBar_Baz for Interface IBar and
		/// Method Baz. The head of whichever value was kept is compared with FALSE: FALSE selects
		/// TRUE, anything else runs TryFirstSolution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			(((System.Object) ((System.Object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsInterfaceImplementedByClass, env.lookupVariable(UpgradeSymbols.InterfacesManager)).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.Class).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.Interface).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ImplementsAClass, env.lookupVariable(UpgradeSymbols.InterfacesManager)).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.Interface).crossAppend(VbNameTable.CharUnderscore.crossCons(env.lookupVariable(UpgradeSymbols.Method).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:TryFirstSolution(env, globals))).forceAllSolutions();

			// The forced stream is dropped, so callers see nil in every branch; any effect of
			// forcing comes from the calls it runs.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Builds AmpDot of AmpId of the Class string and AmpId of the Method string, asks GetType
		/// on the symbol table for it, and destructures the head of the answer. Returns
		/// InterfaceArgs when Equals accepts the two SegmentLength results, and nil when it does
		/// not or when the type does not match the expected shape. Expressions is looked up in env
		/// and is not bound by any matcher shown here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the GetType result is matched; a value the AmpFunType functor check
			// rejects makes MatchFunctorArguments return the empty stream.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cpsListArgs = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.AmpDot).apply(env.lookupVariable(UpgradeSymbols.AmpId).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.Class).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.AmpId).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.Method).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cpsListObjStream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Only the first frame is adjoined, bringing InterfaceReturnType and InterfaceArgs
			// into scope for the length comparison below.
			if ((System.Object) (cpsListObjStream = MatchFunctorArguments(cpsListArgs, frame, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cpsListObjStream.getHead());
				
				// Equals receives the SegmentLength of Expressions and of InterfaceArgs; a FALSE
				// head yields nil, otherwise the bound InterfaceArgs value itself is returned.
				return env.lookupVariable(UpgradeSymbols.Equals).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Expressions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.InterfaceArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.lookupVariable(UpgradeSymbols.InterfaceArgs);
				
			}
			
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Succeeds only when the functor check on AmpFunType returns non-null; the checked value
		/// is then treated as a compound, and its cdr, the part after the head, must split into
		/// exactly a return type and an argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType)) != null)
				return BindHeadAndTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-element rule as AddPairBindings, but binding InterfaceReturnType and
		/// InterfaceArgs; a tail of one or three elements fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.InterfaceReturnType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.InterfaceArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only string atoms can match; their text is turned into a character list so the segment
		/// matchers can walk it one character at a time. Any other expression yields the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the Class segment at the first character, passing the same list as both segment
		/// start and current position, so the segment begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for a Class prefix followed by a dot, trying the shortest first. Class is bound
		/// once before the loop to a segment from iseg to exp; after each failed attempt exp moves
		/// one character right and setEnd moves the segment's end rather than adding a new binding.
		/// For Foo.IBar_Baz the attempts at F, o and o fail, and the attempt at the dot succeeds
		/// with Class spanning Foo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame as received, without the Class binding, is what the promise below carries.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starting_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultingFlowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentMatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Class, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segmentMatch));
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// MatchRest is tried at every position, including the first, so an empty Class is
				// accepted when the string begins with a dot.
				if ((System.Object) (resultingFlowable = MatchRest(exp, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The first successful split is returned at once, interleaved with whatever
					// the promise yields; the promise holds this atom, the selector 7, the current
					// position, the segment start, the unbound frame, env and globals.
					return resultingFlowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new System.Object[]{exp, iseg, starting_frame, env, globals}));
				}
				
				exp = exp.cdr;
				segmentMatch.setEnd(exp);
			}
			
			// After the loop exp is nil, and MatchRest rejects nil, so a string with no dot that
			// leads to a full match produces the empty stream.
			return MatchRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the current character to be a dot: for nil or any other character it fails with
		/// the empty stream; otherwise it steps past the dot and starts the Interface segment at
		/// the next character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!exp.car.equalp(VbNameTable.CharDot))))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return MatchSequenceRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors MatchSegmentSequence for the Interface segment, looking for the first underscore
		/// after the dot. For Foo.IBar_Baz it starts at I, fails at I, B, a and r, and succeeds at
		/// the underscore with Interface spanning IBar. Further results come through a promise with
		/// selector 6, and reaching the end without an underscore fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starting_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultingFlowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentMatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Interface, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segmentMatch));
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// An underscore right after the dot is tried first, giving an empty Interface.
				if ((System.Object) (resultingFlowable = MatchSkipSymbol(exp, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return resultingFlowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new System.Object[]{exp, iseg, starting_frame, env, globals}));
				}
				
				exp = exp.cdr;
				segmentMatch.setEnd(exp);
			}
			
			return MatchSkipSymbol(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the current character to be an underscore and then skips it; nil or any other
		/// character fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSkipSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!exp.car.equalp(VbNameTable.CharUnderscore))))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Method to a segment from the character after the underscore to the end of the list
		/// and cannot fail, so a trailing underscore still matches with an empty Method.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Method, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Matches the first list element as a segment atom from an empty frame, then flatmaps each
		/// resulting frame through an internal function holding selector 4, the remaining elements,
		/// env and globals. An empty list yields the empty stream rather than an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initial = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchSegmentAtom(exp.car, initial, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[]{exp.cdr, env, globals}));
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one element and binds it to RefName: the condition rejects both the
		/// empty list and any list whose cdr is not nil, so (a) matches while () and (a b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RefName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only SegmentAtom values match; the list returned by segmentValue is what
		/// ProcessSegmentList walks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return ProcessSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like ExpandConjunction one level down: the first element must pass
		/// MatchFunctorSegment, and each frame it yields is flatmapped through the internal
		/// function with selector 3 and the rest of the list. An empty segment fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[]{exp.cdr, env, globals}));
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a segment running from exp to the end of the list; any list matches,
		/// including the empty one, which gives an empty Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only what the AmpArg functor check returns as non-null, then matches that
		/// compound's cdr as an argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with MatchFunctorSequence and continues over the remaining
		/// arguments through flatmap with selector 2; an empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorSequence(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{exp.cdr, env, globals}));
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one element is bound to Name; the empty list and longer lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only what the AmpArray functor check returns as non-null, and requires exactly
		/// one element in its cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArray)) != null)
				return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds that single element to Type. When the checked compound's cdr is (T), its own cdr
		/// is nil and Type becomes T; a cdr of () or (T U) fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
