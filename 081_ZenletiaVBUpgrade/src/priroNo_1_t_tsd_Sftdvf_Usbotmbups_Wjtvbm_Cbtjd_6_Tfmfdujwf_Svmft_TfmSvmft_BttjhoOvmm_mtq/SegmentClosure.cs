using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq
{
[Serializable()]
public  class SegmentClosure : ClosureAtom
{
/// <summary>
/// Succeeds only when at least two arguments are given, yet binds just the first: args (x) yields
/// the empty stream, while args (x y) binds the block symbol to x.
/// </summary>
public   Flowable MatchBlockArgs(Compound exp, Environment env, Globals globals)
{
	Frame localFrame = PairFrame.nil;
	if (!(exp == Compound.nil || exp.cdr == Compound.nil))
	{
		localFrame = localFrame.addBinding(new Binding((SymbolAtom)SymbolNames.BlockSymbol,(Flowable) exp.car));
		return localFrame;
	}
		else 
	{
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Reads back the value MatchBlockArgs bound, from the environment that apply extended with that
/// frame.
/// </summary>
public   Flowable EvalBlock(Environment env, Globals globals)
{
		return env.lookupVariable(SymbolNames.BlockSymbol);
	}

/// <summary>
/// Same two-argument rule as MatchBlockArgs, but the first argument must be a SegmentAtom, whose
/// contents MatchBodyPrefix splits; any other first argument fails.
/// </summary>
public   Flowable MatchBodyArgs(Compound exp, Environment env, Globals globals)
{
	Frame localFrame = PairFrame.nil;
	if (!(exp == Compound.nil || exp.cdr == Compound.nil))
	{
		return MatchSegmentArg(exp.car, localFrame, env, globals);
	}
		else 
	{
		return KStream.theEmptyStream;
	}
}

public   Flowable MatchSegmentArg(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (exp is SegmentAtom)
	{
		return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
	}
		else 
	{
		return KStream.theEmptyStream;
	}
}

public   Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
{
		return MatchBodyPrefix(exp, exp, cframe, env, globals);
	}

public   Flowable MatchBodyPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	Frame snap1 = cframe;
	Flowable res1 = null;
	// This segment object is already bound in cframe, so setEnd below widens the bound prefix in
	// place as exp advances; it is no longer changed once a match is returned.
	SegmentAtom result2 = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding((SymbolAtom)SymbolNames.BodySymbol, result2));
	while (exp != Compound.nil)
	{
		if ((res1 = MatchLastStatement(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			// The first solution is returned at once. The promise (label 3 in call) restarts from
			// the original frame at the next split point, so later splits are produced lazily,
			// each with its own segment object.
			return res1.interleave(new Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, snap1, env, globals}));
		}
		exp = exp.cdr;
		result2.setEnd(exp);
	}
	// exp is nil here, so MatchLastStatement returns the empty stream and the search ends without
	// a further match.
	return MatchLastStatement(exp, cframe, env, globals);
}

public   Flowable MatchLastStatement(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
	{
        if (MatchLastUpgradeTodo(exp.car, cframe, env, globals) != KStream.theEmptyStream)
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding((SymbolAtom)SymbolNames.LastStatSymbol, exp.car));
		exp = exp.cdr;
	}
		else 
	{
		return KStream.theEmptyStream;
	}
		return MatchStatementEwis(exp, exp, cframe, env, globals);
	}

public   Flowable MatchStatementEwis(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	Flowable arg1 = null;
	Frame snap1 = cframe;
	SegmentAtom result2 = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding((SymbolAtom)SymbolNames.StatementEwisSymbol, result2));
	while (exp != Compound.nil)
	{
		// Each element is checked against snap1, which advances when a check returns exactly one
		// frame.
		if ((arg1 = MatchStatementEwi(exp.car, snap1, env, globals)) != KStream.theEmptyStream)
		{
			exp = exp.cdr;
			if (arg1.isSingletonStream())
			{
				snap1 = (Frame)arg1.getHead();
			}
				else 
			{
				// With several frames, each is fed back through call label 2, with exp already
				// advanced past the matched element.
				return arg1.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
				}
		}
		else 
		{
			return MatchStatementEwisEnd(exp, cframe, env, globals);
		}
		result2.setEnd(exp);
	}
	return MatchStatementEwisEnd(exp, cframe, env, globals);
}

