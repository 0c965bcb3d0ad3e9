/*
 * Works as a type constructor that installs RuleClosures with ids 0 and 1 once per uninitialized
 * environment, like SegmentForm, but matches lists headed by AtAutoScaleBaseSizeName. After the
 * head and a first element bound to m124448, MatchSequence passes each remaining element through
 * MatchElement and threads the frame along. If an element yields a stream of several frames,
 * flatmap resumes the walk for each frame through call with label 0. MatchRest succeeds only once
 * the list is fully consumed.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable]
	public class SequenceForm : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SequenceForm(env, globals));
		}
    
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
 
				env.defineMethod(Symbols.z1124479, new RuleClosure(0, env, globals));
 
				env.defineMethod(Symbols.z1124515, new RuleClosure(1, env, globals));
			}
		}
		public override  Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
            
			// An empty list or any head other than AtAutoScaleBaseSizeName fails with the empty
			// stream. So does a list with nothing after the head.
			if (exp != Compound.nil && exp.car.equalp(FormPropertyAtoms.AtAutoScaleBaseSizeName))
			{
				exp = exp.cdr;
			}
			else  // Represents failure to coerce type
    		{
    			return KStream.theEmptyStream;
    		}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124448, exp.car));
				exp = exp.cdr;
			}
			else  // Represents failure to coerce type
    		{
    			return KStream.theEmptyStream;
    		}
			// Unlike SegmentForm, the tail is checked element by element instead of being captured
			// whole.
			return MatchSequence(exp, exp, cframe, env, globals);
		}
		public  Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame tFrame = cframe;
			// A failing element ends the walk through MatchRest while exp is still non-empty, so
			// the match gives the empty stream.
			while (exp != Compound.nil)
			{
				if ((result = MatchElement(exp.car, tFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
 
					// A single-frame result is carried on to the next element. A multi-frame
					// result forks the match: flatmap calls back into call with label 0 for each
					// frame, with state holding the already advanced exp, iseg, env and globals.
					if (result.isSingletonStream())
						tFrame = (Frame) result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 0,
                                                                          new Object[]{exp,iseg,env,globals}));
				}
				else
					return MatchRest(exp, cframe, env, globals);
			}
			return MatchRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the incoming frame unchanged, so each element matches without adding bindings.
		/// </summary>
		public  Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame only when no elements remain. For example, MatchRest(nil, f)
		/// returns f, while MatchRest((z), f) returns the empty stream.
		/// </summary>
		public  Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else  // Represents failure to coerce type
    		{
    			return KStream.theEmptyStream;
    		}
		}
		/// <summary>
		/// Target for flatmap: label 0 resumes MatchSequence with arg as the frame and with state
		/// read in the order exp, iseg, env, globals. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = MatchSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Construction also registers the instance under m125194 in the given environment, just as
		/// SegmentForm does.
		/// </summary>
		public SequenceForm(Environment e, Globals g) : base(Symbols.z1124443)
		{
			env = e;
			globals = g;
			type = Symbols.m125194;
			e.defineVariable(Symbols.m125194, this);
		}
	}
}
