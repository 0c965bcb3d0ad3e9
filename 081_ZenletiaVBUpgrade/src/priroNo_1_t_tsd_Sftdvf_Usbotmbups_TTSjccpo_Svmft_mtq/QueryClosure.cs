/*
 * Implements a query closure whose closureid (0 to 3) picks one of four argument patterns that
 * apply matches against the call's arguments. A match yields a stream of binding frames, built by
 * chaining checks through flatmap with GenericInternalFunction continuations that re-enter call
 * under a numeric label. apply adjoins the first frame, or every frame when exp is the
 * ClauseSymbols.z1262229 symbol, to the captured environment. It then runs a builder that looks up
 * bound variables and applies looked-up functions to them. Closure 1 creates a closure 2 over its
 * adjoined environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq
{
	[Serializable]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Closure 3's matcher, which runs three stages in sequence: the first argument's shape,
		/// then binding of the second argument, then a scan of the remaining ones.
		/// </summary>
		public Flowable ExpandConjunction(Compound exp, Environment env , Globals globals)
		{
			// Starting from the empty PairFrame.nil means every binding in the result comes from
			// this match alone.
			Frame cframe = PairFrame.nil;
            if(!(exp == Compound.nil))
            {
				Flowable frames = ResolveAndContinue(exp.car, cframe, env , globals);
				// Label 5 resumes in BindFirstGoal with the arguments after the first, once for
				// each frame the first argument produced.
				return frames.flatmap(new GenericInternalFunction (this , 5 , exp.cdr ,  env , globals));
            }
            else
            {
				return KStream.theEmptyStream;
            }
		}
		/// <summary>
		/// Needs at least one remaining argument: it binds m262244 to it and hands the rest to
		/// ExecuteGoals.
		/// </summary>
		public Flowable BindFirstGoal(Compound exp, Frame cframe, Environment env , Globals globals)
		{
            if((((exp == Compound.nil))))
            {
				return KStream.theEmptyStream;
            }
            else
            {
				cframe = cframe.addBinding(new Binding (ClauseSymbols.m262244 , exp.car));
				exp = exp.cdr;
            }
			// The same list is passed as both cursor and segment start, so the segment begins
			// empty at the remainder.
			return ExecuteGoals(exp, exp, cframe, env , globals);
		}
		/// <summary>
		/// Succeeds only if no element from exp onward satisfies MatchesType. The result binds
		/// z1262245 to a segment over all scanned elements. Example: for (a b c) with none of that
		/// type, the segment ends at nil and spans a b c; if b matches the type, the result is the
		/// empty stream.
		/// </summary>
		public Flowable ExecuteGoals(Compound exp, Compound iseg, Frame cframe, Environment env , Globals globals)
		{
			Flowable frames = null;
			Frame iframe = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// The frame stores the seg object itself, so the later setEnd calls change what this
			// binding covers.
			cframe = cframe.addBinding(new Binding (ClauseSymbols.z1262245 , seg));
			while((!(exp == Compound.nil)))
			{
				// CheckNotMatch tests against iframe, the frame reached so far, while cframe keeps
				// the segment binding.
				frames = CheckNotMatch(exp.car, iframe, env , globals);
				if(!(frames == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place; several frames each resume
					// through label 4 with the same segment start.
					if (frames.isSingletonStream())
					{
						iframe = (Frame)frames.getHead();
					}
					else
					{
						return frames.flatmap(new GenericInternalFunction(this,4, exp, iseg, env, globals));
					}
				}
				else
				{
					// The rejected element leaves exp non-nil, so FinishGoals returns the empty
					// stream.
					return FinishGoals(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			return FinishGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchesType: it passes the frame through only when exp is not of the z1262269
		/// type.
		/// </summary>
		public Flowable CheckNotMatch(Sexp exp, Frame cframe, Environment env , Globals globals)
		{
			if(!(MatchesType(exp, cframe, env , globals)==KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable FinishGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests exp against type z1262269 through AMHelper.isType, returning the frame unchanged
		/// on success and the empty stream otherwise.
		/// </summary>
		public Flowable MatchesType(Sexp exp, Frame cframe, Environment env , Globals globals)
		{
			if(!AMHelper.isType(ClauseSymbols.z1262269 , exp , env , globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable ResolveAndContinue(Sexp exp, Frame cframe, Environment env , Globals globals)
		{
			Flowable cframestream = null;
			cframestream = CheckFunctor(exp, cframe, env , globals);
			// Label 3 binds the whole first argument into each surviving frame.
			return cframestream.flatmap(new GenericInternalFunction (this , 3 , exp ,  env , globals));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding (ClauseSymbols.z1262243 , exp));
			return cframe;
		}
		/// <summary>
		/// Checks that exp is a functor form headed by z1262261. Its argument list must then pass
		/// EvaluateArguments.
		/// </summary>
		public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env , Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ClauseSymbols.z1262261))!=null)
			{
				return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires two arguments. The first must be a z1262255 form holding m262252, and label 2
		/// then requires exactly one more, a z1262255 form holding m262256.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp == Compound.nil))
			{
				Flowable frames = CheckSecondFunctor(exp.car, cframe, env , globals);
				return frames.flatmap(new GenericInternalFunction (this , 2 , exp.cdr ,  env , globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env , Globals globals)
		{
			// True only for a list of exactly one element: nil fails the first test and a
			// two-element list fails the second.
			if(!((exp == Compound.nil)||(!(exp.cdr == Compound.nil))))
			{
				return CheckCompoundFunctor(exp.car, cframe, env , globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckCompoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ClauseSymbols.z1262255))!=null)
			{
				return ValidateNilArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ValidateNilArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Rejects an empty argument list, more than one argument, or an argument that is not
			// equalp to the cached m262256.
			if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)||(!exp.car.equalp(CachedTerms.m262256))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env , Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ClauseSymbols.z1262255))!=null)
			{
				return ValidateFalseArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ValidateFalseArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as ValidateNilArgument, but against CachedTerms.m262252.
			if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)||(!exp.car.equalp(CachedTerms.m262252))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads five variables from the adjoined environment and calls the z1262239 value with an
		/// argument list. The list is z1262243's value, then m262244's value, then z1262245's value
		/// joined with crossAppend, then the result of applying m262238 to a cached two-element
		/// list.
		/// </summary>
		public Flowable BuildJoinResult(Environment env, Globals globals)
		{
			Flowable appendtokonz = env.lookupVariable(ClauseSymbols.z1262239);
			Flowable compscs = env.lookupVariable(ClauseSymbols.z1262243);
			Flowable conszps = env.lookupVariable(ClauseSymbols.m262244);
			Flowable bindz = env.lookupVariable(ClauseSymbols.z1262245);
			Flowable qval = env.lookupVariable(ClauseSymbols.m262238);
			// Built on first use and stored in CachedTerms, so later calls reuse the same
			// compound.
			Compound z1262247 = CachedTerms.z1262247 ?? (CachedTerms.z1262247 = new Compound ((Sexp)CachedTerms.z1262235 , 
			new Compound ((Sexp)CachedTerms.m262246 , (Compound)Compound.nil)));
			return appendtokonz.apply(compscs.crossCons(conszps.crossCons(bindz.crossAppend(qval.apply(z1262247, null , globals).crossCons(Compound.nil)))), null , globals);
		}
		/// <summary>
		/// Closure 1's matcher, which accepts exactly one argument and matches it against a fresh
		/// empty frame.
		/// </summary>
		public Flowable EvaluateOneArgument(Compound exp, Environment env , Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!((exp == Compound.nil)||(!(exp.cdr == Compound.nil))))
			{
				return EvaluateTerm(exp.car , cframe , env , globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateTerm(Sexp exp, Frame cframe, Environment env , Globals globals)
		{
			Flowable frames = null;
			frames = CheckTerm(exp, cframe, env , globals);
			// Label 0 then binds the whole argument to m262224 in each frame.
			return frames.flatmap(new GenericInternalFunction (this , 0 , exp ,  env , globals));
		}
		public Flowable BindTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding (ClauseSymbols.m262224 , exp));
			return cframe;
		}
		public Flowable CheckTerm(Sexp exp, Frame cframe, Environment env , Globals globals)
		{
			// A non-null result is cast to Compound, so only compound expressions reach
			// EvaluateExpressionTail.
			if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return EvaluateExpressionTail(((Compound)exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateExpressionTail(Compound exp, Frame cframe, Environment env , Globals globals)
		{
			if((exp == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// Binds the head of the compound to z1262217; the tail goes to BindSegmentTail.
				cframe = cframe.addBinding(new Binding (ClauseSymbols.z1262217 , exp.car));
				exp = exp.cdr;
			}
			return BindSegmentTail(exp, exp , cframe , env , globals);
		}
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env , Globals globals)
		{
			// Binds m262216 to a segment from exp to nil, covering the whole tail. The iseg
			// parameter is not read.
			return cframe = cframe.addBinding(new Binding (ClauseSymbols.m262216 , new SegmentAtom (exp,Compound.nil)));
		}
		/// <summary>
		/// Order matters: z1262211 is defined first because the second definition reads it. The new
		/// closure 2 captures this adjoined env, so its later calls see these bindings.
		/// forceAllSolutions drives each defined value to completion before returning.
		/// </summary>
		public Flowable DefineJoinRelation(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ClauseSymbols.z1262211 , env.lookupVariable(ClauseSymbols.m262212).apply(new QueryClosure(2, env , globals).crossCons(env.lookupVariable(ClauseSymbols.m262216).crossCons(Compound.nil)),null , globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClauseSymbols.z1262205 , env.lookupVariable(ClauseSymbols.m262206).apply(env.lookupVariable(ClauseSymbols.z1262217).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null , globals).apply(env.lookupVariable(ClauseSymbols.z1262211).crossAppend(Compound.nil),null , globals))).forceAllSolutions();
			return env.lookupVariable(ClauseSymbols.z1262205);
		}
		/// <summary>
		/// Binds z1262207 to the sole argument. Zero or two or more arguments give the empty
		/// stream.
		/// </summary>
		public Flowable ExtractSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((!((((exp == Compound.nil))||(!(exp.cdr == Compound.nil))))))
			{
				cframe = cframe.addBinding(new Binding (ClauseSymbols.z1262207 , exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyAdjoinedRelation(Environment env, Globals globals)
		{
			// Applies the m262202 value to a one-element list holding the z1262207 value.
			return env.lookupVariable(ClauseSymbols.m262202).apply(env.lookupVariable(ClauseSymbols.z1262207).crossCons(Compound.nil),null , globals);
		}
		/// <summary>
		/// Behaves exactly like ExtractSingleFrame; it serves closure 0.
		/// </summary>
		public Flowable ExtractFirstFrame(Compound exp, Environment env , Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!((exp == Compound.nil)||(!(exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding (ClauseSymbols.z1262207 , exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable DefineFilteredRelation(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ClauseSymbols.z1262205 , env.lookupVariable(ClauseSymbols.m262206).apply(env.lookupVariable(ClauseSymbols.z1262207).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null , globals))).forceAllSolutions();
			return env.lookupVariable(ClauseSymbols.z1262205);
		}
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. label selects the next step, and
		/// state holds the extra constructor arguments in the order they were passed, e.g. label
		/// 4's state is cursor, segment start, env, globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 6:
					// InternalFunction.addjoinresult is a static field shared by every closure,
					// and is overwritten on each label 6 or 1 call.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildJoinResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					result = BindFirstGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = ExecuteGoals((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					result = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = EvaluateSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = DefineJoinRelation(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					result = BindTerm((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which argument pattern and builder apply runs.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only closureid and, through the base class, env are kept; globals is not stored.
		/// </summary>
		public QueryClosure(int cid , Environment env , Globals globals) : base ( env )
		{
			this.closureid = cid;
		}
		/// <summary>
		/// exp doubles as a mode flag. For ClauseSymbols.z1262229, every matching frame is
		/// processed through flatmap. For anything else, only the first frame's head is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable defsys = null;
			Flowable defr = null;
			switch (closureid)
			{
				case 2:
					defsys = ExtractSingleFrame(args, env, globals);
					if(!(defsys==KStream.theEmptyStream))
					{
						return ApplyAdjoinedRelation(env.adjoin((Frame)defsys.getHead()), globals);
					}
					break;
				case 3:
					defsys = ExpandConjunction(args, env, globals);
					if(!(defsys==KStream.theEmptyStream))
					{
						// Closures 3 and 1 honour the mode; closures 2 and 0 always use the first
						// frame.
						if(!(exp==ClauseSymbols.z1262229))
						{
							return BuildJoinResult(env.adjoin((Frame)defsys.getHead()), globals);
						}
						else
						{
							return defsys.flatmap(new GenericInternalFunction (this, 6 , globals));
						}
					}
					break;
				case 1:
					defsys = EvaluateOneArgument(args, env, globals);
					if(!(defsys==KStream.theEmptyStream))
					{
						if(!(exp==ClauseSymbols.z1262229))
						{
							return DefineJoinRelation(env.adjoin((Frame)defsys.getHead()), globals);
						}
						else
						{
							return defsys.flatmap(new GenericInternalFunction (this, 1 , globals));
						}
					}
					break;
				case 0:
					defsys = ExtractFirstFrame(args, env, globals);
					if(!(defsys==KStream.theEmptyStream))
					{
						return DefineFilteredRelation(env.adjoin((Frame)defsys.getHead()), globals);
					}
					break;
			}
			// On no match: the z1262229 mode yields an empty stream, any other symbol is returned
			// as given, and any other value raises OutOfTheLanguageException.
			if((defsys==KStream.theEmptyStream))
			{
				if((exp==ClauseSymbols.z1262229))
				{
					return KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					return exp;
				}
				else
				{					
					throw new	OutOfTheLanguageException (exp);
				}
			}
			return defr;
		}
		public override ClosureAtom getcopy(Environment env)
		{

			// Passing null globals is harmless here because the constructor ignores that
			// parameter.
			return new QueryClosure(this.closureid, env, null);
		}
	}
}
