/*
 * Holds one closure class whose instances act as five different procedures, picked by the id given
 * at construction: a suffix test on a segment, a builder for %class or %module declaration forms,
 * a mapper that turns a list of declarations into a hashtable, a matcher that takes such forms
 * apart again, and a recorder of argument names per qualified method name. `apply` binds the
 * incoming arguments into a fresh frame and runs the chosen body in the environment extended by
 * that frame. Pattern matching produces frames lazily through streams. Each later step of a match,
 * and each resumption of a segment scan, comes back through `call` under a numeric label, with its
 * saved state in an object array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	/// <summary>
	/// Each instance keeps its `closureid` and the environment passed to the base class. The same
	/// instance serves both `apply` and the continuations that `call` dispatches.
	/// </summary>
	[System.Serializable]
	public class PatternClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Body binder for closure id 4. Exactly three arguments are bound, in order, to
		/// LibraryNameAtom, MethodNameAtom and ArgNameAtom. Any other count returns theEmptyStream,
		/// which `apply` reads as "arguments do not fit".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ftmp;
			ftmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// For example, (lib meth x) binds lib, meth and x. A two- or four-element list binds
			// nothing.
			if (exp.Length() == 3)
			{
				ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return ftmp;
			}
			// The empty stream is the failure signal that `apply` tests for; it is not an empty
			// frame.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Records argument names under a qualified method name. The unnumbered lines just above
		/// this body set CompleteNameAtom to StringAppend(LibraryName, DotAtom, MethodName), then
		/// read ArgsNamesAtom from the ArgsToGenericStruct table under that key. Each definition is
		/// forced so the variable exists before the next line looks it up. Example: calls with args
		/// a, then b, then a under the same key leave the stored list as (a b). The first call
		/// creates (a), the second appends b, and the third finds a already present and leaves the
		/// list alone.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.CompleteNameAtom,env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.MethodNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.ArgsNamesAtom,env.lookupVariable(Symbols.GethashAtom).apply(env.lookupVariable(Symbols.CompleteNameAtom).crossCons(env.lookupVariable(Symbols.ArgsToGenericStructAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals))).forceAllSolutions();
			// Holds the stream returned by whichever branch runs. It is forced afterwards so that
			// any setVariable takes effect before the table write.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv;
			// First branch: the lookup gave a value that null? accepts, so the list starts as a
			// one-element segment holding only ArgName.
			if (env.lookupVariable(Symbols.NullQueryAtom).apply(env.lookupVariable(Symbols.ArgsNamesAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				newenv = env.setVariable(Symbols.ArgsNamesAtom,env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.ArgNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals));
			else if (env.lookupVariable(Symbols.SegmentIncludesAtom).apply(env.lookupVariable(Symbols.ArgNameAtom).crossCons(env.lookupVariable(Symbols.ArgsNamesAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				newenv = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			else
				newenv = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.setVariable(Symbols.ArgsNamesAtom,env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.ArgsNamesAtom).crossAppend(env.lookupVariable(Symbols.ArgNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals));
			// Forcing here makes the update to ArgsNamesAtom happen before Puthash reads it. In
			// the "already included" case, newenv is Compound.nil.
			newenv.forceAllSolutions();
			// The current ArgsNames is always written back under CompleteName, even when it did
			// not change. The Puthash result becomes the closure's result.
			return env.lookupVariable(Symbols.PuthashAtom).apply(env.lookupVariable(Symbols.CompleteNameAtom).crossCons(env.lookupVariable(Symbols.ArgsToGenericStructAtom).crossCons(env.lookupVariable(Symbols.ArgsNamesAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		} 

		/// <summary>
		/// Body binder for closure id 2. It accepts exactly one argument, bound to DeclsAtom. An
		/// empty list, or a list with more than one element, gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ftmp;
			ftmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test rejects nil, and also any list whose cdr is not nil. So only a one-element
			// list passes.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return ftmp;
		} 

		/// <summary>
		/// Maps a fresh closure with id 3 over the segment in DeclsAtom and binds the mapped
		/// segment to ProcessedDeclsAtom. That definition happens on the unnumbered line above. The
		/// new closure captures this env, so each element is destructured by TryMatchClauses in the
		/// same scope.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTripleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.ProcessedDeclsAtom,env.lookupVariable(Symbols.MapSegmentAtom).apply(new PatternClosure5(3, env, globals).crossCons(env.lookupVariable(Symbols.DeclsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals))).forceAllSolutions();
			// The processed segment becomes a hashtable. Each element here is what closure 3
			// returned: a (library-name . decls) pair built by ListStar, or Compound.nil when
			// neither pattern matched.
			return env.lookupVariable(Symbols.SegmentToHashtableAtom).apply(env.lookupVariable(Symbols.ProcessedDeclsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		} 

		/// <summary>
		/// Body binder for closure id 3: exactly one argument is bound to DeclAtom, the declaration
		/// form that TryMatchClauses takes apart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ftmp;
			ftmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return ftmp;
		} 

		/// <summary>
		/// Entry point that `apply` uses for closure id 3. It forwards unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TryMatchClauses(env, globals);
		} 

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp etmp;
			// The head of the DeclAtom stream is the one declaration matched. Both tries start
			// from an empty PairFrame.
			etmp = env.lookupVariable(Symbols.DeclAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fave;
			fave = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ftmp;
			ftmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test uses reference comparison against the empty-stream singleton, because any
			// other stream means at least one frame matched.
			bool fbool = (object)(fave = MatchFunctorForm(etmp, ftmp, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!fbool)
			{
				// getHead takes the first solution frame. Adjoining it brings LibraryNameAtom and
				// TheDeclsAtom into scope for the ListStar call.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fave.getHead());
				return env.lookupVariable(Symbols.ListStarAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.TheDeclsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
			}
			// Reached only when the %class shape failed, so a form that fits both shapes is never
			// tried as a module.
			bool fbool2 = (object)(fave = MatchFunctorClause(etmp, ftmp, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!fbool2)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fave.getHead());
				return env.lookupVariable(Symbols.ListStarAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.TheDeclsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
			}
			fave = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Non-matching declarations map to nil rather than to failure, so mapping over a list
			// never drops an element.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		} 

		/// <summary>
		/// Matches a form whose functor is %module. On a functor match, its argument list goes to
		/// the segment scan. Otherwise it fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns the checked form when the functor matches, or null
			// when it does not. The result is then used as a Compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.PercentModuleAtom)) != null)
			{
				return MatchClauseBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Starts the segment scan with the whole argument list as both the cursor and the segment
		/// start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		} 

		/// <summary>
		/// Scans split points for the %module pattern. AttributeAtom is bound to the elements
		/// before the cursor `exp`, the cursor element becomes the name, and the remainder must
		/// start with (%public). Example: for (A B (%public) D E), the split at A fails because B
		/// is not (%public). The split at B succeeds with attrs=(A), name=B and decls=(D E).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe;
			newframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			tmpres = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg;
			// One SegmentAtom runs from iseg to the cursor. It is mutated by setEnd as the cursor
			// moves, so the binding added below always shows the current prefix.
			tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// cframe gains the AttributeAtom binding. newframe keeps the frame without it, so a
			// resumed scan can add a fresh segment.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AttributeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpseg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Each split point is tried in turn, and the first one that yields any frame stops
				// the loop.
				bool fbool = (object)(tmpres = MatchHeadAndRest(exp,cframe,env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!fbool)
				{
					// Solutions at later split points are deferred. Label 11 resumes this scan
					// from exp.cdr with the original frame, and interleave mixes those solutions
					// with the current ones.
					return tmpres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11,exp, iseg, newframe, env, globals));
				}
				// No match at this point: the cursor moves one element and the attribute prefix
				// grows by one.
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// Here exp is nil, so this call returns theEmptyStream. A pattern that needs a name
			// element cannot match an exhausted list.
			return MatchHeadAndRest(exp,cframe,env, globals);
		} 

		/// <summary>
		/// Binds the cursor element as the library name and checks the IsString guard. Each
		/// surviving frame then continues through label 10 with the elements after the name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The guard runs on the frame holding the new LibraryNameAtom binding. flatmap
				// feeds every accepted frame to MatchTailSegments.
				return ResolveMatchResult(BindPatternVariable(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Matches the element after the name against (%public) with no arguments. On success,
		/// label 9 binds the rest of the list as the declarations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// An empty remainder gives theEmptyStream, so a name with nothing after it is
				// rejected.
				return MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Last step of the %module pattern: the whole remaining list becomes the declarations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentAtTail(exp, exp, cframe, env, globals);
		} 

		/// <summary>
		/// Binds TheDeclsAtom to a segment from exp to nil, which is everything after (%public).
		/// This always succeeds, even when no declarations follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The returned frame is itself the one solution. The assignment to cframe has no other
			// effect.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheDeclsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} 

		/// <summary>
		/// Accepts only a %public form. Its arguments go to MatchEndOfList, which requires there to
		/// be none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.PercentPublicAtom)) != null)
			{
				return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Succeeds with the unchanged frame only for an empty argument list. So (%public) matches,
		/// and (%public x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Filter for the %module branch. It evaluates LookupRuleList in env extended by the
		/// candidate frame. An empty result, or a single FALSE, drops the frame. A single non-FALSE
		/// value keeps it. A result with several solutions keeps one copy of the frame for each
		/// non-FALSE solution, through label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool fbool = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!fbool)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			result = null;
			// The candidate is a Frame as well as a Flowable. It is adjoined so the guard can see
			// the freshly bound LibraryNameAtom.
			result = LookupRuleList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			fbool = !(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!fbool)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Two outcomes follow from here. A singleton is judged in place. Anything longer is
			// filtered one solution at a time.
			fbool = !result.isSingletonStream();
			if (!fbool)
			{
				// A singleton that is FALSE rejects the candidate. Any other singleton value
				// accepts it.
				fbool = result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (!fbool)
				{
					return matchresult;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				// Label 8 carries the candidate frame in its state and returns it once for each
				// solution that is not FALSE.
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, matchresult));
			}
		} 

		/// <summary>
		/// Guard for the %module pattern: IsString applied to the candidate library name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRuleList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
		} 

		/// <summary>
		/// Binds the cursor element as LibraryNameAtom in the %module scan. It never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		} 

		/// <summary>
		/// Accepts only a %class form. Its arguments go to the segment scan for the class pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.PercentClassAtom)) != null)
			{
				return MatchRestBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Starts the class segment scan with the full argument list as both the cursor and the
		/// segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		} 

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe;
			newframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			tmpres = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg;
			// The shared SegmentAtom is updated in place by setEnd, so AttributeAtom always covers
			// iseg up to the cursor.
			tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AttributeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpseg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				bool fbool = (object)(tmpres = MatchHeadPattern(exp,cframe,env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!fbool)
				{
					// The rest of the scan is deferred through label 7 and mixed into the current
					// solutions by interleave.
					return tmpres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7,exp, iseg, newframe, env, globals));
				}
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			return MatchHeadPattern(exp,cframe,env, globals);
		} 

		/// <summary>
		/// Binds the cursor element as the name, applies the GenerateCsharp filter, then goes on
		/// through label 6 with the following elements. A nil cursor fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Frames that pass the filter go on one by one to MatchRestOfList.
				return FlatMapMatchResult(BindHeadPattern(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Step after the name in the class pattern: the next element must be a (%public) form with
		/// no arguments. Label 5 then checks for (%static).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Third step of the class pattern: the next element must be a (%static) form with no
		/// arguments. Label 4 then binds the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFunctorPair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Final step of the class pattern: the remaining list becomes the declarations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentAtEnd(exp, exp, cframe, env, globals);
		} 

		/// <summary>
		/// Binds TheDeclsAtom to every element after (%static). An empty remainder still matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheDeclsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} 

		/// <summary>
		/// Accepts only a %static form. Its arguments go to MatchEndCheck, which requires there to
		/// be none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.PercentStaticAtom)) != null)
			{
				return MatchEndCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Succeeds with the unchanged frame only when the %static form has no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Accepts only a %public form inside the class pattern. Its arguments must be empty, as
		/// MatchEndOfFormList checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.PercentPublicAtom)) != null)
			{
				return MatchEndOfFormList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// A %public form with any argument fails here, so (%public x) stops the class match at
		/// this split point.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfFormList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Filter for the %class branch. It works the same way as ResolveMatchResult, but its guard
		/// is the current GenerateCsharpAtom value rather than a test on the name. Multi-solution
		/// guards are filtered through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool fbool = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!fbool)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			result = null;
			// The candidate frame is adjoined before the lookup. A binding of GenerateCsharpAtom
			// in that frame would therefore take precedence over an outer one.
			result = LookupFallbackRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			fbool = !(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!fbool)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			fbool = !result.isSingletonStream();
			if (!fbool)
			{
				fbool = result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (!fbool)
				{
					return matchresult;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, matchresult));
			}
		} 

		/// <summary>
		/// Guard for the class pattern: the GenerateCsharpAtom value itself, read without applying
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFallbackRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.GenerateCsharpAtom);
		} 

		/// <summary>
		/// Binds the cursor element as LibraryNameAtom in the class scan. It never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		} 

		/// <summary>
		/// Body binder for closure id 1. Exactly three arguments are bound, in order, to
		/// SafeDeclsQueryAtom, LibraryNameAtom and ResultantDeclsAtom. Any other count returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTwoClauseFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ftmp;
			ftmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length is checked before any car or cdr, so the three steps below always find an
			// element.
			if (exp.Length() == 3)
			{
				ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SafeDeclsQueryAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ResultantDeclsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return ftmp;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Builds a declaration form that TryMatchClauses can take apart again. The unnumbered line
		/// below binds NewLibraryNameAtom to the library name, with characters that
		/// ReplaceNotSupportedChars rejects replaced by UnderscoreCharAtom. When GenerateCsharpAtom
		/// is non-FALSE, the result is (%class attrs... newName (%public) (%static) decls...).
		/// Otherwise it is (%module attrs... newName (%public) decls...), with no static marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewLibraryNameAtom,env.lookupVariable(Symbols.ReplaceNotSupportedCharsAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.UnderscoreCharAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable form;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributes;
			// This flag picks the form here and also gates the class pattern in
			// FlatMapMatchResult. Both readings of it must agree for a built class to be
			// recognised.
			if (env.lookupVariable(Symbols.GenerateCsharpAtom).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				form = env.lookupVariable(Symbols.PercentClassAtom);
				// A non-FALSE SafeDeclsQuery gives no attributes. Otherwise there is one attribute
				// list whose single attribute carries an id built from
				// SuppressUnmanagedSecurityAtom.
				if (env.lookupVariable(Symbols.SafeDeclsQueryAtom).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					attributes = env.lookupVariable(Symbols.SegmentAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				else
					attributes = env.lookupVariable(Symbols.PercentAttributeListAtom).apply(env.lookupVariable(Symbols.PercentAttributeAtom).apply(env.lookupVariable(Symbols.PercentIdAtom).apply(((NativeDeclarationAtoms.CompoundSlot25 != null) ? NativeDeclarationAtoms.CompoundSlot25 : NativeDeclarationAtoms.CompoundSlot25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.SuppressUnmanagedSecurityAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
				// attributes and ResultantDecls are joined by crossAppend, and the name, (%public)
				// and (%static) by crossCons. This fixes the element order that the class scan
				// expects, with the name right after the attributes.
				return form.apply(attributes.crossAppend(env.lookupVariable(Symbols.NewLibraryNameAtom).crossCons(env.lookupVariable(Symbols.PercentPublicAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.PercentStaticAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.ResultantDeclsAtom).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
			}
			else
			{
				// Module branch: the same attribute choice as the class branch, but the form is
				// %module and no (%static) element is added.
				form = env.lookupVariable(Symbols.PercentModuleAtom);
				if (env.lookupVariable(Symbols.SafeDeclsQueryAtom).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					attributes = env.lookupVariable(Symbols.SegmentAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				else
					attributes = env.lookupVariable(Symbols.PercentAttributeListAtom).apply(env.lookupVariable(Symbols.PercentAttributeAtom).apply(env.lookupVariable(Symbols.PercentIdAtom).apply(((NativeDeclarationAtoms.CompoundSlot25 != null) ? NativeDeclarationAtoms.CompoundSlot25 : NativeDeclarationAtoms.CompoundSlot25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.SuppressUnmanagedSecurityAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
				// The CompoundSlot25 cache used for the attribute id is shared with the class
				// branch. Whichever branch runs first creates it.
				return form.apply(attributes.crossAppend(env.lookupVariable(Symbols.NewLibraryNameAtom).crossCons(env.lookupVariable(Symbols.PercentPublicAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.ResultantDeclsAtom).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals);
			}
		} 

		/// <summary>
		/// Body binder for closure id 0: exactly one argument is bound to S1Atom. Any other count
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ftmp;
			ftmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			ftmp = ftmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return ftmp;
		} 

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.EmptySegmentAtom).apply(env.lookupVariable(Symbols.S1Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),( Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, env, globals));
		} 

		/// <summary>
		/// Continuation for EmptySegment's answer. A non-FALSE answer is returned as is. FALSE
		/// leads to the pattern test, whose outcome is negated: a match gives FALSE, no match gives
		/// TRUE. Label 1 then passes the result through EvaluateNotCondition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic value cannot be decided here, so it raises UnknownErrorException instead
			// of being treated as true or false.
			bool fbool = !arg.symbolicP();
			if (!fbool)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			fbool = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!fbool)
			{
				// The ternary negates TestFormNonEmpty: a match yields FALSE and no match yields
				// TRUE.
				return (TestFormNonEmpty(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, env, globals));
			}
			else
			{
				return arg;
			}
		} 

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestFormNonEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp etmp;
			etmp = env.lookupVariable(Symbols.S1Atom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fbegin;
			fbegin = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ftmp;
			ftmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any stream other than the empty-stream singleton counts as a match, even one with
			// several solutions.
			if (!((object)(fbegin = TryMatchFrame(etmp, ftmp, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			fbegin = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		} 

		/// <summary>
		/// Only a SegmentAtom is matched. Any other value for S1 fails, so TestFormNonEmpty returns
		/// FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Starts the suffix scan over the elements of the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentsInOrder(exp, exp, cframe, env, globals);
		} 

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsInOrder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe;
			newframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres;
			tmpres = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpseg;
			tmpseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// The segment is shared with the binding and extended in place by setEnd, so SsAtom
			// reflects the prefix at the split point that matched.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpseg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Reference comparison with the empty-stream singleton decides whether this split
				// point matched.
				bool fbool = (object)(tmpres = MatchLastSegment(exp,cframe,env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!fbool)
				{
					// Label 0 resumes the scan from exp.cdr with the frame that lacks SsAtom, so
					// each resumption binds a new prefix.
					return tmpres.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0,exp, iseg, newframe, env, globals));
				}
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// The cursor is nil here, so this call always fails and ends the scan.
			return MatchLastSegment(exp,cframe,env, globals);
		} 

		/// <summary>
		/// Succeeds only when exactly one element remains. Nil, and lists of two or more elements,
		/// give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSegmentHead(exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.PercentUpgradeTodoAtom)) != null)
			{
				return MatchPairedClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Requires exactly two arguments. The first must be equalp to Code1050Atom, and the second
		/// is bound to StructNameAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// equalp compares by value, so an equal atom built elsewhere still matches.
				if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.Code1050Atom))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// This binding belongs to the returned frame. TestFormNonEmpty does not read it
				// back.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StructNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} 

		/// <summary>
		/// Final step for closure id 0. A symbolic value raises the same error as EvaluateIfTrue.
		/// FALSE stays FALSE, and any other value is returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool fbool = !arg.symbolicP();
			if (!fbool)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			fbool = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!fbool)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		} 

		/// <summary>
		/// Continuation dispatcher used by GenericPromise and GenericInternalFunction. For promises
		/// (labels 11, 7, 0), state holds the cursor, the segment start, the frame without the
		/// segment binding, env and globals, and the scan resumes at the cursor's cdr. For the
		/// pattern steps (10, 9, 6, 5, 4), state holds the remaining list, env and globals, and arg
		/// is the frame from the step before. Labels 8 and 3 filter guard solutions. Labels 2 and 1
		/// continue closure 0.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable recflowable =null;
			bool pDummycContinuationInterruptem6_1;
			switch(label)
			{
				// Resumes the %module split-point scan one element after the position that already
				// matched.
				case 11:
				{
					recflowable = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				}
				// %module chain, step after the name: arg is the frame that passed the IsString
				// filter.
				case 10:
				{
					recflowable = MatchTailSegments(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 9:
				{
					recflowable = MatchClauseEntry(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				// Guard filter: a FALSE solution drops the candidate, and any other solution
				// returns the frame saved in state[0].
				case 8:
				{
					pDummycContinuationInterruptem6_1 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (!pDummycContinuationInterruptem6_1)
					{
						recflowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 7:
				{
					recflowable = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				}
				case 6:
				{
					recflowable = MatchRestOfList(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 5:
				{
					recflowable = MatchThirdPattern(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 4:
				{
					recflowable = MatchFourthClause(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],( Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 3:
				{
					pDummycContinuationInterruptem6_1 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if (!pDummycContinuationInterruptem6_1)
					{
						recflowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 2:
				{
					recflowable = EvaluateIfTrue(arg,( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],( Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				case 1:
				{
					recflowable = EvaluateNotCondition(arg,( Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],( Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				// Resumes the suffix scan of closure 0 one element further along.
				case 0:
				{
					recflowable = MatchSegmentsInOrder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				}
			}
			return recflowable;
		} 

		/// <summary>
		/// Selects which procedure `apply` runs. Only values 0 to 4 have a branch there.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored. Only env reaches the base class, and it becomes the
		/// environment `apply` extends.
		/// </summary>
		public PatternClosure5(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base ( env)
		{
			closureid = cid;
		} 

		/// <summary>
		/// Runs the closure. The binder for `closureid` turns args into a frame. If it fits, the
		/// body runs in env adjoined with that frame. When the arguments do not fit, the second
		/// parameter decides the outcome. CallXOperatorAtom gives theEmptyStream. Any other symbol
		/// is returned unchanged. Anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable recflowable =null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ftmp;
			ftmp = null;
			bool fbool;
			// Each case pairs one binder with one body, in the order binder then body. The body
			// only runs when the binder returned something other than theEmptyStream.
			switch(closureid)
			{
				case 3:
				{
					ftmp = BindSingleValue(args,env,globals);
					fbool = ftmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!fbool)
					{
						// getHead takes the frame out of the binder's result. Adjoining it puts
						// the parameters in scope ahead of the captured environment.
						recflowable = DispatchClause(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ftmp.getHead()),globals);
					}
					break;
				}
				case 4:
				{
					ftmp = BuildTripleFrame(args,env,globals);
					fbool = ftmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!fbool)
					{
						recflowable = ExecuteLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ftmp.getHead()),globals);
					}
					break;
				}
				case 2:
				{
					ftmp = BindSingleArg(args,env,globals);
					fbool = ftmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!fbool)
					{
						recflowable = EvaluateTripleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ftmp.getHead()),globals);
					}
					break;
				}
				case 1:
				{
					ftmp = BuildTwoClauseFrame(args,env,globals);
					fbool = ftmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!fbool)
					{
						recflowable = EvaluateAndBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ftmp.getHead()),globals);
					}
					break;
				}
				case 0:
				{
					ftmp = BindNamedFrame(args,env,globals);
					fbool = ftmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!fbool)
					{
						recflowable = ApplyFirstRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ftmp.getHead()),globals);
					}
					break;
				}
			}
			// This fallback runs only when the binder failed, so a body that fails on its own
			// returns its empty stream without reaching it.
			fbool = !(ftmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!fbool)
			{
				// CallXOperatorAtom is tested before the SymbolAtom check, so it ends as failure
				// even if it is itself a symbol.
				fbool = !(exp == Symbols.CallXOperatorAtom);
				if (!fbool)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				fbool = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
				if (!fbool)
				{
					return exp;
				}
				else
				{
					// A non-symbol value in the second parameter, with arguments this closure
					// cannot bind, is reported as outside the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return recflowable;
		} 
		/// <summary>
		/// The copy keeps the same `closureid`, so it runs the same procedure over the given
		/// environment. globals is passed as null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosure5(closureid, env, null);
		}
	}
}
