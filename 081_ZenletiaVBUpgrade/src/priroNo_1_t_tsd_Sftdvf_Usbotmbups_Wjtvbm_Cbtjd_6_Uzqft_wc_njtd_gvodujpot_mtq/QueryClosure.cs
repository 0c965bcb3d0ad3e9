/*
 * A family of closures told apart by closureid. apply() binds the call arguments into a new frame
 * using the matching Bind or Match helper, adjoins that frame to the captured environment, and
 * runs the body chosen by the id. The closures hand off to one another: id 4 with no arguments
 * returns id 5, id 0 returns id 1, and id 2 walks a method's argument descriptors through
 * IterSegment with an id 3 closure. Bodies read and write interpreter variables through
 * lookupVariable, defineVariable and setVariable, and build target-language expressions by
 * applying operators such as ColonDot, ColonId and ColonEquals. Pattern helpers return a Frame on
 * success and KStream.theEmptyStream on failure, and multi-step matches resume through call()
 * labels.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	[Serializable]
	public partial class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which body apply() runs; ids 0 to 5 have cases. Set by the constructor and kept
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// env is handed to the base ClosureAtom; apply() and call label 3 later read it back as
		/// env.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			
			closureid = cid;
		}
	
		/// <summary>
		/// Body of closure 4: returns a fresh closure 5 over the given environment.
		/// </summary>
		public Flowable CreateQueryClosure(Environment env, Globals globals)
		{
			return new QueryClosure(5, env , globals) ;
		}
		/// <summary>
		/// Argument binder for closure 5. Exactly one argument is accepted and bound to Expression
		/// in a new frame; zero or several arguments give the empty stream.
		/// </summary>
		public Flowable BindQueryExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Expression, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateQueryHead(Environment env, Globals globals)
		{
			return this.EvaluateQuery(env, globals);
		}
		/// <summary>
		/// Rewrites the expression held in Expression. A two-argument AmpDot form binds X to its
		/// first argument and yields ColonDot over ToRes(X) and ColonId of RtfName. Otherwise an
		/// AmpAssign form is tried, and if neither matches the result is Compound.nil. Only the
		/// head frame of a successful match is adjoined.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			Sexp t_exp1 = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable funcCurrentFrame4 = null;
			Frame funcCurrentFrame0 = (Frame)PairFrame.nil;
			if (!((funcCurrentFrame4 = MatchQueryTerm(t_exp1,funcCurrentFrame0, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)funcCurrentFrame4.getHead());
				// The ?? operator builds the one-element Compound around RtfName once, stores it
				// in UpgradeConstants.CompoundSlot25, and reuses it on later calls;
				// ApplyQueryResults reads the same slot.
				return env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.ToRes).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(UpgradeConstants.CompoundSlot25 ?? (UpgradeConstants.CompoundSlot25 = new Compound(UpgradeConstants.RtfName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				funcCurrentFrame0 = (Frame)PairFrame.nil;
				// Accepts (AmpAssign (AmpDot x _) z), which binds X to x and Z to z before the
				// assignment is rewritten.
				if (!((funcCurrentFrame4 = ProcessAssertion(t_exp1,funcCurrentFrame0, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)funcCurrentFrame4.getHead());
					return ApplyQueryResults(env, globals);
				}
				else
				{
					funcCurrentFrame0 = (Frame)PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		/// <summary>
		/// Handles the assignment case. It first defines StrResource as a ColonFuncall of
		/// ColonDot(ColonId ResourcesName, ColonId GetStringName) on StringAppend of
		/// ResolveRuleTarget's name and TextRtfSuffix. The returned ColonEquals assigns to
		/// ColonDot(ToRes(X), ColonId RtfName). In design mode the value is StrResource; otherwise
		/// it is ForceType of an AmpString() call applied to Z.
		/// </summary>
		public Flowable ApplyQueryResults(Environment env, Globals globals)
		{
			((Sexp)(env).defineVariable(SymbolAtoms.StrResource, env.lookupVariable(SymbolAtoms.ColonFuncall).apply(env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.ColonId).apply(UpgradeConstants.CompoundSlot24 ?? (UpgradeConstants.CompoundSlot24 = new Compound(UpgradeConstants.ResourcesName,Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(UpgradeConstants.CompoundSlot23 ?? (UpgradeConstants.CompoundSlot23 = new Compound(UpgradeConstants.GetStringName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StringAppend).apply(ResolveRuleTarget(env, globals).crossCons(UpgradeConstants.TextRtfSuffix.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Any head other than Globals.FALSE counts as design mode.
			if((env.lookupVariable(SymbolAtoms.IsDesignMode).getHead() != Globals.FALSE ) ){
			return env.lookupVariable(SymbolAtoms.ColonEquals).apply(env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.ToRes).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(UpgradeConstants.CompoundSlot25 ?? (UpgradeConstants.CompoundSlot25 = new Compound(UpgradeConstants.RtfName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StrResource).crossCons(Compound.nil)), null, globals);
			}
			else
			{
			return env.lookupVariable(SymbolAtoms.ColonEquals).apply(env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.ToRes).apply(env.lookupVariable(SymbolAtoms.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(UpgradeConstants.CompoundSlot25 ?? (UpgradeConstants.CompoundSlot25 = new Compound(UpgradeConstants.RtfName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Z).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Extracts a name from X. (AmpId foo) gives foo through MatchBodyPattern. (AmpDot a (AmpId
		/// foo)) binds Left to a and gives foo through MatchRuleSource. Any other shape gives
		/// UpgradeConstants.EmptyString. The plain AmpId form is checked first.
		/// </summary>
		public Flowable ResolveRuleTarget(Environment env, Globals globals)
		{
			Sexp t_exp1 = env.lookupVariable(SymbolAtoms.X).getHead();
			Flowable funcCurrentFrame6 = null;
			Frame funcCurrentFrame1 = (Frame)PairFrame.nil;
			if (!((funcCurrentFrame6 = MatchBodyPattern(t_exp1, funcCurrentFrame1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)funcCurrentFrame6.getHead());
				return env.lookupVariable(SymbolAtoms.Name);
			}
			else
			{
				funcCurrentFrame1 = (Frame)PairFrame.nil;
				if (!((funcCurrentFrame6 = MatchRuleSource(t_exp1,funcCurrentFrame1, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)funcCurrentFrame6.getHead());
					return env.lookupVariable(SymbolAtoms.Name);
				}
				else
				{
					funcCurrentFrame1 = (Frame)PairFrame.nil;
					return UpgradeConstants.EmptyString;
				}
			}
		}
		public Flowable MatchRuleSource(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null)
			{
				return MatchTwoTerms(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to Left and requires exactly one more, which must be an AmpId
		/// form.
		/// </summary>
		public Flowable MatchTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Left, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchInnerTerm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
			{
				return MatchFinalTerm(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the AmpId's single argument to Name; zero or several arguments fail.
		/// </summary>
		public Flowable MatchFinalTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBodyPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
			{
				return MatchBodyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single AmpId argument to Name.
		/// </summary>
		public Flowable MatchBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpAssign)) != null)
			{
				return ProcessAssertionList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first AmpAssign argument. For each resulting frame, call label 6 sends the
		/// remaining arguments to DelayAssertions.
		/// </summary>
		public Flowable ProcessAssertionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchAssertionTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument after the assignment target and binds it to Z.
		/// </summary>
		public Flowable DelayAssertions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Z, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAssertionTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null)
			{
				return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. The first is bound to X, and the second is accepted
		/// without being bound.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == (2))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchQueryTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpDot)) != null)
			{
				return BindQueryPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments and binds the first to X; the second is not bound.
		/// </summary>
		public Flowable BindQueryPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == (2))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closure 2: exactly three arguments, bound in order to Class, Method
		/// and TheParametros.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame)PairFrame.nil;
			if (exp.Length() == (3))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Class, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Method, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TheParametros, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 2. Parametros starts as the given parameter list, and TheRes starts as
		/// the result of calling Segment with no arguments. During ExecuteAssertQuery, each closure
		/// 3 call adds to TheRes and consumes Parametros. The collected TheRes is then returned
		/// through SegmentReverse. Both variables must be defined first, because UpdateStoreBinding
		/// and UpdateRetractStore set them.
		/// </summary>
		public Flowable ExecuteRuleBody(Environment env, Globals globals)
		{
			((Sexp)(env).defineVariable(SymbolAtoms.Parametros, env.lookupVariable(SymbolAtoms.TheParametros))).forceAllSolutions();
			((Sexp)(env).defineVariable(SymbolAtoms.TheRes, env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// The walk is forced here, before the next line reads TheRes.
			ExecuteAssertQuery(env, globals).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.SegmentReverse).apply(env.lookupVariable(SymbolAtoms.TheRes).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Looks up Class in LibraryTypes with GetHash and expects a segment whose first item is
		/// (Epair str hash). Str and Hash are bound, the remaining items are bound to Rest, and
		/// ExecuteAssertBody continues. A non-segment, an empty segment or a different first item
		/// gives Compound.nil.
		/// </summary>
		public Flowable ExecuteAssertQuery(Environment env, Globals globals)
		{
			Sexp t_exp1 = env.lookupVariable(SymbolAtoms.GetHash).apply(env.lookupVariable(SymbolAtoms.Class).crossCons(env.lookupVariable(SymbolAtoms.LibraryTypes).crossCons(Compound.nil)), null, globals).getHead();
			Flowable funcCurrentFrame6 = null;
			Frame funcCurrentFrame0 = (Frame)PairFrame.nil;
			if (!((funcCurrentFrame6 = MatchSegmentTerm(t_exp1,funcCurrentFrame0, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)funcCurrentFrame6.getHead());
				return ExecuteAssertBody(env, globals);
			}
			else
			{
				funcCurrentFrame0 = (Frame)PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Fetches Method from the table bound to Hash and expects an AmpFunType pair, binding Type
		/// and Args. A closure 3 over this extended environment is then passed with Args to
		/// IterSegment; if the pair does not match, the result is Compound.nil.
		/// </summary>
		public Flowable ExecuteAssertBody(Environment env, Globals globals)
		{
			Sexp t_exp1 = MUtils.the_sexecuting(SymbolAtoms.Get, env.lookupVariable(SymbolAtoms.Hash)).apply(env.lookupVariable(SymbolAtoms.Method).crossCons(Compound.nil), null, globals).getHead();
			Flowable funcCurrentFrame4 = null;
			Frame funcCurrentFrame0 = (Frame)PairFrame.nil;
			if (!((funcCurrentFrame4 = MatchTermFrame(t_exp1,funcCurrentFrame0, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)funcCurrentFrame4.getHead());
				return env.lookupVariable(SymbolAtoms.IterSegment).apply(new QueryClosure(3, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Args).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				funcCurrentFrame0 = (Frame)PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Argument binder for closure 3: exactly one argument, bound to X.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RunRetractRule(Environment env, Globals globals)
		{
			return this.ResolveRetractTarget(env, globals);
		}
		/// <summary>
		/// Body of closure 3, run for one argument descriptor X. (AmpArg mod (AmpUint32) name) is
		/// checked first and converts the current parameter with ConvertToUInt32Name. Any other
		/// three-argument AmpArg form takes the parameter as it is. A descriptor with an AmpUint32
		/// type also has three arguments, so the order of the two checks gives the conversion
		/// priority. Descriptors of other shapes return Compound.nil and leave Parametros
		/// unchanged.
		/// </summary>
		public Flowable ResolveRetractTarget(Environment env, Globals globals)
		{
			Sexp t_exp1 = env.lookupVariable(SymbolAtoms.X).getHead();
			Flowable funcCurrentFrame6 = null;
			Frame funcCurrentFrame0 = (Frame)PairFrame.nil;
			if (!((funcCurrentFrame6 = MatchRetractHead(t_exp1,funcCurrentFrame0, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)funcCurrentFrame6.getHead());
				return UpdateStoreBinding(env, globals);
			}
			else
			{
				funcCurrentFrame0 = (Frame)PairFrame.nil;
				if (!((funcCurrentFrame6 = MatchRetractTerm(t_exp1,funcCurrentFrame0, env, globals)) == KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)funcCurrentFrame6.getHead());
					return UpdateRetractStore(env, globals);
				}
				else
				{
					funcCurrentFrame0 = (Frame)PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		/// <summary>
		/// Adds ToRes of the first remaining parameter to TheRes with ConsSegmentUnique, then drops
		/// that parameter from Parametros, so each matched descriptor consumes exactly one
		/// parameter. SegmentFirst has to read Parametros before SegmentRest advances it.
		/// </summary>
		public Flowable UpdateRetractStore(Environment env, Globals globals)
		{
			(env).setVariable(SymbolAtoms.TheRes, env.lookupVariable(SymbolAtoms.ConsSegmentUnique).apply(env.lookupVariable(SymbolAtoms.ToRes).apply((env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.Parametros).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.TheRes).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return (env).setVariable(SymbolAtoms.Parametros, env.lookupVariable(SymbolAtoms.SegmentRest).apply(env.lookupVariable(SymbolAtoms.Parametros).crossCons(Compound.nil), null, globals));
		}
		public Flowable MatchRetractTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpArg)) != null)
			{
				return BindRetractArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly three arguments, bound in order to Mod, Typo and Name.
		/// </summary>
		public Flowable BindRetractArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == (3))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Mod, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Typo, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same steps as UpdateRetractStore, except the stored value is a ColonFuncall of ColonId
		/// ConvertToUInt32Name on ToRes of the parameter.
		/// </summary>
		public Flowable UpdateStoreBinding(Environment env, Globals globals)
		{
			(env).setVariable(SymbolAtoms.TheRes, env.lookupVariable(SymbolAtoms.ConsSegmentUnique).apply(env.lookupVariable(SymbolAtoms.ColonFuncall).apply(env.lookupVariable(SymbolAtoms.ColonId).apply(UpgradeConstants.CompoundSlot26 ?? (UpgradeConstants.CompoundSlot26 = new Compound(UpgradeConstants.ConvertToUInt32Name,Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ToRes).apply((env.lookupVariable(SymbolAtoms.SegmentFirst).apply(env.lookupVariable(SymbolAtoms.Parametros).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.TheRes).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return (env).setVariable(SymbolAtoms.Parametros, env.lookupVariable(SymbolAtoms.SegmentRest).apply(env.lookupVariable(SymbolAtoms.Parametros).crossCons(Compound.nil), null, globals));
		}
		public Flowable MatchRetractHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpArg)) != null)
			{
				return MatchRetractBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Mod to the first argument and requires at least one more, which must be an
		/// AmpUint32 form. For each frame, call label 5 binds what follows, which must be exactly
		/// one element, to Name.
		/// </summary>
		public Flowable MatchRetractBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Mod, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchDelayedTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRetractTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Name, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDelayedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpUint32)) != null)
			{
				return CheckEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the AmpUint32 form has no arguments, and returns the frame unchanged.
		/// </summary>
		public Flowable CheckEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable MatchTermFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpFunType)) != null)
			{
				return BindTwoTerms(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound in order to Type and Args.
		/// </summary>
		public Flowable BindTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == (2))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Args, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is accepted; its segmentValue list is walked as the item list.
		/// </summary>
		public Flowable MatchSegmentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty segment fails. The first item is matched, then call label 4 binds the remaining
		/// items.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return MatchSegmentItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BuildSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a new SegmentAtom over the remaining items, which may be an empty list.
		/// </summary>
		public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
			{
				return BindSegmentPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound in order to Str and Hash.
		/// </summary>
		public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == (2))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Str, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Hash, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closure 0, which expects exactly two arguments. The first is bound
		/// to PropertyName and the second to NewFieldName, and the frame is kept only if StringQ
		/// accepts NewFieldName. Example: (p "f") passes when StringQ gives a non-FALSE value,
		/// while (p) or (p a b) fails before the check runs.
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertyName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ResolveMatchResult(BindMatchTerm(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the StringQ check in the environment extended with the candidate frame. An empty
		/// result fails. A singleton result keeps the frame unless it is Globals.FALSE. A result
		/// with several values is flatmapped through call label 2, which yields the frame for each
		/// non-FALSE value and the empty stream for FALSE.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (!(matchresult != KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			result = null;
			result = ContinueMatch(env.adjoin((Frame)matchresult), globals);
			if (!(result != KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 2, matchresult));
				}
			}
			return result;
		}
		public Flowable ContinueMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.NewFieldName).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindMatchTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the second argument to NewFieldName with no shape check; the StringQ guard
			// runs afterwards.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.NewFieldName, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Returns a closure 1, which keeps the environment holding PropertyName and NewFieldName.
		/// </summary>
		public Flowable CreateFirstClosure(Environment env, Globals globals)
		{
			return new QueryClosure(1, env, globals);
		}
		/// <summary>
		/// Argument binder for closure 1: exactly one argument, bound to Exp.
		/// </summary>
		public Flowable BindSingleRuleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame)PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 1. The condition result is stored in DefinedInActiveXSkeletonQ and then
		/// negated into ifFlow. A non-FALSE condition makes ifFlow FALSE, which selects
		/// LogWasNotUpgradedOnActiveX(PropertyName, NewFieldName) applied to Exp. A FALSE condition
		/// selects StandardFieldOptions(NewFieldName) applied to Exp. Only the head of the chosen
		/// result is returned.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			((Sexp)(env).defineVariable(SymbolAtoms.DefinedInActiveXSkeletonQ, EvaluateCondition(env, globals))).forceAllSolutions();
			Flowable ifFlow;
			if((env.lookupVariable(SymbolAtoms.DefinedInActiveXSkeletonQ).getHead() != Globals.FALSE ) ){
			Flowable t = Globals.FALSE;
			ifFlow = t;}
			else  ifFlow = Globals.TRUE;
			return (Flowable)((ifFlow.getHead() == Globals.FALSE) ? env.lookupVariable(SymbolAtoms.LogWasNotUpgradedOnActiveX).apply(env.lookupVariable(SymbolAtoms.PropertyName).crossCons(env.lookupVariable(SymbolAtoms.NewFieldName).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolAtoms.StandardFieldOptions).apply(env.lookupVariable(SymbolAtoms.NewFieldName).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil), null, globals)).getHead();
		}
		/// <summary>
		/// Matches Exp against the three matcher alternatives. From the first frame found, it
		/// applies BelongActiveXSkeletonQ to AmpId applied to Obj, together with Pmev. All three
		/// matchers bind Obj and Pmev, so these lookups work whichever pattern matched. No match
		/// gives Globals.FALSE.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			Sexp t_exp1 = env.lookupVariable(SymbolAtoms.Exp).getHead();
			Flowable funcCurrentFrame4 = null;
			Frame funcCurrentFrame0 = (Frame)PairFrame.nil;
			if (!((funcCurrentFrame4 = MatchRuleArguments(t_exp1,funcCurrentFrame0, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)funcCurrentFrame4.getHead());
				return env.lookupVariable(SymbolAtoms.BelongActiveXSkeletonQ).apply(env.lookupVariable(SymbolAtoms.AmpId).apply(env.lookupVariable(SymbolAtoms.Obj).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Pmev).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				funcCurrentFrame0 = (Frame)PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Tries GoalMatcher first, then RuleMatcher through promise label 1, then FormMatcher
		/// through label 0, interleaving their result streams. Each promise stores exp, the
		/// incoming frame, env and globals in the order call() unpacks them, so every alternative
		/// starts from the same frame.
		/// </summary>
		public Flowable MatchRuleArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeInitial = cframe;
			Flowable funcCurrentFrame4 = null;
			funcCurrentFrame4 = new MatchSchArgs().apply(new SchMatcherFuncList(new GoalMatcher(env),null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Exp, new SchMatcherFuncList(new GoalMatcher(env), null), exp, env));
			return funcCurrentFrame4.interleave(new GenericPromise(this, 1, exp, cframeInitial, env, globals));
		}
		public Flowable MatchRuleWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return new MatchSchArgs().apply(new SchMatcherFuncList(new FormMatcher(env),null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Exp, new SchMatcherFuncList(new FormMatcher(env), null), exp, env));
		}
		public Flowable MatchRuleTerms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleMatcher(env),null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Exp, new SchMatcherFuncList(new RuleMatcher(env), null), exp, env));
		}
		/// <summary>
		/// Continuation dispatcher for this closure's flatmap and promise steps; the state layout
		/// of each label follows the arguments given at its creation site. Label 3 reads only
		/// globals, from state[0]. It adjoins the frame's head to the captured env, stores the
		/// result in the static InternalFunction.addjoinresult, and returns a closure 1 over it.
		/// </summary>
		public override Flowable call (int label, Object[] state,Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				case 6:
					result = DelayAssertions((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = BindRetractTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = BuildSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = CreateFirstClosure(InternalFunction.addjoinresult , (Globals)state[0]);
					break;
				case 2:
					// Label 2 is the StringQ filter from ResolveMatchResult, and state[0] holds
					// the candidate frame.
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					result = MatchRuleTerms((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
				case 0:
					result = MatchRuleWithFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		
		/// <summary>
		/// Binds args for the closure chosen by closureid and runs its body in the extended
		/// environment. exp is the caller's operator. When closure 0 is called as CallXOperator,
		/// closure 1 is built by flatmapping label 3 over the frame stream instead of directly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable cframe=null;
			switch(closureid)
			{
				case 5:
					cframe=BindQueryExpression(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						res = EvaluateQueryHead(env.adjoin((Frame)cframe.getHead()), globals);

					}
					break;
				case 3:
					cframe=BindSingleArgument(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						res = RunRetractRule(env.adjoin((Frame)cframe.getHead()), globals);

					}
					break;
				case 1:
					cframe=BindSingleRuleArg(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						res = EvaluateConditional(env.adjoin((Frame)cframe.getHead()), globals);

					}
					break;
				case 4:
					{
						// Closure 4 takes no arguments; any argument makes the call fail.
						if (args == Compound.nil)
						{
							cframe = PairFrame.nil;
							res = CreateQueryClosure(env.adjoin((Frame)cframe.getHead()), globals);
						}
						else
						{
							cframe=KStream.theEmptyStream;
						}
						break;
					}
				case 2:
					cframe=BindThreeArguments(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						res = ExecuteRuleBody(env.adjoin((Frame)cframe.getHead()), globals);

					}
					break;
				case 0:
					cframe=MatchSingleTerm(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.CallXOperator)
						{
							res = CreateFirstClosure(env.adjoin((Frame)cframe.getHead()), globals);

						}
						else
						{
							res = cframe.flatmap(new GenericInternalFunction(this, 3, globals));
						}
					}
					break;
			}
			// Failure path for arguments that do not fit. Under CallXOperator the call yields the
			// empty stream. Otherwise a symbol exp is returned as the value, and any other exp
			// throws OutOfTheLanguageException.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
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
		/// Returns a closure of the same kind bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid,env,null);
		}
	}
}
