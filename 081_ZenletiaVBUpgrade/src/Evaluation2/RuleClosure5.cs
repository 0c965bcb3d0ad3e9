/*
 * Implements four pattern-matching rules in one closure class, with closureid choosing which rule
 * apply runs. Each rule first matches its argument list against a pattern, producing a Frame of
 * bindings through chains of matcher methods that return Flowable results: a frame on success,
 * KStream.theEmptyStream on failure. Multi-step matches are chained with flatmap and interleave
 * through GenericInternalFunction and GenericPromise objects, which re-enter call with a numeric
 * label and a saved state array. The matched frame is then adjoined to the closure's environment,
 * and a body method reads the bindings by symbol, defines further variables and invokes runtime
 * operations. Rule 0 builds and stores a new type from a dotted name, rule 1 forwards to
 * CreateNewLibraryType, rule 2 returns nil, and rule 3 adds a member to two looked-up type
 * definitions.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// Closure whose behaviour depends entirely on closureid; the continuation labels used in call
	/// are shared by all four rules, so adding a label means adding a matching case there.
	/// </summary>
	[System.Serializable]
	public class RuleClosure5 : ClosureAtom
	{
		
		/// <summary>
		/// Pattern for rule 3, which expects four arguments: a form headed by AmpTypeDot with two
		/// arguments, a form headed by AmpType with one argument, then a member name and a member
		/// type. This method matches the first argument against an empty frame, then flatmaps label
		/// 9 to match the rest in each resulting frame. An empty argument list fails at once.
		/// </summary>
		public Flowable EvaluateClauses(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				
				return EvaluateGuard(exp.car,
					cframe,
					env,
					globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the second argument of rule 3 in a frame that already holds TypeDot, then
		/// flatmaps label 8 so the remaining arguments are bound by BindPairToFrame.
		/// </summary>
		public Flowable EvaluateClausesInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				
				return EvaluateExpression(exp.car,
					cframe,
					env,
					globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly two items remain, binding the first to NewMemberName and the
		/// second to NewMemberType; three or more trailing arguments therefore make rule 3 fail.
		/// </summary>
		public Flowable BindPairToFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewMemberName,  exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewMemberType,  exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The original exp, not the inner functor match, is saved for label 7, so TypeSymbol is
		/// bound to the whole AmpType form.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exp_out = null;
			
			exp_out = MatchHeadKeyword(exp,
				cframe,
				env,
				globals);
			return exp_out.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}
		public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol,  exp));
			
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by AmpType; on a match its
		/// cdr is the form's argument list.
		/// </summary>
		public Flowable MatchHeadKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpType)) != null)
			{
				return CheckSingleArgument(((Compound) exp).cdr,
					cframe,
					env,
					globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an argument list of length exactly one, so (AmpType) and (AmpType a b) both
		/// fail; binds nothing.
		/// </summary>
		public Flowable CheckSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil &&
				exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the AmpTypeDot shape first, then label 6 binds TypeDot to the complete form
		/// rather than to its arguments.
		/// </summary>
		public Flowable EvaluateGuard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exp_out = null;
			
			exp_out = MatchGuardKeyword(exp,
				cframe,
				env,
				globals);
			return exp_out.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, env, globals}));
		}
		public Flowable BindGuardExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeDot,  exp));
			
			return cframe;
		}
		public Flowable MatchGuardKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpTypeDot)) != null)
			{
				return SkipPairTail(((Compound) exp).cdr,
					cframe,
					env,
					globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks only that the AmpTypeDot form has exactly two arguments; the frame is passed
		/// through with no new bindings.
		/// </summary>
		public Flowable SkipPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 3. Looks up the types named by TypeDot and TypeSymbol through GetType on
		/// GlobalSymbolTable and defines the results as TypeDotDefinition and TypeDefinition;
		/// forceAllSolutions runs each definition eagerly so the two tests below can read them.
		/// </summary>
		public Flowable RunPredicateTest(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(SymbolCatalog.TypeDotDefinition, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeDot).crossCons( Compound.nil), null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(SymbolCatalog.TypeDefinition, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons( Compound.nil), null, globals))).forceAllSolutions();
			// Short-circuits: if the first test yields FALSE, the second is never evaluated. Only
			// when both tests are non-FALSE is ApplyCombinedRule run; otherwise the result is
			// Compound.nil.
			return ((((TestFirstCondition(env, globals).getHead() == Globals.FALSE)?Globals.FALSE:TestSecondCondition(env, globals)).getHead() == Globals.FALSE)?Compound.nil:ApplyCombinedRule(env, globals));
		}
		/// <summary>
		/// Returns TRUE when the first solution of TypeDotDefinition is a ToMultipleHashtable form
		/// with exactly one argument, FALSE otherwise; the frame produced by the match is
		/// discarded.
		/// </summary>
		public Flowable TestFirstCondition(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.TypeDotDefinition).getHead();
			Flowable exp = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp = MatchTestKeyword(sexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				
				exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable MatchTestKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ToMultipleHashtable)) != null)
			{
				return CheckTestArgument(((Compound) exp).cdr,
					cframe,
					env,
					globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		public Flowable CheckTestArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil &&
				exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as TestFirstCondition, applied to TypeDefinition instead.
		/// </summary>
		public Flowable TestSecondCondition(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.TypeDefinition).getHead();
			Flowable exp = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp = MatchSecondKeyword(sexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				
				exp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ToMultipleHashtable)) != null)
			{
				return CheckSecondArgument(((Compound) exp).cdr,
					cframe,
					env,
					globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		public Flowable CheckSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil &&
				exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Stores the member into both definitions. The argument list is built inside out: Epair
		/// gets (FALSE NewMemberType), Segment gets a one-item list holding that result, and Put
		/// receives (NewMemberName segment).
		/// </summary>
		public Flowable ApplyCombinedRule(Environment env, Globals globals)
		{
			
			// The first Put is forced and its result dropped; only the second Put, on
			// TypeDefinition, becomes the rule's result.
			MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.TypeDotDefinition)).apply(env.lookupVariable(SymbolCatalog.NewMemberName).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.NewMemberType).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil), null, globals).crossCons( Compound.nil)), null, globals).forceAllSolutions();
			
			return MUtils.the_sexecuting(SymbolCatalog.Put, env.lookupVariable(SymbolCatalog.TypeDefinition)).apply(env.lookupVariable(SymbolCatalog.NewMemberName).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.NewMemberType).crossCons( Compound.nil)),  null, globals).crossCons( Compound.nil),  null, globals).crossCons( Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for rule 2, which matches any argument list, including an empty one.
		/// </summary>
		public Flowable BuildSegmentFrame(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// The segment spans from the first argument to the end of the list, so Rest holds
			// every argument.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,  new SegmentAtom(exp,  Compound.nil)));
		}
		/// <summary>
		/// Body of rule 2: ignores its bindings and always yields the empty list.
		/// </summary>
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			
			return  Compound.nil;
		}
		/// <summary>
		/// Pattern for rule 1: exactly two arguments, bound in order to NewTypeCompleteName and
		/// BaseType; any other count fails.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewTypeCompleteName,  exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.BaseType,  exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		public Flowable ApplyTwoArguments(Environment env, Globals globals)
		{
			
			// Calls CreateNewLibraryType with three arguments, passing BaseType as both the second
			// and third.
			return env.lookupVariable(SymbolCatalog.CreateNewLibraryType).apply(env.lookupVariable(SymbolCatalog.NewTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.BaseType).crossCons(env.lookupVariable(SymbolCatalog.BaseType).crossCons( Compound.nil))), null, globals);
		}
		/// <summary>
		/// Pattern for rule 0, expecting three arguments: a string holding a dotted name, then a
		/// base type and a parent type. The first argument is matched here and label 3 binds the
		/// other two in each resulting frame; an empty list fails.
		/// </summary>
		public Flowable EvaluateBodyList(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil)
			{
				
				return EvaluateBodyItem(exp.car,
					cframe,
					env,
					globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two remaining arguments, bound in order to BaseType and ParentType.
		/// </summary>
		public Flowable BindBodyPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.BaseType,  exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ParentType,  exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the string first, then label 2 binds NewTypeCompleteName to the whole original
		/// string atom in each split frame.
		/// </summary>
		public Flowable EvaluateBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exp_out = null;
			
			exp_out = EvaluateStringAtom(exp,
				cframe,
				env,
				globals);
			return exp_out.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		public Flowable BindBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewTypeCompleteName,  exp));
			
			return cframe;
		}
		/// <summary>
		/// Non-string first arguments fail; strings are turned into a list of characters for
		/// ScanStringSegments.
		/// </summary>
		public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return ExpandStringChars(((StringAtom) exp).toCharList(),
					cframe,
					env,
					globals);
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		public Flowable ExpandStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanStringSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches for a split point: the left segment grows one character at a time from the
		/// start of the list, and at each position SkipLeadingLiteral tries to treat the current
		/// character as the dot. Because ScanElementSequence rejects any later dot, only the last
		/// dot yields a match, e.g. A.B.C binds NewTypeLeftSideName to A.B and NewTypeRightSideName
		/// to C. A string with no dot yields no match.
		/// </summary>
		public Flowable ScanStringSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_orig = cframe;
			Flowable exp_out = null;
			
			 // The segment object is bound into cframe and then widened in place with setEnd, so
			 // the binding always reflects the current split position.
			 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewTypeLeftSideName, segatom));
			while (exp != Compound.nil)
			{
				if ((exp_out = SkipLeadingLiteral(exp,
					cframe,
					env,
					globals)) != KStream.theEmptyStream)
				{
					// On a match, the promise for label 1 resumes the search one character further
					// on, starting from cframe_orig so a new left segment and binding are created
					// instead of reusing this one.
					return exp_out.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, cframe_orig, env, globals}));
				}
				else
				{
					
					exp = exp.cdr;
					segatom.setEnd(exp);
				}
			}
			// Here exp is nil, so this call always returns the empty stream.
			return SkipLeadingLiteral(exp,
				cframe,
				env,
				globals);
		}
		/// <summary>
		/// Succeeds only when the current character equals DotAtom; the dot itself is skipped so
		/// the right segment starts after it.
		/// </summary>
		public Flowable SkipLeadingLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil &&
				exp.car.equalp((Sexp) WellKnownAtoms.DotAtom))
			{
				exp = exp.cdr;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
			return ScanElementSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds NewTypeRightSideName to the characters from the split point to the end and
		/// requires each of them not to be a dot. The checks run against orig_frame, which lacks
		/// the right-side binding, while the frame returned on success is cframe, which has it.
		/// </summary>
		public Flowable ScanElementSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable exp_out = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame orig_frame = cframe;
			
			 SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewTypeRightSideName, segatom));
			while (exp != Compound.nil)
			{
				if ((exp_out = CheckElementResult(exp.car,
					orig_frame,
					env,
					globals)) != KStream.theEmptyStream)
				{
					
					exp = exp.cdr;
					// A single resulting frame is carried on directly; if a check produced several
					// frames, label 0 continues the scan with the remaining characters in each of
					// them.
					if (exp_out.isSingletonStream())
					{
						orig_frame = (Frame) exp_out.getHead();
					}
					else
					{
						return exp_out.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// A dot after the split point ends the match here; since exp is not nil,
					// ReturnIfExhausted returns the empty stream.
					return ReturnIfExhausted(exp, cframe, env, globals);
				}
				segatom.setEnd(exp);
			}
			return ReturnIfExhausted(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchLiteralElement: a dot makes this fail and any other element passes the
		/// frame through unchanged.
		/// </summary>
		public Flowable CheckElementResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (MatchLiteralElement(exp,
				cframe,
				env,
				globals) != KStream.theEmptyStream)
			{
				return  KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when every element has been consumed, so a trailing mismatch cannot be
		/// mistaken for a match.
		/// </summary>
		public Flowable ReturnIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteralElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) WellKnownAtoms.DotAtom))
			{
				return  KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Body of rule 0; each forced definition depends on the ones before it, so the order
		/// matters. It defines NewTypeName from the right-side characters and NewType as its
		/// AmpType form. It defines NewTypeComplete as an AmpTypeDot form over AmpId of the left
		/// side and AmpId of NewTypeName. It defines BaseTypeDefinition through GetType on
		/// GlobalSymbolTable, and NewTypeDefinition as a CloneStructure of that under the full
		/// name.
		/// </summary>
		public Flowable DefineFrameBindings(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(SymbolCatalog.NewTypeName, env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.NewTypeRightSideName).crossAppend( Compound.nil), null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.NewTypeName).crossCons( Compound.nil), null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(SymbolCatalog.NewTypeComplete, env.lookupVariable(SymbolCatalog.AmpTypeDot).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.NewTypeLeftSideName).crossAppend( Compound.nil), null, globals).crossCons( Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.NewTypeName).crossCons( Compound.nil),  null, globals).crossCons( Compound.nil)),  null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(SymbolCatalog.BaseTypeDefinition, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.BaseType).crossCons( Compound.nil), null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(SymbolCatalog.NewTypeDefinition, MUtils.the_sexecuting(SymbolCatalog.CloneStructure, env.lookupVariable(SymbolCatalog.BaseTypeDefinition)).apply(env.lookupVariable(SymbolCatalog.NewTypeCompleteName).crossCons( Compound.nil), null, globals))).forceAllSolutions();
			
			// Attaches a Bag of the full name, the cloned definition and TRUE to NewType, then the
			// same Bag to NewTypeComplete.
			MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.NewType)).apply(env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.NewTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.NewTypeDefinition).crossCons(((Sexp) Globals.TRUE).crossCons( Compound.nil))), null, globals).crossCons( Compound.nil), null, globals).forceAllSolutions();
			
			MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.NewTypeComplete)).apply(env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.NewTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.NewTypeDefinition).crossCons(((Sexp) Globals.TRUE).crossCons( Compound.nil))), null, globals).crossCons( Compound.nil), null, globals).forceAllSolutions();
			
			// Records the cloned definition through UpdateHashDefinition, keyed by GetRightSide of
			// the full name and by the full name itself, with LibraryTypes passed alongside.
			env.lookupVariable(SymbolCatalog.UpdateHashDefinition).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.NewTypeCompleteName).crossCons( Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.LibraryTypes).crossCons(env.lookupVariable(SymbolCatalog.NewTypeDefinition).crossCons( Compound.nil)))), null, globals).forceAllSolutions();
			
			// The rule's result is the Puthash call that stores ParentType under the full name in
			// InheritanceTable.
			return env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.NewTypeCompleteName).crossCons(env.lookupVariable(SymbolCatalog.InheritanceTable).crossCons(env.lookupVariable(SymbolCatalog.ParentType).crossCons( Compound.nil))), null, globals);
		}
		/// <summary>
		/// Re-entry point for GenericInternalFunction and GenericPromise. Each label resumes one
		/// step of a rule with the values saved in state; arg is the frame or stream produced by
		/// the previous step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable exp = null;
			switch (label)
			{
				
				case 10: 
					// Labels 10, 5 and 4 run a rule body for one frame of a multi-solution match:
					// the frame is adjoined to this closure's env and stored in
					// InternalFunction.addjoinresult before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					exp = RunPredicateTest(
						InternalFunction.addjoinresult,
						(Globals) state[0]);
					break;
				
				case 9: 
					exp = EvaluateClausesInFrame(
						(Compound) state[0],
						(Frame) arg,
						(Environment) state[1],
						(Globals) state[2]);
					break;
				
				case 8: 
					exp = BindPairToFrame(
						(Compound) state[0],
						(Frame) arg,
						(Environment) state[1],
						(Globals) state[2]);
					break;
				
				case 7: 
					exp = BindSingleExpression(
						(Sexp) state[0],
						(Frame) arg,
						(Environment) state[1],
						(Globals) state[2]);
					break;
				
				case 6: 
					exp = BindGuardExpression(
						(Sexp) state[0],
						(Frame) arg,
						(Environment) state[1],
						(Globals) state[2]);
					break;
				
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					exp = ReturnNilList(
						InternalFunction.addjoinresult,
						(Globals) state[0]);
					break;
				
				case 4: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					exp = DefineFrameBindings(
						InternalFunction.addjoinresult,
						(Globals) state[0]);
					break;
				
				case 3: 
					exp = BindBodyPair(
						(Compound) state[0],
						(Frame) arg,
						(Environment) state[1],
						(Globals) state[2]);
					break;
				
				case 2: 
					exp = BindBodyItem(
						(Sexp) state[0],
						(Frame) arg,
						(Environment) state[1],
						(Globals) state[2]);
					break;
				
				// state[0] is the list position where the last match was found, so taking its cdr
				// resumes the split search one character later.
				case 1: 
					exp = ScanStringSegments(
						((Compound) state[0]).cdr,
						(Compound) state[1],
						(Frame) state[2],
						(Environment) state[3],
						(Globals) state[4]);
					break;
				
				case 0: 
					exp = ScanElementSequence(
						(Compound) state[0],
						(Compound) state[1],
						(Frame) arg,
						(Environment) state[2],
						(Globals) state[3]);
					break;
				}
			return exp;
		}
		/// <summary>
		/// Selects the rule run by apply: 0, 1, 2 or 3; any other value matches no case, so apply
		/// sees a null args_flow.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; each apply and call receives globals separately.
		/// </summary>
		public RuleClosure5(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the pattern for closureid, then runs the body. When exp is not
		/// CallXOperator, only the first matched frame is used and the body runs at once. With
		/// CallXOperator, the body is flatmapped over every frame via labels 10, 5 or 4. Rule 1
		/// always uses the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable exp_out = null;
			Flowable args_flow = null;
			switch (closureid)
			{
				
				case 3: 
					args_flow = EvaluateClauses(args,
						env,
						globals);
					if (args_flow != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							exp_out = RunPredicateTest(env.adjoin((Frame)args_flow.getHead()), globals);
						}
						else
						{
							exp_out = args_flow.flatmap(new GenericInternalFunction(
								this,
								10, new object[]{globals}));
						}
					}
					break;
				
				case 2: 
					args_flow = BuildSegmentFrame(args,
						env,
						globals);
					if (args_flow != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							exp_out = ReturnNilList(env.adjoin((Frame)args_flow.getHead()), globals);
						}
						else
						{
							exp_out = args_flow.flatmap(new GenericInternalFunction(
								this,
								5, new object[]{globals}));
						}
					}
					break;
				
				case 1: 
					args_flow = BindTwoArguments(args,
						env,
						globals);
					if (args_flow != KStream.theEmptyStream)
					{
						exp_out = ApplyTwoArguments(env.adjoin((Frame)args_flow.getHead()), globals);
					}
					break;
				
				case 0: 
					args_flow = EvaluateBodyList(args,
						env,
						globals);
					if (args_flow != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							exp_out = DefineFrameBindings(env.adjoin((Frame)args_flow.getHead()), globals);
						}
						else
						{
							exp_out = args_flow.flatmap(new GenericInternalFunction(
								this,
								4, new object[]{globals}));
						}
					}
					break;
				}
			// A failed match yields an empty stream under CallXOperator. Otherwise a symbol passed
			// as exp is returned unchanged, and any other value raises OutOfTheLanguageException.
			if (args_flow == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					exp_out = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						
						exp_out = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return exp_out;
		}
		/// <summary>
		/// Copies keep the rule selector but bind to the given environment; globals is passed as
		/// null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure5(closureid, env, null);
		}
	}
}
