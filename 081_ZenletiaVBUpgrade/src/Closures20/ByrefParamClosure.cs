/*
 * Implements four pattern rules over lists of parameter expressions, and closureid picks which one
 * apply runs. Each rule starts from an empty PairFrame and matches args by adding bindings such as
 * Param, Ref, ExpectedType, S1 or Rest. A successful match returns the frame itself, used as a
 * one-solution stream; a failed match returns KStream.theEmptyStream. Multi-step matches are
 * chained with flatmap and interleave through GenericInternalFunction or GenericPromise objects,
 * each carrying a numeric label and a captured state array, and call sends each label back to the
 * matching method here. After a match, apply adjoins the frame to the environment and reads or
 * builds the rule's result.
 */
namespace Zenletia.VBUpgrade.Closures20
{
	[System.Serializable]
	public class ByrefParamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closureid 3. The first element of args must be a compound whose head is one
		/// of four literals. The frame then binds Param to that whole element and is kept only if
		/// IsRefParam or IsOutParam holds for Param. The remaining elements of args are bound to
		/// Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1105907 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty args list cannot match, so it gives the empty stream without evaluating
			// anything.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
// The steps run in a fixed order: match the first element, filter with label 14 (EvaluateTest),
// then bind the tail with label 15. Env and globals travel in each state array because a
// continuation receives only the current frame as its argument.
return EvaluateItem(exp.car,cframe1105907,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new object[]{env,globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Binds the tail of args as one segment; it is reached through label 15 only after the
		/// IsRefParam/IsOutParam filter has kept the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}

		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The SegmentAtom wraps the remaining list, so for args (e a b), Rest holds the
			// segment a b. The extended frame is returned as the single solution.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		/// <summary>
		/// Runs IsRefParam on the value bound to Param; label 12 (ReduceIfTrue) then falls back to
		/// IsOutParam when that gives FALSE, so the test passes when either predicate holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsRefParam,env.lookupVariable(UpgradeSymbols.Param)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[]{env,globals}));
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateWithFrame(exp,cframe,env,globals);
		}

		
		/// <summary>
		/// A symbolic answer cannot be decided, so it raises UnknownErrorException instead of
		/// failing the match. Any other non-FALSE constant is returned unchanged and counts as
		/// true. FALSE triggers the second check through label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsOutParam,env.lookupVariable(UpgradeSymbols.Param)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{env,globals}));
			}
			return arg;
		}
		
		
		/// <summary>
		/// Second half of the or: FALSE stays FALSE and any other constant passes through. A
		/// symbolic value again raises UnknownErrorException instead of counting as a failed match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return arg;
		}
		
		
		/// <summary>
		/// Validates the element and matches its head. Label 10 then binds Param to exp, the
		/// element as passed to this method, in each resulting frame, so Param holds the whole
		/// element and not only its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
			matchresult=ValidateExpression(exp,cframe,env,globals);
