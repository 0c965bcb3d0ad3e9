/*
 * Closure bodies used by ExecutionConstructor, dispatched in apply on an id fixed at construction.
 * Ids 2 and 3 back the LPrint and ResTo methods: 2 yields RaiseEventAtom, and 3 rebuilds a call to
 * the RaiseEventArrow value from the EventRef and Args bindings. Ids 0 and 1 are passed together
 * to the TryCatch value in ExecutionConstructor.execbody. Id 0 takes no arguments and runs the
 * EventRef value through MUtils.the_sexecuting; id 1 accepts exactly two arguments and yields the
 * empty list. Input that no case accepts reaches a shared tail that decides the result from exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	[System.Serializable()]
	public class ExecutionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the RaiseEventArrow value to the two-element list (EventRef value, Args value),
		/// with null exp. Args is consed in as a single element, although ExecutionConstructor
		/// binds it to a SegmentAtom; ConsSegmentClosure appends its segment variable instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAppendRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.RaiseEventArrow).apply(env.lookupVariable(VbSyntaxSymbols.EventRef).crossCons(env.lookupVariable(VbSyntaxSymbols.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)))), globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicKeywordAtoms.RaiseEventAtom;
		}
		/// <summary>
		/// Succeeds only for exactly two elements. The first is bound to ExceptionMessage, the
		/// second to StackTrace, and the frame itself is returned. Any other length, the empty list
		/// included, returns theEmptyStream, which apply treats as failure. Example: (m s) gives
		/// ExceptionMessage = m and StackTrace = s, while (m) or (m s t) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.ExceptionMessage, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.StackTrace, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame);
			}
			else
			{
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		}
		/// <summary>
		/// Wraps the EventRef value with the SetInsideCall symbol through MUtils.the_sexecuting. It
		/// then applies the result to a one-element list holding Globals.TRUE, with null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSexpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executing = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSyntaxSymbols.SetInsideCall, env.lookupVariable(VbSyntaxSymbols.EventRef));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			// The (TRUE) list is built on first use and stored in
			// VisualBasicKeywordAtoms.ReservedCompoundOne. Every later call then reuses that same
			// instance, whichever closure makes it.
			if (VisualBasicKeywordAtoms.ReservedCompoundOne != null)
				arguments = VisualBasicKeywordAtoms.ReservedCompoundOne;
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VisualBasicKeywordAtoms.ReservedCompoundOne = arguments;
			} return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) executing.apply(arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)))), globals));
		}
		
		/// <summary>
		/// Chooses the apply branch; ExecutionConstructor creates closures with each of the ids 0
		/// to 3.
		/// </summary>
		public int closureid = 0;
		public ExecutionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool condition;
			// Ids 0, 2 and 3 accept only an empty args list; id 1 accepts only a two-element list.
			// An id outside 0 to 3 leaves frame and result null, so apply returns null.
			switch (closureid)
			{
				case 3: 
					condition = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateAppendRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2: 
					condition = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateNil(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1: 
					// Unlike the other cases, frame here is the match result itself. On success
					// its head frame carries the two bindings into the adjoined environment. On
					// failure frame is theEmptyStream and the tail below runs.
					frame = MatchTwoArguments(args, env, globals);
					condition = (object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!condition)
					{
						// ReturnEmptyList does not look at the bindings, so every matching pair
						// yields nil.
						result = ReturnEmptyList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
					}
					break;
				case 0: 
					condition = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ExecuteSexpression(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// For rejected input frame is theEmptyStream. CallXOperator is tested first and gives
			// theEmptyStream; another SymbolAtom is returned unchanged. Anything else, null
			// included, throws OutOfTheLanguageException.
			condition = !((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!condition)
			{
				condition = !((object) exp == (object) VbSyntaxSymbols.CallXOperator);
				if (!condition)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!condition)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) result);
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid and takes the new env; the constructor does not store
			// globals, so null suffices.
			return new ExecutionClosure(closureid, env, ((Zenletia.Kablok.Runtime.evaluator.Globals) (null)));
		}
	}
}
