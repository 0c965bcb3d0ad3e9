/*
 * Implements a closure atom whose behaviour is picked by closureid. Id 3 records a three-argument
 * definition (Name, Elements, Modifiers), id 1 a four-argument one with TypeSymbol and ArgDecls,
 * id 0 one of four or more arguments whose tail becomes PublicP, and id 2 preprocesses the type of
 * a single argument. apply binds the arguments into a fresh frame, adjoins it to the closure's
 * environment and runs the matching body, which writes the name into temporary tables and then
 * into user or library definition tables according to environment flags. The Match… methods are
 * hand-unrolled pattern matchers over Modifiers that return a frame on success or
 * KStream.theEmptyStream on failure, using interleave with GenericPromise to resume segment scans
 * lazily. Conditions are chained with flatmap over GenericInternalFunction objects whose numeric
 * labels are sent back into this class through call.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// Marked serializable; the only per-instance data declared here is closureid, and the
	/// environment is handed to the ClosureAtom base in the constructor.
	/// </summary>
	[Serializable()]
	public class SpecialFormClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Destructures the argument list for closure id 3. The items are bound positionally to
		/// Name, Elements and Modifiers in a new frame started from PairFrame.nil, and the frame
		/// itself is returned as the Flowable. Example: (Foo (a b) mods) binds Name to Foo,
		/// Elements to (a b) and Modifiers to mods. Any other length returns
		/// KStream.theEmptyStream, which apply treats as a failed binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length is checked before any car or cdr, so the three unconditional steps below
			// cannot run past the end of the list; lists of 0, 1, 2, 4 or more items fall through
			// to the empty stream.
			if (exp.Length() == 3)
			{
				// Each car is cast to Flowable because the Binding values are Flowables, and exp
				// moves on with cdr after each binding so the next car is the next argument.
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Elements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return res;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 3, run in an environment that already holds Name, Elements and
		/// Modifiers. It records the name in ModuleTmpTable, may mark it in ExposedUserTypes, and
		/// then registers the definition only when Modifiers has no (&amp;private) element or
		/// CurrentModuleName equals CurrentLibraryName. When that holds, LoadingUserSkeletons and
		/// ProcessingActiveX choose between the user path, a bare TRUE and the library path. When
		/// it does not, Compound.nil is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunThreeArgForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Sends Put to ModuleTmpTable with the list (Name TRUE Elements); the result is forced
			// with forceAllSolutions and then discarded, so only the effect of the Put matters.
			// The TRUE in the second slot belongs to this form; the four-argument and id 0 forms
			// store FALSE there.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.ModuleTmpTable)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// nullp is applied to (gethash CurrentModuleName ExposedUserTypes); comparing its head
			// with FALSE means the block runs only when that lookup is not null, that is, when the
			// current module already has an entry in ExposedUserTypes.
			if (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.ExposedUserTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// TestPatternMatch checks the Epair of Modifiers and Elements against two shapes;
				// on success the name is written with puthash using the argument order (Name
				// ExposedUserTypes TRUE), and that result is forced and discarded.
				if (TestPatternMatch(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.ExposedUserTypes).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
				}
			}
			// cond is the negation of MatchesSegment: TRUE when Modifiers holds no (&private)
			// element, FALSE when it does. Heads are compared by reference with Globals.FALSE, so
			// any head other than FALSE counts as true.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = (MatchesSegment(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			// The flatmap with label 23 sends cond to ReduceToConstant, which forms an or: a true
			// cond passes straight through, while FALSE is replaced by equalp on CurrentModuleName
			// and CurrentLibraryName. Example: Modifiers holding (&private) makes cond FALSE, yet
			// the test still passes when the module and library names are equal.
			if (cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// LoadingUserSkeletons is tested before ProcessingActiveX, so when both are set
				// the definition goes down the user path through EvaluateTrueBranch.
				if (env.lookupVariable(SymbolCatalog.LoadingUserSkeletons).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return EvaluateTrueBranch(env, globals);
				}
				else
				{
					// With only ProcessingActiveX set, nothing is registered and TRUE becomes the
					// result of the form.
					if (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					else
					{
						// With neither flag set, the definition goes to the library tables.
						return RunFalseBranch(env, globals);
					}
				}
			}
			// Returned when the registration condition is false; the ModuleTmpTable entry written
			// above stays in place.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Tests whether the head of Modifiers is a segment holding an element (&amp;private) with
		/// no arguments. Matching starts from an empty frame; the bindings produced are thrown away
		/// and only whether the result is the empty stream matters, giving TRUE or FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp res1 = env.lookupVariable(SymbolCatalog.Modifiers).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			res = MatchSexpToSegment(res1, cframe, env, globals);
			if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom can match: its list is taken with segmentValue and scanned. Any other
		/// value, a plain compound list included, fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpToSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_ext, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp_ext is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchCompoundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp_ext).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the scan with the segment start iseg and the current position both at the head of
		/// the list, so S1 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for the first position where the remaining list starts with (&amp;private). S1
		/// is bound to a SegmentAtom from iseg up to the current position, and that same object is
		/// moved with setEnd as the loop advances, so the S1 binding already in cframe always spans
		/// the items skipped so far. Example: for ((&amp;public) (&amp;private) x), position 0
		/// fails, S1 grows to ((&amp;public)), position 1 matches, giving S1 = ((&amp;public)) and
		/// S2 = (x). An empty list skips the loop and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe_s keeps the frame from before S1 was added, so a resumed scan binds a fresh
			// S1 instead of stacking a second one on top.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_s = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, a1));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				arg = MatchRemainingItems(exp, cframe, env, globals);
				if (arg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// On the first hit, the solutions found are interleaved with a lazy promise
					// (label 22) that reruns this method from exp.cdr with the same iseg and the
					// saved frame, so later occurrences of (&private) are produced on demand as
					// further solutions.
					return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[]{exp, iseg, cframe_s, env, globals}));
				}
				// exp is advanced before setEnd so that S1 ends exactly at the new current
				// position and never includes the item about to be tested.
				exp = exp.cdr;
				a1.setEnd(exp);
			}
			// Reached only when no position matched; exp is nil here, so MatchRemainingItems
			// returns the empty stream.
			return MatchRemainingItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least one item: the first must be (&amp;private), and each frame that yields is
		/// passed by flatmap label 21 to MatchSegmentFromStart, which binds the items after it as
		/// S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchItemsAfterFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to a SegmentAtom from exp to Compound.nil, so S2 takes every remaining item,
		/// possibly none. It cannot fail, and iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// A non-null return from wfeFunctorCheckExpression is treated as a form headed by
		/// AmpPrivate; the cdr of the returned expression holds its arguments, which MatchEmptyTail
		/// requires to be empty. So (&amp;private) matches while (&amp;private x) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemsAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrivate)) != null)
			{
				return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame only for an empty argument list; any leftover argument
		/// makes the element fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second stage of the or in RunThreeArgForm, reached through label 23. A symbolic
		/// condition cannot be decided and raises UnknownErrorException. FALSE is replaced by
		/// equalp on CurrentModuleName and CurrentLibraryName, whose result passes through
		/// ReduceToFalse by label 20; any other value is returned unchanged, so a true condition
		/// skips the equalp call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.CurrentLibraryName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Last stage of that or, reached by label 20: a symbolic equalp result raises the same
		/// exception, otherwise the value is returned as it is, FALSE included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// User path of the three-argument form. Put stores (Name TRUE Elements) in
		/// ProjectDefinition, forced and discarded. The definition is then written with
		/// PutHashDefinition, or with UpdateHashDefinition when UpdatingSymbolTable is set; both
		/// receive (Name CurrentModuleName UserTypes Elements), and that call's stream is what
		/// apply returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrueBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.ProjectDefinition)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.UpdatingSymbolTable).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.PutHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.UserTypes).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.UpdateHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.UserTypes).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Library path of the three-argument form. The Put into LibraryTmpTable of (Name TRUE
		/// Elements) runs only when nullp on the table gives FALSE; the PutHashDefinition call with
		/// (Name CurrentModuleName LibraryTypes Elements) runs in every case, and this path has no
		/// update variant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFalseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.LibraryTmpTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.LibraryTmpTable)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			}
			return env.lookupVariable(SymbolCatalog.PutHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.LibraryTypes).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Builds the Epair of Modifiers and Elements by applying the Epair function, takes its
		/// head, and matches it against two alternatives starting from an empty frame. Only success
		/// or failure is reported, as TRUE or FALSE; the Rest and segment bindings made during
		/// matching are not used by the caller.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp res1 = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(env.lookupVariable(SymbolCatalog.Elements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			res = MatchPatternItems(res1, cframe, env, globals);
			if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// The two alternatives are joined with interleave: MatchBodyExpression is tried now, and
		/// MatchPatternExpression later through promise label 19 on the saved frame. The first
		/// wants an Epair whose first argument holds no (&amp;private) and whose second is a
		/// ToTypeDefinition starting with the enum keyword; the second wants an Epair whose first
		/// argument holds (&amp;public) and whose second is any ToTypeDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItems(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_s = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = MatchBodyExpression(exp, cframe, env, globals);
			return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[]{exp, cframe_s, env, globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPatternFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Second alternative: the expression must be a form headed by Epair, and its argument list
		/// goes to MatchPatternArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return MatchPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires at least one argument. The first must be a segment holding (&amp;public); each
		/// frame found is passed by flatmap label 18 to MatchSingleArg together with the remaining
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleSegmentArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument may remain (non-nil with a nil cdr), so an Epair with three or more
		/// arguments fails this alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleArgFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// That last argument must be headed by ToTypeDefinition; its own arguments, whatever they
		/// are, end up bound as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTypeDefinition)) != null)
			{
				return MatchSingleArgTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSingleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom over all ToTypeDefinition arguments through the end of the
		/// list; no arguments give an empty Rest, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// As in MatchSexpToSegment only a SegmentAtom qualifies, but here the scan looks for
		/// (&amp;public).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_ext, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp_ext is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp_ext).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentArgItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchSegmentItems, with MatchArgRest testing each position for
		/// (&amp;public) and promise label 17 resuming from exp.cdr. S1 again tracks the skipped
		/// prefix through setEnd on the shared SegmentAtom, and S2 receives the items after the
		/// hit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_s = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, a1));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				arg = MatchArgRest(exp, cframe, env, globals);
				if (arg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[]{exp, iseg, cframe_s, env, globals}));
				}
				exp = exp.cdr;
				a1.setEnd(exp);
			}
			return MatchArgRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first item must be (&amp;public) with no arguments; flatmap label 16 then binds the
		/// rest of the list as S2 through MatchArgSegmentStart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFirstArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindArgSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the tail after the (&amp;public) element, from exp to the end of the list;
		/// it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Element test of the public scan: a form headed by AmpPublic whose argument list
		/// MatchEmptyArgs requires to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPublic)) != null)
			{
				return MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First alternative: the expression must be a form headed by Epair, and its arguments go
		/// to MatchBodyItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return MatchBodyItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Expects the arguments as (segment typedef); an empty list fails at once. The first
		/// argument is run through the (&amp;private) segment matcher only as a test: the frame it
		/// yields is not kept, and the original cframe is what reaches the second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Any solution from that test ends this alternative with the empty stream, so matching
			// goes on only when the first argument has no (&private) element or is not a
			// SegmentAtom.
			if (MatchBodySegment(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			exp = exp.cdr;
			// After the first argument exactly one more must remain, and it is handed to
			// MatchBodyTail; two arguments in total is the only accepted count.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchBodyTail(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// That argument must be headed by ToTypeDefinition; its own arguments are checked by
		/// MatchBodyRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTypeDefinition)) != null)
			{
				return MatchBodyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The ToTypeDefinition arguments must begin with an item equalp to
		/// WellKnownAtoms.EnumKeywordAtom; that item is dropped and the rest are bound as Rest. An
		/// empty list or any other first item fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(WellKnownAtoms.EnumKeywordAtom))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom over the items after the enum keyword, through the end of
		/// the list; it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Only a SegmentAtom is scanned; any other first argument yields the empty stream, which
		/// MatchBodyItems reads as the test not matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_ext, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp_ext is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchBodySegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp_ext).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBodyList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Copy of the (&amp;private) scan used only by the test inside MatchBodyItems;
		/// MatchBodyRemainder checks each position, setEnd grows S1, and promise label 15 resumes
		/// from exp.cdr with the saved frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_s = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, a1));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				arg = MatchBodyRemainder(exp, cframe, env, globals);
				if (arg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[]{exp, iseg, cframe_s, env, globals}));
				}
				exp = exp.cdr;
				a1.setEnd(exp);
			}
			return MatchBodyRemainder(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first item must be (&amp;private) with no arguments; flatmap label 14 then binds the
		/// remaining items as S2 through MatchBodyFromStart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchBodyHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBodyRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the items from exp to the end of the list; never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Element test for the body scan: a form headed by AmpPrivate whose arguments MatchBodyEnd
		/// requires to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrivate)) != null)
			{
				return MatchBodyEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument binding for closure id 1: exactly four items, bound in order to Name,
		/// TypeSymbol, ArgDecls and Modifiers. Example: (Foo Long decls mods) gives TypeSymbol Long
		/// and ArgDecls decls. Other lengths return the empty stream, and apply then falls back to
		/// its failure handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 4)
			{
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgDecls, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return res;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 1. It preprocesses TypeSymbol unless ProcessingActiveX is set, runs
		/// a per-item closure over ArgDecls, records the name in ModuleTmpTable, and then registers
		/// the definition when its condition holds. The condition is true when DefiningAClass is
		/// not set and Modifiers holds no (&amp;private), or when CurrentModuleName equals
		/// CurrentLibraryName. Unlike RunThreeArgForm, a false condition returns TRUE rather than
		/// nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFourArgForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The preprocessing result below is forced and discarded; with ProcessingActiveX set
			// this step is skipped entirely.
			if (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				env.lookupVariable(SymbolCatalog.PreProcessType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			}
			// A new SpecialFormClosure5 with id 2 is built over this environment and passed with
			// ArgDecls to IterSegment, whose result is forced. When applied to one item, id 2
			// binds it as Arg and calls PreProcessType on the value obtained by sending GetArgType
			// to it.
			env.lookupVariable(SymbolCatalog.IterSegment).apply(new SpecialFormClosure5(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// ModuleTmpTable receives (Name FALSE CurrentModuleName type), where type is
			// AmpFunType applied to (TypeSymbol ArgDecls); this differs in shape from the (Name
			// TRUE Elements) entry of the three-argument form.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.ModuleTmpTable)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			// Inner or through label 12 (ReduceWhenTrue): a set DefiningAClass is kept, while
			// FALSE is replaced by CheckArgsMatch, the (&private) test on Modifiers, checked by
			// label 11. cond is the negation of that or. Example: DefiningAClass FALSE and no
			// (&private) give the or FALSE, so cond is TRUE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = (env.lookupVariable(SymbolCatalog.DefiningAClass).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			// Outer or through label 13 (ReduceWithBranch): a FALSE cond is replaced by equalp of
			// CurrentModuleName and CurrentLibraryName, checked by label 8, so a private member is
			// still registered inside the library module.
			if (cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Same flag order as the three-argument form: LoadingUserSkeletons selects the
				// user path first, then ProcessingActiveX returns TRUE without registering,
				// otherwise the library path runs.
				if (env.lookupVariable(SymbolCatalog.LoadingUserSkeletons).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return RunNegatedBranch(env, globals);
				}
				else
				{
					if (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					else
					{
						return RunDefaultBranch(env, globals);
					}
				}
			}
			// Condition false: only ModuleTmpTable was written, and TRUE is returned.
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Label 12 step. A symbolic value raises UnknownErrorException; FALSE is replaced by the
		/// CheckArgsMatch result passed through label 11; any other value, such as a set
		/// DefiningAClass, is returned unchanged and CheckArgsMatch is never run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return CheckArgsMatch(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Same test as MatchesSegment through its own copy of the scan: TRUE when the head of
		/// Modifiers is a SegmentAtom holding an element (&amp;private) with no arguments, FALSE
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgsMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp res1 = env.lookupVariable(SymbolCatalog.Modifiers).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			res = MatchArgsSexp(res1, cframe, env, globals);
			if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_ext, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp_ext is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchArgsCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp_ext).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchArgsItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// (&amp;private) scan like MatchSegmentItems: MatchArgsRest checks each position, setEnd
		/// grows the shared S1 segment, and promise label 10 resumes from exp.cdr with the frame
		/// saved before S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_s = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, a1));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				arg = MatchArgsRest(exp, cframe, env, globals);
				if (arg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, iseg, cframe_s, env, globals}));
				}
				exp = exp.cdr;
				a1.setEnd(exp);
			}
			return MatchArgsRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first item must be (&amp;private); flatmap label 9 then binds the remaining items as
		/// S2 through MatchArgsFromStart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchArgsFirst(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindArgsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the items from exp to the end of the list; never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Element test: a form headed by AmpPrivate whose arguments MatchArgsEnd requires to be
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrivate)) != null)
			{
				return MatchArgsEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 11: final check on the CheckArgsMatch result; a symbolic value raises the
		/// exception, anything else is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalseValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Label 13: the outer or of RunFourArgForm, shaped like ReduceToConstant; a FALSE
		/// condition triggers equalp on the module and library names, checked by label 8, and a
		/// true one is returned as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWithBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.CurrentLibraryName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Label 8: rejects a symbolic equalp result and otherwise returns it unchanged, FALSE
		/// included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalseConst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// User path of the four-argument form. ProjectDefinition receives (Name FALSE
		/// CurrentModuleName type) with type from AmpFunType on (TypeSymbol ArgDecls), and
		/// AmpFunType is called separately again for the hash write. The definition goes to
		/// UserGlobals rather than UserTypes, through PutHashDefinition or, with
		/// UpdatingSymbolTable set, UpdateHashDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegatedBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.ProjectDefinition)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.UpdatingSymbolTable).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.PutHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.UpdateHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Library path for functions. Like RunFirstArgDefault, this writes LibraryTmpTable
		/// only when it is non-null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefaultBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// nullp is applied to LibraryTmpTable itself; the Put then stores the same (Name FALSE
			// CurrentModuleName type) shape that ModuleTmpTable received.
			if (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.LibraryTmpTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.LibraryTmpTable)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			}
			// Runs in every case, with LibraryGlobals as the table and a freshly computed
			// AmpFunType result; this path has no update variant, and its stream is what apply
			// returns.
			return env.lookupVariable(SymbolCatalog.PutHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(env.lookupVariable(SymbolCatalog.AmpFunType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Binding for closure id 2: exactly one argument, bound as Arg; zero or several arguments
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Arg, exp.car));
				return res;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure id 2: GetArgType is sent to Arg through MUtils.the_sexecuting with no
		/// arguments, and PreProcessType is applied to a one-element list holding that result. The
		/// stream is returned unforced; RunFourArgForm forces the IterSegment call that receives
		/// this closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PreProcessType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetArgType, env.lookupVariable(SymbolCatalog.Arg)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binding for closure id 0: needs at least four items, bound in order to Name, TypeSymbol,
		/// Modifiers and SolveAliasesP, and each nil check returns the empty stream as soon as the
		/// list runs out. Everything after the fourth item becomes PublicP. Example: five items
		/// whose last is (&amp;public) bind PublicP to a segment holding (&amp;public); exactly
		/// four items give an empty PublicP segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SolveAliasesP, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			return BindTailSegment(exp, exp, res, env, globals);
		}
		
		/// <summary>
		/// Binds PublicP to a SegmentAtom over the remaining items to the end of the list; any
		/// length, zero included, is accepted, so this never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PublicP, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Body for closure id 0, called directly by apply or through label 7. It preprocesses
		/// TypeSymbol unless ProcessingActiveX is set, records the name in ModuleTmpTable, and
		/// registers it only when two tests both hold. The first: DefiningAClass is not set, or the
		/// module and library names are equal. The second, evaluated only after the first passes:
		/// Modifiers holds (&amp;global) or (&amp;public), or PublicP equals the segment built from
		/// (&amp;public).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertionBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				env.lookupVariable(SymbolCatalog.PreProcessType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			}
			// ModuleTmpTable receives (Name FALSE CurrentModuleName TypeSymbol); the type is
			// stored as given, with no AmpFunType wrapping as in the four-argument form.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.ModuleTmpTable)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			// cond is TRUE when DefiningAClass is FALSE; label 6 (ReduceUnlessTrue) ors in the
			// module and library name comparison, checked by label 5.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond = (env.lookupVariable(SymbolCatalog.DefiningAClass).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			if (cond.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Second test: CheckFirstArgMatch looks for (&global) or (&public) in Modifiers,
				// and label 4 (ReduceFirstArg) falls back to comparing PublicP with a segment of
				// (&public) when neither is present.
				res = CheckFirstArgMatch(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
			else
			{
				// A false first test leaves res FALSE, so the second test is never evaluated and
				// registration is skipped.
				res = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// Same flag order as the other forms: LoadingUserSkeletons picks the user path, then
			// ProcessingActiveX returns TRUE without registering, otherwise the library path runs.
			if (res.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				if (env.lookupVariable(SymbolCatalog.LoadingUserSkeletons).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return RunFirstArgBranch(env, globals);
				}
				else
				{
					if (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					else
					{
						return RunFirstArgDefault(env, globals);
					}
				}
			}
			// Returned when either test fails; the ModuleTmpTable entry stays in place.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Label 6: a symbolic value raises the exception, FALSE is replaced by equalp of
		/// CurrentModuleName and CurrentLibraryName checked by label 5, and any other value is
		/// returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceUnlessTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.CurrentLibraryName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Label 5: rejects a symbolic equalp result and otherwise returns it as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceUnlessFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// TRUE when the head of Modifiers is a SegmentAtom holding, at some position, an element
		/// that is (&amp;global) or (&amp;public) with no arguments; the bindings made along the
		/// way are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstArgMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp res1 = env.lookupVariable(SymbolCatalog.Modifiers).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			res = MatchFirstArgSexp(res1, cframe, env, globals);
			if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_ext, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp_ext is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchFirstArgCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp_ext).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFirstArgItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scan like MatchSegmentItems, but each position is tested by MatchFirstArgRest for either
		/// of two element shapes; setEnd grows the shared S1 segment and promise label 3 resumes
		/// from exp.cdr with the saved frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_s = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom a1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, a1));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				arg = MatchFirstArgRest(exp, cframe, env, globals);
				if (arg != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, cframe_s, env, globals}));
				}
				exp = exp.cdr;
				a1.setEnd(exp);
			}
			return MatchFirstArgRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests the element at the current position with MatchFirstArgStart; each frame it yields
		/// is passed by flatmap label 2 to BindFirstArgSegment, which binds the items after it as
		/// S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFirstArgStart(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFirstArgItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the items from exp to the end of the list; never fails, and iseg is not
		/// read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// The two element shapes are joined with interleave: (&amp;global) is tried at once
		/// through MatchFirstArgBody, and (&amp;public) later through promise label 1 on the frame
		/// saved beforehand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_s = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = MatchFirstArgBody(exp, cframe, env, globals);
			return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, cframe_s, env, globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFirstArgCheck(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// (&amp;public) shape: a form headed by AmpPublic whose arguments MatchFirstArgEnd
		/// requires to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPublic)) != null)
			{
				return MatchFirstArgEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// (&amp;global) shape: a form headed by AmpGlobal whose arguments MatchFirstArgTail
		/// requires to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lc_exp = null;
			if ((lc_exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpGlobal)) != null)
			{
				return MatchFirstArgTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lc_exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 4. A TRUE from CheckFirstArgMatch is returned as it is. FALSE triggers equalp
		/// between PublicP and the result of applying Segment to a one-element list holding
		/// AmpPublic applied to no arguments, checked by label 0. So a declaration without a
		/// (&amp;global) or (&amp;public) modifier can still pass when its trailing items equal
		/// that segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.PublicP).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpPublic).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Label 0: rejects a symbolic equalp result and otherwise returns it unchanged, FALSE
		/// included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFirstArgFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// User path for id 0: like RunNegatedBranch, but the stored type is TypeSymbol itself.
		/// ProjectDefinition receives (Name FALSE CurrentModuleName TypeSymbol), and UserGlobals is
		/// written by PutHashDefinition or, with UpdatingSymbolTable set, by UpdateHashDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstArgBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.ProjectDefinition)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.UpdatingSymbolTable).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.PutHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.UpdateHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Library path for id 0: LibraryTmpTable is written only when nullp on it gives FALSE,
		/// then PutHashDefinition always stores (Name CurrentModuleName LibraryGlobals TypeSymbol)
		/// and its stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstArgDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.LibraryTmpTable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.LibraryTmpTable)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
			}
			return env.lookupVariable(SymbolCatalog.PutHashDefinition).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Dispatcher for every GenericInternalFunction and GenericPromise built in this class: the
		/// label picks the method, and state holds the values captured when the object was created,
		/// in array order. Flatmap labels receive the produced value as arg, and labels that
		/// continue a pattern cast arg to a Frame. Promise labels (22, 19, 17, 15, 3, 1) take
		/// everything from state and ignore arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
			{
				// Labels 23 and 20 are the two stages of the or in RunThreeArgForm.
				case 23: 
				{
					res = ReduceToConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				// Promise labels 22, 17, 15 and 3 resume a segment scan one item further on:
				// state[0] is the position of the last hit, so its cdr is the next start, state[1]
				// keeps the segment start and state[2] is the frame saved before S1 was bound.
				case 22: 
				{
					res = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				// Labels 21, 16, 14, 9 and 2 continue after an element matched: arg is the frame
				// that element produced and state[0] is the list after it, which becomes S2.
				case 21: 
				{
					res = MatchSegmentFromStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 20: 
				{
					res = ReduceToFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				// Label 19 is the deferred second alternative of MatchPatternItems, run on the
				// frame saved before the first alternative.
				case 19: 
				{
					res = MatchPatternExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				// Label 18 checks the Epair's remaining arguments with the frame from the
				// (&public) segment match.
				case 18: 
				{
					res = MatchSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 17: 
				{
					res = MatchSegmentArgItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 16: 
				{
					res = MatchArgSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 15: 
				{
					res = MatchBodyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 14: 
				{
					res = MatchBodyFromStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 13: 
				{
					// Labels 13 and 8 form the outer or of RunFourArgForm; labels 12 and 11 form
					// the inner or over DefiningAClass and the (&private) test.
					res = ReduceWithBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 12: 
				{
					res = ReduceWhenTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 11: 
				{
					res = ReduceToFalseValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 10: 
				{
					res = MatchArgsItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 9: 
				{
					res = MatchArgsFromStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 8: 
				{
					res = ReduceToFalseConst(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				// Label 7 comes only from apply for closure id 0 when exp is CallXOperator. arg's
				// head is the binding frame; it is adjoined to the closure's own env, the new
				// environment is stored in the static InternalFunction.addjoinresult, shared by
				// every user of that field, and RunAssertionBlock then runs in it with globals
				// from state[0].
				case 7: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					res = RunAssertionBlock(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				// Labels 6 and 5 form the first test of RunAssertionBlock; labels 4 and 0 form the
				// second, whose fallback compares PublicP.
				case 6: 
				{
					res = ReduceUnlessTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 5: 
				{
					res = ReduceUnlessFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 4: 
				{
					res = ReduceFirstArg(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case 3: 
				{
					res = MatchFirstArgItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 2: 
				{
					res = BindFirstArgSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				// Label 1 is the deferred (&public) alternative of MatchFirstArgStart, run on the
				// frame saved before the (&global) attempt.
				case 1: 
				{
					res = MatchFirstArgFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 0: 
				{
					res = ReduceFirstArgFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
			}
			
			return res;
		}
		/// <summary>
		/// Selects the form apply runs, 0 to 3; set once by the constructor and passed on unchanged
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env reaches the ClosureAtom base, and apply
		/// later reads it as env.
		/// </summary>
		public SpecialFormClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Binds args according to closureid, adjoins the resulting frame to the closure's env and
		/// runs the matching body. res1 holds the binding result and drives the fallback below. exp
		/// is compared by reference with SymbolCatalog.CallXOperator: for id 0 it chooses between
		/// running the body now or inside the stream, and on a failed binding between an empty
		/// stream and the other outcomes.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			switch (this.closureid)
			{
				case 2: 
				{
					// The binder returns the frame as a Flowable, so getHead recovers the Frame
					// before env.adjoin builds the environment the body runs in.
					if ((res1 = BindSingleVariable(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						arg = ApplyFirstSolution(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res1.getHead()), globals);
					}
					break;
				}
				
				case 3: 
				{
					if ((res1 = BindThreeArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						arg = RunThreeArgForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res1.getHead()), globals);
					}
					break;
				}
				
				case 1: 
				{
					if ((res1 = BindFourArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						arg = RunFourArgForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res1.getHead()), globals);
					}
					break;
				}
				
				case 0: 
				{
					if ((res1 = BindFourVariables(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// For id 0 without CallXOperator the body runs at once; with CallXOperator
						// the binding stream is flatmapped through label 7, so the adjoin and the
						// body run inside the stream.
						if (exp != SymbolCatalog.CallXOperator)
						{
							arg = RunAssertionBlock(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res1.getHead()), globals);
						}
						else
						{
							arg = res1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					break;
				}
				
			}
			
			// Handling of a failed binding: under CallXOperator the failure is quiet and yields
			// the empty stream; otherwise a SymbolAtom exp is returned as the value, and any other
			// exp raises OutOfTheLanguageException carrying exp. Example: id 3 applied to two
			// arguments gets the empty stream from BindThreeArgs, so a symbol exp comes back
			// unchanged.
			if (res1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					arg = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						arg = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return arg;
		}
		
		/// <summary>
		/// Produces a closure with the same id over another environment; globals is passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure5(this.closureid, env, null);
		}
	}
}
