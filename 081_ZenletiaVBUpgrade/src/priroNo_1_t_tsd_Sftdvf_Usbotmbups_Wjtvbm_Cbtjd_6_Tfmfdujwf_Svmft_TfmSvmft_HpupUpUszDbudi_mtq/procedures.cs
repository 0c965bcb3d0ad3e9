/*
 * Two pattern properties register themselves in an environment and match an expression against a
 * fixed list of alternatives, starting from an empty PairFrame. Each alternative checks the
 * expression's functor against one query symbol and checks how many arguments it has. SequenceForm
 * tries four alternatives and InterleavedSequenceForm tries two. The first alternative runs at
 * once, and each later one is wrapped in a GenericPromise whose label selects the case in call
 * that runs it. An alternative that fits yields the incoming frame unchanged, and one that does
 * not fit yields the empty stream.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq
{
	using System;
	using System.Runtime.CompilerServices;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

// **PROCEDURES**

	[Serializable()]
	public class SequenceForm : Property
	{
		/// <summary>
		/// MatchFirst's stream is interleaved with a promise carrying label 2, so the second
		/// alternative runs only through call, which then chains labels 1 and 0. The promise state
		/// holds exp, the starting frame, env and globals in that order, and call casts the four
		/// slots back in the same order.
		/// </summary>
		public Flowable MatchAny(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
Frame _ret_cframe = cframe;
Flowable _ret_tmp = null;
_ret_tmp = MatchFirst(exp, cframe, env, globals);
return	_ret_tmp.interleave(
		new GenericPromise(
			this,2,new object[]{exp, _ret_cframe,env, globals}));
 
		}
/// <summary>
/// The Try methods are what the promise cases invoke; each forwards its arguments unchanged to the
/// matching Match method.
/// </summary>
public Flowable TryFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return	MatchFourth(exp, cframe, env, globals);
 
		}
public Flowable TryThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return	MatchThird(exp, cframe, env, globals);
 
		}
public Flowable TrySecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return	MatchSecond(exp, cframe, env, globals);
 
		}
public Flowable MatchFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
// A non-null result from the helper is cast to Compound so that its cdr is the argument list; a
// null result gives the empty stream, meaning no match.
if (	null	!=
	(	(exp = WfeHelper.wfeFunctorCheckExpression(exp, 	QuerySymbols
		.
	z1207759)))	) {
return	MatchFourthArgs(((	(Compound)
		exp).	cdr)	, cframe, env, globals);
} else	{
return	KStream.theEmptyStream;
}
  
		}
public Flowable MatchFourthArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only with exactly one argument: nil means there are none, and a non-nil cdr
			// means two or more. The argument itself is not examined, so an expression with one
			// argument x and one with one argument 3 both return cframe unchanged.
			if ( ( 	exp			==
		Compound.nil) || ( 	exp.cdr			!=
		Compound.nil)	) {
return	KStream.theEmptyStream;
} else	{
return	cframe;
}
  
		}
public Flowable MatchThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if (	null	!=
	(	(exp = WfeHelper.wfeFunctorCheckExpression(exp, 	QuerySymbols
		.	m207756)))	) {
return	MatchThirdArgs(((	(Compound)
		exp).	cdr)	, cframe, env, globals);
} else	{
return	KStream.theEmptyStream;
}
  
		}
public Flowable MatchThirdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( 	exp			==
		Compound.nil) || ( 	exp.cdr			!=
		Compound.nil)	) {
return	KStream.theEmptyStream;
} else	{
return	cframe;
}
  
		}
public Flowable MatchSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if (	null	!=
	(	(exp = WfeHelper.wfeFunctorCheckExpression(exp, 	QuerySymbols
		.
	z1207753)))	) {
return	MatchSecondArgs(((	(Compound)
		exp).	cdr)	, cframe, env, globals);
} else	{
return	KStream.theEmptyStream;
}
  
		}
public Flowable MatchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when there are no arguments; an argument list of any length, even one
			// item, gives the empty stream. MatchFirstArgs below follows the same rule.
			if (	exp	==
		Compound.nil)	{
return	cframe;
} else	{
return	KStream.theEmptyStream;
}
  
		}
public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if (	null	!=
	(	(exp = WfeHelper.wfeFunctorCheckExpression(exp, 	QuerySymbols
		.	m207750)))	) {
return	MatchFirstArgs(((	(Compound)
		exp).	cdr)	, cframe, env, globals);
} else	{
return	KStream.theEmptyStream;
}
  
		}
public Flowable MatchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (	exp	==
		Compound.nil)	{
return	cframe;
} else	{
return	KStream.theEmptyStream;
}
  
		}
/// <summary>
/// Label 2 runs the second alternative and defers label 1; label 1 runs the third and defers label
/// 0; label 0 runs the fourth and defers nothing. Every case reads state as exp, frame, environment
/// and globals in the order MatchAny packs them.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable _ret__ret = null;
switch (label) {
case 2:
{ 
Flowable _ret_first = null;
_ret_first = 
			TrySecond(((			Sexp)(
			state[0])), ((			Frame)(
			state[1])), ((			Environment)(
			state[2])), ((			Globals)(
			state[3])));
_ret__ret = _ret_first.interleave(
				new GenericPromise(
					this
					,1,new object[]{((
					Sexp)(
					state[0])), ((
					Frame)(
					state[1])), ((
					Environment)(
					state[2])), ((
					Globals)(
					state[3]))}));

break;
}	
case 1:
{ 
Flowable _ret_first = null;
_ret_first = 
			TryThird(((			Sexp)(
			state[0])), ((			Frame)(
			state[1])), ((			Environment)(
			state[2])), ((			Globals)(
			state[3])));
_ret__ret = _ret_first.interleave(
				new GenericPromise(
					this
					,0,new object[]{((
					Sexp)(
					state[0])), ((
					Frame)(
					state[1])), ((
					Environment)(
					state[2])), ((
					Globals)(
					state[3]))}));

break;
}	
// This is the last link: no promise is created here, so the chain of alternatives ends after the
// fourth.
case 0:
{
_ret__ret = 
			TryFourth(((			Sexp)(
			state[0])), ((			Frame)(
			state[1])), ((			Environment)(
			state[2])), ((			Globals)(
			state[3])));
break;
}	

}
return _ret__ret;
}
		/// <summary>
		/// Creating the object also binds m207828 in env to this instance through defineVariable,
		/// and type holds the same symbol.
		/// </summary>
		public SequenceForm(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = 					QuerySymbols
			.	m207828;
			
			env.defineVariable(				QuerySymbols
			.	m207828, this);
		}
public override Flowable smatch(Sexp exp, Environment env, Globals globals)
 	{
		Flowable __ret = null;
		// Matching starts from the empty PairFrame, so the frame carries no bindings into any
		// alternative, and every alternative that fits returns this same empty frame.
		Frame cframe = 			PairFrame.nil;
		__ret = 
		MatchAny(exp, cframe, env, globals);
		return __ret;
	}
	}
	/// <summary>
	/// A two-alternative variant: the first alternative needs functor z1207771 and the second needs
	/// z1207759, and each needs exactly one argument.
	/// </summary>
	[Serializable()]
	public class InterleavedSequenceForm : Property
	{
		public Flowable MatchAny(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
Frame _ret_cframe = cframe;
Flowable _ret_tmp = null;
_ret_tmp = MatchFirst(exp, cframe, env, globals);
return	_ret_tmp.interleave(
		new GenericPromise(
			this,0,new object[]{exp, _ret_cframe,env, globals}));
 
		}
public Flowable TrySecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return	MatchSecond(exp, cframe, env, globals);
 
		}
public Flowable MatchSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if (	null	!=
	(	(exp = WfeHelper.wfeFunctorCheckExpression(exp, 	QuerySymbols
		.
	z1207759)))	) {
return	MatchSecondArgs(((	(Compound)
		exp).	cdr)	, cframe, env, globals);
} else	{
return	KStream.theEmptyStream;
}
  
		}
public Flowable MatchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( 	exp			==
		Compound.nil) || ( 	exp.cdr			!=
		Compound.nil)	) {
return	KStream.theEmptyStream;
} else	{
return	cframe;
}
  
		}
public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if (	null	!=
	(	(exp = WfeHelper.wfeFunctorCheckExpression(exp, 	QuerySymbols
		.	z1207771)))	) {
return	MatchFirstArgs(((	(Compound)
		exp).	cdr)	, cframe, env, globals);
} else	{
return	KStream.theEmptyStream;
}
  
		}
public Flowable MatchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ( 	exp			==
		Compound.nil) || ( 	exp.cdr			!=
		Compound.nil)	) {
return	KStream.theEmptyStream;
} else	{
return	cframe;
}
  
		}
/// <summary>
/// Label 0 is the only label, and it is created by MatchAny. It runs the second alternative without
/// deferring anything further, which ends the chain.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable _ret__ret = null;
switch (label) {
case 0:
{
_ret__ret = 
			TrySecond(((			Sexp)(
			state[0])), ((			Frame)(
			state[1])), ((			Environment)(
			state[2])), ((			Globals)(
			state[3])));
break;
}	

}
return _ret__ret;
}
		/// <summary>
		/// Construction binds m208662 in env to this instance, and m208662 is also used as its
		/// type.
		/// </summary>
		public InterleavedSequenceForm(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = 					QuerySymbols
			.	m208662;
			
			env.defineVariable(				QuerySymbols
			.	m208662, this);
		}
public override Flowable smatch(Sexp exp, Environment env, Globals globals)
 	{
		Flowable __ret = null;
		Frame cframe = 			PairFrame.nil;
		__ret = 
		MatchAny(exp, cframe, env, globals);
		return __ret;
	}
	}
}