// State captures exp before ValidateExpression replaces its own copy with the checked value, so
// BindExpression binds the element this method received.
return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]{exp,env,globals}));
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the extended frame as the solution; the caller keeps only the returned
			// value.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Param,exp));
		}
		
		
		/// <summary>
		/// wfeCheckExpression returning null rejects the element with the empty stream. A non-null
		/// value replaces exp and is cast to Compound, because the next steps walk it as a list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
			{
// The cast goes through object, so it relies on the checked value actually being a Compound at run
// time.
return EvaluateCompoundTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Matches a compound by its head: the head must be one of the literals, and label 9 then
		/// binds the tail to S1. A nil compound has no head and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
return InterleaveEvaluation(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindCompoundSegment(exp,exp,cframe,env,globals);
		}

		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S1 receives the compound's tail as a segment, so for the element (h x y) S1 holds
			// the segment x y.
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		/// <summary>
		/// Tries the literals in the order AmpId, AmpDot, AmpDotWith, AmpValinarray. Each later
		/// test sits in a GenericPromise (labels 8, 7 and 6), so it runs only when interleave asks
		/// for more solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The starting frame is kept in its own local and passed through the promise state, so
			// every alternative begins from the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1106002=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable literalMatch=null;
			literalMatch=MatchFourthLiteral(exp,cframe,env,globals);
return literalMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,new object[]{exp,cframe1106002,env,globals}));
		}

		
		/// <summary>
		/// Accepts exp when it equals AmpValinarray, or when exp is a typed expression whose inner
		/// expression equals it. A literal binds nothing, so success returns the frame unchanged
		/// and failure returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpValinarray)==true)||((exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpValinarray)==true))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// Same test as MatchFirstLiteral but for AmpDotWith; reached through label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDotWith)==true)||((exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDotWith)==true))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// Same test for AmpDot; reached through label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDot)==true)||((exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpDot)==true))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// Same test for AmpId; this is the first alternative InterleaveEvaluation tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpId)==true)||((exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AmpId)==true))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		/// <summary>
		/// Result of rule 3: the first element of args, as bound to Param.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupTestVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.Param);
		}
		
		
		/// <summary>
		/// Matcher for closureid 2, which needs at least two elements. The first must have type
		/// Vb6AssignableParamByrefTofixedlengthstring and is bound to Ref. The second is bound to
		/// ExpectedType and passed through the ContinueMatchResult guard. Label 4 then binds
		/// whatever follows to Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1105892=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// AMHelper.isType gets env and globals, so the type check can depend on the
				// current environment; if it fails, no further element is looked at.
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.Vb6AssignableParamByrefTofixedlengthstring,exp.car,env,globals))
				{
					cframe1105892=cframe1105892.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Ref,exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Moves to the second element; with a one-element list the next test sees nil and
				// the match fails.
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
// BindFirstArgument is called with the second element here and returns the frame directly;
// ContinueMatchResult then runs the side-effecting checks against that frame.
return ContinueMatchResult(BindFirstArgument(exp.car,cframe1105892,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindArgumentSegment(exp,exp,cframe,env,globals);
		}

		
		/// <summary>
		/// Binds Rest to the elements after the second one, so for args (r t a b) Rest holds the
		/// segment a b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		/// <summary>
		/// Guard step: it adjoins the candidate frame to env, runs ExecuteDefinitions, and keeps
		/// the frame wherever the outcome is not FALSE. A singleton outcome is checked at once; a
		/// longer stream is filtered element by element through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable xsubvar105901=null;
			// The matchresult here is the frame from BindFirstArgument, so the cast through object
			// turns it back into a Frame for adjoin.
			xsubvar105901=ExecuteDefinitions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult),globals);
			if(xsubvar105901==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				xsubvar105901=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if(xsubvar105901.isSingletonStream())
				{
					if(xsubvar105901!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						xsubvar105901=matchresult;
					}
					else
					{
						xsubvar105901=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
// Label 3 returns the captured frame for each non-FALSE element, so the frame can come back once
// per true outcome.
xsubvar105901=xsubvar105901.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{matchresult}));
				}
			}
			return xsubvar105901;
		}
		
		
		/// <summary>
		/// Runs DefineAndCheckVariables in the environment that already holds Ref and ExpectedType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DefineAndCheckVariables(env,globals);
		}
		
		
		/// <summary>
		/// Binds ExpectedType; MatchArgumentList calls it with the second element of args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ExpectedType,exp));
		}
		
		
		/// <summary>
		/// First defines RefType in env as the value GetType on SymbolTableStar gives for Ref. If
		/// EqualType says RefType and ExpectedType differ, nothing more happens. If they match, it
		/// adds a post-statement to StatementsControl: an assignment to ToRes of Ref from a Helpers
		/// call that names StringsHelperName and GetFixedLengthStringName and passes Ref forced to
		/// AmpString plus ToRes of RefType's Size. forceAllSolutions makes both lazy results run
		/// immediately.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndCheckVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.RefType,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType,env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
