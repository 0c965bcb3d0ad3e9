/*
 * Implements four one-argument closure bodies, and closureid selects which one runs. Ids 0, 2 and
 * 3 bind the argument and call a function looked up in the environment. Id 1 splits the argument
 * into its first element, the remaining segment and the whole operand, then builds its result with
 * JoinEnvironment. JoinEnvironment applies the function under ClosureSymbols.m238682 to a fresh
 * id-2 closure and the segment, so id 1 re-enters this class through id 2. Deferred steps run
 * through call, whose label and state indices match those given to each GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
    [Serializable]
	public class JoinClosure : ClosureAtom
	{
		
		/// <summary>
		/// Uses the same one-element check as the other Bind methods: (a) yields a frame with
		/// z1238677 bound to a, and any other length yields the empty stream.
		/// </summary>
		public Flowable BindJoinHead(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(ClosureSymbols.z1238677, exp.car));
				return localFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyJoinHead(Environment env, Globals globals)
		{
			Flowable handler = env.lookupVariable(ClosureSymbols.m238708);
			Compound x = ClosureCache.m238710;
			if (x == null)
			{
				x = new Compound(ClosureCache.z1238709, Compound.nil);
				ClosureCache.m238710 = x;
			}
			return handler.apply(x, null, globals);
		}
		
		/// <summary>
		/// After the arity check, starts from an empty frame and hands the single argument to
		/// FlatMapJoinOperand. The result is therefore a stream of frames, not one frame.
		/// </summary>
		public Flowable BindJoinOperands(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return FlatMapJoinOperand(exp.car, localFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// EvaluateOperand yields a frame with the first element and the segment bound. flatmap
		/// passes each frame to call label 0 with state {exp, env, globals}, which adds a binding
		/// for the whole operand.
		/// </summary>
		public Flowable FlatMapJoinOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable head = null;
			head = EvaluateOperand(exp, cframe, env, globals);
			return head.flatmap(
                new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable AddJoinFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ClosureSymbols.m238694, exp));
			return cframe;
		}
		
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// If wfeCheckExpression returns null, the operand fails to match. Otherwise its result
			// replaces exp and is cast to Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindOperandPair((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list fails. For (p q r), z1238687 is bound to p, and BindSegmentAtom binds
			// m238686 to a SegmentAtom over (q r).
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ClosureSymbols.z1238687, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		    return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ClosureSymbols.m238686, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The order of steps matters, because the second statement reads back z1238681, which the
		/// first defines. The first defines z1238681 as m238682 applied to a new id-2 closure and
		/// the segment. The second applies m238676 to the first element and env.optimize(), then
		/// applies that result to z1238681's value and defines the outcome as z1238675. Each
		/// defined value is forced with forceAllSolutions before the next step.
		/// </summary>
		public Flowable JoinEnvironment(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ClosureSymbols.z1238681, env.lookupVariable(ClosureSymbols.m238682).apply(new JoinClosure(2, env, globals).crossCons(env.lookupVariable(ClosureSymbols.m238686).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClosureSymbols.z1238675, env.lookupVariable(ClosureSymbols.m238676).apply(env.lookupVariable(ClosureSymbols.z1238687).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(ClosureSymbols.z1238681).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(ClosureSymbols.z1238675);
		}
		
		public Flowable BindJoinSequence(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(ClosureSymbols.z1238677, exp.car));
				return localFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyCrossProduct(Environment env, Globals globals)
		{
			// Calls the function under m238672 with the single bound argument wrapped as a
			// one-element list.
			return env.lookupVariable(ClosureSymbols.m238672).apply(env.lookupVariable(ClosureSymbols.z1238677).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindJoinTail(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				localFrame = localFrame.addBinding(new Binding(ClosureSymbols.z1238677, exp.car));
				return localFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Does the first half of JoinEnvironment's second step: m238676 is applied to z1238677 and
		/// env.optimize(), and the forced result is defined and returned as z1238675.
		/// </summary>
		public Flowable ApplyOptimizedJoin(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ClosureSymbols.z1238675, env.lookupVariable(ClosureSymbols.m238676).apply(env.lookupVariable(ClosureSymbols.z1238677).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(ClosureSymbols.z1238675);
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
            // Label 1 continues apply case 1 in z1238699 mode. Each frame is adjoined to this
            // closure's own env, kept in the static InternalFunction.addjoinresult, and joined,
            // with globals taken from state[0]. Label 0 finishes FlatMapJoinOperand with state
            // {operand, env, globals}.
            switch (label) {
                case 1:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        result = JoinEnvironment(InternalFunction.addjoinresult, (Globals)state[0]);
                        break;
                    }
                case 0:
                    {
                        result = AddJoinFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }
            }
			return result;
		}
		
		public int closureid = 0;

		public JoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable evaluation = null;
			switch (closureid)
			{
				case 2: 
				{
 
			evaluation = BindJoinSequence(args, env, globals);
			if (evaluation != KStream.theEmptyStream)
			{
				result = ApplyCrossProduct(env.adjoin((Frame)evaluation.getHead()), globals);
			}
					break;
				}
				case 3: 
				{
 
			evaluation = BindJoinHead(args, env, globals);
			if (evaluation != KStream.theEmptyStream)
			{
				result = ApplyJoinHead(env.adjoin((Frame)evaluation.getHead()), globals);
			}
					break;
				}
				case 1: 
				{
 
			evaluation = BindJoinOperands(args, env, globals);
			if (evaluation != KStream.theEmptyStream)
			{
				// When exp is z1238699, every frame from the operand stream is joined through call
				// label 1. Otherwise only the first frame, taken with getHead, is joined.
				if (exp == ClosureSymbols.z1238699)
				{
					result = evaluation.flatmap(
                        new GenericInternalFunction(this, 1, new object[] { globals }));
				}
				else
				{
					result = JoinEnvironment(env.adjoin((Frame)evaluation.getHead()), globals);
				}
			}
					break;
				}
				case 0: 
				{
 
            evaluation = BindJoinTail(args, env, globals);
            if (evaluation != KStream.theEmptyStream)
            {
                result = ApplyOptimizedJoin(env.adjoin((Frame)evaluation.getHead()), globals);
            }
					break;
				}
			}
            // An arity mismatch gives the empty stream for z1238699, returns a symbol exp as it
            // is, and throws for anything else. An id outside 0 to 3 returns null.
            if (evaluation == KStream.theEmptyStream)
            {
                if (exp == ClosureSymbols.z1238699)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
			return result;
		}
		
		/// <summary>
		/// The copy keeps the id and takes the new environment. The constructor does not need
		/// globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new JoinClosure(closureid, env, null); }
	}
}
