/*
 * Defines three pattern properties, each of which registers itself in the environment under a
 * parser type symbol and answers smatch by testing an s-expression against a fixed shape, starting
 * from the empty frame PairFrame.nil. Results are Flowable streams of frames: returning the frame
 * itself is one success, and KStream.theEmptyStream is failure. Alternatives and follow-up steps
 * are deferred into GenericPromise (interleaved) or GenericInternalFunction (flatmapped over each
 * frame) objects that carry an integer label and a state array. Every label used at a creation
 * site has a matching case in that class's call, which unpacks the state array in the order it was
 * packed.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {

[System.Serializable()]
public  class RLabelItemProperty : Property
{
/// <summary>
/// Succeeds once for each of identifier, integer or string that exp is typed as, and adds no
/// bindings. The identifier test runs now; the integer test and then the string test are chained
/// lazily through labels 1 and 0 in call.
/// </summary>
public  Flowable MatchLabelItem(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	Frame frame = cframe;
	Flowable t = null;
	t =MatchIdentifier(exp,cframe,env,globals);
	return t.interleave(new GenericPromise(this, 1, exp, frame, env, globals));
}
public  Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (!AMHelper.isType(ParserSymbols.RString, exp, env, globals))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
public  Flowable MatchInteger(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (!AMHelper.isType(ParserSymbols.RInteger, exp, env, globals))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
public  Flowable MatchIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (!AMHelper.isType(ParserSymbols.RIdentifier, exp, env, globals))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
/// <summary>
/// Both labels expect state as [exp, frame, env, globals]. Label 1 tests integer and chains label 0
/// for string. An unknown label returns null.
/// </summary>
public override  Flowable call(int label, object[] state, Sexp arg)
{
	Flowable t = null;
	switch (label) {
	case 1 : 
		t =MatchInteger((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
		return t.interleave(new GenericPromise(this, 0, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
	case 0 : 
		return MatchString((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
	}
	return t;
}
/// <summary>
/// Constructing the property binds this instance to RLabelItem in the given environment as a side
/// effect.
/// </summary>
public  RLabelItemProperty(Environment e, Globals g)
{
	env = e;
	globals = g;
	type = ParserSymbols.RLabelItem;
	env.defineVariable(ParserSymbols.RLabelItem, this);
}
public override  Flowable smatch(Sexp exp, Environment env, Globals globals)
{
	Flowable t = null;
	Frame frame = PairFrame.nil;
	t =MatchLabelItem(exp,frame,env,globals);
	return t;
}
}

[System.Serializable()]
public  class RCondCaseProperty : Property
{
/// <summary>
/// Accepts a list whose head is an expression and whose last element is a statement. Label 4 then
/// rejects, for each resulting frame, any exp that is itself an else statement.
/// </summary>
public  Flowable MatchCondCase(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	Flowable t = null;
	t =MatchCaseExpressions(exp,cframe,env,globals);
	return t.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
}
/// <summary>
/// Negation: succeeds with the unchanged frame only when the else test returns theEmptyStream,
/// compared by reference.
/// </summary>
public  Flowable MatchNotElse(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if ((MatchElseStatement(exp, cframe, env, globals) != KStream.theEmptyStream))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
public  Flowable MatchElseStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (!AMHelper.isType(ParserSymbols.RElseStatement, exp, env, globals))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
/// <summary>
/// Non-compound or empty input fails. The head must be an expression; label 3 then scans the tail
/// and passes the full list as the segment start, so the head falls inside the Exp segment.
/// </summary>
public  Flowable MatchCaseExpressions(Sexp sexp, Frame cframe, Environment env, Globals globals)
{
	Compound exp;
	if ((sexp = WfeHelper.wfeCheckExpression(sexp)) != null)
		{
		exp = (Compound) (object) sexp;
		if (exp != Compound.nil)
			{
			Flowable t = null;
			t = MatchFirstExpression(exp.car,cframe,env,globals);
			return t.flatmap(new GenericInternalFunction(this, 3, exp.cdr, exp, env, globals));
		}
		return KStream.theEmptyStream;
	}
	return KStream.theEmptyStream;
}
/// <summary>
/// Example (e1 e2 s): the scan starts at (e2 s) with the Exp segment covering e1. The statement
/// test fails because the list has two elements, and e2 is an expression, so the end moves to (s).
/// The list (s) then passes as a one-element statement list, giving Stat=s and Exp spanning e1 e2.
/// </summary>
public  Flowable MatchSegment(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
{
	Flowable t = null;
	Frame frm = cframe;
	Flowable rej = cframe;
	// sa is bound before scanning, and setEnd mutates it in place, so the Exp binding in frm grows
	// as elements are consumed.
	SegmentAtom sa = new SegmentAtom(iseg, exp);
	frm = frm.addBinding(new Binding(ParserSymbols.Exp, sa));
	while (exp != Compound.nil)
	{
		// A statement is accepted only as the final element. The label 1 promise keeps the
		// alternative of treating that element as one more expression.
		if ((t = MatchStatement(exp, frm, env, globals)) != KStream.theEmptyStream)
		{
			return t.interleave(new GenericPromise(this, 1, exp, iseg, cframe, env, globals));
		}
		// rej threads the frame through the expression tests and starts as cframe, without the Exp
		// binding. Any non-expression element before the statement fails the whole match.
		if ((rej = this.MatchSegmentExpression(exp.car, (Frame) (object) rej, env, globals)) != KStream.theEmptyStream)
		{
			exp = exp.cdr;
			if ((rej.isSingletonStream()))
			{
				rej = (Frame) (object) rej.getHead();
			}
			else
			{
				// More than one frame: the scan continues separately for each frame through label
				// 2 with the advanced tail.
				return rej.flatmap(new GenericInternalFunction(this, 2, exp, iseg, globals));
			}
		}
		else
		{
			return KStream.theEmptyStream;
		}
		sa.setEnd(exp);
	}
	// Reached only when the list runs out without a statement; MatchStatement on nil fails.
	return MatchStatement(exp, frm, env, globals);
}
public  Flowable MatchFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
public  Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
/// <summary>
/// Requires exactly one remaining element, typed as a statement, and binds it as Stat.
/// </summary>
public  Flowable MatchStatement(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
		return KStream.theEmptyStream;
	}
	if (!AMHelper.isType(ParserSymbols.RStatement, exp.car, env, globals))
		{
		return KStream.theEmptyStream;
	}
	cframe = cframe.addBinding(new Binding(ParserSymbols.Stat, exp.car));
	return cframe;
}
/// <summary>
/// Labels 4, 3, 2 and 0 receive the streamed frame as arg, while label 1 is a promise and takes its
/// frame from state[2]. Labels 2 and 0 use the env field set in the constructor.
/// </summary>
public override  Flowable call(int label, object[] state, Sexp arg)
{
	Flowable t = null;
	switch (label) {
	case 4 : 
		return MatchNotElse((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
	case 3 : 
		return MatchSegment((Compound) state[0], (Compound) state[1], (Environment) state[2], (Frame) (object) arg, (Globals) state[3]);
	case 2 : 
		return MatchSegment((Compound) state[0], (Compound) state[1], env, (Frame) (object) arg, (Globals) state[2]);
	case 1 : 
		t = MatchSegmentExpression(((Compound) state[0]).car, (Frame) state[2], (Environment) state[3], (Globals) state[4]);
		return t.flatmap(new GenericInternalFunction(this, 0, ((Compound) state[0]).cdr, (Compound) state[1], (Globals) state[4]));
	case 0 : 
		return MatchSegment((Compound) state[0], (Compound) state[1], env, (Frame) (object) arg, (Globals) state[2]);
	}
	return t;
}
public  RCondCaseProperty(Environment e, Globals g)
{
	env = e;
	globals = g;
	type = ParserSymbols.RCondCase;
	env.defineVariable(ParserSymbols.RCondCase, this);
}
public override  Flowable smatch(Sexp exp, Environment env, Globals globals)
{
	Flowable t = null;
	Frame frame = PairFrame.nil;
	t =MatchCondCase(exp,frame,env,globals);
	return t;
}
}

[System.Serializable()]
public  class RLogicExpressionProperty : Property
{
/// <summary>
/// Matches a form with the Call functor and hands everything after the functor to
/// MatchCallArguments.
/// </summary>
public  Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	Sexp exp2;
	if (!((exp2 = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Call)) != null))
		{
		return KStream.theEmptyStream;
	}
	return this.MatchCallArguments(((Compound) (object) exp2).cdr, cframe, env, globals);
}
/// <summary>
/// At least one argument is required. The first is bound as Prog, and the rest becomes both the
/// scan position and the CallName segment start.
/// </summary>
public  Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp == Compound.nil)
	{
		return KStream.theEmptyStream;
	}
	cframe = cframe.addBinding(new Binding(ParserSymbols.Prog, exp.car));
	exp = exp.cdr;
	return this.MatchCallNameSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// CallName is bound on cframe, and its end advances through setEnd as leading expressions are
/// consumed; frm only threads the expression tests, and cframe is what is returned. Example (Call p
/// a b): Prog=p, both a and b are expressions, so CallName spans a b and MatchEnd sees nil and
/// succeeds.
/// </summary>
public  Flowable MatchCallNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
	Flowable t = null;
	Frame frm = cframe;
	SegmentAtom sa = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(ParserSymbols.CallName, sa));
	while (exp != Compound.nil)
	{
		if ((t = MatchExpression(exp.car, frm, env, globals)) != KStream.theEmptyStream)
		{
			exp = exp.cdr;
			if ((t.isSingletonStream()))
			{
				frm = (Frame) (object) t.getHead();
			}
			else
			{
				// Multiple frames: the scan restarts for each frame through label 0 from the
				// current tail, binding a fresh CallName segment from iseg on that frame.
				return t.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
			}
		}
		else
		{
			// The failing element is still present here, so exp is non-nil and MatchEnd fails.
			return this.MatchEnd(exp, cframe, env, globals);
		}
		sa.setEnd(exp);
	}
	return this.MatchEnd(exp, cframe, env, globals);
}
public  Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	if (!AMHelper.isType(ParserSymbols.RExpression, exp, env, globals))
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
public  Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
		{
		return KStream.theEmptyStream;
	}
	return cframe;
}
/// <summary>
/// Only label 0 is handled; any other label returns null.
/// </summary>
public override  Flowable call(int label, object[] state, Sexp arg)
{
	Flowable t = null;
	switch (label) {
	case 0 : 
		return MatchCallNameSegment((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]);
	}
	return t;
}
public  RLogicExpressionProperty(Environment e, Globals g)
{
	env = e;
	globals = g;
	type = ParserSymbols.RLogicExpression;
	env.defineVariable(ParserSymbols.RLogicExpression, this);
}
public override  Flowable smatch(Sexp exp, Environment env, Globals globals)
{
	Flowable t = null;
	Frame frame = PairFrame.nil;
	t =MatchCall(exp,frame,env,globals);
	return t;
}
}
}
