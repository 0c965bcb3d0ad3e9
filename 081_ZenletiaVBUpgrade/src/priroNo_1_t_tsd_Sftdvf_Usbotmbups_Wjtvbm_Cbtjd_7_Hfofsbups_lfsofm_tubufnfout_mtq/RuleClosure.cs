/*
 * Implements one closure type whose apply behaviour is chosen by closureid. Each id matches the
 * argument list against a fixed shape, binds the captured parts in a frame, adjoins that frame to
 * the captured environment and evaluates functions looked up there. Ids 0 and 2 need exactly one
 * argument. Id 1 needs one argument that passes wfeCheckExpression and is a non-empty compound. Id
 * 3 accepts any list. When exp is CallxOperatorAtom, ids 1 and 3 flatmap every matched frame
 * through call; otherwise they use only the head frame, and a failed match falls back to exp
 * itself.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
[global::System.Serializable]
public class RuleClosure : ClosureAtom
{
	/// <summary>
	/// Never yields the empty stream, because every argument list, including the empty one, is
	/// bound whole under ParametersAtom in a fresh frame.
	/// </summary>
	public Flowable BindSegment(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		return this.AddSegmentBinding(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// The segment runs from exp to the list end (Compound.nil), and the extended frame itself is
	/// returned as the result.
	/// </summary>
	public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		SegmentAtom value = new SegmentAtom(exp, Compound.nil);
		Binding newBinding = new Binding(VbStatementSymbols.ParametersAtom, value);
		return cframe = cframe.addBinding(newBinding);
	}

	/// <summary>
	/// Passes the ParametersAtom segment as the argument list to the function bound to ResRewrite.
	/// That result, appended onto an empty list, becomes the arguments of the function bound to
	/// BlockCommentMarker. Both apply calls get null for exp.
	/// </summary>
	public Flowable ExpandCrossProduct(Environment env, Globals globals)
	{
		Flowable result = env.lookupVariable(VbStatementSymbols.BlockCommentMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ParametersAtom).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
		return result;
	}

	/// <summary>
	/// Example: (f) continues with f, while () and (f g) yield the empty stream because the list
	/// must hold exactly one element.
	/// </summary>
	public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		bool test1 = exp == Compound.nil || exp.cdr != Compound.nil;
		if (!test1)
		{
			return this.MatchItemStream((Sexp)exp.car, cframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// flatmap runs call label 0 on every frame MatchExpression produces. It passes exp as it was
	/// before wfeCheckExpression replaced MatchExpression's own copy, so BindItem records the
	/// unchecked argument.
	/// </summary>
	public Flowable MatchItemStream(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable temp = null;
		temp = this.MatchExpression(exp, cframe, env, globals);
		Flowable result = temp.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		return result;
	}

	public Flowable BindItem(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Binding newBinding = new Binding(VbStatementSymbols.OriginalStructureAtom, exp);
		cframe = cframe.addBinding(newBinding);
		return cframe;
	}

	/// <summary>
	/// A null result from wfeCheckExpression rejects the argument; any other result is cast to
	/// Compound.
	/// </summary>
	public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		bool test1 = (exp = WfeHelper.wfeCheckExpression(exp)) != null;
		if (test1)
		{
			return this.MatchHead((Compound)exp, cframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Example: for (op x y), FunctorAtom binds op and RestAtom binds the segment (x y). An empty
	/// compound yields the empty stream.
	/// </summary>
	public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		bool test1 = exp != Compound.nil;
		if (test1)
		{
			Binding newBinding = new Binding(VbStatementSymbols.FunctorAtom, exp.car);
			cframe = cframe.addBinding(newBinding);
			exp = (Compound)exp.cdr;
		}
		else 
		{
			return KStream.theEmptyStream;
		}

		return this.BindRest(exp, exp, cframe, env, globals);
	}

	public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		SegmentAtom value = new SegmentAtom(exp, Compound.nil);
		Binding newBinding = new Binding(VbStatementSymbols.RestAtom, value);
		return cframe = cframe.addBinding(newBinding);
	}

	/// <summary>
	/// Maps a new id-2 closure over the RestAtom segment through the MapSegmentAtom function and
	/// stores the result as NewRestAtom; that closure runs the EvalDepthFirstAtom function on each
	/// item. Next, the functor is evaluated with the EvalAtom function in the optimized
	/// environment, and the result is applied to the NewRestAtom items. forceAllSolutions is called
	/// on each definition before the next statement reads it.
	/// </summary>
	public Flowable DefineRuleBindings(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(VbStatementSymbols.NewRestAtom, env.lookupVariable(VbStatementSymbols.MapSegmentAtom).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(VbStatementSymbols.RestAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(VbStatementSymbols.ResultAtom, env.lookupVariable(VbStatementSymbols.EvalAtom).apply(env.lookupVariable(VbStatementSymbols.FunctorAtom).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(VbStatementSymbols.NewRestAtom).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
		return env.lookupVariable(VbStatementSymbols.ResultAtom);
	}

	/// <summary>
	/// Uses the same single-element test as MatchSingle, then binds the lone element under XAtom
	/// with no further check.
	/// </summary>
	public Flowable CaptureFirst(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		bool test1 = exp == Compound.nil || exp.cdr != Compound.nil;
		if (!test1)
		{
			Binding newBinding = new Binding(VbStatementSymbols.XAtom, (Sexp)exp.car);
			cframe = cframe.addBinding(newBinding);
			return cframe;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	public Flowable ApplyRestItems(Environment env, Globals globals)
	{
		Flowable result = env.lookupVariable(VbStatementSymbols.EvalDepthFirstAtom).apply(env.lookupVariable(VbStatementSymbols.XAtom).crossCons(Compound.nil), null, globals);
		return result;
	}

	public Flowable CaptureHead(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		bool test1 = exp == Compound.nil || exp.cdr != Compound.nil;
		if (!test1)
		{
			Binding newBinding = new Binding(VbStatementSymbols.XAtom, (Sexp)exp.car);
			cframe = cframe.addBinding(newBinding);
			return cframe;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Evaluates the XAtom value in the optimized environment through the EvalAtom function and
	/// hands it back through ResultAtom.
	/// </summary>
	public Flowable ResolveTail(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(VbStatementSymbols.ResultAtom, env.lookupVariable(VbStatementSymbols.EvalAtom).apply(env.lookupVariable(VbStatementSymbols.XAtom).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		return env.lookupVariable(VbStatementSymbols.ResultAtom);
	}

	/// <summary>
	/// Continuation for the GenericInternalFunction objects built in this class. Labels 1 and 2
	/// adjoin the frame at the head of arg onto the closure's environment, keep it in the shared
	/// static InternalFunction.addjoinresult, and read Globals from state[0]. Label 0 reads exp,
	/// env and globals from state.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
		case 2:
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = this.ExpandCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
		case 1:
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = this.DefineRuleBindings(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
		case 0:
			{
				result = this.BindItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}

		}
		return result;
	}

	/// <summary>
	/// Selects the branch apply takes; only the constructor sets it.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env goes to the base class; globals is not stored.
	/// </summary>
	public RuleClosure(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable sparam1 = null;
		bool test1;
		switch (closureid)
		{
		case 2:
			{
				sparam1 = this.CaptureFirst(args, env, globals);
				test1 = sparam1 == KStream.theEmptyStream;
				if (!test1)
				{
					result = this.ApplyRestItems(env.adjoin((Frame)sparam1.getHead()), globals);
				}

				break;
			}
		case 3:
			{
				sparam1 = this.BindSegment(args, env, globals);
				test1 = sparam1 == KStream.theEmptyStream;
				if (!test1)
				{
					// With CallxOperatorAtom every frame of the match is flatmapped through call
					// label 2; without it only the head frame is used.
					test1 = exp == VbStatementSymbols.CallxOperatorAtom;
					if (!test1)
					{
						result = this.ExpandCrossProduct(env.adjoin((Frame)sparam1.getHead()), globals);
					}
				else 
					{
						result = sparam1.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}

				}

				break;
			}
		case 1:
			{
				sparam1 = this.MatchSingle(args, env, globals);
				test1 = sparam1 == KStream.theEmptyStream;
				if (!test1)
				{
					test1 = exp == VbStatementSymbols.CallxOperatorAtom;
					if (!test1)
					{
						result = this.DefineRuleBindings(env.adjoin((Frame)sparam1.getHead()), globals);
					}
				else 
					{
						result = sparam1.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}

				}

				break;
			}
		case 0:
			{
				sparam1 = this.CaptureHead(args, env, globals);
				test1 = sparam1 == KStream.theEmptyStream;
				if (!test1)
				{
					result = this.ResolveTail(env.adjoin((Frame)sparam1.getHead()), globals);
				}

				break;
			}

		}

		// Fallback when the match produced the empty stream: CallxOperatorAtom gives the empty
		// stream, a SymbolAtom is returned as the result, and anything else throws
		// OutOfTheLanguageException. An id outside 0 to 3 leaves sparam1 null, so this block is
		// skipped and null is returned.
		test1 = sparam1 != KStream.theEmptyStream;
		if (!test1)
		{
			test1 = exp != VbStatementSymbols.CallxOperatorAtom;
			if (!test1)
			{
				result = KStream.theEmptyStream;
			}
		else 
			{
				test1 = !(exp is SymbolAtom);
				if (!test1)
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
	/// The copy keeps closureid and takes the new env; globals is passed as null.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new RuleClosure(closureid, env, null);
	}
	
}

	
}
