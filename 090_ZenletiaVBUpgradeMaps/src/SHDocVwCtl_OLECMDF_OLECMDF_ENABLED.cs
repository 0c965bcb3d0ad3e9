/*
 * Four closure classes each take a one-element argument list, bind that element in a new frame on
 * top of their own environment, and then make a curried call through functions they look up there.
 * Each apply runs Map_1__2 first to match the argument list. A mismatch comes back as
 * KStream.theEmptyStream and becomes an exception. On a match, the function bound to xxxx.z1589 is
 * applied to a one-item constant list, and the operator bound to xxxx.m594 is applied to that
 * result. The function that comes back is then applied to a one-item list holding the argument.
 * The classes differ only in which xxxxx field supplies the constant and which static field caches
 * the list built from it.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{	
	/// <summary>
	/// Uses xxxxx.m600 as the constant, cached in xxxxx.z1601. The constructor hands its
	/// environment to the ClosureAtom base, and apply extends that base's env member with the
	/// argument frame.
	/// </summary>
	[Serializable]
	public class SHDocVwCtl_OLECMDF_OLECMDF_ENABLED : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SHDocVwCtl_OLECMDF_OLECMDF_ENABLED(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// Matches the arguments against a one-parameter pattern. For (a) it returns a frame that
		/// binds xxxx.z1593 to a. For () or (a b) it returns KStream.theEmptyStream. Both results
		/// share the Flowable return type, so apply tells them apart by comparing references with
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Map_1__2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so a successful result holds only the single
			// binding added below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame xxNewFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated OR accepts exactly one element. Because of short-circuiting, exp.cdr is
			// read only after exp is known not to be nil.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
                // The element is cast to Flowable as it stands and is not evaluated, so the bound
                // value is the argument exactly as passed. The returned frame from addBinding is
                // kept in xxNewFrame.
                xxNewFrame = xxNewFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z1593 ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return xxNewFrame;
            }
			// This is the failure signal; apply checks for this exact instance.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    
		}
		
		/// <summary>
		/// The steps run in a fixed order: match the arguments, stop on failure, extend the
		/// closure's environment, and only then look up names. All three lookups therefore go
		/// through the extended environment, including the final one for xxxx.z1593, which only the
		/// new frame supplies.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			// Stays null until the match succeeds, then becomes the extended environment that
			// every lookup below uses.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.Map_1__2(args, env, globals);
            // A wrong argument count ends here. For example, zero arguments or two arguments both
            // make Map_1__2 return the empty stream, so a plain Exception is thrown and no result
            // is returned.
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception("Map out the language");
			// The result of getHead on the returned frame is cast to Frame and adjoined to
			// this.env. The argument binding is therefore layered over the closure's own
			// environment, not over anything the caller passes.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
			 // These are resolved by name in the extended environment, so a binding of the same
			 // name in an enclosing frame supplies the value unless the new frame shadows it.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable applicationOperator=env.lookupVariable(xxxx.m594);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters=env.lookupVariable(xxxx.z1589);
            // Read this from the inside out. On the first call it builds the one-element list
            // (xxxxx.m600) and stores it in static xxxxx.z1601, and every later call on any
            // instance reuses that list. It then applies parameters to the list with a null
            // expression, crossAppends Compound.nil onto the result, and applies
            // applicationOperator to that. Finally it applies the returned function to the
            // argument crossCons'd onto nil. For argument a, that last call receives a one-element
            // list holding a.
            return  applicationOperator.apply(parameters.apply(xxxxx.z1601 != null ? xxxxx.z1601 : xxxxx.z1601 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m600, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(xxxx.z1593).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}//apply
	}//SHDocVwCtl_OLECMDF_OLECMDF_ENABLED
	
		
	/// <summary>
	/// Same matching and call chain as OLECMDF_ENABLED. Only the constant differs: it is
	/// xxxxx.z1595, cached in xxxxx.m596.
	/// </summary>
	[Serializable]
	public class SHDocVwCtl_OLECMDF_OLECMDF_SUPPORTED : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SHDocVwCtl_OLECMDF_OLECMDF_SUPPORTED(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// Same one-element match as in OLECMDF_ENABLED: a single element binds xxxx.z1593, and any
		/// other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Map_1__2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame xxNewFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
                xxNewFrame = xxNewFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z1593 ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return xxNewFrame;
            }
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    
		}
		
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.Map_1__2(args, env, globals);
            // Zero arguments or more than one argument end here with an exception.
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception("Map out the language");
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable applicationOperator=env.lookupVariable(xxxx.m594);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters=env.lookupVariable(xxxx.z1589);
            // Builds and caches the list holding xxxxx.z1595 in xxxxx.m596 on first use. It then
            // applies the looked-up operator to the processed constant and applies the result to a
            // one-item list holding the argument.
            return  applicationOperator.apply(parameters.apply(xxxxx.m596 != null ? xxxxx.m596 : xxxxx.m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z1595, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(xxxx.z1593).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}//apply
	}//SHDocVwCtl_OLECMDF_OLECMDF_SUPPORTED
	
		
	/// <summary>
	/// Same as OLECMDF_ENABLED except that the constant is xxxxx.z1605, cached in xxxxx.m606.
	/// </summary>
	[Serializable]
	public class SHDocVwCtl_OLECMDF_OLECMDF_LATCHED : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SHDocVwCtl_OLECMDF_OLECMDF_LATCHED(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Map_1__2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame xxNewFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The explicit casts to Compound on nil leave the test unchanged: it still accepts
			// exactly one element.
			if (!((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
                xxNewFrame = xxNewFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z1593 ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return xxNewFrame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;    
		}
		
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.Map_1__2(args, env, globals);
			// Any argument count other than one throws here, before the environment is touched.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception("Map out the language");
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable applicationOperator=env.lookupVariable(xxxx.m594);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters=env.lookupVariable(xxxx.z1589);
           // The cache field here is xxxxx.m606 and the list element is xxxxx.z1605. Apart from
           // that, the chain matches the other classes: parameters, then crossAppend with nil,
           // then applicationOperator, then the call on the one-element argument list.
           return  applicationOperator.apply(parameters.apply(xxxxx.m606 != null ? xxxxx.m606 : xxxxx.m606 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z1605, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(xxxx.z1593).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}//apply
	}//SHDocVwCtl_OLECMDF_OLECMDF_LATCHED
	
		
	/// <summary>
	/// Same as OLECMDF_ENABLED except that the constant is xxxxx.m610, cached in xxxxx.z1611.
	/// </summary>
	[Serializable]
	public class SHDocVwCtl_OLECMDF_OLECMDF_NINCHED : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SHDocVwCtl_OLECMDF_OLECMDF_NINCHED(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Map_1__2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame xxNewFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one element, like the other three classes.
			if (!((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
                xxNewFrame = xxNewFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z1593 ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return xxNewFrame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    
		}
		
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.Map_1__2(args, env, globals);
			// Throws on any argument count other than one.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception("Map out the language");
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable applicationOperator=env.lookupVariable(xxxx.m594);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters=env.lookupVariable(xxxx.z1589);
           // On the first call it stores a one-element list of xxxxx.m610 in xxxxx.z1611 and
           // reuses that list afterwards. The final apply passes a one-item list holding the value
           // bound to xxxx.z1593.
           return  applicationOperator.apply(parameters.apply(xxxxx.z1611 != null ? xxxxx.z1611 : xxxxx.z1611 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m610, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(xxxx.z1593).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}//apply
	}//SHDocVwCtl_OLECMDF_OLECMDF_NINCHED
	
		
}//namespace Zenletia.VBUpgrade.Maps