public   Flowable MatchStatementEwi(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		return MatchUpgradeTodo(exp, cframe, env, globals);
	}

public   Flowable MatchStatementEwisEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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

public   Flowable MatchUpgradeTodo(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.UpgradeTodoKeywordSymbol)) != null)
	{
		return MatchUpgradeTodoArgs((exp as Compound).cdr, cframe, env, globals);
	}
		else 
	{
		return KStream.theEmptyStream;
	}
}

public   Flowable MatchUpgradeTodoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
		return MatchUpgradeTodoArgList(exp, exp, cframe, env, globals);
	}

/// <summary>
/// MatchUpgradeTodoArg returns the frame it is given, so each argument is accepted. The walk
/// reaches the end of the list, where MatchUpgradeTodoArgsEnd returns cframe.
/// </summary>
public   Flowable MatchUpgradeTodoArgList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	Flowable arg1 = null;
	Frame snap1 = cframe;
	while (exp != Compound.nil)
	{
		if ((arg1 = MatchUpgradeTodoArg(exp.car, snap1, env, globals)) != KStream.theEmptyStream)
		{
			exp = exp.cdr;
			if (arg1.isSingletonStream())
			{
				snap1 = (Frame)arg1.getHead();
			}
				else 
			{
				return arg1.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, iseg, env, globals}));
				}
		}
		else 
		{
			return MatchUpgradeTodoArgsEnd(exp, cframe, env, globals);
		}
	}
	return MatchUpgradeTodoArgsEnd(exp, cframe, env, globals);
}

public   Flowable MatchUpgradeTodoArg(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		return cframe;
	}

public   Flowable MatchUpgradeTodoArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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

/// <summary>
/// Same check as MatchUpgradeTodo. MatchLastStatement uses it only to test the candidate last
/// statement, so its frame is discarded and only emptiness matters.
/// </summary>
public   Flowable MatchLastUpgradeTodo(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.UpgradeTodoKeywordSymbol)) != null)
	{
		return MatchLastUpgradeTodoArgs((exp as Compound).cdr, cframe, env, globals);
	}
		else 
	{
		return KStream.theEmptyStream;
	}
}

public   Flowable MatchLastUpgradeTodoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
		return MatchLastUpgradeTodoArgList(exp, exp, cframe, env, globals);
	}

public   Flowable MatchLastUpgradeTodoArgList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	Flowable arg1 = null;
	Frame snap1 = cframe;
	while (exp != Compound.nil)
	{
		if ((arg1 = MatchLastUpgradeTodoArg(exp.car, snap1, env, globals)) != KStream.theEmptyStream)
		{
			exp = exp.cdr;
			if (arg1.isSingletonStream())
			{
				snap1 = (Frame)arg1.getHead();
			}
				else 
			{
				return arg1.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
				}
		}
		else 
		{
			return MatchLastUpgradeTodoArgsEnd(exp, cframe, env, globals);
		}
	}
	return MatchLastUpgradeTodoArgsEnd(exp, cframe, env, globals);
}

public   Flowable MatchLastUpgradeTodoArg(Sexp exp, Frame cframe, Environment env, Globals globals)
{
		return cframe;
	}

public   Flowable MatchLastUpgradeTodoArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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