(env.lookupVariable(UpgradeSymbols.EqualType).apply(env.lookupVariable(UpgradeSymbols.RefType).crossCons(env.lookupVariable(UpgradeSymbols.ExpectedType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddPostStats,env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.KeywordAssign).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ScFunCall,env.lookupVariable(UpgradeSymbols.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.GetFixedLengthStringName).crossCons(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.Size,env.lookupVariable(UpgradeSymbols.RefType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
			// FALSE is returned whatever the branch above did, so when it arrives as a singleton,
			// ContinueMatchResult turns it into the empty stream; the definition and the
			// post-statement are the lasting effects.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		
		/// <summary>
		/// Result of rule 2 is nil; the environment is not consulted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		
		/// <summary>
		/// Matcher for closureid 1: binds Param to the first element and keeps the frame only when
		/// EvaluateLogicalAnd is not FALSE. Label 1 then binds the remaining elements to Rest.
		/// Empty args give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1105877=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
return ContinueWithMatch(BindHeadExpression(exp.car,cframe1105877,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WrapArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddArgumentSegmentBinding(exp,exp,cframe,env,globals);
		}

		
		/// <summary>
		/// Binds the elements after the first to Rest, so for args (p a b) Rest holds the segment a
		/// b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		
		/// <summary>
		/// Same guard shape as ContinueMatchResult, but the test is EvaluateLogicalAnd and the
		/// per-element filter is label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable xsubvar105886=null;
			xsubvar105886=EvaluateLogicalAnd(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult),globals);
			if(xsubvar105886==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				xsubvar105886=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if(xsubvar105886.isSingletonStream())
				{
					if(xsubvar105886!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						xsubvar105886=matchresult;
					}
					else
					{
						xsubvar105886=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
xsubvar105886=xsubvar105886.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{matchresult}));
				}
			}
			return xsubvar105886;
		}
		
		
		/// <summary>
		/// Yields TRUE only when GenerateCsharp's head is FALSE and Param's type is not
		/// VbComplexType. Example: GenerateCsharp FALSE gives xsubvar105883 TRUE. Then TestIsMember
		/// TRUE (a complex type) gives FALSE, and TestIsMember FALSE gives TRUE. Any other
		/// GenerateCsharp value gives FALSE without calling TestIsMember.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLogicalAnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable xsubvar105883=null;
			// Inverts GenerateCsharp into xsubvar105883, so a non-FALSE GenerateCsharp turns the
			// whole test off.
			if(env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
xsubvar105883=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
xsubvar105883=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return xsubvar105883.getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
(TestIsMember(env,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?
Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:
Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):
Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Param,exp));
		}
		
		
		/// <summary>
		/// Asks GetType on SymbolTableStar for Param's type and keeps only the first solution. It
		/// returns TRUE when CheckTypeMatch accepts that type as VbComplexType, and FALSE
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestIsMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp car1105878=Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType,env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult1105880=null;
if((matchresult1105880=CheckTypeMatch(car1105878,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
		}

		
		/// <summary>
		/// Type test with no bindings: it returns the given frame on success. TestIsMember compares
		/// the result only with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbComplexType,expr,env,globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		/// <summary>
		/// Result of rule 1: the first element of args, as bound to Param.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupExpressionVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.Param);
		}
		
		
		/// <summary>
		/// Matcher for closureid 0, which needs exactly three elements. Example: args (p t o) binds
		/// Param=p, Type=t and IsOutParam=o. A list of length 2 or 4 gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1105874=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length()==3)
			{
				cframe1105874=cframe1105874.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Param,exp.car));
				exp=exp.cdr;
				cframe1105874=cframe1105874.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type,exp.car));
				exp=exp.cdr;
				cframe1105874=cframe1105874.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsOutParam,exp.car));
				
				return cframe1105874;
			}
			else
			{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls MakeParamByref with four arguments in order: Param, Type, IsOutParam, and FALSE as
		/// the fixed fourth.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreeElementResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
return env.lookupVariable(UpgradeSymbols.MakeParamByref).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.IsOutParam).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
		}
		

		/// <summary>
		/// Continuation dispatcher: arg is the value flowing through the stream, usually a frame,
		/// and state holds what was captured when the function or promise was built. Labels 13, 3
		/// and 0 share one shape: for a non-FALSE arg they return the frame in state[0], otherwise
		/// the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
			case 16 :
				// env here is not a parameter of call, so it is the closure's own environment. The
				// adjoined result goes into the static InternalFunction.addjoinresult and is read
				// back on the next line, so that field is shared by every user of the class.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				result = LookupTestVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 15 :
				result = BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 14 :
				// Unlike labels 16, 5 and 2, this adjoins to the environment captured in state[0],
				// which EvaluateSequence received.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=EvaluateTest( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
