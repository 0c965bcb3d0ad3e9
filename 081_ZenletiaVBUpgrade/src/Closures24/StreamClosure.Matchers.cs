/*
 * Matchers and rewrite steps for a rule over a stored program element. Each matcher returns the
 * frame it was given, or one with added bindings, when it succeeds, and KStream.theEmptyStream
 * when it fails; a Frame is itself a Flowable. RunRuleSet sets environment variables first, then
 * calls ComputeRuleOutput. ComputeRuleOutput reads the element stored under Name in MapSet and
 * tries two patterns on it in turn: MatchEmptyList3, then MatchSegmentValue2. The first pattern
 * that matches adds its bindings to the environment and selects the template that builds the
 * replacement. The segment matchers below split a list into a leading run bound to Comments0 and a
 * final PropertyModifier call.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Closures24
{
	
	
	public partial class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is exactly the list bound to S in cframe, element by element
		/// under equalp. S must be bound to a SegmentAtom; any other binding throws. For example,
		/// with S bound to (a b), the exp (a b) matches, while (a c) and (a) fail, and (a b c)
		/// fails later in MatchEnd2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound end = null;
			Compound begins = null;
			// Only the first value of the S binding is examined.
			Sexp sg = cframe.getBinding(SymbolCatalog.LetterSSymbol).firstValue();
			if(sg is SegmentAtom)
			{
				SegmentAtom sga = (SegmentAtom) sg;
				end = sga.getEnd();
				begins = sga.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The segment is walked by cell identity from its start up to, but not including, its
			// end cell. An empty segment whose start equals its end skips the loop.
			while(begins != end)
			{
				if(!(exp != Compound.nil))
					return KStream.theEmptyStream;
				// A single differing element rejects the whole match; no partial match is
				// returned.
				if(!exp.car.equalp(begins.car))
					return KStream.theEmptyStream;
				begins = begins.cdr;
				exp = exp.cdr;
			}
			// Any elements of exp left over after the segment cause failure here, so exp cannot be
			// longer than the segment.
			return MatchEnd2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when the list has been consumed completely.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Behaves the same as MatchEnd2: nil gives cframe, and any remaining elements give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Combines an immediate test with a deferred one. The immediate result comes from the
		/// blank-statement type check. It is interleaved with a promise that captures the same
		/// expression, the original frame and the environment, so further results can be produced
		/// lazily from this closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeferredSexp(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe_aux = cframe;
			Flowable matchresult = null;
			matchresult = MatchIfNotKind(exp, cframe, env, globals);
			// cframe_aux holds the frame as it was on entry, so the deferred branch starts from
			// the same bindings as the immediate check.
			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 27, new object[] { exp, cframe_aux, env, globals }));
		}
		/// <summary>
		/// Returns cframe when exp has the VB comment statement type according to AMHelper.isType,
		/// and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfNotType(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol, exp, env, globals)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Returns cframe when exp has the VB blank statement type, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfNotKind(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(AMHelper.isType(SymbolCatalog.VbBlankStatementSymbol, exp, env, globals)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Runs the rule body for one element in a fixed order. It updates SetModifs, defines
		/// MustRename, replaces the MapSet entry for Name with ComputeRuleOutput's result, and then
		/// returns CreatePropertyDeclarations applied to MapSet, OldElements and the spliced Rest
		/// list. ComputeRuleOutput reads SetModifs and MustRename, so the first two steps must come
		/// before the third.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleSet(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SetModifs is replaced by IsNewPropertyModifiers applied to the current SetModifs and
			// Args. forceAllSolutions evaluates the result fully before the next step runs.
			env.setVariable(SymbolCatalog.SetModifsSymbol, env.lookupVariable(SymbolCatalog.IsNewPropertyModifiersSymbol).apply(env.lookupVariable(SymbolCatalog.SetModifsSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.MustRenameSymbol, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.IsRenamesSymbol).crossCons(Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.IsRenamesSymbol) : (env.lookupVariable(SymbolCatalog.IsMigratingUserControlSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.IsReservedNameSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp) VbTokenTable.UserControlPrefixDotted).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.IsRenamesSymbol) : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.RenamesToModifierSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(((Sexp) VbTokenTable.RenamedSuffix).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// ComputeRuleOutput is evaluated before the store, so it still reads the previous
			// MapSet value for Name.
			MUtils.the_sexecuting(SymbolCatalog.SetElementValueSymbol, env.lookupVariable(SymbolCatalog.MapSetSymbol)).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(ComputeRuleOutput(env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// Rest is appended onto the argument list rather than consed, so its elements become
			// separate trailing arguments.
			return env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(env.lookupVariable(SymbolCatalog.MapSetSymbol).crossCons(env.lookupVariable(SymbolCatalog.OldElementsSymbol).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Builds the replacement for the element stored under Name. Both patterns start from an
		/// empty frame, and a successful match's frame is adjoined to env so that template lookups
		/// such as Comments, Comments0, GetDecl and LetDecl see the pattern variables. If neither
		/// pattern matches, it throws OutOfTheLanguageException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeRuleOutput(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the MapSet lookup result is matched.
			Sexp exp = MUtils.the_sexecuting(SymbolCatalog.GetElementValueSymbol, env.lookupVariable(SymbolCatalog.MapSetSymbol)).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(Compound.nil), null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first pattern is MatchEmptyList3; MatchSegmentValue2 is tried only when it
			// yields the empty stream.
			if((matchresult = MatchEmptyList3(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; any other solutions are
				// ignored.
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(env.lookupVariable(SymbolCatalog.PropertyModifierSymbol).apply(env.lookupVariable(SymbolCatalog.MustRenameSymbol).crossCons(env.lookupVariable(SymbolCatalog.SetModifsSymbol).crossCons(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.SetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgListModifierSymbol).apply(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SetPropertySymbol).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// cframe is still PairFrame.nil at this point, so this attempt also starts without
				// bindings.
				if((matchresult = MatchSegmentValue2(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) matchresult.getHead());
					// Produces a segment made of the Comments0 and Comments lines, passed through
					// RemoveUnnecessaryBlankLines, followed by one PropertyModifier. If GetDecl
					// and LetDecl both equal an empty SeqModifier, the signature uses SetArg's
					// type, Name and ArgListModifier of Args. Otherwise it compares SetArg's type
					// with the Variant modifier through an internal continuation: a FALSE head
					// selects the environment's Type with Params, and anything else selects
					// SetArg's type with Params.
					return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.RemoveUnnecessaryBlankLinesSymbol).apply(env.lookupVariable(SymbolCatalog.Comments0Symbol).crossAppend(env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.PropertyModifierSymbol).apply(env.lookupVariable(SymbolCatalog.RenamesSymbol).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PropModifsSymbol).crossAppend(env.lookupVariable(SymbolCatalog.SetModifsSymbol).crossAppend(Compound.nil)), null, globals).crossCons(((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.GetDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(env.lookupVariable(SymbolCatalog.LetDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.SetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.VariantModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] { env, globals })).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.SetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ParamsSymbol).crossCons(Compound.nil))), null, globals)) : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.SetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgListModifierSymbol).apply(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)).crossAppend(env.lookupVariable(SymbolCatalog.GetDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.SetPropertySymbol).crossCons(env.lookupVariable(SymbolCatalog.LetDeclSymbol).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					// Reached when the element is neither a match for MatchEmptyList3 nor a
					// SegmentAtom whose list ends in a PropertyModifier call.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable) VbTokenTable.MatchCaseMarker);
				}
			}
		}
		/// <summary>
		/// Evaluates one link of an or-chain over a constant condition. A symbolic argument throws,
		/// any non-FALSE argument is returned as the result, and FALSE moves on to test whether
		/// SetArg's type equals the Object modifier, through an internal continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditional(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// Identity comparison: only the Globals.FALSE object counts as false here.
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.SetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.ObjectModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Has the same structure as ResolveConditional, except that the FALSE case tests SetArg's
		/// type against the VoidArg modifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegatedConditional(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(MUtils.the_sexecuting(SymbolCatalog.TypeSymbol, env.lookupVariable(SymbolCatalog.SetArgSymbol)).crossCons(env.lookupVariable(SymbolCatalog.VoidArgModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rejects symbolic arguments by throwing. Otherwise it returns the argument unchanged,
		/// because FALSE maps to Globals.FALSE and every other value maps to itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyConstantCondition(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Matches only a SegmentAtom and runs the segment match over its list value; any other
		/// Sexp fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue2(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchSegmentFrom(((Sexp)((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The list's first cell serves as the start of the Comments0 segment for the whole search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of the list into a prefix bound to Comments0 and a remainder tested by
		/// MatchLastElement. For example, with (c1 c2 P), the tests on (c1 c2 P) and (c2 P) fail
		/// because they are not single-element lists. On (P), Comments0 spans (c1 c2) and P is
		/// checked as a PropertyModifier call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe_aux = cframe;
			Flowable matchresult = null;
			// The segment starts empty, with its start and end both at iseg, and grows as exp
			// advances.
			SegmentAtom segmentVar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Comments0Symbol, segmentVar));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// On the first split that succeeds, the remaining splits are deferred into a
				// promise holding exp, iseg and the entry frame instead of being searched now.
				if((matchresult = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new object[] { exp, iseg, cframe_aux, env, globals }));
				}
				exp = exp.cdr;
				// This moves the end of the object bound to Comments0, so that later tests see a
				// prefix one element longer.
				segmentVar.setEnd(exp);
			}
			// Here exp is nil, and MatchLastElement returns the empty stream for nil.
			return MatchLastElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only for a list with exactly one element, and matches that element as a functor
		/// call. Both nil and lists of two or more elements give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFunctorCall(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means exp is not a PropertyModifier
			// call. Otherwise exp takes the returned expression.
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PropertyModifierSymbol)) != null)
			{
				// The functor is dropped, and only its argument list is passed on for binding.
				return BindEightFields(((Compound)(Sexp) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
