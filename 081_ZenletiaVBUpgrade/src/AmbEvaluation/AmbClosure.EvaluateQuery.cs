/*
 * Builds output expressions by looking up functions bound in an Environment and applying them to
 * argument lists assembled with crossCons. There are two match-driven paths. EvaluateRule binds
 * the type returned by GetType as TheType in a fresh frame, then filters that frame through
 * EvaluateConditional using MatchFrames. EvaluateHead starts a chain of six methods: each computes
 * an expression, matches it, adjoins the first resulting frame to the environment and calls the
 * next method. Whenever a match yields the empty stream, the path returns Compound.nil, and later
 * steps see every binding added by earlier matches.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


    public partial class AmbClosure
        : ClosureAtom
    {

        /// <summary>
        /// Needs no match: the result is DotKeyword applied to a two-element list built from
        /// ResArrow(LeftSide) and IdKeyword(NewIdName), in that order.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.LeftSide).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewIdName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}

        public Flowable EvaluateRule(Environment env, Globals globals)
		{
			// GetType is called with an empty argument list, and only the head of its result
			// becomes the candidate bound to TheType.
			Sexp exp = env.lookupVariable(UpgradeSymbols.GetType).apply((Compound)Compound.nil, null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			bool flag;
			// ExtendFrame puts TheType into an empty frame, and MatchFrames keeps that frame only
			// if EvaluateConditional accepts it.
			if ((flag = (matchresult = MatchFrames(ExtendFrame(exp, cframe, env, globals), env, globals)) == KStream.theEmptyStream) == false)
			{
				// Only the head of the match result is adjoined, so the calls below can look up
				// TheType.
				env = env.adjoin((Frame)matchresult.getHead());
				// Builds Dot(Id(PpinfoGetTargetEnumClassName(complete name of TheType)),
				// Id(RightSideName)), where the complete name comes from GetCompleteName run on
				// SymbolTable.
				return env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.PpinfoGetTargetEnumClassName).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.TheType).crossCons((Compound)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.RightSideName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else 
			{
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Acts as a filter: it returns the empty stream, the incoming frame unchanged, or a
		/// flat-mapped stream, depending on what EvaluateConditional yields when evaluated with
		/// that frame adjoined.
		/// </summary>
		public Flowable MatchFrames(Flowable matchresult, Environment env, Globals globals)
		{
			bool flag;
			// An empty input has nothing to test, so it passes straight through as empty.
			if ((flag = matchresult == KStream.theEmptyStream) == true)
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				Flowable result_opt = null;
				// The condition is evaluated in an environment that includes the candidate frame's
				// bindings, which is how TheType becomes visible to it.
				result_opt = EvaluateConditional(env.adjoin((Frame)matchresult), globals);
				if ((flag = result_opt == KStream.theEmptyStream) == true)
				{
					result_opt = KStream.theEmptyStream;
				}
				else 
				if ((flag = result_opt.isSingletonStream()) == true)
				{
					// A singleton other than FALSE keeps the original frame, so the caller
					// receives the frame and not the condition's value.
					if ((flag = result_opt == Globals.FALSE) == false)
					{
						result_opt = matchresult;
					}
					else 
					{
						result_opt = KStream.theEmptyStream;
					}
				}
				else 
				{
					// When the condition produces more than one value, each value is handed to
					// internal function 25 along with the original frame, and the results are
					// flattened into one stream.
					result_opt = result_opt.flatmap(new GenericInternalFunction(this, 25, matchresult));
				}
				return result_opt;
			}
		}
		
		/// <summary>
		/// The nested ifs have no braces, so the first else belongs to the IsFromUserLibrary test
		/// and the second to the IsMatch test. The conditional result therefore is FALSE unless
		/// three tests pass: TheType is a VbUserType, its complete name is from a user library, and
		/// PpinfoExistsEnumName accepts it. In that case it returns IsEqual(GetExpr of Self from
		/// FormatExpression, complete name). The complete name is recomputed for each call that
		/// needs it.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			if (IsMatch(env, globals).getHead() != Globals.FALSE)
			if (env.lookupVariable(UpgradeSymbols.IsFromUserLibrary).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.TheType).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
			return env.lookupVariable(UpgradeSymbols.PpinfoExistsEnumName).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.TheType).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsEqual).apply(MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons((Flowable)Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.TheType).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			else
			return Globals.FALSE;
			else
			return Globals.FALSE;
		}

		/// <summary>
		/// cframe is not modified in place: addBinding returns the frame that is then returned, so
		/// callers must use the return value.
		/// </summary>
		public Flowable ExtendFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheType, (Flowable)exp));
			return cframe;
		}

        /// <summary>
        /// Turns the stream result of CheckType into a TRUE/FALSE value, with an empty stream
        /// counted as no match.
        /// </summary>
        public Flowable IsMatch(Environment env, Globals globals)
		{
			bool flag;
			if ((flag = CheckType(env.lookupVariable(UpgradeSymbols.TheType).getHead(), PairFrame.nil, env, globals) == KStream.theEmptyStream) == false)
			{
				return Globals.TRUE;
			}
			else 
			{
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Gives the empty stream when exp is not a VbUserType, and otherwise the caller's frame
		/// with no new bindings.
		/// </summary>
		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool flag;
			if ((flag = AMHelper.isType(UpgradeSymbols.VbUserType, exp, env, globals)) == false)
			{
				return KStream.theEmptyStream;
			}
			else 
			return cframe;
		}

        /// <summary>
        /// First link of the chain: a failure at any later step also returns Compound.nil from
        /// here, because each step returns the next step's result directly.
        /// </summary>
        public Flowable EvaluateHead(Environment env, Globals globals)
		{
			// ExpandedItem must already be bound in env, since this is the first expression the
			// chain matches.
			Sexp exp = env.lookupVariable(UpgradeSymbols.ExpandedItem).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			bool flag;
			if ((flag = (matchresult = MatchRepeatedFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return EvaluateBody(env, globals);
			}
			else 
			{
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Matches ItemType with InterleaveMatch; its bindings, such as AType read by
		/// EvaluateClauses, come from the adjoined frame.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(UpgradeSymbols.ItemType).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			bool flag;
			if ((flag = (matchresult = InterleaveMatch(exp, cframe, env, globals)) == KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return EvaluateClauses(env, globals);
			}
			else 
			{
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			// The type looked up here is AType resolved through SymbolTable's GetType, and not the
			// raw binding.
			Sexp exp = MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.AType).crossCons((Flowable)Compound.nil), null, globals).getHead();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			bool flag;
			if ((flag = (matchresult = MatchFlatMapped(exp, frame, env, globals)) == KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return EvaluateAlternatives(env, globals);
			}
			else 
			{
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable EvaluateAlternatives(Environment env, Globals globals)
		{
			// Asks TypeDefinition's GetBag for the IdName of Id with FALSE as the second argument;
			// the head of that bag is what MatchUnaryFunctor must match.
			Sexp exp = MUtils.the_sexecuting(UpgradeSymbols.GetBag, env.lookupVariable(UpgradeSymbols.TypeDefinition)).apply(MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.Id)).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), null, globals).getHead();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			bool flag;
			if ((flag = (matchresult = MatchUnaryFunctor(exp, frame, env, globals)) == KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return EvaluateGoals(env, globals);
			}
			else 
			{
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable EvaluateGoals(Environment env, Globals globals)
		{
			// Pairs ProjectName and Module through Epair, so MatchFunctorPair sees both together
			// as one expression.
			Sexp exp = env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.ProjectName).crossCons(env.lookupVariable(UpgradeSymbols.Module).crossCons((Flowable)Compound.nil)), null, globals).getHead();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			bool flag;
			if ((flag = (matchresult = MatchFunctorPair(exp, frame, env, globals)) == KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				return EvaluateConsequent(env, globals);
			}
			else 
			{
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Unlike the other links, the match stream is first flat-mapped through internal function
		/// 23 with env, so frames can be dropped or changed before the head is taken.
		/// </summary>
		public Flowable EvaluateConsequent(Environment env, Globals globals)
		{
			// Calls TypeDefinition's Get on EnumName with TRUE as the second argument.
			Sexp exp = MUtils.the_sexecuting(UpgradeSymbols.Get, env.lookupVariable(UpgradeSymbols.TypeDefinition)).apply(env.lookupVariable(UpgradeSymbols.EnumName).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)), null, globals).getHead();
			Flowable matchresult = null;
			Frame frame = PairFrame.nil;
			bool flag;
			if ((flag = (matchresult = MatchSexpEntry(exp, frame, env, globals).flatmap(new GenericInternalFunction(this, 23, env, globals))) == KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				Flowable inActiveXModules;
				// A non-null Gethash result for Module in ActiveXModulesTable marks the module as
				// ActiveX, which is the only case where the result is wrapped as
				// Dot(ResArrow(NewItem), …).
				if (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Gethash).apply(env.lookupVariable(UpgradeSymbols.Module).crossCons(env.lookupVariable(UpgradeSymbols.ActiveXModulesTable).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					inActiveXModules = Globals.FALSE;
				}
				else
				{
					inActiveXModules = Globals.TRUE;
				}
				Flowable result;
				if (inActiveXModules.getHead() != Globals.FALSE)
				{
					// For an ActiveX module, the name is qualified only when Module is a string
					// and IsStringHead also accepts it. The qualified name is
					// Id(GetRightSide(Module) + Separator + RightSideName); otherwise the bare
					// Id(RightSideName) is used.
					result = (env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.Module).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : IsStringHead(env, globals)).getHead() == Globals.FALSE
						? env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.NewItem).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.RightSideName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals)
						: env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.NewItem).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.GetRightSide).apply(env.lookupVariable(UpgradeSymbols.Module).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownSymbols.Separator).crossCons(env.lookupVariable(UpgradeSymbols.RightSideName).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
				}
				else
				{
					Flowable inUserTypes;
					// For modules that are not ActiveX, GethashMultiple on UserTypes decides
					// whether the name needs qualifying.
					if (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.GethashMultiple).apply(env.lookupVariable(UpgradeSymbols.Module).crossCons(env.lookupVariable(UpgradeSymbols.UserTypes).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
					{
						inUserTypes = Globals.FALSE;
					}
					else
					{
						inUserTypes = Globals.TRUE;
					}
					// A module found in UserTypes gets the bare Id(RightSideName). Otherwise the
					// guard on the constant TRUE selects the Id of GetRightSide(Module), Separator
					// and RightSideName joined by StringAppend, with no Dot wrapper on either
					// branch.
					result = inUserTypes.getHead() == Globals.FALSE
						? (((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.GetRightSide).apply(env.lookupVariable(UpgradeSymbols.Module).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownSymbols.Separator).crossCons(env.lookupVariable(UpgradeSymbols.RightSideName).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals))
						: env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.RightSideName).crossCons((Flowable)Compound.nil), null, globals);
				}
				return result;
			}
			else 
			{
				matchresult = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Converts IsStringAtom's stream result into TRUE or FALSE so that it can be tested
		/// against Globals.FALSE in EvaluateConsequent.
		/// </summary>
		public Flowable IsStringHead(Environment env, Globals globals)
		{
			bool flag;
			if ((flag = IsStringAtom(env.lookupVariable(UpgradeSymbols.Module).getHead(), PairFrame.nil, env, globals) == KStream.theEmptyStream) == false)
			{
				return Globals.TRUE;
			}
			else 
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Any Sexp other than a StringAtom gives the empty stream. A StringAtom is turned into its
		/// character list and passed to Match with the given frame.
		/// </summary>
		public Flowable IsStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return Match(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		
    }
}
