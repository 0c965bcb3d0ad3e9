/*
 * Implements the clauses of a script-level merge routine, with the clause picked by closureid at
 * construction. Clause 3 splits a non-empty segment into First and Rest, binds Imports2, and calls
 * Segment on First plus MergeImports(Rest, Imports2). Clause 2 returns Imports2 when the segment
 * is empty, clause 1 returns its single argument, and clause 0 builds FileInfoName and saves
 * SharedFilesInfo to it. The Match methods build binding frames that apply adjoins onto the
 * closure's env before the body methods look variables up. The call method resumes the two-step
 * match and the lazy body through labels 0 and 1.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq {
[System.Serializable]
  
public class QueryClosure : ClosureAtom
	{

        /// <summary>
        /// Matches exactly two arguments: the first must be a segment, and label 0 in call then
        /// checks that one argument remains. For ([a b c] X) it yields one frame with First=a,
        /// Rest=[b c] and Imports2=X.
        /// </summary>
        public Flowable MatchMergeHead( Compound exp, Environment env, Globals globals)
		{
                Frame result = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable arght = MatchSegmentArg(exp.car, result, env, globals);
				
				return arght.flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchMergeTail( Compound exp,  Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element is left, so three or more arguments give no
			// frame.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ProjectSymbols.Imports2, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentArg( Sexp exp,  Frame cframe, Environment env, Globals globals)
		{
                    // A non-segment first argument gives an empty stream, so clause 3 falls
                    // through.
                    if (exp is SegmentAtom)
                    {
                        return MatchSegmentFirst(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
                    }
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentFirst( Compound exp,  Frame cframe, Environment env, Globals globals)
		{
			// An empty segment fails here, which leaves ([] X) to clause 2.
			if (exp != Compound.nil)
			{
			cframe = cframe.addBinding(new Binding(ProjectSymbols.First, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentRest( Compound exp,  Compound iseg,  Frame cframe, Environment env, Globals globals)
		{
			// Rest is a new segment running from the remaining list to nil. For [a b c] that is [b
			// c], and for [a] it is the empty segment.
			return (cframe = cframe.addBinding(new Binding(ProjectSymbols.Rest, new SegmentAtom(exp, Compound.nil))));
		}
		
		public Flowable MergeNonEmpty( Environment env, Globals globals)
		{
			// Computes Segment(First, MergeImports(Rest, Imports2)). Each recursive call strips
			// one head, so [b c] reaches clause 2 after two more steps.
			return env.lookupVariable(ProjectSymbols.Segment).apply(env.lookupVariable(ProjectSymbols.First).crossCons(env.lookupVariable(ProjectSymbols.MergeImports).apply(env.lookupVariable(ProjectSymbols.Rest).crossCons(env.lookupVariable(ProjectSymbols.Imports2).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		
		public Flowable MatchMergeEmpty( Compound exp,  Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// Requires exactly two arguments, with the first an empty segment. For ([] X) it binds
			// Imports2=X.
			if (exp.Length() == 2)
			{
                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
                result = result.addBinding(new Binding(ProjectSymbols.Imports2, exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MergeEmpty( Environment env, Globals globals)
		{
			return env.lookupVariable(ProjectSymbols.Imports2);
		}
		
		public Flowable MatchSingle( Compound exp,  Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			// Exactly one argument, which is bound to Target.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(ProjectSymbols.Target, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ReturnTarget(Environment env, Globals globals)
		{
			return env.lookupVariable(ProjectSymbols.Target);
		}
		
		public Flowable SaveSharedFilesInfo(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ProjectSymbols.FileInfoName, env.lookupVariable(ProjectSymbols.NewFileInfoName).apply(env.lookupVariable(ProjectSymbols.SolutionPreprocessPath).crossCons(((Sexp)SharedFileConstants.SharedFilesInfoKey).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(ProjectSymbols.SaveFile).apply(env.lookupVariable(ProjectSymbols.FileInfoName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(Compound.nil)), null, globals);
		}
		
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				// Label 1 runs the clause 3 body for each matched frame. It adjoins the frame onto
				// the closure's env and stores the result in the static addjoinresult.
				case 1: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = MergeNonEmpty(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				// Label 0 continues MatchMergeHead. state holds the remaining arguments, env and
				// globals, in that order.
				case 0:result = MatchMergeTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;

			}
			return result;

		}
		
	
		/// <summary>
		/// Selects the clause in apply. An id outside 0–3 leaves result and cframe null, so apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, cframe = null;
			switch(closureid)
			{
			case 3:
				cframe = MatchMergeHead(args, env, globals);
				if (cframe != KStream.theEmptyStream)
				{
                    // Without CallXOperator, only the first matched frame is evaluated. With it,
                    // every frame is flat-mapped through label 1.
                    if ((exp != ProjectSymbols.CallXOperator))
					{
						result = MergeNonEmpty(env.adjoin((Frame)cframe.getHead()), globals);
					}
					else
					{
                        result = cframe.flatmap(new GenericInternalFunction(this, 1, globals));
					}
				}
				break;
			case 2:
				cframe = MatchMergeEmpty(args, env, globals);
				if (cframe != KStream.theEmptyStream)
				{
					result = MergeEmpty(env.adjoin((Frame)cframe.getHead()), globals);
				}
				break;
			case 1:
				cframe = MatchSingle(args, env, globals);
				if (cframe != KStream.theEmptyStream)
				{
					result = ReturnTarget(env.adjoin((Frame)cframe.getHead()), globals);
				}
				break;
			case 0:
				if (args == Compound.nil)
				{
					// cframe is set to a non-empty value here so the no-match branch below is
					// skipped.
					cframe = PairFrame.nil;
					result = SaveSharedFilesInfo((Environment) env.adjoin((Frame) cframe.getHead()), globals);
				}
				else
				{
					cframe = KStream.theEmptyStream;
				}
				break;

			}
			// On no match, CallXOperator yields no solutions and a symbol expression is returned
			// as is. Any other expression throws.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == ProjectSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
                    result = exp;
				}
				else 
				{
                    throw new OutOfTheLanguageException(exp);
                }
			}
			return result;
		}

		
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the clause id but binds the copy to the given env. globals is not stored by
			// the constructor, so null has no effect.
			return new QueryClosure(closureid, env, null);
		}
	}
}
