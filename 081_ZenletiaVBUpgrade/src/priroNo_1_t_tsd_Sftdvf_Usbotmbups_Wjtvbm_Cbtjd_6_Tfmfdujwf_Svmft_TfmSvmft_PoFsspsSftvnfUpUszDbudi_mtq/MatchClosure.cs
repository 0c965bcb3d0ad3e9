using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{ 
    /// <summary>
    /// Closure for one rewrite rule; closureid picks which match/expand pair apply runs (3: segment
    /// match, 2: repeat match, 1 and 0: single-argument forms).
    /// </summary>
    [System.Serializable]
	public class MatchClosure:ClosureAtom
	{
		public int closureid = 0;
		public MatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Every case first matches args into a stream of frames; an empty stream means no match
		/// and falls through to the tail below. If nothing matched under a call-X operator the
		/// result is the empty stream, a bare symbol is returned unchanged, and anything else
		/// throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null, streamArgs = null;
			bool testres;
			switch(closureid)
			{
				case 3:
					streamArgs = MatchArguments(args, env,globals);
					testres = streamArgs != KStream.theEmptyStream;
					if (testres)
					{
						// Outside a call-X operator only the first solution frame is expanded;
						// under it every frame is expanded and the results are flattened together.
						testres = exp != RuleSymbols.CallXOperatorSymbol;
						if (testres)
						{
							res = ExpandTemplate(this.env.adjoin((Frame)streamArgs.getHead()),globals);
						} 
						else
						{
							// Label 1 in call() routes each frame back to ExpandTemplate.
							res = streamArgs.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				case 2:
					streamArgs = MatchTailArguments(args, env,globals);
					testres = streamArgs != KStream.theEmptyStream;
					if (testres)
					{
						testres = exp != RuleSymbols.CallXOperatorSymbol;
						if (testres)
						{
							res = BuildDefinition(this.env.adjoin((Frame)streamArgs.getHead()),globals);
						} 
						else
						{
							// Label 0 in call() routes each frame back to BuildDefinition.
							res = streamArgs.flatmap(new GenericInternalFunction(this, 0, globals));
						}
					}
					break;
				case 1: streamArgs = MatchSingleArgument(args, env,globals);
					testres = streamArgs != KStream.theEmptyStream;
					if (testres)
					{
						res = ExpandSingleArgument(env.adjoin((Frame)streamArgs.getHead()),globals);
					}
					break;
				case 0: streamArgs = MatchSingleBinding(args, env,globals);
					testres = streamArgs != KStream.theEmptyStream;
					if (testres)
					{
						res = ReadBinding(env.adjoin((Frame)streamArgs.getHead()),globals);
					}
					break;
			}
			// Also covers a closureid outside 0..3: streamArgs stays null, which is not the empty
			// stream, so res is returned as null.
			testres = streamArgs != KStream.theEmptyStream;
			if (!testres)
			{
				testres = exp == RuleSymbols.CallXOperatorSymbol;
				if (testres)
				{
					res = KStream.theEmptyStream;
				} 
				else
				{
					testres = exp is SymbolAtom;
					if (testres)
					{
						res = exp;
					} 
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Accepts exactly one argument; an empty list or a list of two or more gives the empty
		/// stream without matching.
		/// </summary>
		public Flowable MatchArguments(Compound exp,Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) 
			{
				return (new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher(env),null),exp.car,cframe,env,globals)).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new SegmentMatcher(env),null),exp.car,env));
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the sub body with the matched statement run wrapped in a try with one catch
		/// holding an empty sequence. Step1 stays before the try, and VoidStatements2 and Sub2
		/// follow it in their original order. crossAppend splices a segment binding, and crossCons
		/// adds a single element.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.OnErrorToTryCatchSymbol).apply(
				env.lookupVariable(RuleSymbols.CaretSymbol).apply(
					env.lookupVariable(RuleSymbols.SchSymbol).crossCons(
						env.lookupVariable(RuleSymbols.VbSubDeclSymbol).apply(
							env.lookupVariable(RuleSymbols.Sub1Symbol).crossAppend(
								env.lookupVariable(RuleSymbols.SeqSymbol).apply(
									env.lookupVariable(RuleSymbols.Step1Symbol).crossAppend(
										env.lookupVariable(RuleSymbols.TrySymbol).apply(
											env.lookupVariable(RuleSymbols.SeqSymbol).apply(
												env.lookupVariable(RuleSymbols.VoidStatements1Symbol).crossAppend(env.lookupVariable(RuleSymbols.StatementSymbol).crossCons(env.lookupVariable(RuleSymbols.AspSpecialTagsSymbol).crossAppend((Flowable)Compound.nil))),
												null,globals).crossCons(
												env.lookupVariable(RuleSymbols.CatchesSymbol).apply(
													env.lookupVariable(RuleSymbols.CatchSymbol).apply(
														env.lookupVariable(RuleSymbols.SeqSymbol).apply(Compound.nil,null,globals).crossCons((Flowable)Compound.nil),
														null,globals).crossCons((Flowable)Compound.nil),
													null,globals).crossCons((Flowable)Compound.nil)),
											null,globals).crossCons(env.lookupVariable(RuleSymbols.VoidStatements2Symbol).crossAppend((Flowable)Compound.nil))),
									null,globals).crossCons(env.lookupVariable(RuleSymbols.Sub2Symbol).crossAppend((Flowable)Compound.nil))),
							null,globals).crossCons((Flowable)Compound.nil)),
					null,globals).crossCons((Flowable)Compound.nil),
				null,globals);
		}
		/// <summary>
		/// Same one-argument guard as MatchArguments, but uses RepeatMatcher and binds under
		/// SchSubSymbol.
		/// </summary>
		public Flowable MatchTailArguments(Compound exp,Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) 
			{
				return (new MatchSchArgs().apply(new SchMatcherFuncList(new RepeatMatcher(env),null),exp.car,cframe,env,globals)).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSubSymbol,new SchMatcherFuncList(new RepeatMatcher(env),null),exp.car,env));
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The defines must run in this order. ProcessBindings reads TryBlock, CatchBlock and
		/// ExceptionName, and may overwrite ResumeVarDecl, TryBlock and CatchBlock before the
		/// template below reads them. forceAllSolutions makes each define take effect now rather
		/// than lazily.
		/// </summary>
		public Flowable BuildDefinition(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(RuleSymbols.ExceptionNameSymbol,env.lookupVariable(RuleSymbols.GetNewVarNameSymbol).apply(RuleStrings.ResumeCompound ?? (RuleStrings.ResumeCompound = new Compound(RuleStrings.ExcString,Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.TryBlockSymbol,env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.Step2Symbol).crossAppend(((env.lookupVariable(RuleSymbols.GotoZeroSymbol).getHead() != Globals.FALSE)?(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Compound.nil,null,globals)):(env.lookupVariable(RuleSymbols.Step3Symbol))).crossAppend((Flowable)Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.CatchBlockSymbol,env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.GenerateNotSupportedStatementSymbol).apply(RuleStrings.ExceptionCompound ?? (RuleStrings.ExceptionCompound = new Compound(RuleStrings.ResumeInBlockMessage,Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.ResumeVarDeclSymbol,(Flowable)Compound.nil)).forceAllSolutions();
			// Overrides the defaults only when the hook returns a three-element bag; otherwise the
			// defaults defined above stay.
			ProcessBindings(env,globals).forceAllSolutions();
			// Emits a non-equivalence log entry, an optional resume-variable declaration and the
			// try/catch that binds ExceptionName. If GotoZero is true, the code after the try is
			// Step3, preceded by the GotoLab statement unless that statement is "On Error GoTo 0".
			return env.lookupVariable(RuleSymbols.OnErrorToTryCatchSymbol).apply(
				env.lookupVariable(RuleSymbols.CaretSymbol).apply(
					env.lookupVariable(RuleSymbols.SchSubSymbol).crossCons(
						env.lookupVariable(RuleSymbols.VbSubDeclSymbol).apply(
							env.lookupVariable(RuleSymbols.Sub1Symbol).crossAppend(
								env.lookupVariable(RuleSymbols.CaretSymbol).apply(
									env.lookupVariable(RuleSymbols.SchSymbol).crossCons(
										env.lookupVariable(RuleSymbols.SeqSymbol).apply(
											env.lookupVariable(RuleSymbols.Step1Symbol).crossAppend(
												env.lookupVariable(RuleSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogErrorHandlingNonEquivalentSymbol).crossCons(((Sexp)RuleStrings.OnErrorResumeNextText).crossCons((Flowable)Compound.nil)),null,globals).crossCons(
													env.lookupVariable(RuleSymbols.ResumeVarDeclSymbol).crossAppend(
														env.lookupVariable(RuleSymbols.TrySymbol).apply(
															env.lookupVariable(RuleSymbols.TryBlockSymbol).crossCons(
																env.lookupVariable(RuleSymbols.CatchesSymbol).apply(
																	env.lookupVariable(RuleSymbols.CatchSymbol).apply(
																		env.lookupVariable(RuleSymbols.ExceptionSymbol).apply(
																			env.lookupVariable(RuleSymbols.ConstructorSymbol).apply(RuleStrings.TryCompound ?? (RuleStrings.TryCompound = new Compound(RuleStrings.SystemExceptionName,Compound.nil)),null,globals).crossCons(env.lookupVariable(RuleSymbols.ExceptionNameSymbol).crossCons((Flowable)Compound.nil)),
																			null,globals).crossCons(env.lookupVariable(RuleSymbols.CatchBlockSymbol).crossCons((Flowable)Compound.nil)),
																		null,globals).crossCons((Flowable)Compound.nil),
																	null,globals).crossCons((Flowable)Compound.nil)),
															null,globals).crossCons(((env.lookupVariable(RuleSymbols.GotoZeroSymbol).getHead() == Globals.FALSE)?(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Compound.nil,null,globals)):(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(((TestMembership(env,globals).getHead() == Globals.FALSE)?(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.GotoLabSymbol).crossCons((Flowable)Compound.nil),null,globals)):(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Compound.nil,null,globals))).crossAppend(env.lookupVariable(RuleSymbols.Step3Symbol).crossAppend((Flowable)Compound.nil)),null,globals))).crossAppend((Flowable)Compound.nil))))),
											null,globals).crossCons((Flowable)Compound.nil)),
									null,globals).crossCons(env.lookupVariable(RuleSymbols.Sub2Symbol).crossAppend((Flowable)Compound.nil))),
							null,globals).crossCons((Flowable)Compound.nil)),
					null,globals).crossCons((Flowable)Compound.nil),
				null,globals);
		}
		/// <summary>
		/// Returns TRUE when the GotoLab binding is an On Error GoTo whose only argument equals the
		/// zero string.
		/// </summary>
		public Flowable TestMembership(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(RuleSymbols.GotoLabSymbol).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = FindMatchingMember(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			res = PairFrame.nil;
			return Globals.FALSE;
		}
		public Flowable FindMatchingMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorGotoSymbol);
			if (exp != null) 
			{
				return CheckSingleLiteral(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a one-element argument list whose element equals the zero string.
		/// </summary>
		public Flowable CheckSingleLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil) || (!exp.car.equalp(RuleStrings.ZeroString)))) 
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the default try block, catch block and id of the exception name to the
		/// OnErrorResumeNextTryBlocks hook, then rebinds from its result.
		/// </summary>
		public Flowable ProcessBindings(Environment env, Globals globals)
		{
			Sexp exp = (env.lookupVariable(RuleSymbols.OnErrorResumeNextTryBlocksSymbol).apply(env.lookupVariable(RuleSymbols.TryBlockSymbol).crossCons(env.lookupVariable(RuleSymbols.CatchBlockSymbol).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply(env.lookupVariable(RuleSymbols.ExceptionNameSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals)).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = FindBindingForm(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				return ApplyAssignments(env,globals);
			}
			res = PairFrame.nil;
			return Compound.nil;
		}
		/// <summary>
		/// setVariable updates bindings that BuildDefinition already defined, so these must stay
		/// set calls rather than define calls.
		/// </summary>
		public Flowable ApplyAssignments(Environment env, Globals globals)
		{
			(env.setVariable(RuleSymbols.ResumeVarDeclSymbol,env.lookupVariable(RuleSymbols.NewVarDeclSymbol))).forceAllSolutions();
			(env.setVariable(RuleSymbols.TryBlockSymbol,env.lookupVariable(RuleSymbols.NewTrySymbol))).forceAllSolutions();
			return env.setVariable(RuleSymbols.CatchBlockSymbol,env.lookupVariable(RuleSymbols.NewCatchSymbol)); 
		}
		public Flowable FindBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.BagSymbol);
			if (exp != null) 
			{
				return BindThreeArguments(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The bag must hold exactly three items, bound in order to NewVarDecl, NewTry and
		/// NewCatch; any other length is no match.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3) 
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewVarDeclSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewTrySymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewCatchSymbol,exp.car));
				exp = exp.cdr;
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single argument to Other; zero or two or more arguments do not match.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) 
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.OtherSymbol,exp.car));
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSingleArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.OnErrorToTryCatchExtendedSymbol).apply(env.lookupVariable(RuleSymbols.OtherSymbol).crossCons((Flowable)Compound.nil),null,globals);
		}
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil))) 
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.OtherSymbol,exp.car));
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReadBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.OtherSymbol);
		}
		/// <summary>
		/// Resumes a flatmap started in apply; the label must match the number passed to
		/// GenericInternalFunction there, and state[0] holds the Globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch(label)
			{
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = ExpandTemplate(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = BuildDefinition(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
			}
			return res;
		}
		/// <summary>
		/// Passes null for Globals because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
	/// <summary>
	/// Matches a sub declaration laid out as Sub1 segment, then a Seq containing Step1 segment, On
	/// Error Resume Next, leading comments, one statement, special tags, trailing comments, then
	/// the Sub2 remainder.
	/// </summary>
	[System.Serializable]
	public class SegmentMatcher:SchMatcherFunc
	{
		private Environment env = null;
		public SegmentMatcher(Environment e)
		{
			env = e;
		}
		public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbSubDeclSymbol);
			if (exp != null) 
			{
				return MatchRest(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp,exp,cframe, env, globals);
		}
		/// <summary>
		/// Tries Sub1 segments from shortest to longest. setEnd moves the shared SegmentAtom
		/// forward as elements are skipped, and the promise with label 8 resumes one element
		/// further on for later solutions.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable res = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Sub1Symbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = MatchSegmentTail(exp,cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 8, exp,iseg,iframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSegmentTail(exp,cframe, env, globals);
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchHead(exp.car,cframe, env, globals)).flatmap(new GenericInternalFunction(this, 7, exp.cdr,env,globals));
				
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentEmpty(exp,exp,cframe, env, globals);
		}
		public Flowable BindSegmentEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.Sub2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.SeqSymbol);
			if (exp != null) 
			{
				return MatchTail(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentBody(exp,exp,cframe, env, globals);
		}
		public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable res = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Step1Symbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = MatchSegmentSequence(exp,cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 6, exp,iseg,iframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSegmentSequence(exp,cframe, env, globals);
		}
		public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchFunctor(exp.car,cframe, env, globals)).flatmap(new GenericInternalFunction(this, 5, exp.cdr,env,globals));
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInnerLoop(exp,exp,cframe, env, globals);
		}
		/// <summary>
		/// Greedily takes comment statements into VoidStatements1, keeping no backtracking when
		/// each check yields one frame. A multi-frame check hands the rest to label 4.
		/// </summary>
		public Flowable MatchInnerLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame iframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.VoidStatements1Symbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = CheckFrame(exp.car,iframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						iframe = (Frame)res.getHead();
					} 
					else
					{
						return res.flatmap(new GenericInternalFunction(this, 4, exp,iseg,env,globals));
					}
				} 
				else
				{
					return MatchTerminal(exp,cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchTerminal(exp,cframe, env, globals);
		}
		public Flowable CheckFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol,exp, env, globals))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		/// <summary>
		/// The statement after the comments must exist and must not be a comment, a multiline
		/// statement or an On Error Resume Next finalizer. An empty tail is no match.
		/// </summary>
		public Flowable MatchTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test79 = exp != Compound.nil;
			if (test79) 
			{
				test79 = MatchCombined(exp.car,cframe,env,globals) == KStream.theEmptyStream;
				if (test79)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.StatementSymbol,exp.car));
					exp = exp.cdr;
				} 
				else
				{
					return KStream.theEmptyStream;
				}
			} 
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchTailLoop(exp,exp,cframe, env, globals);
		}
		public Flowable MatchTailLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame iframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.AspSpecialTagsSymbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = CheckType(exp.car,iframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						iframe = (Frame)res.getHead();
					} 
					else
					{
						return res.flatmap(new GenericInternalFunction(this, 3, exp,iseg,env,globals));
					}
				} 
				else
				{
					return MatchTailGroup(exp,cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchTailGroup(exp,cframe, env, globals);
		}
		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(RuleSymbols.AspSpecialTagRuleSymbol,exp, env, globals))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchTailGroup(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGroupLoop(exp,exp,cframe, env, globals);
		}
		public Flowable MatchGroupLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame iframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.VoidStatements2Symbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = CheckGroupType(exp.car,iframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						iframe = (Frame)res.getHead();
					} 
					else
					{
						return res.flatmap(new GenericInternalFunction(this, 2, exp,iseg,env,globals));
					}
				} 
				else
				{
					return EndGroup(exp,cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return EndGroup(exp,cframe, env, globals);
		}
		public Flowable CheckGroupType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol,exp, env, globals))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		/// <summary>
		/// Succeeds only if the trailing comments reach the end of the Seq, so nothing may follow
		/// them.
		/// </summary>
		public Flowable EndGroup(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Alternation: comment, then finalizer (label 1), then multiline (label 0), tried in that
		/// order through interleave.
		/// </summary>
		public Flowable MatchCombined(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable res = null;
			res = CheckTypeAlt(exp,cframe,env,globals);
			return res.interleave(new GenericPromise(this, 1, exp,iframe,env,globals));
		}
		public Flowable CheckLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(RuleSymbols.MultilineStatementRuleSymbol,exp, env, globals))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable CheckRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(RuleSymbols.OnErrorResumeNextFinalizerSymbol,exp, env, globals))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable CheckTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol,exp, env, globals))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorResumeNextSymbol);
			if (exp != null) 
			{
				return MatchFunctorArgs(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// On Error Resume Next must have no arguments.
		/// </summary>
		public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Labels must match the numbers passed to GenericPromise and GenericInternalFunction in
		/// this class. Loop labels 8 and 6 resume at the cdr of the saved position.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null; 
			switch(label)
			{
				case 8: res = MatchSegmentLoop(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 7: res = MatchSegmentStart((Compound) state[0],(Frame) arg,(Environment) state[1], (Globals) state[2]); break;
				case 6: res = MatchSegmentBody(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 5: res = MatchInnerSegment((Compound) state[0],(Frame) arg,(Environment) state[1], (Globals) state[2]); break;
				case 4: res = MatchInnerLoop((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2], (Globals) state[3]); break;
				case 3: res = MatchTailLoop((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2], (Globals) state[3]); break;
				case 2: res = MatchGroupLoop((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2], (Globals) state[3]); break;
				case 1: res = CheckRight((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0,(Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3])); break;
				case 0: res = CheckLeft((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]); break;
			}
			return res;
		}
		public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchFirst(exp,cframe,env,globals);
		}
	}
	/// <summary>
	/// Matches only "On Error GoTo" with the zero string as its sole argument.
	/// </summary>
	[System.Serializable]
	public class ConstantMatcher:SchMatcherFunc
	{
		private Environment env = null;
		public ConstantMatcher(Environment e)
		{
			env = e;
		}
		public Flowable MatchConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorGotoSymbol);
			if (exp != null) 
			{
				return MatchSingleConstant(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// test70 is reused: after the argument check it becomes true when the literal did not
		/// match.
		/// </summary>
		public Flowable MatchSingleConstant(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test70 = exp == Compound.nil || (exp.cdr != Compound.nil);
			if (!test70) 
			{
				test70 = MatchLiteral(exp.car,cframe,env,globals) == KStream.theEmptyStream;
				if (test70)
				{
					return KStream.theEmptyStream;
				} 
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(RuleStrings.ZeroString))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchConstant(exp,cframe,env,globals);
		}
	}
	/// <summary>
	/// Matches a Seq of Step1 segment, On Error Resume Next, Step2 statements, then an optional
	/// GotoLab statement. GotoZero records whether that statement was present, and the remainder is
	/// bound to Step3.
	/// </summary>
	[System.Serializable]
	public class AlternativeMatcher:SchMatcherFunc
	{
		private Environment env = null;
		public AlternativeMatcher(Environment e)
		{
			env = e;
		}
		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.SeqSymbol);
			if (exp != null) 
			{
				return MatchAlternativeRest(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeLoop(exp,exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable res = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Step1Symbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = MatchAlternativeTail(exp,cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 12, exp,iseg,iframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchAlternativeTail(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchAlternativeNamed(exp.car,cframe, env, globals)).flatmap(new GenericInternalFunction(this, 11, exp.cdr,env,globals));
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeBody(exp,exp,cframe, env, globals);
		}
		/// <summary>
		/// Step2 takes statements while each is not a Try, Exit Function, Exit Sub or "On Error
		/// GoTo 0". CheckAlternativeHead inverts the match result.
		/// </summary>
		public Flowable MatchAlternativeBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame iframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Step2Symbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = CheckAlternativeHead(exp.car,iframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						iframe = (Frame)res.getHead();
					} 
					else
					{
						return res.flatmap(new GenericInternalFunction(this, 10, exp,iseg,env,globals));
					}
				} 
				else
				{
					return MatchAlternativeEnd(exp,cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchAlternativeEnd(exp,cframe, env, globals);
		}
		public Flowable CheckAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((CheckAlternativeSegment(exp,cframe, env, globals)) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		public Flowable MatchAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeCombined(exp,cframe, env, globals);
		}
		/// <summary>
		/// With GotoLab present, GotoZero is TRUE (label 9), interleaved with the branch where it
		/// is absent (FALSE) and the whole tail goes to Step3. An empty tail gives only the FALSE
		/// branch.
		/// </summary>
		public Flowable MatchAlternativeCombined(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			bool test71 = Compound.nil == exp;
			if (test71) 
			{
				return MatchAlternativeFallback(new Compound(Globals.FALSE,exp),cframe, env, globals);
			} 
			else
			{
				res = MatchAlternativeFirst(exp.car,cframe, env, globals);
				test71 = res != KStream.theEmptyStream;
				if (test71)
				{
					return (res).flatmap(new GenericInternalFunction(this, 9, exp,env,globals)).interleave((Forzable)MatchAlternativeFallback(new Compound(Globals.FALSE,exp),cframe, env, globals));
				} 
				else
				{
					return MatchAlternativeFallback(new Compound(Globals.FALSE,exp),cframe, env, globals);
				}
			}
		}
		public Flowable MatchAlternativeFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativeFrame(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeFallback(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.GotoZeroSymbol,exp.car));
				exp = exp.cdr;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
			return BindAlternativeRest(exp,exp,cframe, env, globals);
		}
		public Flowable BindAlternativeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.Step3Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// The statement bound to GotoLab must also be a Try, Exit Sub, Exit Function or On Error
		/// GoTo with one argument (label 8 chain).
		/// </summary>
		public Flowable BindAlternativeFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			cframe = cframe.addBinding(new Binding(RuleSymbols.GotoLabSymbol,exp));
			res = cframe;
			return (res).flatmap(new GenericInternalFunction(this, 8, exp,env,globals));
		}
		public Flowable MatchAlternativeWrap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeInner(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeInner(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable res = null;
			res = MatchAlternativeGroup(exp,cframe, env, globals);
			return res.interleave(new GenericPromise(this, 7, exp,iframe,env,globals));
		}
		public Flowable MatchAlternativeDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeSingle(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeMarker(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeSelect(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeBinding(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ExitFunctionSymbol);
			if (exp != null) 
			{
				return EndAlternativeSingle(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ExitSubSymbol);
			if (exp != null) 
			{
				return EndAlternativeMarker(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAlternativeMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorGotoSymbol);
			if (exp != null) 
			{
				return BindAlternativeSingle(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.LabSymbol,exp.car));
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.TrySymbol);
			if (exp != null) 
			{
				return MatchAlternativeGroupArgs(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeGroupArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternativeGroup(exp,exp,cframe, env, globals);
		}
		public Flowable BindAlternativeGroup(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol,new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable CheckAlternativeSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			res = MatchAlternativeList(exp,cframe, env, globals);
			return res.interleave(new GenericPromise(this, 4, exp,cframe,env,globals));
		}
		public Flowable MatchAlternativeSchema(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.ConstantMatcher(env),null),exp,cframe,env,globals)).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new MatchClosure.ConstantMatcher(env),null),exp,env));
		}
		public Flowable MatchAlternativeSchemaAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeEmpty(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeSchemaBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeOptional(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeSchemaTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeOptionalArgs(exp,cframe, env, globals);
		}
		public Flowable MatchAlternativeEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ExitFunctionSymbol);
			if (exp != null) 
			{
				return EndAlternativeEmpty(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAlternativeEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ExitSubSymbol);
			if (exp != null) 
			{
				return EndAlternativeOptional(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAlternativeOptional(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeOptionalArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorGotoSymbol);
			if (exp != null) 
			{
				return MatchAlternativeLiteral(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((((exp == Compound.nil) || (exp.cdr != Compound.nil)) || (!exp.car.equalp(RuleStrings.ZeroString)))))
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.TrySymbol);
			if (exp != null) 
			{
				return MatchAlternativeCount(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// If TrueSymbol is already bound, the Try arguments must equal that earlier segment
		/// element by element. Otherwise any argument list is bound.
		/// </summary>
		public Flowable MatchAlternativeCount(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test76 = cframe.getValue(RuleSymbols.TrueSymbol) != null;
			if (test76) 
			{
				return MatchBoundSegment(exp,cframe, env, globals);
			} 
			else
			{
				return MatchAlternativeBounded(exp,exp,cframe, env, globals);
			}
		}
		public Flowable MatchAlternativeBounded(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable res = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.TrueSymbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = CheckBoundEnd(exp,cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 0, exp,iseg,iframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return CheckBoundEnd(exp,cframe, env, globals);
		}
		/// <summary>
		/// Compares against the bound segment from start up to its end and then requires exp to be
		/// exhausted as well.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound istart = null;
			Compound cur = null;
			Sexp aux = cframe.getBinding(RuleSymbols.TrueSymbol).firstValue();
			if (!(aux is SegmentAtom))
			{
				// Reached when TrueSymbol was bound to something other than a segment.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			} 
			SegmentAtom sa = (SegmentAtom) aux;
			istart = sa.getEnd();
			cur = sa.getStart();
			while (cur != istart)
			{
				if (((exp != Compound.nil) && exp.car.equalp(cur.car)))
				{
					cur = cur.cdr;
					exp = exp.cdr;
				} 
				else
				{
					return KStream.theEmptyStream;
				}
			}
			return EndBoundSegment(exp,cframe, env, globals);
		}
		public Flowable EndBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckBoundEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternativeNamed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorResumeNextSymbol);
			if (exp != null) 
			{
				return EndAlternativeNamed(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndAlternativeNamed(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Labels 7 to 1 chain alternatives through interleave: On Error GoTo with a label, Exit
		/// Sub, Exit Function; and for exclusion checks On Error GoTo 0, Exit Sub, Exit Function,
		/// then a nested schema.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch(label)
			{
				case 12: res = MatchAlternativeLoop(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2], (Environment) state[3],(Globals) state[4]); break;
				case 11: res = MatchAlternativeStart((Compound) state[0],(Frame) arg,(Environment) state[1], (Globals) state[2]); break;
				case 10: res = MatchAlternativeBody((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2], (Globals) state[3]); break;
				case 9: res = MatchAlternativeFallback(new Compound(Globals.TRUE,((Compound) state[0]).cdr),(Frame) arg,(Environment) state[1], (Globals) state[2]); break;
				case 8: res = MatchAlternativeWrap((Sexp) state[0],(Frame) arg,(Environment) state[1], (Globals) state[2]); break;
				case 7: res = MatchAlternativeSelect((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6,(Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3])); break;
				case 6: res = MatchAlternativeCheck((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 5,(Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3])); break;
				case 5: res = MatchAlternativeDelegate((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]); break;
				case 4: res = MatchAlternativeSchemaTail((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3,(Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3])); break;
				case 3: res = MatchAlternativeSchemaBody((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2,(Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3])); break;
				case 2: res = MatchAlternativeSchemaAlt((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1,(Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3])); break;
				case 1: res = MatchAlternativeSchema((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]); break;
				case 0: res = MatchAlternativeBounded(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
			}
			return res;
		}
		public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchAlternative(exp,cframe,env,globals);
		}
	}
	/// <summary>
	/// Like SegmentMatcher's outer layer, but the statement after Sub1 is matched through
	/// AlternativeMatcher as a schema. The first element after Sub1 that matches ends the Sub1
	/// segment, and the rest becomes Sub2.
	/// </summary>
	[System.Serializable]
	public class RepeatMatcher:SchMatcherFunc
	{
		private Environment env = null;
		public RepeatMatcher(Environment e)
		{
			env = e;
		}
		public Flowable MatchRepeat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbSubDeclSymbol);
			if (exp != null) 
			{
				return MatchRepeatRest(((Compound)exp).cdr, cframe, env,globals);
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRepeatRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRepeatLoop(exp,exp,cframe, env, globals);
		}
		public Flowable MatchRepeatLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable res = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Sub1Symbol,segment));
			while (exp != Compound.nil)
			{
				if ((res = MatchRepeatTail(exp,cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 1, exp,iseg,iframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchRepeatTail(exp,cframe, env, globals);
		}
		public Flowable MatchRepeatTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each schema solution continues through label 0, which binds the remaining
				// elements to Sub2.
				return (new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.AlternativeMatcher(env),null),exp.car,cframe,env,globals)).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new MatchClosure.AlternativeMatcher(env),null),exp.car,env)).flatmap(new GenericInternalFunction(this, 0, exp.cdr,env,globals));
			} 
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRepeatStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRepeatEmpty(exp,exp,cframe, env, globals);
		}
		public Flowable BindRepeatEmpty(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.Sub2Symbol,new SegmentAtom(exp,Compound.nil)));
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null; 
			switch(label)
			{
				case 1: res = MatchRepeatLoop(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
				case 0: res = MatchRepeatStart((Compound) state[0],(Frame) arg,(Environment) state[1], (Globals) state[2]); break;
			}
			return res;
		}
		public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchRepeat(exp,cframe,env,globals);
		}
	}
	}
}
