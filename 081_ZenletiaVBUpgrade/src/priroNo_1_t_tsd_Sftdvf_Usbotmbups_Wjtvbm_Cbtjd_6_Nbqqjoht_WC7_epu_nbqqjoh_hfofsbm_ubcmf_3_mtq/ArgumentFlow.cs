/*
 * Implements a closure atom whose apply behaviour is chosen by an integer id. Each of the four ids
 * accepts only a one-element argument list, binds that element into a fresh frame, adjoins the
 * frame to the captured environment and evaluates a body against it. When the list does not fit,
 * the result falls back to an empty stream, the expression itself if it is a symbol, or an
 * OutOfTheLanguageException. Id 1 also runs a well-formedness check and fans out through flatmap
 * callbacks that re-enter call. ProcessBody creates id-2 instances, so these closures build one
 * another.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;

	[Serializable]
	public class ArgumentFlow : ClosureAtom
	{
		/// <summary>
		/// Picks the binding/body pair in apply and is copied by getcopy; an id outside 0 to 3
		/// matches no case, leaves bindings null, skips the fallback and makes apply return null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public ArgumentFlow( int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply ( Compound args,  Flowable exp,  Globals globals)
		{
			Flowable dawe = null;
			Flowable bindings = null;

			switch (this.closureid)
			{
				case 2 :
 bindings = BindHead(args,env, globals);
 if (bindings != KStream.theEmptyStream) 
 dawe = ReturnLookupResult(env.adjoin((Frame)bindings.getHead()),globals);
 break;
				case 3 :
 bindings = BindFirstArgument(args,env, globals);
 if (bindings != KStream.theEmptyStream) 
 dawe = ResolveGoal(env.adjoin((Frame)bindings.getHead()),globals);
 break;
				case 1 :
 bindings = ExpandFirstTerm(args,env, globals);
 // With exp equal to z1228387 every frame the expansion yields is processed through call label 1;
 // otherwise only the first frame's result is returned.
 if (bindings != KStream.theEmptyStream) 
 if ( exp != SymbolRegistry.z1228387) 
 dawe = ProcessBody(env.adjoin((Frame)bindings.getHead()),globals);
else 
 dawe = bindings.flatmap(
new GenericInternalFunction(this,1,new object[] { globals }));
 break;
				case 0 :
 bindings = BindFirstTerm(args,env, globals);
 if (bindings != KStream.theEmptyStream) 
 dawe = ApplyOptimized(env.adjoin((Frame)bindings.getHead()),globals);
 break;
			}
			// Runs only when the binder rejected the arguments; bindings is compared by reference
			// against the shared empty stream.
			if (bindings == KStream.theEmptyStream) 
 if (exp == SymbolRegistry.z1228387) 
 dawe = KStream.theEmptyStream;
 else 
 if (exp is SymbolAtom) 
 dawe = exp;
 else 
 throw new OutOfTheLanguageException(exp);
			return dawe;
		}
		public override ClosureAtom getcopy (Environment env)
		{
			return (new ArgumentFlow(this.closureid,env,null));
		}
		/// <summary>
		/// Callback entry for GenericInternalFunction: label 0 comes from FlatMapExpansion with
		/// state {exp, env, globals}, label 1 from apply case 1 with state {globals}; other labels
		/// return null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch (label)
			{
				case 1 :
 // The extended environment goes into a static field shared across all instances before the body
 // runs.
 InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
 result = ProcessBody(InternalFunction.addjoinresult,(Globals)state[0]);
 break;
				case 0 :
 result = AddFrameBinding((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
 break;
			}
			return result;
		}
		public Flowable BindFirstArgument (Compound exp,Environment env, Globals globals)
		{
		Frame f = PairFrame.nil;
		// For (a) this binds m228396 to a; for nil or (a b) it returns the empty stream instead of
		// a frame.
		if (! (exp == Compound.nil || exp.cdr != Compound.nil)) 
			f = f.addBinding(new Binding(SymbolRegistry.m228396,((Flowable)exp.car)));
			else
				return KStream.theEmptyStream;
		return f;
		}
		public Flowable ResolveGoal (Environment env, Globals globals)
		{
		((Sexp)env.defineVariable(SymbolRegistry.z1228393 , MUtils.the_sexecuting(SymbolRegistry.m228394, env.lookupVariable(SymbolRegistry.z1228395)).apply((env.lookupVariable(SymbolRegistry.m228396)).crossCons((Compound.nil)),null,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolRegistry.z1228397 , env.lookupVariable(SymbolRegistry.m228398).apply((env.lookupVariable(SymbolRegistry.z1228393)).crossCons((Compound.nil)),null,globals))).forceAllSolutions();
		// Acts as a short-circuit and: m228406 is tried only if m228408 is not FALSE. A non-FALSE
		// result calls z1228405 with no arguments; otherwise z1228399 gets the pair built from
		// m228396 and a lazily cached one-element list.
		return (((env.lookupVariable(SymbolRegistry.m228408).apply(((env.lookupVariable(SymbolRegistry.z1228407)).crossCons((env.lookupVariable(SymbolRegistry.z1228397)).crossCons(Compound.nil))),null,globals)).getHead())==Globals.FALSE ? (object)Globals.FALSE : ((env.lookupVariable(SymbolRegistry.m228406).apply(((env.lookupVariable(SymbolRegistry.z1228407)).crossCons(Compound.nil)),null,globals)).getHead()))!=(object)Globals.FALSE ? env.lookupVariable(SymbolRegistry.z1228405).apply(Compound.nil,null,globals) : (env.lookupVariable(SymbolRegistry.z1228399)).apply(((env.lookupVariable(SymbolRegistry.m228400)).apply(((env.lookupVariable(SymbolRegistry.z1228401)).apply(((env.lookupVariable(SymbolRegistry.m228396)).crossCons(Compound.nil)),null,globals)).crossCons(((env.lookupVariable(SymbolRegistry.m228402)).apply((VbPropertyNames.ReservedCompound104!=null?VbPropertyNames.ReservedCompound104:(VbPropertyNames.ReservedCompound104= new Compound((Sexp)VbPropertyNames.FindFormMemberName,Compound.nil))),null,globals)).crossCons(Compound.nil)),null,globals)).crossCons(Compound.nil),null,globals);
		}
		public Flowable ExpandFirstTerm (Compound exp,Environment env, Globals globals)
		{
		Frame f = PairFrame.nil;
		// Same one-element rule as BindFirstArgument; the single term goes on to the expansion
		// pipeline.
		if (! (exp == Compound.nil || exp.cdr != Compound.nil)) 
		return FlatMapExpansion(exp.car,f, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable FlatMapExpansion (Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			Flowable dawe = null;
		// Each frame from CheckAndExpand is passed to call label 0, which adds the binding for the
		// whole term.
		dawe = CheckAndExpand(exp,cframe,env,globals); return ( dawe.flatmap(
new GenericInternalFunction(this,0,new object[] { exp, env, globals })));
		}
		public Flowable AddFrameBinding (Sexp exp,Frame cframe,Environment env, Globals globals)
		{
		// Binds m228382 to the complete term, alongside the head and segment bindings already in
		// the frame.
		cframe = cframe.addBinding(new Binding(SymbolRegistry.m228382,((Flowable)exp)));
		return cframe;
		}
		public Flowable CheckAndExpand (Sexp exp,Frame cframe,Environment env, Globals globals)
		{
		// A null from the well-formedness check means rejection and yields the empty stream.
		exp = WfeHelper.wfeCheckExpression(exp); if(exp != null) return (ExtractBindings((Compound)exp,cframe,env, globals));
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExtractBindings (Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if (! (exp == Compound.nil)) 
			{
				// For (f x y) this binds z1228375 to f and leaves exp as (x y) for the segment.
				cframe = cframe.addBinding(new Binding(SymbolRegistry.z1228375,((Flowable)exp.car)));
				exp= exp.cdr;
			}
			else
				return KStream.theEmptyStream;
		return (BindSegment(exp,exp,cframe,env, globals));
		}
		public Flowable BindSegment (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
		// The remaining elements, possibly nil, are wrapped as one segment under m228374.
		return (cframe = cframe.addBinding(new Binding(SymbolRegistry.m228374,((Flowable)new SegmentAtom(exp,Compound.nil)))));
		}
		public Flowable ProcessBody (Environment env, Globals globals)
		{
		((Sexp)env.defineVariable(SymbolRegistry.z1228369 , env.lookupVariable(SymbolRegistry.m228370).apply(new ArgumentFlow(2,env, globals).crossCons((env.lookupVariable(SymbolRegistry.m228374)).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolRegistry.z1228363 , (((env.lookupVariable(SymbolRegistry.m228364)).apply(((env.lookupVariable(SymbolRegistry.z1228375)).crossCons((((Sexp)env.optimize())).crossCons(Compound.nil))),null,globals)).apply((env.lookupVariable(SymbolRegistry.z1228369)).crossAppend(Compound.nil),null,globals)))).forceAllSolutions();
		return (env.lookupVariable(SymbolRegistry.z1228363));
		}
		public Flowable BindHead (Compound exp,Environment env, Globals globals)
		{
		Frame f = PairFrame.nil;
		// Rejects nil and lists of two or more elements, as the other binders do.
		if (! (exp == Compound.nil || exp.cdr != Compound.nil)) 
		{
		f = f.addBinding(new Binding(SymbolRegistry.z1228365,((Flowable)exp.car)));
		return f;
		}
		else
				return KStream.theEmptyStream;
		}
		public Flowable ReturnLookupResult (Environment env, Globals globals)
		{
		// Applies m228360 to the single argument bound by BindHead.
		return env.lookupVariable(SymbolRegistry.m228360).apply((env.lookupVariable(SymbolRegistry.z1228365)).crossCons((Compound.nil)),null,globals);
		}
		public Flowable BindFirstTerm (Compound exp,Environment env, Globals globals)
		{
		Frame f = PairFrame.nil;
		// Binds the same variable as BindHead, so ApplyOptimized reads z1228365.
		if (! (exp == Compound.nil || exp.cdr != Compound.nil)) 
		{
		f = f.addBinding(new Binding(SymbolRegistry.z1228365,((Flowable)exp.car)));
			return (f);
		}
		else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyOptimized (Environment env, Globals globals)
		{
		((Sexp)env.defineVariable(SymbolRegistry.z1228363 , (((env.lookupVariable(SymbolRegistry.m228364)).apply(((env.lookupVariable(SymbolRegistry.z1228365)).crossCons((((Sexp)env.optimize())).crossCons(Compound.nil))),null,globals))))).forceAllSolutions();
		return(env.lookupVariable(SymbolRegistry.z1228363));
		}
	}
}