// Same guard shape as ContinueMatchResult: a non-singleton test result is filtered through label
// 13, and a singleton non-FALSE result keeps the frame.
if(!(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if(!(matchresult.isSingletonStream()))
{
return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{arg}));
}
else

if(!(matchresult==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{
return arg;
}
					else
					{
result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
}
else
{
result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
				break;
			case 13 :
if(!((( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg)==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
}
				else
				{				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			case 12 :
				result = ReduceIfTrue(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 11 :
				result = ReduceIfFalse(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 10 :
				result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 9 :
				result = ProcessCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 8 :
// Second alternative (AmpDot); the AmpDotWith test is deferred again behind label 7.
return MatchThirdLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
			case 7 :
// Third alternative (AmpDotWith); the AmpValinarray test is deferred behind label 6.
return MatchSecondLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
			case 6 :
				// Last alternative, so no further promise is chained.
				result = MatchFirstLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 5 :
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				result = EmptyResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 4 :
				// Runs after the ContinueMatchResult guard has kept the frame; state[0] is the
				// list after the second element.
				result = ProcessArgumentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 3 :
if(!((( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg)==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
}
				else
				{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			case 2 :
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
				result = LookupExpressionVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 1 :
				// Runs after the ContinueWithMatch guard; state[0] is the list after the first
				// element.
				result = WrapArgumentSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 0 :
if(!((( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg)==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
}
				else
				{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Reached only by cases that break; the cases that return directly never get here.
			return result;

		}
		/// <summary>
		/// Selects which rule apply runs (0 to 3). It is set by the constructor and kept by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored anywhere, which is why getcopy can pass null.
		/// </summary>
		public ByrefParamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid=cid;
		}

		/// <summary>
		/// Runs the matcher that closureid selects on args. exp acts as a mode: when it is
		/// Callxoperator, every solution is mapped to a result through labels 16, 5 or 2. Otherwise
		/// only the first solution's frame is adjoined and used. Rule 0 always uses only the first
		/// solution.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable xsubvar105872=null;
			switch(closureid)
			{
				case 3 : 
					xsubvar105872=EvaluateSequence(args,env,globals);
					if(xsubvar105872!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp!=UpgradeSymbols.Callxoperator)
						{
matchresult=(LookupTestVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)xsubvar105872.getHead()),globals));
						}
						else
						{
matchresult=(xsubvar105872.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,new object[]{globals})));
						}
					}
					break;
				case 2 : 
					xsubvar105872=MatchArgumentList(args,env,globals);
					if(xsubvar105872!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp!=UpgradeSymbols.Callxoperator)
						{
matchresult=(EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)xsubvar105872.getHead()),globals));
						}
						else
						{
matchresult=(xsubvar105872.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals})));
						}
					}
					break;
				case 1 : 
					xsubvar105872=EvaluateArgumentsSequence(args,env,globals);
					if(xsubvar105872!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp!=UpgradeSymbols.Callxoperator)
						{
matchresult=(LookupExpressionVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)xsubvar105872.getHead()),globals));
						}
						else
						{
matchresult=(xsubvar105872.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{globals})));
						}
					}
					break;
				case 0 : 
					xsubvar105872=MatchThreeElementForm(args,env,globals);
					if(xsubvar105872!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
matchresult=(BuildThreeElementResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)xsubvar105872.getHead()),globals));
					}
					break;
			}

			// When nothing matched, Callxoperator mode gives the empty stream. Otherwise a
			// SymbolAtom exp is returned as it stands, and any other exp raises
			// OutOfTheLanguageException. A closureid outside 0 to 3 leaves xsubvar105872 null,
			// skips this block, and returns null.
			if(xsubvar105872==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			if(exp==UpgradeSymbols.Callxoperator)
			{
				matchresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			else
			{
if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
matchresult=exp;
}
				else
				{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			}
			return matchresult;
		}
		
		/// <summary>
		/// Builds a closure for the same rule bound to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			{
			return new ByrefParamClosure(closureid, env,null );
			}
		}
	}

}
