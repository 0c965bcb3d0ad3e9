/*
 * Implements four pattern-matching closures over s-expression argument lists, and apply picks one
 * by closureid. Each apply first matches its arguments into a stream of binding frames, starting
 * from an empty frame. It then runs a body in the closure environment adjoined with a matched
 * frame. Lazy alternative matches are resumed through GenericPromise and GenericInternalFunction
 * objects, which call back into call with a numeric label and a saved state array. Bodies define
 * variables in the adjoined environment one after another, so each lookup must come after the
 * define it reads.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	[Serializable]
	public class QueryClosure: ClosureAtom
	{
		/// <summary>
		/// Selects which match-and-body pair apply runs: 3 rewrites an ArgMarker argument, 2 calls
		/// ChangeElement, 1 calls SkeletonEvalSubDecl, and 0 matches a type name and yields nil.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, which is why getcopy can pass null for it.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;

		}
	/// <summary>
	/// Matches the first argument against the ArgMarker pattern, then for each resulting frame
	/// requires the rest of the list to hold exactly one item, bound as TheArg through label 4. An
	/// empty argument list fails with the empty stream.
	/// </summary>
	public Flowable EvaluateConjunction(Compound exp,Environment env,Globals globals)
	{
		var cframe__ = PairFrame.nil;

		if (exp != Compound.nil)
			return MatchArgPattern(exp.car,cframe__,env,globals).
				flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
		else
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// exp is the cdr of the argument list, so (x) binds TheArg to x while () or (x y) fail; the
	/// frame itself is returned as a one-solution stream.
	/// </summary>
	public Flowable MatchTheArg(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
		    cframe = cframe.addBinding (new Binding(SymbolCatalog.TheArg, exp.car));
		    return cframe;
		}
		else 
		   return KStream.theEmptyStream;
	}

	public Flowable MatchArgPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// wfeFunctorCheckExpression gives back the expression when its functor is ArgMarker and
		// null otherwise; on success only the part after the functor is matched.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgMarker))!= null)
		   return MatchArgBody(((Compound)exp).cdr, cframe, env, globals);
		else 
		   return KStream.theEmptyStream;
	}

	public Flowable MatchArgBody(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return MatchBeforeSegment(exp, exp,cframe,env,globals);
	}

	/// <summary>
	/// Scans exp for the first element that matches a bare VariantMarker form, binding Before to a
	/// segment from iseg up to the current position. For the body (a (VariantMarker) b c), a fails
	/// and the end moves to ((VariantMarker) b c), so Before covers (a). The next element then
	/// matches and Rest becomes (b c). Later matching positions come lazily from the label 3
	/// promise.
	/// </summary>
	public Flowable MatchBeforeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		var start__ = cframe;
		Flowable acumulator__ = null;

		SegmentAtom segment__ = new SegmentAtom(iseg,exp);

		// The segment object is bound once and then changed by setEnd, so this binding follows
		// each advance of the scan below.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Before, segment__));

		while (exp != Compound.nil)
		{

		   // On a match, the label 3 promise restarts the scan one element further on from the
		   // saved start frame, so it adds a fresh Before binding rather than stacking onto this
		   // one.
		   if((acumulator__ = MatchVariantElement(exp, cframe,env,  globals)) != KStream.theEmptyStream)
			   return acumulator__.interleave(new GenericPromise(this, 3, exp, iseg, start__, env, globals));
		   else
		   {
			   exp = exp.cdr;
			   segment__.setEnd(exp);
		   }
		}
		// exp is nil here, and MatchVariantElement returns the empty stream for nil, so reaching
		// this line means no element matched.
		return MatchVariantElement(exp, cframe,env,globals);		
	}

	public Flowable MatchVariantElement(Compound exp,Frame cframe, Environment env,Globals globals)
	{
		// The element must be a VariantMarker form with no arguments; everything after it is then
		// bound as Rest through label 2.
		if (exp != Compound.nil)
		    return MatchVariantPattern(exp.car, cframe, env, globals).
				flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
		else
		   return KStream.theEmptyStream;
	}

	public Flowable MatchRest(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return BindRestSegment(exp, exp,cframe,env,globals);
	}

	public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{

		// Rest covers exp through to the end of the list; the iseg parameter plays no part.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,new SegmentAtom( exp,Compound.nil)));
		return cframe;
	}

	public Flowable MatchVariantPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VariantMarker))!= null)
		   return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
		else 
		   return KStream.theEmptyStream;
	}

	/// <summary>
	/// Only a bare (VariantMarker), with nothing after the functor, is accepted.
	/// </summary>
	public Flowable MatchEmptyArgs(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp == Compound.nil)
		    return cframe;
		else 
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// Defines VariantActiveX by calling VariantMarker with no arguments, then passes (TRUE) to
	/// SetInActiveXLib for that value. It defines NewArg as ArgMarker applied to Before, then
	/// VariantActiveX, then Rest: with the example above that is (a VariantActiveX b c). The result
	/// is VbArgumentKeepInternalProperties called with TheArg and NewArg.
	/// </summary>
	public Flowable ConvertVariantArg(Environment env,Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.VariantActiveX, 
		env.lookupVariable(SymbolCatalog.VariantMarker).apply(Compound.nil, null, globals)))
		.forceAllSolutions();

		Flowable executing__ = MUtils.the_sexecuting(SymbolCatalog.SetInActiveXLib, env.lookupVariable(SymbolCatalog.VariantActiveX));
		// TrueList is built on first use and kept as the one-element argument list (TRUE), shared
		// with ChangeToVariantActiveX.
		if (CachedConstants.TrueList == null)
			CachedConstants.TrueList = new Compound((Sexp)Globals.TRUE, Compound.nil);
		executing__.apply(CachedConstants.TrueList, null, globals).
				forceAllSolutions();

		((Sexp)env.defineVariable(SymbolCatalog.NewArg, 
		        env.lookupVariable(SymbolCatalog.ArgMarker)
		 			.apply(env.lookupVariable(SymbolCatalog.Before)
					  .crossAppend(env.lookupVariable(SymbolCatalog.VariantActiveX)
						.crossCons(env.lookupVariable(SymbolCatalog.Rest)
				      .crossAppend(Compound.nil))), null, globals)))
		 .forceAllSolutions();


		return env.lookupVariable(SymbolCatalog.VbArgumentKeepInternalProperties).
			   apply(env.lookupVariable(SymbolCatalog.TheArg)
					 .crossCons(env.lookupVariable(SymbolCatalog.NewArg)
				    .crossCons(Compound.nil)), null, globals);
	}

	/// <summary>
	/// Used by closureid 2: exactly one argument is accepted and bound as TheArg in an empty frame.
	/// </summary>
	public Flowable MatchSingleArg(Compound exp,Environment env,Globals globals)
	{
		Frame cframe__ = PairFrame.nil;

		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
		    cframe__ = cframe__.addBinding (new Binding(SymbolCatalog.TheArg, exp.car)); 
		    return cframe__;
		}
		else 
		   return KStream.theEmptyStream;
	}

	/// <summary>
	/// Sets up VariantActiveX and its SetInActiveXLib call the same way ConvertVariantArg does. It
	/// then calls ChangeElement with TheArg, VariantMarker applied again, and VariantActiveX, in
	/// that order.
	/// </summary>
	public Flowable ChangeToVariantActiveX(Environment env,Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.VariantActiveX, 
		env.lookupVariable(SymbolCatalog.VariantMarker).apply(Compound.nil, null, globals)))
		.forceAllSolutions();

		Flowable executing__ = MUtils.the_sexecuting(SymbolCatalog.SetInActiveXLib, env.lookupVariable(SymbolCatalog.VariantActiveX));
		if (CachedConstants.TrueList == null)
			CachedConstants.TrueList = new Compound((Sexp)Globals.TRUE, Compound.nil);
		executing__.apply(CachedConstants.TrueList, null, globals).
				forceAllSolutions();

		return env.lookupVariable(SymbolCatalog.ChangeElement).
			   apply(env.lookupVariable(SymbolCatalog.TheArg)
					 .crossCons(env.lookupVariable(SymbolCatalog.VariantMarker).apply(Compound.nil, null, globals)
				    .crossCons(env.lookupVariable(SymbolCatalog.VariantActiveX)
				    .crossCons(Compound.nil))), null, globals);
	}

	/// <summary>
	/// Used by closureid 1: exactly one argument is accepted and bound as CurrentMethod.
	/// </summary>
	public Flowable MatchCurrentMethod(Compound exp,Environment env,Globals globals)
	{
		Frame cframe__ = PairFrame.nil;

		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
		    cframe__ = cframe__.addBinding (new Binding(SymbolCatalog.CurrentMethod, exp.car)); 
		    return cframe__;
		}
		else 
		   return KStream.theEmptyStream;
	}

	/// <summary>
	/// Gathers the rename value, the extender and default flags, the modifiers, the return type
	/// keyword, the name and the argument list for CurrentMethod. It passes them to
	/// SkeletonEvalSubDecl in that order. IsExtender and IsDefault hold FALSE when IsEqual of the
	/// method-info result and ExpectedFlag has a non-FALSE head, and TRUE otherwise.
	/// </summary>
	public Flowable BuildSubDeclSkeleton(Environment env,Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.IsRenames, 
		env.lookupVariable(SymbolCatalog.CMethodInfoGetRename).
			apply(env.lookupVariable(SymbolCatalog.CurrentMethod)
				.crossCons(Compound.nil), null, globals)))
		.forceAllSolutions();

		((Sexp)env.defineVariable(SymbolCatalog.IsExtender,
				env.lookupVariable(SymbolCatalog.IsEqual).
				  apply(env.lookupVariable(SymbolCatalog.CMethodInfoIsExtender).
					  apply(env.lookupVariable(SymbolCatalog.CurrentMethod).
						  crossCons(Compound.nil), null, globals).
					  crossCons((CachedConstants.ExpectedFlag).crossCons(Compound.nil)), null, globals).
			          getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE))
		.forceAllSolutions();

		// IsRenames keeps the CMethodInfoGetRename result when IsExtender is FALSE; otherwise it
		// is replaced with ExtenderRenames, so this test must come after both defines above.
		if (env.lookupVariable(SymbolCatalog.IsExtender).getHead() == Globals.FALSE)
			Globals.TRUE.forceAllSolutions();
		else
			env.setVariable(SymbolCatalog.IsRenames, CachedConstants.ExtenderRenames).forceAllSolutions();

		((Sexp)env.defineVariable(SymbolCatalog.IsDefault,
				env.lookupVariable(SymbolCatalog.IsEqual).
				  apply(env.lookupVariable(SymbolCatalog.CMethodInfoIsDefault).
					  apply(env.lookupVariable(SymbolCatalog.CurrentMethod).
						  crossCons(Compound.nil), null, globals).
					  crossCons((CachedConstants.ExpectedFlag).crossCons(Compound.nil)), null, globals).
			          getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE))
		.forceAllSolutions();

		((Sexp)env.defineVariable(SymbolCatalog.Modifiers, 
		env.lookupVariable(SymbolCatalog.Segment).
			apply(env.lookupVariable(SymbolCatalog.PublicMarker).
				apply(Compound.nil, null, globals)
					.crossCons(Compound.nil), null, globals)))
		.forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.TypeKeyword, 
		env.lookupVariable(SymbolCatalog.Segment).
			apply(env.lookupVariable(SymbolCatalog.CElemDescKType)
				.apply(env.lookupVariable(SymbolCatalog.CMethodInfoGetRetType).
					apply(env.lookupVariable(SymbolCatalog.CurrentMethod)
						.crossCons(Compound.nil), null, globals)
							.crossCons(Compound.nil), null, globals)
					.crossCons(Compound.nil), null, globals)))
		.forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.NameKeyword, 
		env.lookupVariable(SymbolCatalog.CMethodInfoGetName)
			.apply(env.lookupVariable(SymbolCatalog.CurrentMethod)
				.crossCons(Compound.nil), null, globals)))
		.forceAllSolutions();

		((Sexp)env.defineVariable(SymbolCatalog.Args, 
		env.lookupVariable(SymbolCatalog.BuildArgs)
			.apply(env.lookupVariable(SymbolCatalog.CurrentMethod)
				.crossCons(Compound.nil), null, globals)))
		.forceAllSolutions();

		return env.lookupVariable(SymbolCatalog.SkeletonEvalSubDecl).
			   apply(env.lookupVariable(SymbolCatalog.IsRenames).
					 crossCons(env.lookupVariable(SymbolCatalog.IsDefault).
				       crossCons(env.lookupVariable(SymbolCatalog.Modifiers).
				         crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).
				           crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).
				             crossCons(env.lookupVariable(SymbolCatalog.Args)
				               .crossCons(Compound.nil)))))), null, globals);
	}

	/// <summary>
	/// Used by closureid 0: exactly one argument is accepted, and it must be a TypeMarker form
	/// naming either PrimaryTypeName or AlternateTypeName.
	/// </summary>
	public Flowable MatchTypeArgument(Compound exp,Environment env,Globals globals)
	{
		var cframe__ = PairFrame.nil;

		if (exp != Compound.nil && exp.cdr == Compound.nil)
		   return MatchEitherType(exp.car, cframe__,env,globals);
		else 
		   return KStream.theEmptyStream;
	}

	public Flowable MatchEitherType(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		var start__ = cframe;
		Flowable acumulator__ = null;

		acumulator__ = MatchPrimaryTypePattern(exp, cframe,env,  globals);

		// Primary-type solutions come first. The label 0 promise tries the alternate name against
		// the same expression and start frame only when more solutions are pulled.
		return acumulator__.interleave(new GenericPromise(this, 0, exp, start__, env, globals));		
	}

	public Flowable MatchAlternateType(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		return MatchAlternateTypePattern(exp, cframe,env,globals);
	}

	public Flowable MatchAlternateTypePattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeMarker))!= null)
		    return MatchAlternateTypeName(((Compound)exp).cdr, cframe, env, globals);
		else 
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// Accepts a single item equalp to AlternateTypeName; the frame comes back unchanged because
	/// nothing is bound.
	/// </summary>
	public Flowable MatchAlternateTypeName(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp != Compound.nil && exp.cdr == Compound.nil) && 
		   (exp.car.equalp(CachedConstants.AlternateTypeName)))
		      return cframe;
		else 
			return KStream.theEmptyStream;
	}

	public Flowable MatchPrimaryTypePattern(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeMarker))!= null)
		   return MatchPrimaryTypeName(((Compound)exp).cdr, cframe, env, globals);
		else 
		   return KStream.theEmptyStream;
	}

	public Flowable MatchPrimaryTypeName(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp != Compound.nil && exp.cdr == Compound.nil) &&
		   (exp.car.equalp(CachedConstants.PrimaryTypeName)))
		      return cframe;
		else 
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closureid 0: the match alone decides success, and a successful call yields nil.
	/// </summary>
	public Flowable ReturnEmpty(Environment env,Globals globals)
	{
		return Compound.nil;
	}

		/// <summary>
		/// Runs the continuations this class creates. state holds the extra constructor arguments
		/// of the GenericPromise or GenericInternalFunction, in order, and arg is the stream
		/// element being flatmapped.
		/// </summary>
		public override Flowable call(int label, object[] state,Sexp arg)
		{
		Flowable rb = null;

		switch (label)
		{
			case 5 :
 				// Labels 5 and 1 run a body once per solution, each adjoining its own frame to the
 				// closure's env field.
 				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

				rb = ConvertVariantArg(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 4 :
 
				rb = MatchTheArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3 :
 
				// Resumes the Before scan one element past the saved position, keeping the
				// original list head and start frame.
				rb = MatchBeforeSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 2 :
 
				rb = MatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1 :
 
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());

				rb = ReturnEmpty(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 0 :
 
				rb = MatchAlternateType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;

		};

		return rb;
	}
		
	/// <summary>
	/// exp carries the call mode. With CallXOperator, closureids 3 and 0 run their body over every
	/// matched frame; otherwise, and always for closureids 2 and 1, only the head frame is used.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Flowable rb = null;
		Flowable matched__ = null;
		if(this.closureid == 3)
		{
			matched__ = EvaluateConjunction(args, env, globals);
			if(matched__ != KStream.theEmptyStream)
			{
				if(exp != SymbolCatalog.CallXOperator)
					rb = ConvertVariantArg(env.adjoin((Frame)matched__.getHead()), globals);
				else
				 	rb = matched__.flatmap(new GenericInternalFunction(this, 5, globals));
			}
		}
		else if(this.closureid == 2)
		{
			matched__ = MatchSingleArg(args, env, globals);
			if(matched__ != KStream.theEmptyStream)
			{
				rb = ChangeToVariantActiveX(env.adjoin((Frame)matched__.getHead()), globals);
			}
		}
		else if(this.closureid == 1)
		{
			matched__ = MatchCurrentMethod(args, env, globals);
			if(matched__ != KStream.theEmptyStream)
			{
				rb = BuildSubDeclSkeleton(env.adjoin((Frame)matched__.getHead()), globals);
			}
		}
		else if(this.closureid == 0)
		{
			matched__ = MatchTypeArgument(args, env, globals);
			if(matched__ != KStream.theEmptyStream)
			{
				if(exp != SymbolCatalog.CallXOperator)
					rb = ReturnEmpty(env.adjoin((Frame)matched__.getHead()), globals);
				else
				 	rb = matched__.flatmap(new GenericInternalFunction(this, 1, globals));
			}
		}
		// On a failed match, CallXOperator mode yields the empty stream, a symbol exp is returned
		// as it is, and any other exp raises OutOfTheLanguageException.
		if(matched__ == KStream.theEmptyStream)
		{
			if(exp == SymbolCatalog.CallXOperator)
				rb = KStream.theEmptyStream;
			else
				if(exp is SymbolAtom)
					rb = exp;
				else
					 throw new OutOfTheLanguageException(exp);
		}

		return rb;
	}

	// Clones the current object
	public override ClosureAtom getcopy(Environment env)
	{
		// The copy keeps closureid but takes the given env; null is passed for globals, which the
		// constructor ignores.
		return new QueryClosure(this.closureid, env, null);
	}
	}
}
