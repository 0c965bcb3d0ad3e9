/*
 * Implements numbered closures for the Kablok runtime whose behaviour is chosen by closureid in
 * apply: each case binds its arguments into a frame, then evaluates a body in the closure's
 * environment extended by that frame, calling runtime functions looked up by name. Pattern
 * matching is written as chains of small methods that return the frame itself on success and
 * KStream.theEmptyStream on failure, so emptiness is the only failure signal. Continuations and
 * lazy alternatives are GenericInternalFunction or GenericPromise objects carrying a numeric label
 * and a state array; they re-enter call, which resumes the chain at that label. Closure 1 drives
 * the index dispatch and creates closures 2 and 3 as callbacks for MapSegment, which pass index
 * values through MinusMarker with One. Closure 0 checks a name argument and a SubDeclTag structure
 * with the nested SegmentMatcher and BindValueMatcher, and closure 4 reports an unexpected
 * parameter.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid; the same instance is also the target of
	/// its own labelled continuations, which come back through call, so the label numbers used in
	/// the methods and the cases in call must stay in step.
	/// </summary>
	[System.Serializable]
	public class SpecialFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binder for closure 4: accepts exactly one argument and binds it to UnexpectedParam in a
		/// fresh frame; zero arguments or two or more give the empty stream, which sends apply to
		/// its failure handling instead of running ApplyToArgument.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( (exp!=Compound.nil) && (exp.cdr == Compound.nil ))
			{
				frame = frame.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.UnexpectedParam)), exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 4: calls ReportErrorToConsole with two arguments, UnexpectedParamMessage
		/// and the bound UnexpectedParam value, and forces all of its solutions so the report is
		/// carried out here; the report's own result is dropped and UnexpectedParamResult is
		/// returned instead.
		/// </summary>
		public Flowable ApplyToArgument(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Sexp)VisualBasicNameTable.UnexpectedParamMessage).crossCons(env.lookupVariable(SymbolCatalog.UnexpectedParam).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return VisualBasicNameTable.UnexpectedParamResult;
		}
		
		
		/// <summary>
		/// Binder for closure 1: requires exactly two arguments, the first bound to ArrayRef and
		/// the second to TargetIndexes. Example: args (a b) give the frame {ArrayRef = a,
		/// TargetIndexes = b}; one or three arguments give the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.ArrayRef)), exp.car));
				exp = ((Compound)( exp.cdr));
				frame = frame.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.TargetIndexes)), exp.car));
				exp = ((Compound)( exp.cdr));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 1: runs DispatchMatchBranches with OptionsBase possibly switched to One,
		/// then puts OptionsBase back and returns the dispatch result through the Result variable.
		/// </summary>
		public Flowable ExecuteAssignment(Environment env, Globals globals)
		{
			// Saves the current OptionsBase in TempOptionsBase before anything changes it; forcing
			// the definition makes the save happen now, ahead of the switch below.
			env.defineVariable(SymbolCatalog.TempOptionsBase, env.lookupVariable(SymbolCatalog.OptionsBase)).forceAllSolutions();
			Flowable b;
			// b becomes TRUE only when IsEqual(OptionsBase, One) returns FALSE, that is when
			// OptionsBase is not already One; when it is One there is nothing to switch and the
			// second step is skipped.
			if ((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons(((Sexp)VisualBasicNameTable.One).crossCons(Compound.nil)), null, globals).getHead() != ((Sexp)Globals.FALSE)))
			{
				b = Globals.FALSE;
			}
			else
			{
				b = Globals.TRUE;
			}
			// frame holds the decision whether to switch: a non-FALSE head makes the following
			// statement set OptionsBase to One, while a FALSE head evaluates TRUE there and leaves
			// OptionsBase as it was.
			Flowable frame;
			if ((b.getHead() != ((Sexp)Globals.FALSE)))
			{
				// ContainsOneBasedRedim is asked about the IdName of ArrayRef within CurrentSub
				// only when TestTerm finds ArrayRef to be an IdTag term with one argument; any
				// other ArrayRef shape gives FALSE without the call.
				frame = TestTerm(env, globals).getHead() == ((Sexp)Globals.FALSE) ? ((Flowable)Globals.FALSE) :env.lookupVariable(SymbolCatalog.ContainsOneBasedRedim).apply(MUtils.the_sexecuting(((SymbolAtom)(SymbolCatalog.IdName)), env.lookupVariable(SymbolCatalog.ArrayRef)).crossCons(env.lookupVariable(SymbolCatalog.CurrentSub).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				frame = Globals.FALSE;
			}
			(frame.getHead() == ((Sexp)Globals.FALSE) ? ((Flowable)Globals.TRUE) :env.setVariable(SymbolCatalog.OptionsBase, ((Sexp)VisualBasicNameTable.One))).forceAllSolutions();
			// The dispatch runs while the switched OptionsBase is in effect, because the guards
			// used by branch 3 and by closure 2 test IsEqual(OptionsBase, One); its value is
			// stored as Result before OptionsBase is restored.
			env.defineVariable(SymbolCatalog.Result, DispatchMatchBranches(env, globals)).forceAllSolutions();
			// Restores the value saved at the start, so the caller sees the same OptionsBase
			// whether or not it was switched.
			env.setVariable(SymbolCatalog.OptionsBase, env.lookupVariable(SymbolCatalog.TempOptionsBase)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		
		/// <summary>
		/// Finds the type of ArrayRef through GetTypeSymbol of SymbolTable and tries three shapes
		/// in order, taking the first shape whose filtered match stream is non-empty and using only
		/// the first frame of that stream; if none matches, TargetIndexes is returned unchanged.
		/// </summary>
		public Flowable DispatchMatchBranches(Environment env, Globals globals)
		{
			// Only the first value of the type lookup is matched; later values of that stream are
			// not considered.
			Sexp exp = MUtils.the_sexecuting(((SymbolAtom)(SymbolCatalog.GetTypeSymbol)), env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.ArrayRef).crossCons(Compound.nil), null, globals).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			// Branch 1: an ArrayTag type split into TypeSymbol, an OriginalIndexes prefix and a
			// suffix of RedimTag items that all share one argument, kept only when label 15
			// (IsNotMatched) passes. Example: TargetIndexes of length 2 with OriginalIndexes (One,
			// ToTag(One, 4)) passes, since the lengths agree and the only ToTag item starts with
			// One.
			if ((frame = MatchArgsEntry(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this, 15, new object[] { env, globals })))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// MapSegment receives a new closure 2, which takes two arguments, together with
				// OriginalIndexes and TargetIndexes; the closure captures the adjoined env, so
				// ArrayRef and OptionsBase stay visible to it.
				return env.lookupVariable(SymbolCatalog.MapSegment).apply(new SpecialFormClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.OriginalIndexes).crossCons(env.lookupVariable(SymbolCatalog.TargetIndexes).crossCons(Compound.nil))), null, globals);
			}
			else
				if ((frame = MatchSubPatternEntry(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals })))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Branch 2, for a TypeTag(CollectionType) type whose inner key type passes
					// label 21 (VbNumericType or a bare VariantTag): only the first element of
					// TargetIndexes is used, passed through MinusMarker with One and then
					// SimplifyArithmeticExpression.
					env = env.adjoin((Frame)frame.getHead());
					return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MinusMarker).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.TargetIndexes).crossCons(Compound.nil), null, globals).crossCons(((Sexp)VisualBasicNameTable.One).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				}
				else
					if ((frame = ProcessExpression(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this, 23, new object[] { env, globals })))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Branch 3, for an ArrayTag type with exactly one child, accepted by label
						// 23 only when ArrayRef is declared in the current module and OptionsBase
						// equals One. Such a type also matches branch 1 with an empty
						// OriginalIndexes, which passes IsNotMatched only when TargetIndexes is
						// empty, so branch 3 is reached for a non-empty TargetIndexes.
						env = env.adjoin((Frame)frame.getHead());
						return env.lookupVariable(SymbolCatalog.MapSegment).apply(new SpecialFormClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.TargetIndexes).crossCons(Compound.nil)), null, globals);
					}
					else
					{
						frame = PairFrame.nil;
						env = env.adjoin((Frame)frame.getHead());
						// With no branch matching, the index list comes back exactly as it was
						// bound.
						return env.lookupVariable(SymbolCatalog.TargetIndexes);
					}
		}
		
		
		/// <summary>
		/// Binder for closure 3: exactly one argument, bound to Index; any other count gives the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( (exp!=Compound.nil) && (exp.cdr == Compound.nil ))
			{
				frame = frame.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Index)), exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 3: applies MinusMarker to (Index, One) and passes that value to
		/// SimplifyArithmeticExpression; for Index bound to 3 the simplifier receives the result of
		/// MinusMarker applied to 3 and One.
		/// </summary>
		public Flowable FinishTerm(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MinusMarker).apply(env.lookupVariable(SymbolCatalog.Index).crossCons(((Sexp)VisualBasicNameTable.One).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Guard for branch 3, run through label 23: FALSE unless
		/// IsDeclaredInCurrentModule(ArrayRef) is non-FALSE, in which case the value of
		/// IsEqual(OptionsBase, One) is returned as is and may hold several values.
		/// </summary>
		public Flowable GuardedApply(Environment env, Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.IsDeclaredInCurrentModule).apply(env.lookupVariable(SymbolCatalog.ArrayRef).crossCons(Compound.nil), null, globals).getHead() != ((Sexp)Globals.FALSE)) ? env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons(((Sexp)VisualBasicNameTable.One).crossCons(Compound.nil)), null, globals) :((Flowable)Globals.FALSE);
		}
		
		
		/// <summary>
		/// Shape matcher for branch 3, called from DispatchMatchBranches.
		/// </summary>
		public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessExpressionChecked(exp,cframe,env,globals);
		}
		
		
		/// <summary>
		/// Succeeds only when exp is a functor term headed by ArrayTag, as decided by
		/// WfeHelper.wfeFunctorCheckExpression returning non-null; its argument list is then
		/// checked.
		/// </summary>
		public Flowable ProcessExpressionChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayTag)) != null)
			{
				return BindFirstElement(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Requires exactly one argument and binds it to TypeSymbol in the caller's frame; an
		/// ArrayTag with no children, or with two or more, fails here.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp!=Compound.nil) && (exp.cdr == Compound.nil ))
			{
				cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.TypeSymbol)), exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Branch 2 predicate, called by label 21 with the candidate frame adjoined.
		/// </summary>
		public Flowable TestMatchEntry(Environment env, Globals globals)
		{
			return TestMatch(env, globals);
		}
		
		
		/// <summary>
		/// Shape matcher for branch 2, called from DispatchMatchBranches.
		/// </summary>
		public Flowable MatchSubPatternEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSubPattern(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Reads InnerCollectionKeyType from the Col binding added by label 18 and returns TRUE
		/// when MatchBody yields any frame; the frames themselves are discarded.
		/// </summary>
		public Flowable TestMatch(Environment env, Globals globals)
		{
			Sexp exp = MUtils.the_sexecuting(((SymbolAtom)(SymbolCatalog.InnerCollectionKeyType)), env.lookupVariable(SymbolCatalog.Col)).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			if ((frame = MatchBody(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Globals.TRUE;
			frame = PairFrame.nil;
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Two alternatives merged with interleave: the key type passes TestIsType, or, produced
		/// lazily by label 19, it is a VariantTag term with no arguments; either one is enough for
		/// TestMatch.
		/// </summary>
		public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable fm = null;
			fm = TestIsType(exp, cframe ,env ,globals);
			return fm.interleave(new GenericPromise(this, 19, new object[] { exp, frame, env, globals }));
		}
		
		
		public Flowable MatchHeadEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHead(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Hands the type test to AMHelper.isType with VbNumericType; on success the frame passes
		/// through unchanged.
		/// </summary>
		public Flowable TestIsType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNumericType, exp,env,globals) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		/// <summary>
		/// VariantTag functor whose argument list must be empty, checked by MatchTail.
		/// </summary>
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VariantTag)) != null)
			{
				return MatchTail(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Succeeds only on an empty argument list.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// After the TypeTag(CollectionType) check succeeds, label 18 binds Col to the whole type
		/// term so TestMatch can read its inner key type.
		/// </summary>
		public Flowable MatchSubPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable fm = null;
			fm = MatchPatternChecked(exp, cframe, env, globals);
			return fm.flatmap(new GenericInternalFunction(this, 18, new object[] { exp, env, globals }));
		}
		
		
		/// <summary>
		/// Binds Col to the full matched expression, not to one of its parts.
		/// </summary>
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Col)), exp));
			return cframe;
		}
		
		
		/// <summary>
		/// The type term must be headed by TypeTag.
		/// </summary>
		public Flowable MatchPatternChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeTag)) != null)
			{
				return MatchPatternTail(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Exactly one argument, equalp to CollectionType; missing or extra arguments fail.
		/// </summary>
		public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp!=Compound.nil) && (exp.cdr == Compound.nil ) && exp.car.equalp(((Sexp)VisualBasicNameTable.CollectionType)) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binder for closure 2: exactly two arguments, bound to Original and Target in that order;
		/// other counts give the empty stream, so apply falls back to its failure handling.
		/// </summary>
		public Flowable BindPatternPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Original)), exp.car));
				exp = ((Compound)( exp.cdr));
				frame = frame.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Target)), exp.car));
				exp = ((Compound)( exp.cdr));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body entry for closure 2.
		/// </summary>
		public Flowable ResolveTerm(Environment env, Globals globals)
		{
			return ResolveTermBody(env, globals);
		}
		
		
		/// <summary>
		/// When Original matches MatchResolved, Target goes through MinusMarker with One and
		/// SimplifyArithmeticExpression; otherwise Target is returned unchanged. Example: Original
		/// = ToTag(One, 5) matches the first alternative, while Original = ToTag(0, 5) matches
		/// neither, so its Target comes back as given.
		/// </summary>
		public Flowable ResolveTermBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.Original).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			if ((frame = MatchResolved(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MinusMarker).apply(env.lookupVariable(SymbolCatalog.Target).crossCons(((Sexp)VisualBasicNameTable.One).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				frame = PairFrame.nil;
				env = env.adjoin((Frame)frame.getHead());
				return env.lookupVariable(SymbolCatalog.Target);
			}
		}
		
		
		/// <summary>
		/// Two alternatives interleaved: Original is ToTag(One, anything) via MatchTermPair, or,
		/// lazily through label 17, Original is not a two-argument ToTag term and the ArrayRef
		/// declaration and OptionsBase guard holds.
		/// </summary>
		public Flowable MatchResolved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable fm = null;
			fm = MatchTermPair(exp, cframe ,env ,globals);
			return fm.interleave(new GenericPromise(this, 17, new object[] { exp, frame, env, globals }));
		}
		
		
		/// <summary>
		/// MatchChecked accepts the shapes that are not two-argument ToTag terms;
		/// ResolveMatchResult then applies the TryAdjoinMatch guard to that frame.
		/// </summary>
		public Flowable MatchWithSchema(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ResolveMatchResult(MatchChecked(exp, cframe ,env ,globals), env ,globals);
		}
		
		
		/// <summary>
		/// Filters a match frame by a predicate: empty input stays empty; the predicate runs with
		/// the frame adjoined; a single non-FALSE value keeps the frame, a single FALSE drops it,
		/// and a multi-valued result is flatmapped through label 16, which keeps the frame once per
		/// non-FALSE value.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable head;
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				head = null;
				// The frame is used both as the stream and as its element here, since the match
				// methods return the frame itself on success.
				head = TryAdjoinMatch(env.adjoin((Frame)matchresult), globals);
				if ((head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if ((head.isSingletonStream()))
					{
						if ((head != ((Sexp)Globals.FALSE)))
						{
							head = matchresult;
						}
						else
						{
							head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						head = head.flatmap(new GenericInternalFunction(this, 16, new object[] { matchresult }));
					}
				return head;
			}
		}
		
		
		/// <summary>
		/// Same test as GuardedApply with the condition written the other way round: FALSE when
		/// ArrayRef is not declared in the current module, otherwise the value of
		/// IsEqual(OptionsBase, One).
		/// </summary>
		public Flowable TryAdjoinMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsDeclaredInCurrentModule).apply(env.lookupVariable(SymbolCatalog.ArrayRef).crossCons(Compound.nil), null, globals).getHead() == ((Sexp)Globals.FALSE) ? ((Flowable)Globals.FALSE) :env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons(((Sexp)VisualBasicNameTable.One).crossCons(Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Negative match: returns the frame unchanged exactly when MatchTermHead fails, that is
		/// when exp is not a ToTag term with two arguments.
		/// </summary>
		public Flowable MatchChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchTermHead(exp, cframe ,env ,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		/// <summary>
		/// ToTag functor check; the argument count is left to MatchLengthTwo.
		/// </summary>
		public Flowable MatchTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTag)) != null)
			{
				return MatchLengthTwo(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Any two-argument list matches; the arguments are neither inspected nor bound.
		/// </summary>
		public Flowable MatchLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = ((Compound)( exp.cdr));
				exp = ((Compound)( exp.cdr));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// ToTag functor whose arguments are tested by MatchTermPairChecked.
		/// </summary>
		public Flowable MatchTermPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTag)) != null)
			{
				return MatchTermPairChecked(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Requires exactly two arguments with the first equalp to One; nothing is bound, so a
		/// match only decides which branch of ResolveTermBody runs.
		/// </summary>
		public Flowable MatchTermPairChecked(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				if (!exp.car.equalp(((Sexp)VisualBasicNameTable.One)) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				exp = ((Compound)( exp.cdr));
				exp = ((Compound)( exp.cdr));
				return cframe;
			}
		}
		
		
		/// <summary>
		/// Branch 1 predicate: TRUE only when TargetIndexes and OriginalIndexes have equal
		/// SegmentLength and TestSegment finds no qualifying ToTag item in OriginalIndexes. Unequal
		/// lengths give FALSE without running TestSegment. Example: lengths 2 and 3 give FALSE.
		/// </summary>
		public Flowable IsNotMatched(Environment env, Globals globals)
		{
			Flowable b;
			if ((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.TargetIndexes).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.OriginalIndexes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != ((Sexp)Globals.FALSE)))
			{
				if ((TestSegment(env, globals).getHead() != ((Sexp)Globals.FALSE)))
				{
					b = Globals.FALSE;
				}
				else
				{
					b = Globals.TRUE;
				}
			}
			else
			{
				b = Globals.FALSE;
			}
			return b;
		}
		
		
		/// <summary>
		/// Shape matcher for branch 1, called from DispatchMatchBranches.
		/// </summary>
		public Flowable MatchArgsEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgs(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// TRUE when some element of OriginalIndexes is ToTag(a, b) with a neither QuoteSymbol nor
		/// One; if OriginalIndexes is not a SegmentAtom the result is FALSE.
		/// </summary>
		public Flowable TestSegment(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.OriginalIndexes).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			if ((frame = MatchSegmentAtom(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Globals.TRUE;
			frame = PairFrame.nil;
			return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Unwraps the SegmentAtom into its element list; a value that is not a segment fails.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentCompound(((SegmentAtom)exp).segmentValue(), cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Starts the scan with the whole list as both the cursor and the segment start.
		/// </summary>
		public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// Scans positions left to right: S1 is a SegmentAtom from iseg up to the cursor, and
		/// setEnd moves its end after each failed position, so the frame already holding S1 sees it
		/// grow. At the first position where MatchSegmentRest succeeds, the result is interleaved
		/// with label 13, which lazily resumes the scan one position further.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable fm = null;
			SegmentAtom ratom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.S1)), ratom));
			while (exp != Compound.nil)
			{
				if ((fm = MatchSegmentRest(exp, cframe ,env ,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return fm.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, frame, env, globals }));
				}
				exp = ((Compound)( exp.cdr));
				ratom.setEnd(exp);
			}
			// With the cursor at nil MatchSegmentRest always returns the empty stream, so reaching
			// this line means no position matched.
			return MatchSegmentRest(exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// Tests the element at the cursor and, through label 12, binds S2 to the elements after
		/// it.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchSegmentHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds S2 to a SegmentAtom from exp to the end of the list, marked by Compound.nil.
		/// </summary>
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe ,env ,globals);
		}
		
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.S2)), new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// The element must be a ToTag term; its arguments go to MatchSegmentPair.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTag)) != null)
			{
				return MatchSegmentPair(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Requires exactly two arguments and inverts MatchSegmentItem: the pair fails when its
		/// first argument is QuoteSymbol or One and passes otherwise. Example: ToTag(One, 9) fails
		/// and ToTag(2, 9) passes.
		/// </summary>
		public Flowable MatchSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				if (!(MatchSegmentItem(exp.car, cframe, env, globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				exp = ((Compound)( exp.cdr));
				exp = ((Compound)( exp.cdr));
				return cframe;
			}
		}
		
		
		/// <summary>
		/// First argument equals QuoteSymbol or, lazily through label 11, equals One;
		/// MatchSegmentPair uses only whether this stream is empty.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable fm = null;
			fm = MatchElseKeyword(exp, cframe ,env ,globals);
			return fm.interleave(new GenericPromise(this, 11, new object[] { exp, frame, env, globals }));
		}
		
		
		/// <summary>
		/// Second alternative of MatchSegmentItem: equalp to One.
		/// </summary>
		public Flowable MatchElseTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(((Sexp)VisualBasicNameTable.One)) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		/// <summary>
		/// First alternative of MatchSegmentItem: equalp to QuoteSymbol.
		/// </summary>
		public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(((Sexp)VisualBasicNameTable.QuoteSymbol)) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		/// <summary>
		/// The type term must be ArrayTag-headed; BindArgsRest then requires at least one argument.
		/// </summary>
		public Flowable MatchArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayTag)) != null)
			{
				return BindArgsRest(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binds the first argument to TypeSymbol and passes the remaining ones to MatchCondLoop;
		/// an ArrayTag with no arguments fails.
		/// </summary>
		public Flowable BindArgsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.TypeSymbol)), exp.car));
				exp = ((Compound)( exp.cdr));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchCondLoop(exp, exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// Splits the remaining arguments into an OriginalIndexes prefix and a suffix that must
		/// satisfy MatchCondRest, trying prefixes from empty upward. Example: (a, RedimTag(p),
		/// RedimTag(p)) fails with an empty prefix but matches with prefixes of one, two and three
		/// items; the first success is interleaved with label 10, which yields the later splits.
		/// </summary>
		public Flowable MatchCondLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable fm = null;
			SegmentAtom ratom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.OriginalIndexes)), ratom));
			while (exp != Compound.nil)
			{
				if ((fm = MatchCondRest(exp, cframe ,env ,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return fm.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, frame, env, globals }));
				}
				exp = ((Compound)( exp.cdr));
				ratom.setEnd(exp);
			}
			// An empty suffix always satisfies MatchCondRest, so the whole list as prefix is the
			// last candidate and always matches.
			return MatchCondRest(exp, cframe ,env ,globals);
		}
		
		
		public Flowable MatchCondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCondClause(exp, exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// Every element from exp to the end must pass MatchCondTest, with the frame threaded from
		/// one test to the next so all RedimTag items share one argument; IsRedim is bound to the
		/// segment being consumed. A failing element leaves exp non-nil, so MatchCondEnd returns
		/// the empty stream. The frame returned is cframe, which holds IsRedim but not the bindings
		/// gathered in frame.
		/// </summary>
		public Flowable MatchCondClause(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable check = null;
			Frame frame = cframe;
			SegmentAtom ratom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.IsRedim)), ratom));
			while (exp != Compound.nil)
			{
				if ((check = MatchCondTest(exp.car, frame ,env ,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = ((Compound)( exp.cdr));
					if ((check.isSingletonStream()))
					{
						frame = ((Frame)check.getHead());
					}
					else
					{
						// A test yielding several frames hands the rest of the scan to label 9,
						// once for each frame.
						return check.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return MatchCondEnd(exp, cframe ,env ,globals);
				}
				ratom.setEnd(exp);
			}
			return MatchCondEnd(exp, cframe ,env ,globals);
		}
		
		
		public Flowable MatchCondTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCondEntry(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchCondEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// RedimTag functor whose single argument is checked by MatchCondBinding.
		/// </summary>
		public Flowable MatchCondEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RedimTag)) != null)
			{
				return MatchCondBinding(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Exactly one argument. The first RedimTag seen binds PSymbol to it, and later ones must
		/// be equalp to that value. Example: RedimTag(p) then RedimTag(p) pass, while RedimTag(p)
		/// then RedimTag(q) fail at the second.
		/// </summary>
		public Flowable MatchCondBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				if (cframe.getValue(SymbolCatalog.PSymbol) != null)
				{
					if (!cframe.getBinding(SymbolCatalog.PSymbol).firstValue().equalp(exp.car))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					exp = ((Compound)( exp.cdr));
				}
				else
				{
					cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.PSymbol)), exp.car));
					exp = ((Compound)( exp.cdr));
				}
			return cframe;
		}
		
		
		/// <summary>
		/// TRUE when ArrayRef is an IdTag term with exactly one argument; ExecuteAssignment uses it
		/// to decide whether ContainsOneBasedRedim is consulted.
		/// </summary>
		public Flowable TestTerm(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.ArrayRef).getHead();
			Flowable frame = null;
			Frame cframe = PairFrame.nil;
			if ((frame = MatchTermEntry(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Globals.TRUE;
			frame = PairFrame.nil;
			return Globals.FALSE;
		}
		
		
		public Flowable MatchTermEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdTag)) != null)
			{
				return MatchTermEnd(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchTermEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Binder for closure 0: binds ArrayName to the first argument, keeps the frame only when
		/// IsString(ArrayName) is non-FALSE via FinishMatch, then through label 7 requires exactly
		/// one more argument of the SubDeclTag shape. An empty argument list gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchLambdaStart(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return FinishMatch(BindMatchValue(exp.car,frame,env,globals),env,globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Exactly one remaining argument.
		/// </summary>
		public Flowable MatchLambdaBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchLambdaEntry(exp.car,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// SubDeclTag functor; its children are scanned by MatchLambdaLoop.
		/// </summary>
		public Flowable MatchLambdaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SubDeclTag)) != null)
			{
				return MatchLambdaTail(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchLambdaTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLambdaLoop(exp, exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// Looks for a child of the SubDeclTag term that matches MatchLambdaItem: Sub1 holds the
		/// children before it and, through label 5, Sub2 the children after it. Positions are tried
		/// left to right, and label 6 lazily produces matches at later positions.
		/// </summary>
		public Flowable MatchLambdaLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable check = null;
			Frame frame = cframe;
			SegmentAtom ratom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Sub1)), ratom));
			while (exp != Compound.nil)
			{
				if ((check = MatchLambdaRest(exp, cframe ,env ,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return check.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, frame, env, globals }));
				}
				exp = ((Compound)( exp.cdr));
				ratom.setEnd(exp);
			}
			return MatchLambdaRest(exp, cframe ,env ,globals);
		}
		
		
		public Flowable MatchLambdaRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchLambdaItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Flowable BindLambdaArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLambdaSegment(exp, exp, cframe ,env ,globals);
		}
		
		
		public Flowable BindLambdaSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Sub2)), new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// A child qualifies only as a SeqTag term, whose elements are scanned next.
		/// </summary>
		public Flowable MatchLambdaItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqTag)) != null)
			{
				return MatchLambdaArgs(((Compound)exp).cdr, cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchLambdaArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLambdaSegmentLoop(exp, exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// Inside the SeqTag term, finds an element accepted by SegmentMatcher, with Seq1 holding
		/// the elements before it; label 4 resumes the scan at the next position and label 3
		/// continues with the elements after it.
		/// </summary>
		public Flowable MatchLambdaSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable check = null;
			Frame frame = cframe;
			SegmentAtom ratom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Seq1)), ratom));
			while (exp != Compound.nil)
			{
				if ((check = MatchSchArgsStep(exp, cframe ,env ,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return check.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, frame, env, globals }));
				}
				exp = ((Compound)( exp.cdr));
				ratom.setEnd(exp);
			}
			return MatchSchArgsStep(exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// The element at the cursor goes to the runtime's MatchSchArgs with a SegmentMatcher and
		/// then through a SchMatcherInternalFunction tagged Sch1; the frames that survive continue
		/// at label 3, which searches the later elements with BindValueMatcher.
		/// </summary>
		public Flowable MatchSchArgsStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher(env),null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch1, new SchMatcherFuncList(new SegmentMatcher(env),null), exp.car, env)).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Second search over the same SeqTag elements, starting after the element accepted by
		/// SegmentMatcher.
		/// </summary>
		public Flowable MatchSchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPatternLoop(exp, exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// Same scan as MatchLambdaSegmentLoop, but binding Seq2 to the skipped prefix and trying
		/// BindValueMatcher at each position; label 2 resumes at the next position.
		/// </summary>
		public Flowable MatchPatternLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable fm = null;
			SegmentAtom ratom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Seq2)), ratom));
			while (exp != Compound.nil)
			{
				if ((fm = MatchPatternStep(exp, cframe ,env ,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return fm.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, frame, env, globals }));
				}
				exp = ((Compound)( exp.cdr));
				ratom.setEnd(exp);
			}
			return MatchPatternStep(exp, cframe ,env ,globals);
		}
		
		
		/// <summary>
		/// The element must satisfy BindValueMatcher, whose predicate compares it with
		/// CurrentStatement, through a SchMatcherInternalFunction tagged Sch2; label 1 then binds
		/// Seq3 to the elements after it.
		/// </summary>
		public Flowable MatchPatternStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new SchMatcherFuncList(new SpecialFormClosure.BindValueMatcher(env),null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch2, new SchMatcherFuncList(new SpecialFormClosure.BindValueMatcher(env),null), exp.car, env)).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Seq3 spans from exp to the end of the SeqTag elements.
		/// </summary>
		public Flowable BindPatternSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPatternRest(exp, exp, cframe ,env ,globals);
		}
		
		
		public Flowable BindPatternRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Seq3)), new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Same frame-filtering scheme as ResolveMatchResult, with LookupMatch as the predicate and
		/// label 0 handling a multi-valued result.
		/// </summary>
		public Flowable FinishMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable head;
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				head = null;
				head = LookupMatch(env.adjoin((Frame)matchresult), globals);
				if ((head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if ((head.isSingletonStream()))
					{
						if ((head != ((Sexp)Globals.FALSE)))
						{
							head = matchresult;
						}
						else
						{
							head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						head = head.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				return head;
			}
		}
		
		
		/// <summary>
		/// Predicate for closure 0's first argument: IsString applied to ArrayName.
		/// </summary>
		public Flowable LookupMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.ArrayName).crossCons(Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Binds ArrayName in the caller's frame; SegmentMatcher later compares a child against
		/// this binding.
		/// </summary>
		public Flowable BindMatchValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.ArrayName)), exp));
			return cframe;
		}
		
		
		/// <summary>
		/// Result of closure 0 once its argument shape has matched; env is not read.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		
		/// <summary>
		/// Continuation dispatcher: each label given to a GenericInternalFunction or GenericPromise
		/// in this class selects a case here, state holds the values captured when that object was
		/// built, and arg is the value fed in, a frame for binders and predicates or a predicate
		/// value for the filter cases.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable check = null;
			Flowable test;
			switch (label)
			{
				// Labels 23, 21 and 15 filter one candidate frame by a branch predicate, the same
				// way ResolveMatchResult does; their follow-up labels 22, 20 and 14 keep the frame
				// for each non-FALSE value of a multi-valued predicate.
				case 23 : 
					test = GuardedApply(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if ((test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						if ((test.isSingletonStream()))
						{
							if ((test != ((Sexp)Globals.FALSE)))
							{
								// The candidate frame itself is the success value.
								return arg;
							}
							check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return test.flatmap(new GenericInternalFunction(this, 22, new object[] { arg }));
						}
				 break;
				case 22 : 
					if (arg != ((Sexp)Globals.FALSE))
					{
						check = (Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				 break;
				case 21 : 
					test = TestMatchEntry(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if ((test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						if ((test.isSingletonStream()))
						{
							if ((test != ((Sexp)Globals.FALSE)))
							{
								return arg;
							}
							check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return test.flatmap(new GenericInternalFunction(this, 20, new object[] { arg }));
						}
				 break;
				case 20 : 
					if (arg != ((Sexp)Globals.FALSE))
					{
						check = (Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				 break;
				// Lazy second alternative of MatchBody.
				case 19 : 
					check = MatchHeadEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				 break;
				// arg is the frame from MatchPatternChecked; Col is added to it.
				case 18 : 
					check = BindPattern((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 break;
				// Lazy second alternative of MatchResolved.
				case 17 : 
					check = MatchWithSchema((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				 break;
				case 16 : 
					if (arg != ((Sexp)Globals.FALSE))
					{
						check = (Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				 break;
				case 15 : 
					test = IsNotMatched(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if ((test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						if ((test.isSingletonStream()))
						{
							if ((test != ((Sexp)Globals.FALSE)))
							{
								return arg;
							}
							check = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return test.flatmap(new GenericInternalFunction(this, 14, new object[] { arg }));
						}
				 break;
				case 14 : 
					if (arg != ((Sexp)Globals.FALSE))
					{
						check = (Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				 break;
				// Resumes MatchSegmentLoop one position further: state[0] is the cursor where the
				// previous match was found, so its cdr is the next start, and the segment start
				// and original frame come from state.
				case 13 : 
					check = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				 break;
				case 12 : 
					check = MatchSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 break;
				case 11 : 
					check = MatchElseTerm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				 break;
				case 10 : 
					check = MatchCondLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				 break;
				// Continues MatchCondClause from the saved cursor with one of the frames produced
				// by a multi-valued test.
				case 9 : 
					check = MatchCondClause((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				 break;
				// For closure 0 called with CallXOperator: adjoins each matched frame to the
				// closure's environment, stores it in the static InternalFunction.addjoinresult,
				// and yields TRUE for that frame.
				case 8 : 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					check = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
				 break;
				// arg is the frame that passed FinishMatch; state[0] is the argument list after
				// the first one.
				case 7 : 
					check = MatchLambdaBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 break;
				// Labels 6, 4 and 2 resume their scans one position past state[0], as label 13
				// does.
				case 6 : 
					check = MatchLambdaLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				 break;
				case 5 : 
					check = BindLambdaArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 break;
				case 4 : 
					check = MatchLambdaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				 break;
				case 3 : 
					check = MatchSchArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 break;
				case 2 : 
					check = MatchPatternLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				 break;
				case 1 : 
					check = BindPatternSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				 break;
				case 0 : 
					if (arg != ((Sexp)Globals.FALSE))
					{
						check = (Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				 break;
			}
			// Every case that sets check ends here; a label with no case returns null.
			return check;
		}
		
		
		/// <summary>
		/// Matcher handed to MatchSchArgs by MatchPatternStep: binds Statement to the element and
		/// keeps the frame only when IsEqual(Statement, CurrentStatement) holds.
		/// </summary>
		[System.Serializable]
		public class BindValueMatcher:SchMatcherFunc
		{
			private Environment env = null;
			
			
			public BindValueMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Same frame-filtering scheme as ResolveMatchResult, with ApplyMatchPredicate as the
			/// predicate and label 0 of this class handling a multi-valued result.
			/// </summary>
			public Flowable ResolveBoundMatch(Flowable matchresult, Environment env, Globals globals)
			{
				Flowable head;
				if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					head = null;
					head = ApplyMatchPredicate(env.adjoin((Frame)matchresult), globals);
					if ((head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						if ((head.isSingletonStream()))
						{
							if ((head != ((Sexp)Globals.FALSE)))
							{
								head = matchresult;
							}
							else
							{
								head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							head = head.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
						}
					return head;
				}
			}
			
			
			public Flowable ApplyMatchPredicate(Environment env, Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Statement).crossCons(env.lookupVariable(SymbolCatalog.CurrentStatement).crossCons(Compound.nil)), null, globals);
			}
			
			public Flowable BindMatchedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(((SymbolAtom)(SymbolCatalog.Statement)), exp));
				return cframe;
			}
			
			/// <summary>
			/// Only label 0 is used in this class: it keeps the saved frame for a non-FALSE
			/// predicate value.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable check = null;
				switch (label)
				{
					case 0 : 
						if (arg != ((Sexp)Globals.FALSE))
						{
							check = (Flowable)state[0];
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					 break;
				}
				return check;
			}
			/// <summary>
			/// Statement is bound first so that ApplyMatchPredicate can read it from the adjoined
			/// environment.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return ResolveBoundMatch(BindMatchedValue(exp, cframe ,env ,globals), env ,globals);
			}
		}
		
		/// <summary>
		/// Matcher used by MatchSchArgsStep: accepts DimArrayTag terms shaped as RedimTag(x), then
		/// the value bound to ArrayName, then ToTag(One, y), then any further children; it binds
		/// nothing.
		/// </summary>
		[System.Serializable]
		public class SegmentMatcher:SchMatcherFunc
		{
			private Environment env = null;
			
			
			public SegmentMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchSegmentEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DimArrayTag)) != null)
				{
					return MatchSegmentSequence(((Compound)exp).cdr, cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			
			public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchSegmentItemEntry(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			
			/// <summary>
			/// The second child must be equalp to the ArrayName value in the incoming frame, and
			/// the third must be ToTag(One, y) before label 1 accepts whatever follows. Example:
			/// with ArrayName bound to a, DimArrayTag(RedimTag(x), a, ToTag(One, 10)) matches,
			/// while b as the second child fails.
			/// </summary>
			public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp == Compound.nil) || !cframe.getBinding(SymbolCatalog.ArrayName).firstValue().equalp(exp.car) )
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = ((Compound)( exp.cdr));
				}
				if (exp != Compound.nil)
				{
					return MatchSegmentValue(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			
			public Flowable MatchSegmentFirst(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSegmentSteps(exp, exp, cframe ,env ,globals);
			}
			
			
			/// <summary>
			/// Each remaining child passes SkipSegmentItem, which returns the frame unchanged, so
			/// the loop reaches nil and MatchSegmentEnd returns cframe; any number of trailing
			/// children is accepted.
			/// </summary>
			public Flowable MatchSegmentSteps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable check = null;
				Frame frame = cframe;
				while (exp != Compound.nil)
				{
					if ((check = SkipSegmentItem(exp.car, frame ,env ,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						exp = ((Compound)( exp.cdr));
						if ((check.isSingletonStream()))
						{
							frame = ((Frame)check.getHead());
						}
						else
						{
							return check.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
						}
					}
					else
					{
						return MatchSegmentEnd(exp, cframe ,env ,globals);
					}
				}
				return MatchSegmentEnd(exp, cframe ,env ,globals);
			}
			
			
			public Flowable SkipSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			
			
			public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			
			public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTag)) != null)
				{
					return MatchSegmentPairCheck(((Compound)exp).cdr, cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			
			/// <summary>
			/// Exactly two arguments with the first equalp to One, the same test as
			/// MatchTermPairChecked.
			/// </summary>
			public Flowable MatchSegmentPairCheck(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() != 2)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if (!exp.car.equalp(((Sexp)VisualBasicNameTable.One)) )
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = ((Compound)( exp.cdr));
					exp = ((Compound)( exp.cdr));
					return cframe;
				}
			}
			
			
			public Flowable MatchSegmentItemEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.RedimTag)) != null)
				{
					return MatchSegmentAtomCheck(((Compound)exp).cdr, cframe,env,globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			
			/// <summary>
			/// The RedimTag must carry exactly one argument; that argument is not bound.
			/// </summary>
			public Flowable MatchSegmentAtomCheck(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Label 2 continues after the RedimTag child, label 1 after the ToTag child, and label
			/// 0 resumes MatchSegmentSteps with a frame from a multi-valued step.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable check = null;
				switch (label)
				{
					case 2 : 
						check = MatchSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					 break;
					case 1 : 
						check = MatchSegmentFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					 break;
					case 0 : 
						check = MatchSegmentSteps((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					 break;
				}
				return check;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSegmentEntry(exp, cframe ,env ,globals);
			}
		}
		
		/// <summary>
		/// Selects which behaviour apply runs: 0 checks the name and SubDeclTag shape, 1 dispatches
		/// on the array type, 2 adjusts one index pair, 3 adjusts one index, 4 reports an
		/// unexpected parameter.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the environment goes to the base class.
		/// </summary>
		public  SpecialFormClosure(int cid, Environment env, Globals globals): base(env){closureid = cid;}
		
		/// <summary>
		/// A copy keeps closureid but binds to the given environment; null is passed for globals,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
		/// <summary>
		/// Each case binds args and, on success, runs its body in env adjoined with the first frame
		/// of the binding result. On binding failure the outcome depends on exp: CallXOperator
		/// gives the empty stream, a SymbolAtom is returned as the result, and anything else raises
		/// OutOfTheLanguageException. Example: closure 2 called with three arguments fails
		/// BindPatternPair, so a SymbolAtom exp comes back as the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable check = null;
			switch (closureid)
			{
				case 3 : 
					check = BindSingleTerm(args, env, globals);
					if ((check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = FinishTerm(env.adjoin((Frame)check.getHead()), globals);
					}
				 break;
				case 2 : 
					check = BindPatternPair(args, env, globals);
					if ((check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ResolveTerm(env.adjoin((Frame)check.getHead()), globals);
					}
				 break;
				case 4 : 
					check = BindSingleArgument(args, env, globals);
					if ((check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyToArgument(env.adjoin((Frame)check.getHead()), globals);
					}
				 break;
				case 1 : 
					check = BindTwoArguments(args, env, globals);
					if ((check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ExecuteAssignment(env.adjoin((Frame)check.getHead()), globals);
					}
				 break;
				case 0 : 
					check = MatchLambdaStart(args, env, globals);
					if ((check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Outside a CallXOperator call only the first matched frame is used and
						// the result is TRUE; with CallXOperator, label 8 yields TRUE for every
						// matched frame.
						if ((exp != SymbolCatalog.CallXOperator))
						{
							result = ReturnTrue(env.adjoin((Frame)check.getHead()), globals);
						}
						else
						{
							result = check.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
						}
					}
				 break;
			}
			// Failure handling shared by every case whose binder returned the empty stream.
			if (( check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
			{
				if ((exp == SymbolCatalog.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
			}
			return result;
		}
	}
}