/// <summary>
/// Resumes suspended work by label. Labels 0, 1 and 2 continue argument or tail walks, with arg as
/// the next frame; 3 continues the prefix search; 4 evaluates one body match.
/// </summary>
public override  Flowable call(int label, object[] state, Sexp arg)
{
	Flowable result = null;
	switch (label)
	{
		case 4:
			// The extended environment passes through the shared static
			// InternalFunction.addjoinresult before it is used.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = EvalRemoveEwis(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 3:
			// state[0] is the position where the previous split succeeded, so cdr moves to the
			// next split point. state[2] is the frame from before the body binding.
			result = MatchBodyPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
		case 2:
			result = MatchStatementEwis((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
			break;
		case 1:
			result = MatchUpgradeTodoArgList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
			break;
		case 0:
			result = MatchLastUpgradeTodoArgList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
			break;
	}
	return result;
}

/// <summary>
/// Selects the behaviour in apply: 0 else value, 1 body rewrite, 2 remove-log call, 3 block value.
/// </summary>
public   int closureid = 0;

public SegmentClosure(int cid, Environment env, Globals globals): base(env)
{
	this.closureid = cid;
}

/// <summary>
/// On a failed match, a CallX call gets the empty stream, any other symbol is returned unchanged,
/// and anything else raises OutOfTheLanguageException.
/// </summary>
public override  Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Flowable result = null;
	Flowable tupleout = null;
	switch (closureid)
	{
		case 2:
			if ((tupleout = MatchEwiArgs(args, env, globals)) != KStream.theEmptyStream)
			{
				result = EvalRemoveLog((env.adjoin((Frame)tupleout.getHead())), globals);
			}
			break;
		case 3:
			if ((tupleout = MatchBlockArgs(args, env, globals)) != KStream.theEmptyStream)
			{
				result = EvalBlock((env.adjoin((Frame)tupleout.getHead())), globals);
			}
			break;
		case 1:
			if ((tupleout = MatchBodyArgs(args, env, globals)) != KStream.theEmptyStream)
			{
				// Outside a CallX call, only the first match is evaluated. Under CallX, every
				// frame is evaluated through call label 4 and the results are flattened.
				if (exp != SymbolNames.CallXOperatorSymbol)
				{
					result = (EvalRemoveEwis((env.adjoin((Frame)tupleout.getHead())), globals));
				}
				else 
				{
					return tupleout.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
				}
			}
			break;
		case 0:
			if ((tupleout = MatchElseArgs(args, env, globals)) != KStream.theEmptyStream)
			{
				result = (EvalElse((env.adjoin((Frame)tupleout.getHead())), globals));
			}
			break;
	}
	if (tupleout == KStream.theEmptyStream)
	{
		if (exp == SymbolNames.CallXOperatorSymbol)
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
/// Keeps the closure id but binds the copy to a new environment; the constructor ignores its
/// globals argument, so null loses nothing.
/// </summary>
public override  ClosureAtom getcopy(Environment env)
{
    return new SegmentClosure(this.closureid, env, null);
}
public   Flowable MatchElseArgs(Compound exp, Environment env, Globals globals)
{
	Frame localFrame = PairFrame.nil;
	if (!(exp == Compound.nil || exp.cdr == Compound.nil))
	{
		localFrame = localFrame.addBinding(new Binding((SymbolAtom)SymbolNames.ElseSymbol,(Flowable) exp.car));
		return localFrame;
	}
		else 
	{
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Same two-argument rule as MatchBlockArgs; binds the form that EvalRemoveLog passes on.
/// </summary>
public   Flowable MatchEwiArgs(Compound exp, Environment env, Globals globals)
{
	Frame localFrame = PairFrame.nil;
	if (!(exp == Compound.nil || exp.cdr == Compound.nil))
	{
		localFrame = localFrame.addBinding(new Binding((SymbolAtom)SymbolNames.TheEwiSymbol,(Flowable) exp.car));
		return localFrame;
	}
		else 
	{
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Calls the function bound to the remove-log symbol with a one-element list holding the bound
/// form.
/// </summary>
public   Flowable EvalRemoveLog(Environment env, Globals globals)
{
		return env.lookupVariable(SymbolNames.RemoveLogSymbol).apply(env.lookupVariable(SymbolNames.TheEwiSymbol).crossCons(Compound.nil), null, globals);
	}

/// <summary>
/// Applies the map-segment function to a closure with id 2 and the tail segment. forceAllSolutions
/// runs every resulting step, and its value is discarded.
/// </summary>
public   Flowable EvalRemoveEwis(Environment env, Globals globals)
{
		(env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(new SegmentClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.StatementEwisSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		return env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.BodySymbol).crossAppend(env.lookupVariable(SymbolNames.LastStatSymbol).crossCons(Compound.nil)), null, globals);
	}

public   Flowable EvalElse(Environment env, Globals globals)
{
		return env.lookupVariable(SymbolNames.ElseSymbol);
	}

}
}
