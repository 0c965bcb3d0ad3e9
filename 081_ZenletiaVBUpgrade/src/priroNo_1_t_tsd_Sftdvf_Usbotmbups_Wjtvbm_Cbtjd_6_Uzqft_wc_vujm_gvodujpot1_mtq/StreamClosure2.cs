/*
 * Implements a closure whose behaviour depends on closureid. Each apply first matches the argument
 * list into a frame of bindings, and on a match evaluates a result in the closure environment
 * extended with that frame. Ids 0 to 2 first check that the first argument has a given functor
 * form; id 3 and the second step of id 2 bind arguments to Type, Other or Params. When exp is
 * Callxoperator, ids 0 to 2 map over the match stream through call, whose labels repeat the direct
 * paths; otherwise only the head frame is used. A failed match yields the empty stream, exp itself
 * if it is a symbol, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

#pragma warning disable 219

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	#region SUPERVISED CLASSES
	[Serializable]
	public class StreamClosure2 : ClosureAtom /*ClosureAtom*/
	{
	#region CONSTRUCTORS
	/// <summary>
	/// globals is not stored; cid alone picks the branch apply takes.
	/// </summary>
	public StreamClosure2( int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		

		
		}
	#endregion
	#region METHODS
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Globals globals)
	{
	Flowable _result = null;
	Flowable clauses =null;
	
	// Each branch sets clauses to its match result, with theEmptyStream meaning no match; that
	// case is handled after the switch.
	switch(closureid)
	{
		case 3 :
		{
			{
				clauses = this.BuildPairFrame(args, env, globals);
				if(clauses != KStream.theEmptyStream)
				{
					// Unlike the other ids, id 3 uses the head frame directly even when exp is
					// Callxoperator.
					_result = this.ApplyToEmptyList(env.adjoin((Frame)clauses.getHead()), globals);
				}
					
			}
		}
		break;
		case 2 :
		{
			{
				clauses = this.ReadFirstArgument(args, env, globals);
				if(clauses != KStream.theEmptyStream)
				{
					// For Callxoperator every matched frame is processed through flatmap, which
					// reaches label 3 in call; otherwise only the first frame is evaluated.
					if(exp != SymbolAtoms.Callxoperator)
					{
						_result = this.ApplyToEmptyListAlt(env.adjoin((Frame)clauses.getHead()), globals);
					}
					else
						_result = clauses.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
				}
					
			}
		}
		break;
		case 1 :
		{
			{
				clauses = this.ReadSingleArgument(args, env, globals);
				if(clauses != KStream.theEmptyStream)
				{
					if(exp != SymbolAtoms.Callxoperator)
					{
						_result = this.ReturnFalse(env.adjoin((Frame)clauses.getHead()), globals);
					}
					else
						_result = clauses.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
				}
					
			}
		}
		break;
		case 0 :
		{
			{
				clauses = this.ReadHeadArgument(args, env, globals);
				if(clauses != KStream.theEmptyStream)
				{
					if(exp != SymbolAtoms.Callxoperator)
					{
						_result = this.ApplyEmptyArguments(env.adjoin((Frame)clauses.getHead()), globals);
					}
					else
						_result = clauses.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
				}
					
			}
		}
		break;
		
		// An id outside 0 to 3 leaves clauses null, so the fallback below is skipped and null is
		// returned.
		default:{
		}
		break;
	}
	
	// A failed match under Callxoperator gives an empty stream; a symbol is returned as itself;
	// any other expression raises OutOfTheLanguageException.
	if(clauses == KStream.theEmptyStream)
	{
		if(exp == SymbolAtoms.Callxoperator)
		{
			_result = KStream.theEmptyStream;
		}
		else
		if(exp is SymbolAtom)
		{
			_result = exp;
		}
		else
		throw new OutOfTheLanguageException(exp);
	
	}
	
	return _result;
	}
	
	/// <summary>
	/// Keeps closureid so the copy dispatches the same way over the new environment; the null
	/// globals is ignored by the constructor.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new StreamClosure2(closureid, env, null);
	}
	
	/// <summary>
	/// Labels 3, 2 and 0 are the flatmap callbacks for ids 2, 1 and 0; label 1 is the deferred
	/// alternative created in EvaluateAndInterleave.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
	Flowable _result = null;
	
	switch(label)
	{
		case 3 :
		{
			// addjoinresult is reached through the InternalFunction type and so is shared, which
			// is why it is written and read in adjacent steps.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			_result = this.ApplyToEmptyListAlt(InternalFunction.addjoinresult, (Globals)state[0]);
		}
		break;
		case 2 :
		{
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			_result = this.ReturnFalse(InternalFunction.addjoinresult, (Globals)state[0]);
		}
		break;
		case 1 :
		{
			// state holds exp, frame, env and globals in the order packed by
			// EvaluateAndInterleave.
			_result = this.ForwardArguments((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		}
		break;
		case 0 :
		{
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			_result = this.ApplyEmptyArguments(InternalFunction.addjoinresult, (Globals)state[0]);
		}
		break;
	}
	
	return _result;
	}

	#endregion
	#region INNER CLASSES
	
	/// <summary>
	/// Accepts exactly two arguments: for a list (A B), Type is bound to A and then Other to B; any
	/// other length gives the empty stream.
	/// </summary>
	public Flowable BuildPairFrame(Compound exp, Environment env, Globals globals)
	{
	Frame frame = PairFrame.nil;
	
	if(exp.Length() == 2)
	{
		frame = frame.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));	//Store the Binding to the frame returned by previous call and to the variable literal value

		exp = exp.cdr;
		
		frame = frame.addBinding(new Binding(SymbolAtoms.Other, (Flowable)exp.car));	//Store the Binding to the frame returned by previous call and to the variable literal value

		exp = exp.cdr;
		
		return frame;
	}
	else
	
	return KStream.theEmptyStream;
	
	}
	public Flowable ApplyToEmptyList(Environment env, Globals globals)
	{
		// Looks up the GetDefaultValue closure and applies it to the Type binding combined by
		// crossCons with the empty compound.
		return env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(((Flowable)env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals);	//Evaluate the non-literal term

	}
	public Flowable ReadFirstArgument(Compound exp, Environment env, Globals globals)
	{
	Frame frame = PairFrame.nil;
	
	// Requires at least two elements, yet only the first is matched here.
	if(exp != Compound.nil && exp.cdr != Compound.nil)
	{
		return this.MatchFunctorArgs((Sexp)exp.car, frame, env, globals);	//Continue checking the current term

	}
	else
	
	return KStream.theEmptyStream;
	
	}
	public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression gives null when exp lacks the functor; otherwise its result is
		// cast to Compound and the cdr holds the functor's arguments.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunType)) != null)	//non-literal term

		{
			return this.BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);	//Continue checking the rest of the terms

		}
		else
		return KStream.theEmptyStream;
		

	}
	public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	
	// Exactly two functor arguments: the first becomes Type, the second Params.
	if(exp.Length() == 2)
	{
		cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));	//Store the Binding to the frame returned by previous call and to the variable literal value

		exp = exp.cdr;
		
		cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, (Flowable)exp.car));	//Store the Binding to the frame returned by previous call and to the variable literal value

		exp = exp.cdr;
		
		return cframe;
	}
	else
	
	return KStream.theEmptyStream;
	
	}
	public Flowable ApplyToEmptyListAlt(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(((Flowable)env.lookupVariable(SymbolAtoms.Type)).crossCons(Compound.nil), null, globals);	//Evaluate the non-literal term

	}
	public Flowable ReadSingleArgument(Compound exp, Environment env, Globals globals)
	{
	Frame frame = PairFrame.nil;
	
	if(exp != Compound.nil && exp.cdr != Compound.nil)
	{
		return this.EvaluateAndInterleave((Sexp)exp.car, frame, env, globals);	//Continue checking the current term

	}
	else
	
	return KStream.theEmptyStream;
	
	}
	/// <summary>
	/// Matches the first argument against two forms, AmpersandBoolean directly and BooleanKeyword
	/// through a promise, and interleaves the two result streams.
	/// </summary>
	public Flowable EvaluateAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	Frame save = cframe;
	Flowable qres=null;
	qres = this.MatchFunctorHead(exp, cframe, env, globals);

	Flowable res = qres;

		// The promise is evaluated only when the stream needs it, through call with label 1, using
		// the frame saved before matching.
		return res.interleave(new GenericPromise(this, 1, new object[]{exp, save, env, globals}));
	

	
	}
	public Flowable ForwardArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchFunctorCdr(exp, cframe, env, globals);

	}
	public Flowable MatchFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.BooleanKeyword)) != null)	//non-literal term

		{
			return this.ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);	//Continue checking the rest of the terms

		}
		else
		return KStream.theEmptyStream;
		

	}
	/// <summary>
	/// Succeeds only when the BooleanKeyword functor had no arguments.
	/// </summary>
	public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	
	if(exp == Compound.nil)
	{
		return cframe;
	}
	else
	
	return KStream.theEmptyStream;
	
	}
	public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandBoolean)) != null)	//non-literal term

		{
			return this.ReturnFrameIfEmptyList(((Compound)exp).cdr, cframe, env, globals);	//Continue checking the rest of the terms

		}
		else
		return KStream.theEmptyStream;
		

	}
	/// <summary>
	/// Succeeds only when the AmpersandBoolean functor had no arguments.
	/// </summary>
	public Flowable ReturnFrameIfEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	
	if(exp == Compound.nil)
	{
		return cframe;
	}
	else
	
	return KStream.theEmptyStream;
	
	}
	/// <summary>
	/// Ignores the matched frame; a match of either boolean form always gives Globals.FALSE.
	/// </summary>
	public Flowable ReturnFalse(Environment env, Globals globals)
	{
		return Globals.FALSE;
	}
	public Flowable ReadHeadArgument(Compound exp, Environment env, Globals globals)
	{
	Frame frame = PairFrame.nil;
	
	// Same two-element minimum as the other readers, checking only the first element for the
	// PercentBoolean form.
	if(exp != Compound.nil && exp.cdr != Compound.nil)
	{
		return this.MatchHeadFunctor((Sexp)exp.car, frame, env, globals);	//Continue checking the current term

	}
	else
	
	return KStream.theEmptyStream;
	
	}
	public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentBoolean)) != null)	//non-literal term

		{
			return this.ReturnFrameOrEmpty(((Compound)exp).cdr, cframe, env, globals);	//Continue checking the rest of the terms

		}
		else
		return KStream.theEmptyStream;
		

	}
	/// <summary>
	/// Succeeds only when the PercentBoolean functor had no arguments.
	/// </summary>
	public Flowable ReturnFrameOrEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	
	if(exp == Compound.nil)
	{
		return cframe;
	}
	else
	
	return KStream.theEmptyStream;
	
	}
	public Flowable ApplyEmptyArguments(Environment env, Globals globals)
	{
		// Looks up the PercentFalse closure and applies it to an empty argument list.
		return env.lookupVariable(SymbolAtoms.PercentFalse).apply(Compound.nil, null, globals);

	}




	#endregion 
	#region FIELDS
	/// <summary>
	/// Set once by the constructor; selects the branch in apply and is passed on by getcopy.
	/// </summary>
	public int closureid = 0;

	#endregion



	
	}
	#endregion

	
	
}

#pragma warning restore 219
