/*
 * Implements two matching pieces for a rule runtime: a closure whose numeric id picks one of four
 * argument patterns and bodies, and a property that succeeds when an expression equals any of four
 * constants. QueryClosure.apply matches its argument list into a frame with one of the Smatch
 * helpers, adjoins that frame to the captured environment and runs the paired Microcall body. A
 * failed match yields the empty stream, the expression itself, or an exception. Both classes reach
 * deferred steps through call(label, state, arg), so each state array built at a promise or
 * flatmap site must match the casts in call.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;



	[Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; only 0 through 3 are handled, and getcopy carries the value
		/// over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; env goes to the base class and becomes the this.env every branch
		/// adjoins frames onto.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable kResult = null;
			
			Flowable vArgsPair=null;
			bool vCondition=false;
			// Each matcher returns either a Frame or the singleton theEmptyStream, so success is
			// tested by reference identity against that singleton.
			switch (this.closureid)
			{
				case 2 : 
					vArgsPair = BindSingleElement(args, this.env, globals);
					// On success only the head frame is adjoined, so a matcher that produced
					// several frames would have the rest ignored here.
					vCondition = (object) vArgsPair == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (! vCondition)
					{
						kResult = ApplyCollectedResult(this.env.adjoin((Frame) vArgsPair.getHead()), globals);
					}
					break;
				case 0 : 
					vArgsPair = BindHeadElement(args, this.env, globals);
					vCondition = (object) vArgsPair == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (! vCondition)
					{
						kResult = DefineOptimizedResult(this.env.adjoin((Frame) vArgsPair.getHead()), globals);
					}
					break;
				case 3 : 
					vArgsPair = BuildPairFrame(args, this.env, globals);
					vCondition = (object) vArgsPair == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (! vCondition)
					{
						kResult = LookupBoundValue(this.env.adjoin((Frame) vArgsPair.getHead()), globals);
					}
					break;
				case 1 : 
					vArgsPair = EvaluateSingleArgument(args, this.env, globals);
					vCondition = (object) vArgsPair == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (! vCondition)
					{
						// With CallXOperatorSymbol every frame from the matcher is mapped through
						// call label 1; otherwise only the first frame reaches DefineMapResult.
						vCondition = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
						if (! vCondition)
						{
							kResult = DefineMapResult(this.env.adjoin((Frame) vArgsPair.getHead()), globals);
						}
						else
						{
							kResult = vArgsPair.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals}));
						}
					}
					break;
				
			}
			
			// Runs after every case: a failed match returns the empty stream under
			// CallXOperatorSymbol, returns a symbol expression unchanged, and rejects anything
			// else.
			vCondition = ((object) vArgsPair == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (vCondition)
			{
				vCondition = ((object) exp == (object) RuleSymbols.CallXOperatorSymbol);
				if (vCondition)
				{
					kResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					vCondition = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (vCondition)
					{
						kResult = (Flowable) exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return kResult;
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy is rebound to the given environment; passing null globals loses nothing
			// because the constructor ignores that argument.
			return new QueryClosure(this.closureid, env, null);
		}
		public override Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				case 1:
					// The adjoined environment goes through a static field on InternalFunction
					// before being read back, so this value is shared by every caller.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = DefineMapResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 0:
					// state must be {exp, env, globals} in that order, as built in
					// FlatMapAndApply.
					result = AddFrameBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			return result;
		}

		#region Microcalls
		/// <summary>
		/// Defines NewRest by applying MapSegment to a new id 2 closure and the Rest binding, then
		/// defines Result as Eval of Functor in the optimized environment applied to NewRest.
		/// forceAllSolutions on each step makes NewRest fully bound before the second step looks it
		/// up.
		/// </summary>
		public Flowable DefineMapResult (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.NewRestSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}
		public Flowable ApplyCollectedResult (Environment env, Globals globals)
		{
			// Applies EvalDepthFirst to a one-element list holding X, the value BindSingleElement
			// bound.
			return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Result is Eval applied to X and the optimized environment, forced and then read back
		/// from env.
		/// </summary>
		public Flowable DefineOptimizedResult (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ResultSymbol);
		}
		public Flowable LookupBoundValue (Environment env, Globals globals)
		{
			// For id 3 the result is just the second argument, bound as Method by BuildPairFrame.
			return env.lookupVariable(RuleSymbols.MethodSymbol);
		}
		#endregion
		#region Smatch
		public Flowable BuildPairFrame (Compound exp, Environment env, Globals globals)
		{
			Frame smatchVariable = PairFrame.nil;

			// Only a two-element list matches: (r m) binds RsRef to r and Method to m; any other
			// length yields the empty stream.
			if (exp.Length() == 2)
			{
				smatchVariable = smatchVariable.addBinding(new Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
				smatchVariable = smatchVariable.addBinding(new Binding(RuleSymbols.MethodSymbol, exp.car));
				exp = exp.cdr;
				return smatchVariable;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable BindHeadElement (Compound exp, Environment env, Globals globals)
		{
			Frame smatchVariable = PairFrame.nil;

			// Only a one-element list matches: (a) binds X to a, while () and (a b) fail.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				smatchVariable = smatchVariable.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				return smatchVariable;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same pattern as BindHeadElement; id 2 pairs it with a depth-first evaluation instead.
		/// </summary>
		public Flowable BindSingleElement (Compound exp, Environment env, Globals globals)
		{
			Frame smatchVariable = PairFrame.nil;

			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				smatchVariable = smatchVariable.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				return smatchVariable;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable EvaluateSingleArgument (Compound exp, Environment env, Globals globals)
		{
			Frame smatchVariable = PairFrame.nil;

			// The single element is itself matched further, so this returns whatever stream
			// FlatMapAndApply produces.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return FlatMapAndApply(exp.car, smatchVariable, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The remaining list is wrapped whole as a segment: for (f a b) after
			// BindFirstThenRest, Rest holds the segment (a b).
			return cframe.addBinding(new Binding(RuleSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable AddFrameBinding (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Records the whole matched expression so later bodies can reach it as
			// OriginalStructure.
			cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructureSymbol, exp));
			return cframe;
		}
		public Flowable CheckAndDispatchExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeCheckExpression means failure; any other result is cast to Compound,
			// so it must be one.
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindFirstThenRest((Compound) exp, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable BindFirstThenRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list cannot supply a functor and fails at once.
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable FlatMapAndApply (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable localDomain = null;

			localDomain = CheckAndDispatchExpression(exp, cframe, env, globals);
			// Each frame from the check is extended through call label 0 with the same exp, env
			// and globals.
			return localDomain.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp,env,globals}));
		}
		#endregion
	}

	[Serializable]
	public class ExpressionMatchProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Registers itself in the given environment under the same symbol it uses as its type, so
		/// that name resolves to this instance.
		/// </summary>
		public ExpressionMatchProperty(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.DataReaderDiscardedMemberSymbol;
			this.env.defineVariable(RuleSymbols.DataReaderDiscardedMemberSymbol, this);	
		}
		/// <summary>
		/// Matching starts from an empty frame, and a success returns that frame unchanged because
		/// none of the tests binds anything.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame  cFrame = PairFrame.nil;

			result = InterleaveFirstMatch(exp, cFrame, env, globals);
			return result;
		}

		public override Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				case 2:
					// Labels form a chain, 2 then 1 then 0, each test interleaved with a promise
					// for the next, so the four tests run lazily in a fixed order.
					result = MatchGuardKeyword((Sexp) state[0], (Frame)state[1], (Environment) state[2], (Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{(Sexp) state[0], (Frame)state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 1:
					result = MatchBodyKeyword((Sexp) state[0], (Frame)state[1], (Environment) state[2], (Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[]{(Sexp) state[0], (Frame)state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 0:
					result = MatchEndKeyword((Sexp) state[0], (Frame)state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
			}
			return result;
		}

		#region Microcalls
		public Flowable MatchGuardKeyword (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Structural comparison through equalp; a mismatch yields the empty stream and a match
			// yields the incoming frame.
			if (! exp.equalp(MigrationConstants.z1170003))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}
		public Flowable MatchBodyKeyword (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp(MigrationConstants.m169984))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}
		public Flowable MatchEndKeyword (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp(MigrationConstants.m170004))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}
		public Flowable MatchHeadKeyword (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp(MigrationConstants.z1169977))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}
		#endregion
		#region Smatch
		public Flowable InterleaveFirstMatch (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame localCFrame = cframe;
			Flowable localDomain = null;

			localDomain = MatchHeadKeyword(exp, cframe, env, globals);
			// Tests the first constant now and defers the other three through promise label 2; an
			// expression equal to several constants yields one frame per match.
			return localDomain.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new Object[]{exp, localCFrame,env,globals}));
		}
		#endregion
	}

}
