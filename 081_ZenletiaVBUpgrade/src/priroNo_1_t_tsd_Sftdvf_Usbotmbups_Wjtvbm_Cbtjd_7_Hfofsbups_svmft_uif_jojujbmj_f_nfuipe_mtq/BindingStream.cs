/*
 * Rewrites a single argument expression by one of four rules, chosen by closureid. Each rule
 * matches the argument against a pattern to build a Frame of bindings for X and Y, or gets
 * KStream.theEmptyStream when the match fails. It then evaluates a body that calls the
 * environment's Segment function. When exp is not SymbolCatalog.CallXOperator, apply runs the body
 * on the first frame only. With CallXOperator, it flatmaps every frame through
 * GenericInternalFunction objects that re-enter call with a label, and rule 0's NumberP guard uses
 * the same mechanism.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
	[Serializable]
	public class BindingStream : ClosureAtom
	{
		/// <summary>
		/// Rule selector: 0 to 3 have cases, and any other value leaves both locals in apply null,
		/// so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null.
		/// </summary>
		public BindingStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnStream = null;
			Flowable evalSequenceCall = null;
			switch(closureid)
			{
				case(3): 
					evalSequenceCall = EvalSingleArgument(args, env, globals);
					if (evalSequenceCall != KStream.theEmptyStream)
					{
						// Outside a CallXOperator call only the head frame is used, so a match
						// yielding several frames contributes just its first.
						if ((exp != SymbolCatalog.CallXOperator))
						{
							returnStream = BuildPairApplication((env.adjoin((Frame) evalSequenceCall.getHead()) as Environment), globals);
						}
						else
						{
							// Label 4 sends each frame back through call to BuildPairApplication,
							// carrying globals as state[0]; every case uses the label closureid +
							// 1.
							returnStream = evalSequenceCall.flatmap(new GenericInternalFunction(this, 4, globals));
						}
					}
					break;
				case(2): 
					evalSequenceCall = EvalSecondArgument(args, env, globals);
					if (evalSequenceCall != KStream.theEmptyStream)
					{
						if ((exp != SymbolCatalog.CallXOperator))
						{
							returnStream = ApplyCachedList((env.adjoin((Frame) evalSequenceCall.getHead()) as Environment), globals);
						}
						else
						{
							returnStream = evalSequenceCall.flatmap(new GenericInternalFunction(this, 3, globals));
						}
					}
					break;
				case(1): 
					evalSequenceCall = EvalThirdArgument(args, env, globals);
					if (evalSequenceCall != KStream.theEmptyStream)
					{
						if ((exp != SymbolCatalog.CallXOperator))
						{
							returnStream = ApplyToEmptyList((env.adjoin((Frame) evalSequenceCall.getHead()) as Environment), globals);
						}
						else
						{
							returnStream = evalSequenceCall.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				case(0): 
					evalSequenceCall = MatchAndAdjoin(args, env, globals);
					if (evalSequenceCall != KStream.theEmptyStream)
					{
						if ((exp != SymbolCatalog.CallXOperator))
						{
							returnStream = ApplyNestedList((env.adjoin((Frame) evalSequenceCall.getHead()) as Environment), globals);
						}
						else
						{
							returnStream = evalSequenceCall.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
			}
			// A failed match leaves the empty-stream sentinel. The fallback is the empty stream
			// for CallXOperator, exp itself when it is a symbol, and otherwise an exception.
			if (evalSequenceCall != KStream.theEmptyStream)
			{
				return returnStream;
			}
			else
			{
				if ((exp == SymbolCatalog.CallXOperator)) {return KStream.theEmptyStream;}
 else 
				{
					if ((exp is SymbolAtom)) {return exp;}
 else 
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule selector but binds the new environment.
			return new BindingStream(closureid, env, null);
		}
		/// <summary>
		/// Rule 3 pattern: args must hold exactly one element, so (f) goes on to the functor check
		/// while () or (f g) yields the empty stream.
		/// </summary>
		public Flowable EvalSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return BindFirstOperand(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The result of wfeFunctorCheckExpression is tested against null. On success exp is a
			// Compound whose cdr lists the operands after the Dot functor.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot) as Sexp) != null))
			{
				return BindTwoArguments((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands: the first binds X and the second binds Y, so a Dot form with
			// one or three operands fails the match.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car as Flowable));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp.car as Flowable));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildPairApplication(Environment env, Globals globals)
		{
			// Body of rule 3: applies GetPropString2 to one-element lists holding X and then Y. It
			// passes Segment a list built by crossCons from the X result, TokenTable.DotAtom and
			// the Y result.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.GetPropString2).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals).crossCons(TokenTable.DotAtom.crossCons(env.lookupVariable(SymbolCatalog.GetPropString2).apply(env.lookupVariable(SymbolCatalog.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}
		public Flowable EvalSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return CheckSecondFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Rule 2 pattern: a This form with no operands. The frame stays PairFrame.nil, so its
			// body reads no bindings.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.This) as Sexp) != null))
			{
				return ReturnFrameIfEmpty((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyCachedList(Environment env, Globals globals)
		{
			Flowable segmentFunction = env.lookupVariable(SymbolCatalog.Segment);
			Compound callArgs;
			// The one-element list holding TokenTable.MeAtom is built on first use and stored in
			// the shared TokenTable.CompoundCache01, so later calls from every instance reuse the
			// same Compound.
			if ((TokenTable.CompoundCache01 != null)) {callArgs = TokenTable.CompoundCache01;}
 else 
			{
				callArgs = new Compound(TokenTable.MeAtom, Compound.nil);
				TokenTable.CompoundCache01 = callArgs;
			}
			return segmentFunction.apply(callArgs, null, globals);
		}
		public Flowable EvalThirdArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return CheckThirdFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Rule 1 pattern: an Id form with exactly one operand, which is bound to X.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Id) as Sexp) != null))
			{
				return BindSingleArgument((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car as Flowable));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyToEmptyList(Environment env, Globals globals)
		{
			// Body of rule 1: Segment receives the list crossCons builds from X and Compound.nil.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchAndAdjoin(Compound exp, Environment env, Globals globals)
		{
			// Rule 0 pattern: any single argument binds X with no structural check, and the
			// NumberP guard in SelectMatchResult then decides.
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return SelectMatchResult(AddSingleBinding(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable SelectMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult != KStream.theEmptyStream))
			{
				Flowable extracheck = null;
				// The guard runs in env extended with the candidate frame, so X resolves to the
				// argument.
				if ((extracheck = ApplyMatchFunction((env.adjoin(matchresult as Frame) as Environment), globals)) != KStream.theEmptyStream)
				{
					// A singleton result is compared directly with Globals.FALSE. A longer stream
					// is flatmapped with label 0 and matchresult as state, so each non-FALSE
					// element yields the frame again and each FALSE element contributes nothing.
					if (extracheck.isSingletonStream())
					{
						if ((extracheck != Globals.FALSE)) {return matchresult;}
 else {return KStream.theEmptyStream;}
					}
					else
					{
						return extracheck.flatmap(new GenericInternalFunction(this, 0, matchresult));
					}
				}
				else {return KStream.theEmptyStream;}
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyMatchFunction(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NumberP).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals);
		}
		public Flowable AddSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp as Flowable));
			return cframe;
		}
		public Flowable ApplyNestedList(Environment env, Globals globals)
		{
			// Body of rule 0: applies NumberToString to X and hands the result, wrapped by
			// crossCons with Compound.nil, to Segment.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NumberToString).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Continuation for the flatmaps. Labels 1 to 4 adjoin the frame at arg's head to env and
		/// run the body of rule label − 1, with globals taken from state[0]. Label 0 continues the
		/// guard.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnStream = null;
			switch(label)
			{
				case(4): 
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before use, so that field holds the
					// environment most recently built here.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					returnStream = BuildPairApplication(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case(3): 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					returnStream = ApplyCachedList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case(2): 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					returnStream = ApplyToEmptyList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case(1): 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					returnStream = ApplyNestedList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case(0): 
					// arg is one element of the NumberP result stream, and state[0] is the frame
					// that SelectMatchResult passed along.
					if ((arg != Globals.FALSE))
					{
						returnStream = (state[0] as Flowable);
					}
					else {return KStream.theEmptyStream;}
					break;
			}
			return returnStream;
		}
	}
}
