/*
 * Matches a CallMarker form whose first argument passes an AMHelper type test and whose second
 * argument is a ParamListMarker form, binding three names in a fresh frame. smatch starts from the
 * empty frame, and MatchEntry strips the functor. MatchTail binds IdRef to the first argument,
 * MatchRest binds Params to the elements of the parameter list, and call label 0 then binds Rest
 * to whatever arguments follow. Any failed check returns the empty stream instead of a partial
 * frame. The constructor stores the environment and globals and registers the instance in that
 * environment.
 */
#pragma warning disable 109

using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
 using Zenletia.Kablok.Runtime;
 using Zenletia.Kablok.Runtime.evaluator.streams;
 using Zenletia.Kablok.Runtime.parser.sexpressions;
 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
 using Zenletia.Kablok.Runtime.evaluator.environments;
 using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
 using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
 using Zenletia.Kablok.Runtime.utils;
 using Zenletia.Kablok.Runtime.matcher;
 

	[System.Serializable]
	public class SegmentPattern:Property
	{
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp is not a CallMarker form. Otherwise its
		/// result is cast to Compound, and its cdr, the argument list, goes to MatchTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker)) is null) 
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

		}
		
		/// <summary>
		/// Needs at least two arguments. For the form (CallMarker id (ParamListMarker a b) x y),
		/// IdRef binds to id, Params to a segment over (a b), and Rest to a segment over (x y).
		/// With only (CallMarker id), the second nil check returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if (exp == Compound.nil)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		// The first argument must pass the same type test that NegatedPattern applies to a whole
		// expression.
		if (AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals) == false)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp.car));
		exp = exp.cdr;

		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		// exp.cdr, env and globals are packed into the state array so call label 0 can continue
		// with each frame MatchRest produces. The continuation receives that frame as its arg.
		return MatchRest(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));

		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return BindSegment(exp, exp, cframe, env, globals);

		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Rest to a SegmentAtom built from exp and Compound.nil, so it spans the
			// arguments from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));

		}
		
		/// <summary>
		/// The second argument must itself be a ParamListMarker form. Its cdr, the listed
		/// parameters, reaches BindRest through MatchRestTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker)) is null) 
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		return MatchRestTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return BindRest(exp, exp, cframe, env, globals);

		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Params gets the same segment shape as Rest, here over the parameter list elements.
			// This frame is what the flatmap in MatchTail passes on.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));

		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{ 
			Flowable returnVal = null;
		    switch(label)
		    {
	
				case 0 : 
			{
				// Unpacks the state built in MatchTail: state[0] is the argument list after the
				// parameter list, and arg is the frame with IdRef and Params already bound.
				return (returnVal = MatchSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
			}
		    }
		    return returnVal;
		}
		public SegmentPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base()
		{env = e;
globals = g;
this.type = SymbolCatalog.InconsistentExpressionFromSharedFile;

		            env.defineVariable(SymbolCatalog.InconsistentExpressionFromSharedFile, this);
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnVal = null;
		    // Starting from the empty frame keeps each match independent of earlier ones.
		    Frame topframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		   returnVal = MatchEntry(
		   exp,
		   topframe,
		   env,
		   globals);
   
		   return returnVal;
		}
		
	}
	
}
#pragma warning restore 109
