/*
 * Implements a family of interpreted closures selected by closureid. Each apply call first binds
 * its arguments to a frame by pattern matching, then runs a body in the closure's environment
 * extended with that frame. One path loads a stub project file under a target path, matches its
 * parsed unit against two alternative shapes, merges the imported names into
 * StubNamespacesToImport and returns the class-like and remaining elements as a pair. Another path
 * takes each form in a segment, classifies it as extendable and/or collection, records it in the
 * shared StubExtendableStubClasses and StubCollectionClasses sets, and merges its members into the
 * StubMigrationStubClasses hash. The matchers are chains of small methods that return a frame or
 * the empty stream, and call resumes suspended matches by numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is picked by closureid: apply dispatches on that id, and call
	/// dispatches the numbered continuations that the matchers hand to flatmap and interleave.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure2 : ClosureAtom
	{
		/// <summary>
		/// Pattern of closure 6: exactly one argument, bound to TmpStubClasses. Any other arity
		/// yields the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so the returned frame holds only the bindings
			// made here.
			Frame theframe = PairFrame.nil;
			// The test passes only for a non-nil list whose cdr is nil: (a) binds a, while () and
			// (a b) both fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				theframe = theframe.addBinding(new Binding(SymbolAtoms.TmpStubClasses, (Flowable)exp.car));
				return theframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 6: maps a fresh closure 7 over the segment bound to TmpStubClasses.
		/// Closure 7 binds each element to Class and processes it, and the result is whatever
		/// MapSegment returns.
		/// </summary>
		public Flowable ApplyUnaryPrimitive(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.MapSegment).apply(new SpecialFormClosure2(7, env, globals).crossCons(env.lookupVariable(SymbolAtoms.TmpStubClasses).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern of closure 7: the same one-element match as BindSingleOperand, but the element
		/// is bound to Class.
		/// </summary>
		public Flowable BindPredicateOperand(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				theframe = theframe.addBinding(new Binding(SymbolAtoms.Class, (Flowable)exp.car));
				return theframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 7: passes closure 8, which takes no arguments and does the per-class
		/// work, and closure 9, which takes two arguments and logs, to TryCatch. Both new closures
		/// capture this env, so they see the Class binding.
		/// </summary>
		public Flowable ApplyBinaryPrimitive(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.TryCatch).apply(new SpecialFormClosure2(8, env, globals).crossCons(new SpecialFormClosure2(9, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern of closure 9: accepts exactly two arguments, binding the first to
		/// ExceptionMessage and the second to StackTrace. Any other length yields the empty stream.
		/// Each addBinding result is kept, so the frame ends up with both bindings.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				theframe = theframe.addBinding(new Binding(SymbolAtoms.ExceptionMessage, (Flowable)exp.car));
				exp = exp.cdr;
				theframe = theframe.addBinding(new Binding(SymbolAtoms.StackTrace, (Flowable)exp.car));
				exp = exp.cdr;
				return theframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 9: builds an error text with StringAppend from ClassMergeErrorMessage,
		/// logs it at VbLogLevelError, and returns nil.
		/// </summary>
		public Flowable RunInlinedPrimitive(Environment env, Globals globals)
		{
			Flowable tempvar_z36 = env.lookupVariable(SymbolAtoms.LogMessage);
			Flowable tempvar_z35 = env.lookupVariable(SymbolAtoms.StringAppend);
			Compound tempvar_z37;
			// The one-element argument list for StringAppend is built on first use and stored in
			// UpgradeConstants.CompoundSlot04. Later calls reuse that same list object instead of
			// allocating a new one.
			if (UpgradeConstants.CompoundSlot04 != null)
			{
				tempvar_z37 = UpgradeConstants.CompoundSlot04;
			}
			else
			{
				tempvar_z37 = new Compound(UpgradeConstants.ClassMergeErrorMessage, Compound.nil);
				UpgradeConstants.CompoundSlot04 = tempvar_z37;
			}
			// LogMessage gets two arguments: the appended text and the level. forceAllSolutions
			// makes the call run to completion before nil is returned.
			tempvar_z36.apply(tempvar_z35.apply(tempvar_z37, null, globals).crossCons(env.lookupVariable(SymbolAtoms.VbLogLevelError).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Body of closure 8, reached with an empty frame because apply only calls it for an empty
		/// argument list.
		/// </summary>
		public Flowable EvaluateProgram(Environment env, Globals globals)
		{
			return InitializeAndIterate(env, globals);
		}

		/// <summary>
		/// Processes the form bound to Class. It resets four per-class variables, lets
		/// TryBindPatternFrames set them from the form, and records the name in the extendable and
		/// collection sets when flagged. It then either stops with TRUE, when no name was found, or
		/// merges the members into the migration hash.
		/// </summary>
		public Flowable InitializeAndIterate(Environment env, Globals globals)
		{
			// Defaults are no name, neither flag set and an empty members segment. They stay in
			// place when the form matches neither shape.
			env.defineVariable(SymbolAtoms.ClassName, (Flowable)Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolAtoms.ExtendableClass, (Flowable)Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolAtoms.IsCollectionClass, (Flowable)Globals.FALSE).forceAllSolutions();
			env.defineVariable(SymbolAtoms.StubMembers, env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Forced so that the setVariable calls made by the matched branch are complete before
			// the flags are read below.
			TryBindPatternFrames(env, globals).forceAllSolutions();
			// SegmentUnion combines the existing set with a one-element segment built from
			// ClassName. For example, name N and a set holding A give the union of A and N.
			if (env.lookupVariable(SymbolAtoms.ExtendableClass).getHead() != Globals.FALSE)
			{
				env.setVariable(SymbolAtoms.StubExtendableStubClasses, env.lookupVariable(SymbolAtoms.SegmentUnion).apply(env.lookupVariable(SymbolAtoms.StubExtendableStubClasses).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			}
			if (env.lookupVariable(SymbolAtoms.IsCollectionClass).getHead() != Globals.FALSE)
			{
				// Same update as above, but for the collection set, when ExtendMatchFrame found
				// the enumerator pattern.
				env.setVariable(SymbolAtoms.StubCollectionClasses, env.lookupVariable(SymbolAtoms.SegmentUnion).apply(env.lookupVariable(SymbolAtoms.StubCollectionClasses).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			}
			// A form that matched neither shape leaves ClassName nil. Both flags are then still
			// FALSE, so neither set changed, and TRUE is returned without touching the hash.
			if (env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.TRUE;
			}
			return ContinueIteration(env, globals);
		}

		/// <summary>
		/// Looks ClassName up in StubMigrationStubClasses. If an entry exists, it is combined with
		/// StubMembers through SegmentUnionStubs; otherwise StubMembers alone is used. PutHash then
		/// stores the result under the same name, so a name met twice keeps the combination of both
		/// member segments.
		/// </summary>
		public Flowable ContinueIteration(Environment env, Globals globals)
		{
			// NewClass is defined in this env so that both the NullQ test and the
			// SegmentUnionStubs call below can read it.
			env.defineVariable(SymbolAtoms.NewClass, env.lookupVariable(SymbolAtoms.GetHash).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.PutHash).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons(env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.NewClass).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.SegmentUnionStubs).apply(env.lookupVariable(SymbolAtoms.NewClass).crossCons(env.lookupVariable(SymbolAtoms.StubMembers).crossCons((Flowable)Compound.nil)), null, globals) : env.lookupVariable(SymbolAtoms.StubMembers)).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Tries two shapes for the value of Class, in order. The first is a PercentClass form: a
		/// name, a bare PercentPublic form, an optional bare PercentStatic form, an optional
		/// PercentImplements form, then members. The second is a PercentModule form: a name, a bare
		/// PercentPublic form, then members. If neither fits, nil is returned and the caller's
		/// defaults remain.
		/// </summary>
		public Flowable TryBindPatternFrames(Environment env, Globals globals)
		{
			Sexp tempvar_exp = env.lookupVariable(SymbolAtoms.Class).getHead();
			Flowable tempvar_matchresult = null;
			Frame tempvar_cframe = PairFrame.nil;
			if ((tempvar_matchresult = MatchHeadFunctor(tempvar_exp, tempvar_cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the match stream is adjoined; any further alternatives the
				// stream holds are not used.
				env = env.adjoin((Frame)tempvar_matchresult.getHead());
				return ResetAndMatchSegment(env, globals);
			}
			else if ((tempvar_matchresult = MatchFunctorSegment(tempvar_exp, tempvar_cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tempvar_matchresult.getHead());
				return AdoptFirstMatchAndContinue(env, globals);
			}
			tempvar_matchresult = PairFrame.nil;
			return Compound.nil;
		}

		/// <summary>
		/// Result of the PercentModule shape: the name is taken, the form is always marked
		/// extendable, and the whole member segment becomes StubMembers. IsCollectionClass stays
		/// FALSE.
		/// </summary>
		public Flowable AdoptFirstMatchAndContinue(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.ClassName, env.lookupVariable(SymbolAtoms.CName)).forceAllSolutions();
			env.setVariable(SymbolAtoms.ExtendableClass, Globals.TRUE).forceAllSolutions();
			return env.setVariable(SymbolAtoms.StubMembers, env.lookupVariable(SymbolAtoms.Members));
		}

		/// <summary>
		/// Starts the PercentModule shape. wfeFunctorCheckExpression returns null unless the
		/// functor matches, and otherwise matching continues on the operand list.
		/// </summary>
		public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentModule)) != null)
			{
				return MatchOperandSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first operand to CName and requires a second operand that is a bare
		/// PercentPublic form. Any operands after those two go to Members through label 22. Fewer
		/// than two operands gives the empty stream.
		/// </summary>
		public Flowable MatchOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.CName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil))
			{
				Flowable restmatches = MatchFunctorOperand(exp.car, cframe, env, globals);
				// Label 22 runs once per frame produced by the PercentPublic check, carrying the
				// unmatched tail in state.
				return restmatches.flatmap(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentFromHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentMatch(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Members to a segment running from exp to the end of the list, which a nil end
		/// marks. It never fails, not even on an empty tail.
		/// </summary>
		public Flowable BindSegmentMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Members, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Succeeds only for a PercentPublic form, and only when MatchEmptyTail finds it has no
		/// operands.
		/// </summary>
		public Flowable MatchFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentPublic)) != null)
			{
				return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame unchanged when no operands remain; any operand makes the match fail.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Result of the PercentClass shape: the name is taken, and IsStatic is copied into
		/// ExtendableClass. IsStatic is TRUE only in the branch where the optional PercentStatic
		/// form was consumed. The members are then checked for the enumerator pattern.
		/// </summary>
		public Flowable ResetAndMatchSegment(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.ClassName, env.lookupVariable(SymbolAtoms.CName)).forceAllSolutions();
			env.setVariable(SymbolAtoms.ExtendableClass, env.lookupVariable(SymbolAtoms.IsStatic)).forceAllSolutions();
			return ExtendMatchFrame(env, globals);
		}

		/// <summary>
		/// If Members fits the enumerator pattern, the form is marked as a collection and its last
		/// member is left out of StubMembers. Otherwise all members are kept.
		/// </summary>
		public Flowable ExtendMatchFrame(Environment env, Globals globals)
		{
			Sexp tempvar_exp = env.lookupVariable(SymbolAtoms.Members).getHead();
			Flowable tempvar_matchresult = null;
			Frame tempvar_cframe = PairFrame.nil;
			if ((tempvar_matchresult = MatchSegmentAtom(tempvar_exp, tempvar_cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tempvar_matchresult.getHead());
				return FinishPatternMatch(env, globals);
			}
			// The no-match path adjoins an empty frame, so the lookup below sees the Members
			// binding that TryBindPatternFrames adjoined.
			tempvar_matchresult = PairFrame.nil;
			env = env.adjoin((Frame)tempvar_matchresult.getHead());
			return env.setVariable(SymbolAtoms.StubMembers, env.lookupVariable(SymbolAtoms.Members));
		}

		/// <summary>
		/// S1 holds every member before the last, so StubMembers loses only the matching enumerator
		/// method. For example, members (a b m) with m matching give StubMembers (a b).
		/// </summary>
		public Flowable FinishPatternMatch(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.IsCollectionClass, Globals.TRUE).forceAllSolutions();
			return env.setVariable(SymbolAtoms.StubMembers, env.lookupVariable(SymbolAtoms.S1));
		}

		/// <summary>
		/// Members is bound to a SegmentAtom, so its element list is taken out before matching. Any
		/// other value fails.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleavedSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches a prefix S1 followed by exactly one element. S1 is a SegmentAtom from iseg to
		/// exp that is put into the frame once, and setEnd moves its end forward as exp advances.
		/// </summary>
		public Flowable MatchInterleavedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame framecopy = cframe;
			Flowable matchresult = null;
			SegmentAtom tempvar_iseg1 = new SegmentAtom(iseg, exp);
			// Because the frame holds this same SegmentAtom object, later setEnd calls change what
			// the S1 binding covers.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, (Flowable)tempvar_iseg1));
			while (exp != Compound.nil)
			{
				// MatchSingleElement requires a one-element tail, so only the last element can
				// ever match. For (a b m), the attempts at a and b fail at once and m is tried
				// last.
				if ((matchresult = MatchSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// A hit is interleaved with a promise (label 21) that resumes the scan one
					// position further, starting again from the frame that lacks S1.
					return matchresult.interleave(new GenericPromise(this, 21, exp, iseg, framecopy, env, globals));
				}
				else
				{
					exp = exp.cdr;
					// Moves S1's end past the element that just failed, so S1 always covers
					// everything before exp.
					tempvar_iseg1.setEnd(exp);
				}
			}
			// Reached when the list is used up or was empty. MatchSingleElement fails on nil, so
			// this yields the empty stream.
			return MatchSingleElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp has exactly one element, and that element must be a PercentMethod
		/// form of the enumerator shape.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchElementFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the PercentMethod functor, then hands its operands to MatchTailElements.
		/// </summary>
		public Flowable MatchElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentMethod)) != null)
			{
				return MatchTailElements(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The method form's first operand must equal GetEnumeratorName, and its second must match
		/// a PercentId form. Any further operands are bound to Rest through label 20. Fewer than
		/// two operands fails.
		/// </summary>
		public Flowable MatchTailElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp(UpgradeConstants.GetEnumeratorName)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
				if (!(exp == Compound.nil))
				{
					Flowable restmatches = MatchFunctorTailElement(exp.car, cframe, env, globals);
					return restmatches.flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
				}
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to the segment from exp to the end of the list; it never fails.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Checks the PercentId functor, then requires its operands to be exactly the enumerator
		/// type name.
		/// </summary>
		public Flowable MatchFunctorTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentId)) != null)
			{
				return MatchEndOfSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one operand equal to EnumeratorTypeName. An id form holding that single
		/// name matches, while one holding two names fails.
		/// </summary>
		public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(UpgradeConstants.EnumeratorTypeName))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the PercentClass shape used by TryBindPatternFrames.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentClass)) != null)
			{
				return MatchHeadOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds CName from the first operand and requires a bare PercentPublic form next. Label 19
		/// then continues with the optional parts and the members. Fewer than two operands fails.
		/// </summary>
		public Flowable MatchHeadOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.CName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil))
			{
				Flowable restmatches = MatchQuotedFunctor(exp.car, cframe, env, globals);
				return restmatches.flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCombination(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCombinationBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Handles the optional PercentStatic element by consing a flag in front of the list it
		/// passes on. The flag is FALSE with the list unchanged, or, when the first element is a
		/// bare PercentStatic form, TRUE with that element dropped (label 18). Both alternatives
		/// are interleaved, so a present PercentStatic form also yields a branch that keeps it as a
		/// member. On an empty list only the FALSE branch exists.
		/// </summary>
		public Flowable MatchCombinationBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil == exp)
			{
				return MatchRestOperands(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			Flowable matchresult = MatchFirstElement(exp.car, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				return matchresult.flatmap(new GenericInternalFunction(this, 18, exp, env, globals)).interleave((Forzable)MatchRestOperands(new Compound(Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				return MatchRestOperands(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}

		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAnyFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Pops the flag consed on by MatchCombinationBody into IsStatic. The list is never nil
		/// here, because a flag is always in front.
		/// </summary>
		public Flowable MatchRestOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IsStatic, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRemainingElements(exp, cframe, env, globals);
		}

		/// <summary>
		/// The same optional step for a PercentImplements form. On a match its operands are already
		/// bound to Impl, and label 17 passes TRUE with the element dropped. That branch is
		/// interleaved with a FALSE branch that keeps the element.
		/// </summary>
		public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil == exp)
			{
				return MatchOperandTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			Flowable matchresult = MatchElementSegment(exp.car, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				return matchresult.flatmap(new GenericInternalFunction(this, 17, exp, env, globals)).interleave((Forzable)MatchOperandTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				return MatchOperandTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}

		public Flowable MatchElementSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Pops the flag into Implements and binds whatever remains to Members. For example,
		/// operands name, bare PercentPublic, bare PercentStatic, x, y give, in the branch that
		/// consumed PercentStatic, IsStatic TRUE, Implements FALSE and Members (x y).
		/// </summary>
		public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Implements, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Members, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentImplements)) != null)
			{
				return MatchSegmentOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentOperands(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// All operands of the PercentImplements form go into Impl, with no check on their content;
		/// this never fails.
		/// </summary>
		public Flowable BindSegmentOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Impl, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Accepts only a PercentStatic form, and only when MatchEmptyOperands finds it has no
		/// operands.
		/// </summary>
		public Flowable MatchAnyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentStatic)) != null)
			{
				return MatchEmptyOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchQuotedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentPublic)) != null)
			{
				return MatchQuotedEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchQuotedEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Pattern of closure 1: exactly one argument, bound to TargetPath.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				theframe = theframe.addBinding(new Binding(SymbolAtoms.TargetPath, (Flowable)exp.car));
				return theframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 1: passes closure 2, which loads the stub file, and closure 5, which
		/// logs a load error, to TryCatch. Both capture the env holding TargetPath.
		/// </summary>
		public Flowable EvaluateIfForm(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.TryCatch).apply(new SpecialFormClosure2(2, env, globals).crossCons(new SpecialFormClosure2(5, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern of closure 5: exactly two arguments, bound to ExceptionMessage and StackTrace,
		/// as in BindTwoOperands.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				theframe = theframe.addBinding(new Binding(SymbolAtoms.ExceptionMessage, (Flowable)exp.car));
				exp = exp.cdr;
				theframe = theframe.addBinding(new Binding(SymbolAtoms.StackTrace, (Flowable)exp.car));
				exp = exp.cdr;
				return theframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 5: the same logging as RunInlinedPrimitive, but with
		/// StubLoadErrorMessage. Its argument list is cached in CompoundSlot05.
		/// </summary>
		public Flowable RunConsPrimitive(Environment env, Globals globals)
		{
			Flowable tempvar_z10 = env.lookupVariable(SymbolAtoms.LogMessage);
			Flowable tempvar_z9 = env.lookupVariable(SymbolAtoms.StringAppend);
			Compound tempvar_z11;
			if (UpgradeConstants.CompoundSlot05 != null)
			{
				tempvar_z11 = UpgradeConstants.CompoundSlot05;
			}
			else
			{
				tempvar_z11 = new Compound(UpgradeConstants.StubLoadErrorMessage, Compound.nil);
				UpgradeConstants.CompoundSlot05 = tempvar_z11;
			}
			tempvar_z10.apply(tempvar_z9.apply(tempvar_z11, null, globals).crossCons(env.lookupVariable(SymbolAtoms.VbLogLevelError).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Body of closure 2, reached only with an empty argument list.
		/// </summary>
		public Flowable EvaluateDefinitions(Environment env, Globals globals)
		{
			return EvaluateDefinitionBody(env, globals);
		}

		/// <summary>
		/// Builds StubFilePath by appending StubProjectFilePath to TargetPath. When ProbeFile
		/// returns FALSE for that path, nil is returned and nothing is loaded.
		/// </summary>
		public Flowable EvaluateDefinitionBody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolAtoms.StubFilePath, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.TargetPath).crossCons(UpgradeConstants.StubProjectFilePath.crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			if (env.lookupVariable(SymbolAtoms.ProbeFile).apply(env.lookupVariable(SymbolAtoms.StubFilePath).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				return Compound.nil;
			}
			else
			{
				return EvaluateMatchBranch(env, globals);
			}
		}

		/// <summary>
		/// Loads the file with LoadMultilingual and matches its first value against two PercentUnit
		/// shapes, in order, using only the first frame of a match. Both shapes start with a
		/// PercentImports form whose operands become CurImports. In the first, the only other
		/// operand is a PercentPackage form holding UpgradeStubsName and then the elements, and
		/// GenerateCSharp must not be FALSE. In the second, a PercentPackage form holding just
		/// UpgradeStubsName is followed by the elements at unit level. A file that fits neither
		/// shape gives nil.
		/// </summary>
		public Flowable EvaluateMatchBranch(Environment env, Globals globals)
		{
			Sexp tempvar_exp = env.lookupVariable(SymbolAtoms.LoadMultilingual).apply(env.lookupVariable(SymbolAtoms.StubFilePath).crossCons((Flowable)Compound.nil), null, globals).getHead();
			Flowable tempvar_matchresult = null;
			Frame tempvar_cframe = PairFrame.nil;
			if ((tempvar_matchresult = MatchPrimaryFunctor(tempvar_exp, tempvar_cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tempvar_matchresult.getHead());
				return EvaluateDefinitionLoop(env, globals);
			}
			else if ((tempvar_matchresult = MatchFunctorOperands(tempvar_exp, tempvar_cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tempvar_matchresult.getHead());
				return ApplyTransformResult(env, globals);
			}
			tempvar_matchresult = PairFrame.nil;
			return Compound.nil;
		}

		public Flowable ApplyTransformResult(Environment env, Globals globals)
		{
			// Maps closure 4 over CurImports to take the single operand out of each PercentImport
			// form, then unions that with the current StubNamespacesToImport. This is forced
			// before the pair is built.
			env.setVariable(SymbolAtoms.StubNamespacesToImport, env.lookupVariable(SymbolAtoms.SegmentUnion).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new SpecialFormClosure2(4, env, globals).crossCons(env.lookupVariable(SymbolAtoms.CurImports).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubNamespacesToImport).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			// The result pairs the Classes segment with the Enums segment through Epair.
			return env.lookupVariable(SymbolAtoms.Epair).apply(env.lookupVariable(SymbolAtoms.Classes).crossCons(env.lookupVariable(SymbolAtoms.Enums).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern of closure 4: one argument, which must be a PercentImport form with exactly one
		/// operand; that operand is bound to X.
		/// </summary>
		public Flowable BindSingleNestedArgument(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchNestedFunctor(exp.car, theframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentImport)) != null)
			{
				return BindNestedOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindNestedOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 4: returns the import operand itself.
		/// </summary>
		public Flowable LookupResultVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.X);
		}

		public Flowable MatchFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentUnit)) != null)
			{
				return MatchOperandList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The PercentImports form must be the first operand. The rest go to EvaluateOperandList
		/// through label 15. An empty operand list fails.
		/// </summary>
		public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable restmatches = EvaluateFunctorHead(exp.car, cframe, env, globals);
				return restmatches.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The next operand must be a PercentPackage form holding only UpgradeStubsName. The
		/// operands after it go to EvaluateSequence through label 14.
		/// </summary>
		public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable restmatches = EvaluateTrueFunctor(exp.car, cframe, env, globals);
				return restmatches.flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSequenceWithBindings(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Splits the list into Classes, the leading elements that match, and Enums, the rest.
		/// Classes is a SegmentAtom from iseg whose end follows exp through setEnd.
		/// </summary>
		public Flowable EvaluateSequenceWithBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame framecopy = cframe;
			SegmentAtom tempvar_iseg1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Classes, (Flowable)tempvar_iseg1));
			while (exp != Compound.nil)
			{
				// Each element is tested against framecopy, the frame without Classes, so the
				// bindings of the step are kept apart from the segment binding.
				if ((matchresult = EvaluateSequenceHead(exp.car, framecopy, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place. A stream of several frames
					// is continued per frame through label 13, which restarts here with the same
					// iseg and the advanced exp.
					if (matchresult.isSingletonStream())
					{
						framecopy = (Frame)matchresult.getHead();
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 13, exp, iseg, env, globals));
					}
				}
				else
				{
					// At the first element that does not match, the rest is bound to Enums. For
					// example, (c1 m1 e1 c2) gives Classes (c1 m1) and Enums (e1 c2) when e1 is
					// neither form.
					return FinishSequence(exp, cframe, env, globals);
				}
				tempvar_iseg1.setEnd(exp);
			}
			return FinishSequence(exp, cframe, env, globals);
		}

		public Flowable EvaluateSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentTail(exp, cframe, env, globals);
		}

		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSequenceSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Enums, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// An element counts when it is a PercentClass form. The PercentModule test is added as a
		/// promise (label 12) and interleaved, so either functor is accepted.
		/// </summary>
		public Flowable EvaluateSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame framecopy = cframe;
			Flowable matchresult = null;
			matchresult = EvaluateSegmentFunctorHead(exp, cframe, env, globals);
			Flowable tempvar_tempvar_z47 = matchresult;
			Flowable tempvar_tempvar_z48 = tempvar_tempvar_z47.interleave(new GenericPromise(this, 12, exp, framecopy, env, globals));
			return tempvar_tempvar_z48;
		}

		public Flowable EvaluateSegmentEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentFunctor(exp, cframe, env, globals);
		}

		public Flowable EvaluateSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentModule)) != null)
			{
				return EvaluateSegmentOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the PercentModule operands with a matcher that accepts anything. The loop
		/// therefore always reaches nil and returns the frame, for any operand list including an
		/// empty one.
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame framecopy = cframe;
			while (exp != Compound.nil)
			{
				if ((matchresult = PassThroughFrame(exp.car, framecopy, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						framecopy = (Frame)matchresult.getHead();
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 11, exp, iseg, env, globals));
					}
				}
				else
				{
					return CheckEmptyOperands(exp, cframe, env, globals);
				}
			}
			return CheckEmptyOperands(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts any operand and leaves the frame unchanged.
		/// </summary>
		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable CheckEmptyOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentClass)) != null)
			{
				return EvaluateFunctorOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateFunctorOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateOperandSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The same accept-all walk as EvaluateSegmentList, applied to the operands of a
		/// PercentClass form.
		/// </summary>
		public Flowable EvaluateOperandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame framecopy = cframe;
			while (exp != Compound.nil)
			{
				if ((matchresult = IgnoreOperand(exp.car, framecopy, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						framecopy = (Frame)matchresult.getHead();
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 10, exp, iseg, env, globals));
					}
				}
				else
				{
					return FinishOperandSequence(exp, cframe, env, globals);
				}
			}
			return FinishOperandSequence(exp, cframe, env, globals);
		}

		public Flowable IgnoreOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable FinishOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the PercentPackage functor, then requires its operands to be exactly
		/// UpgradeStubsName.
		/// </summary>
		public Flowable EvaluateTrueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentPackage)) != null)
			{
				return CheckTrueOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one operand equal to UpgradeStubsName; no binding is made.
		/// </summary>
		public Flowable CheckTrueOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(UpgradeConstants.UpgradeStubsName))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentImports)) != null)
			{
				return EvaluateTailOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateTailOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds CurImports to all operands of the PercentImports form; this never fails.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.CurImports, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The same work as ApplyTransformResult, but using closure 3 to take out the import names.
		/// Closures 3 and 4 match and return the same thing.
		/// </summary>
		public Flowable EvaluateDefinitionLoop(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.StubNamespacesToImport, env.lookupVariable(SymbolAtoms.SegmentUnion).apply(env.lookupVariable(SymbolAtoms.MapSegment).apply(new SpecialFormClosure2(3, env, globals).crossCons(env.lookupVariable(SymbolAtoms.CurImports).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubNamespacesToImport).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.Epair).apply(env.lookupVariable(SymbolAtoms.Classes).crossCons(env.lookupVariable(SymbolAtoms.Enums).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern of closure 3: one argument, which must be a PercentImport form with exactly one
		/// operand; that operand is bound to X.
		/// </summary>
		public Flowable BindSingleOperandForm(Compound exp, Environment env, Globals globals)
		{
			Frame theframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateOperandFunctor(exp.car, theframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentImport)) != null)
			{
				return BindOperandTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 3: returns the import operand itself.
		/// </summary>
		public Flowable LookupPrimaryVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.X);
		}

		public Flowable MatchPrimaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentUnit)) != null)
			{
				return EvaluatePrimaryOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first operand must be the PercentImports form. Label 8 then requires exactly one
		/// further operand.
		/// </summary>
		public Flowable EvaluatePrimaryOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable restmatches = EvaluateOperandFunctorHead(exp.car, cframe, env, globals);
				return restmatches.flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The PercentPackage form must be the last, and only remaining, operand of the unit.
		/// </summary>
		public Flowable BindOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateOperandWrapper(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateOperandWrapper(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentPackage)) != null)
			{
				return EvaluateNestedOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The package's first operand must equal UpgradeStubsName and pass the GenerateCSharp
		/// guard in ApplyFrameResult. The remaining operands are split into Classes and Enums by
		/// label 7.
		/// </summary>
		public Flowable EvaluateNestedOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable restmatches = ApplyFrameResult(CheckLiteralMatch(exp.car, cframe, env, globals), env, globals);
				return restmatches.flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentAfterCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPatternFrames(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The same Classes/Enums split as EvaluateSequenceWithBindings. When a step yields more
		/// than one frame, it continues through label 6.
		/// </summary>
		public Flowable BindPatternFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame framecopy = cframe;
			SegmentAtom tempvar_iseg1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Classes, (Flowable)tempvar_iseg1));
			while (exp != Compound.nil)
			{
				if ((matchresult = MatchSegmentStep(exp.car, framecopy, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						framecopy = (Frame)matchresult.getHead();
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
					}
				}
				else
				{
					return FinishSegmentMatch(exp, cframe, env, globals);
				}
				tempvar_iseg1.setEnd(exp);
			}
			return FinishSegmentMatch(exp, cframe, env, globals);
		}

		public Flowable MatchSegmentStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFrameSegment(exp, cframe, env, globals);
		}

		public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFrameSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindFrameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Enums, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// An element counts when it is a PercentClass form, or, through the interleaved promise
		/// with label 5, a PercentModule form.
		/// </summary>
		public Flowable EvaluateFrameSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame framecopy = cframe;
			Flowable matchresult = null;
			matchresult = EvaluateFrameFunctor(exp, cframe, env, globals);
			Flowable tempvar_tempvar_z16 = matchresult;
			Flowable tempvar_tempvar_z17 = tempvar_tempvar_z16.interleave(new GenericPromise(this, 5, exp, framecopy, env, globals));
			return tempvar_tempvar_z17;
		}

		public Flowable MatchFrameElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFrameFunctor(exp, cframe, env, globals);
		}

		public Flowable MatchFrameFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentModule)) != null)
			{
				return MatchFrameOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFrameOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFrameList(exp, exp, cframe, env, globals);
		}

		public Flowable MatchFrameList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame framecopy = cframe;
			while (exp != Compound.nil)
			{
				if ((matchresult = PassThroughOperand(exp.car, framecopy, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						framecopy = (Frame)matchresult.getHead();
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
					}
				}
				else
				{
					return CheckFrameEnd(exp, cframe, env, globals);
				}
			}
			return CheckFrameEnd(exp, cframe, env, globals);
		}

		public Flowable PassThroughOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable CheckFrameEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateFrameFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentClass)) != null)
			{
				return EvaluateFrameOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateFrameOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFrameBindings(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Accept-all walk over the PercentClass operands; the result is the frame once the list is
		/// used up.
		/// </summary>
		public Flowable MatchFrameBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame framecopy = cframe;
			while (exp != Compound.nil)
			{
				if ((matchresult = PassThroughSegment(exp.car, framecopy, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						framecopy = (Frame)matchresult.getHead();
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
					}
				}
				else
				{
					return CheckEndOfFrame(exp, cframe, env, globals);
				}
			}
			return CheckEndOfFrame(exp, cframe, env, globals);
		}

		public Flowable PassThroughSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable CheckEndOfFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Acts as a guard on a match by evaluating GenerateCSharp in env extended with the frame.
		/// An empty result stays empty. A single value keeps the frame unless that value is FALSE.
		/// A stream of several values is flat-mapped through label 2, which yields the frame for
		/// each non-FALSE value.
		/// </summary>
		public Flowable ApplyFrameResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable tempvar_tempvar_z12 = null;
			tempvar_tempvar_z12 = LookupEnvironmentResult(env.adjoin((Frame)matchresult), globals);
			if (tempvar_tempvar_z12 == KStream.theEmptyStream)
			{
				tempvar_tempvar_z12 = KStream.theEmptyStream;
			}
			else if (tempvar_tempvar_z12.isSingletonStream())
			{
				if (tempvar_tempvar_z12 != Globals.FALSE)
				{
					tempvar_tempvar_z12 = matchresult;
				}
				else
				{
					tempvar_tempvar_z12 = KStream.theEmptyStream;
				}
			}
			else
			{
				Flowable tempvar_tempvar_z13 = tempvar_tempvar_z12;
				Flowable tempvar_tempvar_z14 = tempvar_tempvar_z13.flatmap(new GenericInternalFunction(this, 2, matchresult));
				tempvar_tempvar_z12 = tempvar_tempvar_z14;
			}
			return tempvar_tempvar_z12;
		}

		/// <summary>
		/// The value tested by ApplyFrameResult's guard.
		/// </summary>
		public Flowable LookupEnvironmentResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.GenerateCSharp);
		}

		/// <summary>
		/// Accepts the operand only if it equals UpgradeStubsName; no binding is made.
		/// </summary>
		public Flowable CheckLiteralMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(UpgradeConstants.UpgradeStubsName)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Checks the PercentImports functor; all its operands then become CurImports.
		/// </summary>
		public Flowable EvaluateOperandFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentImports)) != null)
			{
				return EvaluateLiteralOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateLiteralOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLiteralSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindLiteralSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.CurImports, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Body of closure 0: tests whether the segment length of StubMigrationStubClasses is
		/// greater than ZeroInteger, and continues the boolean stream through label 1. A non-FALSE
		/// result is returned as it is. A FALSE result leads to the same test on
		/// StubMigrationStubEnums. With no class entries and two enum entries, the enum test's
		/// result is returned.
		/// </summary>
		public Flowable EvaluateAndForm(Environment env, Globals globals)
		{
			Flowable tempvar_z7 = env.lookupVariable(SymbolAtoms.GreaterThan);
			Flowable tempvar_tempvar_z4 = env.lookupVariable(SymbolAtoms.SegmentLength).apply(env.lookupVariable(SymbolAtoms.HashtableToSegment).apply(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(UpgradeConstants.ZeroInteger.crossCons((Flowable)Compound.nil));
			Flowable tempvar_z6 = tempvar_tempvar_z4;
			Flowable tempvar_tempvar_z5 = tempvar_z7.apply(tempvar_z6, null, globals);
			Flowable tempvar_tempvar_z8 = tempvar_tempvar_z5.flatmap(new GenericInternalFunction(this, 1, env, globals));
			Flowable tempvar_z5 = tempvar_tempvar_z8;
			return tempvar_z5;
		}

		public Flowable EvaluateConditionalBranch(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic test value cannot be decided, so UnknownErrorException is raised instead
			// of choosing a branch.
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable tempvar_z4 = env.lookupVariable(SymbolAtoms.GreaterThan);
				// Runs only when the class hash is empty. The enum hash's length test then decides
				// the result through label 0.
				Flowable tempvar_tempvar_z1 = env.lookupVariable(SymbolAtoms.SegmentLength).apply(env.lookupVariable(SymbolAtoms.HashtableToSegment).apply(env.lookupVariable(SymbolAtoms.StubMigrationStubEnums).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(UpgradeConstants.ZeroInteger.crossCons((Flowable)Compound.nil));
				Flowable tempvar_z3 = tempvar_tempvar_z1;
				Flowable tempvar_tempvar_z2 = tempvar_z4.apply(tempvar_z3, null, globals);
				Flowable tempvar_tempvar_z5 = tempvar_tempvar_z2.flatmap(new GenericInternalFunction(this, 0, env, globals));
				Flowable tempvar_z2 = tempvar_tempvar_z5;
				return tempvar_z2;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Last step of closure 0: returns the enum test's value, with FALSE kept as FALSE. A
		/// symbolic value raises the same exception as in EvaluateConditionalBranch.
		/// </summary>
		public Flowable EvaluateConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Resumes a suspended step by label. For continuations built with GenericInternalFunction,
		/// arg is the element produced by the stream being flat-mapped, and state holds the values
		/// passed at creation, in that order. Promises (labels 21, 12 and 5) read only state. A
		/// label and the state layout built where it is created must be changed together.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retvar = null;
			switch (label)
			{
				case 22:
					retvar = MatchSegmentFromHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					// Label 21 resumes the S1 scan one element past the position that matched,
					// starting from the frame stored without S1.
					retvar = MatchInterleavedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 20:
					retvar = MatchSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 19:
					retvar = MatchCombination((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18:
					// The PercentStatic form was consumed, so TRUE is consed onto the list without
					// it; MatchRestOperands pops it as IsStatic.
					retvar = MatchRestOperands(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 17:
					// The PercentImplements form was consumed, so TRUE is consed onto the list
					// without it; MatchOperandTail pops it as Implements.
					retvar = MatchOperandTail(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					// Continuation of closure 4 under CallXOperator: the matched frame is adjoined
					// to the closure's env and kept in InternalFunction.addjoinresult, and X is
					// read from it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retvar = LookupResultVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 15:
					retvar = EvaluateOperandList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					retvar = EvaluateSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					retvar = EvaluateSequenceWithBindings((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 12:
					retvar = EvaluateSegmentEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					retvar = EvaluateSegmentList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 10:
					retvar = EvaluateOperandSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 9:
					// The same continuation as label 16, for closure 3.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retvar = LookupPrimaryVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8:
					retvar = BindOperandFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					retvar = EvaluateSegmentAfterCheck((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					retvar = BindPatternFrames((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 5:
					retvar = MatchFrameElement((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
					retvar = MatchFrameList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					retvar = MatchFrameBindings((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					// Filter for ApplyFrameResult: a non-FALSE GenerateCSharp value yields the
					// stored frame, and FALSE drops it.
					if (!(arg == Globals.FALSE))
					{
						retvar = (Flowable)(object)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					retvar = EvaluateConditionalBranch(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					retvar = EvaluateConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return retvar;
		}

		/// <summary>
		/// Selects which pattern and body apply runs. It is set by the constructor and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base closure; each body later runs in an env adjoined onto it.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : base((Environment)env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args against this closure's pattern and, when that yields a frame, runs the body
		/// in env extended with the frame's head. Closures 0, 2 and 8 accept only an empty argument
		/// list.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retvar = null;
			Flowable tempvar_matchresult = null;
			switch (closureid)
			{
				case 9:
					tempvar_matchresult = BindTwoOperands(args, env, globals);
					if (tempvar_matchresult != KStream.theEmptyStream)
					{
						retvar = RunInlinedPrimitive(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					break;
				case 8:
					if (args == Compound.nil)
					{
						tempvar_matchresult = PairFrame.nil;
						retvar = EvaluateProgram(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					else
					{
						tempvar_matchresult = KStream.theEmptyStream;
					}
					break;
				case 7:
					tempvar_matchresult = BindPredicateOperand(args, env, globals);
					if (tempvar_matchresult != KStream.theEmptyStream)
					{
						retvar = ApplyBinaryPrimitive(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					break;
				case 5:
					tempvar_matchresult = BindTwoArguments(args, env, globals);
					if (tempvar_matchresult != KStream.theEmptyStream)
					{
						retvar = RunConsPrimitive(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					break;
				case 4:
					tempvar_matchresult = BindSingleNestedArgument(args, env, globals);
					if (tempvar_matchresult != KStream.theEmptyStream)
					{
						// Under CallXOperator the result is built per matched frame through label
						// 16, instead of by a direct lookup.
						if (exp != SymbolAtoms.CallXOperator)
						{
							retvar = LookupResultVariable(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
						}
						else
						{
							retvar = tempvar_matchresult.flatmap(new GenericInternalFunction(this, 16, globals));
						}
					}
					break;
				case 3:
					tempvar_matchresult = BindSingleOperandForm(args, env, globals);
					if (tempvar_matchresult != KStream.theEmptyStream)
					{
						// Under CallXOperator the result is built per matched frame through label
						// 9, instead of by a direct lookup.
						if (exp != SymbolAtoms.CallXOperator)
						{
							retvar = LookupPrimaryVariable(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
						}
						else
						{
							retvar = tempvar_matchresult.flatmap(new GenericInternalFunction(this, 9, globals));
						}
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						tempvar_matchresult = PairFrame.nil;
						retvar = EvaluateDefinitions(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					else
					{
						tempvar_matchresult = KStream.theEmptyStream;
					}
					break;
				case 6:
					tempvar_matchresult = BindSingleOperand(args, env, globals);
					if (tempvar_matchresult != KStream.theEmptyStream)
					{
						retvar = ApplyUnaryPrimitive(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					break;
				case 1:
					tempvar_matchresult = BindSingleArgument(args, env, globals);
					if (tempvar_matchresult != KStream.theEmptyStream)
					{
						retvar = EvaluateIfForm(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						tempvar_matchresult = PairFrame.nil;
						retvar = EvaluateAndForm(env.adjoin((Frame)tempvar_matchresult.getHead()), globals);
					}
					else
					{
						tempvar_matchresult = KStream.theEmptyStream;
					}
					break;
			}
			// On a failed match the result depends on exp: CallXOperator gives the empty stream,
			// any other symbol is returned as it is, and anything else raises
			// OutOfTheLanguageException.
			if (tempvar_matchresult == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperator)
				{
					retvar = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retvar = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retvar;
		}

		/// <summary>
		/// Copies the closure with the same closureid, bound to the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure2(closureid, env, null);
		}
	}
}
