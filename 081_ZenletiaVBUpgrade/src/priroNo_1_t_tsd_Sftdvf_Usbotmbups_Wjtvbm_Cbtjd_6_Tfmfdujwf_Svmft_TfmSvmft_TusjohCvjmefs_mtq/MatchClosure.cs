/*
 * MatchClosure runs one of four rule bodies, chosen by closureid, over an argument list. Ids 3 and
 * 1 bind their arguments and return one of them. Id 2 binds a name and matches the second argument
 * through the nested PatternMatcher before building a nested application. Id 0 takes apart a
 * nested Concat form and rebuilds it. Each matching step returns a frame or
 * KStream.theEmptyStream, and steps are chained with flatmap over GenericInternalFunction
 * continuations that re-enter through call with a numeric label and a state array, so the labels
 * and state order at each construction site must agree with the switch in call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{
	/// <summary>
	/// Each instance evaluates its rule body in the env it inherits from ClosureAtom, not in an
	/// environment supplied at call time; getcopy is how the same rule is rebound to another
	/// environment.
	/// </summary>
	[System.Serializable]
	public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list. For (x) it returns a new frame binding
		/// CodeKeywordSymbol to x, and for () or (x y) it returns the empty stream, which apply
		/// treats as no match. The frame is returned as a Flowable, and apply recovers it through
		/// getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// PairFrame.nil is the starting frame; addBinding's result is reassigned because that
			// returned frame is what carries the binding onward.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeKeywordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				{
					return cframe;
				}
			}
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reads back the value that BindSingleArgument bound, so closureid 3 returns its single
		/// argument unchanged; it only resolves in an environment adjoined with that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.CodeKeywordSymbol);
		}

		/// <summary>
		/// Requires exactly two arguments. The first is bound to VarNameSymbol before matching
		/// because PatternMatcher.MatchEmptyPattern reads that binding from the frame it receives.
		/// The second is matched through the pattern matcher, and each resulting frame is passed on
		/// through SchMatcherInternalFunction keyed by SchSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// After the first argument is consumed, exactly one must remain: for (n v), exp is now
			// (v) and matching proceeds, while (n) or (n v w) gives the empty stream.
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Two separate PatternMatcher instances are built over the closure env, one for
				// the initial match and one for the continuation. BuildMatchResult later reads
				// SchSymbol from the resulting frames, and nothing else in this class binds it.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), null), exp.car, env));
			}
		}

		/// <summary>
		/// Reading inside out, the value of ConcatWithoutLeftmostSymbol is applied to (Value),
		/// SpecialMarkTagSymbol's value to (AppendName, VarName, that result), CaretTagSymbol's to
		/// (Sch, that result), and StringBuilderMarkAppendsSymbol's to (VarName, that result).
		/// VarName, Sch and Value must all be bound in env, and Value comes from
		/// PatternMatcher.BindPatternValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.StringBuilderMarkAppendsSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.CaretTagSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.SpecialMarkTagSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralConstants.AppendName)).crossCons(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.ConcatWithoutLeftmostSymbol).apply(env.lookupVariable(RuleSymbols.ValueKeywordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Uses Length instead of nil checks, so only a list of exactly two elements matches. For
		/// (a b), VarName is bound to a and CodeKeywordSymbol to b, and any other length gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CodeKeywordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				{
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Gives closureid 1 its result: the second argument, read as CodeKeywordSymbol from the
		/// frame that BindTwoArguments built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.CodeKeywordSymbol);
		}

		/// <summary>
		/// closureid 0 takes exactly one argument and starts from an empty frame. The argument must
		/// have the shape (Concat (Concat p...) r...), which the following methods check one level
		/// at a time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return CheckFunctorAndContinue(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not headed by ConcatTagSymbol.
		/// Otherwise the returned compound's cdr is the argument list of the outer Concat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ConcatTagSymbol)) != null)
			{
				return ProcessArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An outer Concat with no arguments fails. Otherwise its first argument must itself be a
		/// Concat form, which binds Params; the label 0 continuation then binds Rest on each
		/// resulting frame through call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The state array order must match the casts in call case 0: remaining list,
				// environment, globals.
				return CheckFunctorForSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Target of continuation label 0; binds the outer Concat's remaining arguments as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the whole remaining list in a SegmentAtom with a nil tail, so an empty remainder
		/// still matches and binds an empty segment. For (Concat (Concat a b) c d), Rest holds c d.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestKeywordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Applies the same functor test to the first inner argument; a first argument that is not
		/// a Concat form makes closureid 0 report no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorForSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ConcatTagSymbol)) != null)
			{
				return ProcessSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSecondSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ParamsKeywordSymbol to a segment of the inner Concat's arguments. For (Concat a b)
		/// it holds a b, and for (Concat) it holds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamsKeywordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// crossAppend splices a segment into the argument list instead of adding it as one
		/// element. With Params = a b and Rest = c d, the result is ConcatTag applied to
		/// (ConcatWithoutLeftmost applied to (ConcatTag applied to a b), c, d), using the values
		/// bound to those symbols in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTemplateExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.ConcatTagSymbol).apply(env.lookupVariable(RuleSymbols.ConcatWithoutLeftmostSymbol).apply(env.lookupVariable(RuleSymbols.ConcatTagSymbol).apply(env.lookupVariable(RuleSymbols.ParamsKeywordSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.RestKeywordSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Selects which rule body apply runs, from 0 to 3, and getcopy preserves it. Any other
		/// value matches no case, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only the id and the environment handed to the base
		/// constructor are kept.
		/// </summary>
		public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// args is the argument list, and exp is a tag rather than an argument: when matching
		/// fails, it decides the outcome.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable packedargs = null;
			switch(closureid)
			{
				
				case 3:
				{
					// closureid 3: a frame means the single argument is returned, and the empty
					// stream falls through to the failure handling below.
					if((packedargs = BindSingleArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = LookupFirstVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(packedargs.getHead())), globals);
					}
					
					// This failure handling is repeated in every case. If exp equals
					// CallXOperatorSymbol, the result is the empty stream; any other symbol atom
					// is returned as itself; a non-symbol exp throws OutOfTheLanguageException. It
					// is skipped when a frame was produced.
					if(packedargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp == RuleSymbols.CallXOperatorSymbol)
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							{
								result = exp;
							}
							else
							{
								throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
							}
						}
					}
					break;
				}
				
				case 2:
				{
					// closureid 2: on success with any exp other than CallXOperatorSymbol, only
					// the head frame of the match stream is used. With CallXOperatorSymbol, every
					// frame is mapped through call label 2, giving one result per match.
					if((packedargs = MatchTwoArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != RuleSymbols.CallXOperatorSymbol)
						{
							result = BuildMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(packedargs.getHead())), globals);
						}
						else
						{
							result = packedargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)2, new object[] {globals}));
						}
						
						}
					
					if(packedargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp == RuleSymbols.CallXOperatorSymbol)
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							{
								result = exp;
							}
							else
							{
								throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
							}
						}
					}
					break;
				}
				
				case 1:
				{
					// closureid 1: needs exactly two arguments and returns the second.
					if((packedargs = BindTwoArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = LookupSecondVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(packedargs.getHead())), globals);
					}
					
					if(packedargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp == RuleSymbols.CallXOperatorSymbol)
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							{
								result = exp;
							}
							else
							{
								throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
							}
						}
					}
					break;
				}
				
				case 0:
				{
					// closureid 0: as in case 2, an exp other than CallXOperatorSymbol builds one
					// template from the head frame. CallXOperatorSymbol maps every frame through
					// call label 1.
					if((packedargs = MatchFirstArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != RuleSymbols.CallXOperatorSymbol)
						{
							result = BuildTemplateExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(packedargs.getHead())), globals);
						}
						else
						{
							result = packedargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)1, new object[] {globals}));
						}
						
						}
					
					if(packedargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp == RuleSymbols.CallXOperatorSymbol)
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							{
								result = exp;
							}
							else
							{
								throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
							}
						}
					}
					break;
				}
				
			}
			
			
			return result;
		}

		/// <summary>
		/// The copy keeps closureid and takes the new environment; globals is passed as null, which
		/// the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Continuation entry used by GenericInternalFunction. The label selects the step, state
		/// carries the values captured when the continuation was created, and arg is the current
		/// frame. Labels 2 and 1 mirror the CallXOperatorSymbol branches of apply cases 2 and 0,
		/// and label 0 continues closureid 0's matching.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				
				case 2:
				{
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before it is used, so that field holds
					// whichever environment was most recently built here.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result = BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[(int)0]));
					break;
				}
				
				case 1:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result = BuildTemplateExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[(int)0]));
					break;
				}
				
				case 0:
				{
					// arg is the frame that already carries Params, and state is the array of
					// remaining list, env and globals set up in ProcessArgumentList.
					result = MatchFromExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[(int)0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[(int)1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[(int)2]));
					break;
				}
				
			}
			
			
			return result;
		}

		/// <summary>
		/// Matcher that MatchTwoArguments places in the SchMatcherFuncList. It accepts (Assign (Id
		/// n) v) only when n equals the VarName already in the frame and the value of
		/// IsConcatToAppendPatternSymbol, applied to (VarName, v), does not give FALSE. On success
		/// it yields the frame extended with Value bound to v.
		/// </summary>
		[System.Serializable]
		public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Environment captured at construction; the methods below take their environment from
			/// a parameter or from the continuation state instead.
			/// </summary>
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// A form that is not an Assign yields the empty stream; otherwise the Assign
				// form's arguments go to MatchPatternList.
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AssignTagSymbol)) != null)
				{
					return MatchPatternList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// An Assign with no arguments fails. The first argument is checked as an Id form
			/// against the frame, and continuation label 1, with state of remaining list, env and
			/// globals, then requires exactly one remaining argument.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchPatternFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)1, new object[] {exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Reached through call label 1. For a remainder (v), it binds Value to v and tests it;
			/// for () or (v w), it fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPatternElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return ApplyMatchResult(BindPatternValue(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Turns the predicate result into a frame or nothing. An empty result fails, and a
			/// singleton other than Globals.FALSE returns the frame unchanged. A multi-element
			/// stream goes through call label 0, which yields the frame once for each element that
			/// is not FALSE and drops FALSE ones.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable str;
				if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					str = null;
					// The predicate runs in env extended with the candidate frame, so VarName and
					// Value resolve to this match's bindings.
					str = BuildMatchCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)), globals);
					if(str == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						str = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if(!str.isSingletonStream())
						{
							str = str.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)0, new object[] {matchresult}));
						}
						else
						{
							if(str != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								str = matchresult;
							}
							else
							{
								str = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
					}
					return str;
				}
			}

			/// <summary>
			/// Applies the value of IsConcatToAppendPatternSymbol to the list (VarName, Value).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(RuleSymbols.IsConcatToAppendPatternSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.ValueKeywordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}

			/// <summary>
			/// Adds the binding to the frame, not to the environment; ApplyMatchResult adjoins that
			/// frame later.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ValueKeywordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
				return cframe;
			}

			/// <summary>
			/// Requires an Id form, whose arguments go to MatchEmptyPattern.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdTagSymbol)) != null)
				{
					return MatchEmptyPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Passes only for exactly one argument that is equalp to the first value of VarName in
			/// cframe, and then returns cframe unchanged. With VarName bound to x, (Id x) matches,
			/// while (Id y), (Id) and (Id x z) do not. Because the condition short-circuits,
			/// getBinding is reached only when there is exactly one argument.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp(exp.car))))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Continuation dispatch. Label 1 resumes after the Id check, with state of remaining
			/// list, env and globals and with arg as the frame; label 0 filters one predicate value
			/// against the frame held in state[0].
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
					
					case 1:
					{
						result = MatchFirstPatternElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[(int)0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[(int)1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[(int)2]));
						break;
					}
					
					case 0:
					{
						if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[(int)0]);
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
					
				}
				
				
				return result;
			}

			/// <summary>
			/// Entry point for the matcher framework; the top-level form must be an Assign.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchAssignPattern(exp, cframe, env, globals);
			}
		}
	}
}
