/*
 * Implements a closure that picks one of four variants, 0 to 3, by closureid. apply passes the
 * call's argument list to the matching BindDepth method. That method accepts only a one-element
 * list and wraps its element in a new frame bound to ClosureSymbols.z1238677. The matching
 * ApplyDepth method then runs in the inherited env adjoined with that frame, looks up the
 * procedure named by ClosureSymbols.m238708 and calls it with a one-element list kept in a static
 * ClosureCache slot. When binding fails, apply falls back on its exp argument:
 * ClosureSymbols.z1238699 gives the empty stream, another symbol is returned as is, and anything
 * else throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	/// <summary>
	/// The only state declared here is closureid; the environment is handed to ClosureAtom through
	/// the base constructor.
	/// </summary>
	[Serializable()]
	public class PairDepthAltAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
/// <summary>
/// Chooses the variant apply runs: 3, 2, 1 or 0. Any other value matches no case, so nothing is
/// bound or called and apply's result stays null.
/// </summary>
public int closureid=0;

		/// <summary>
		/// Only cid is stored. env goes to the ClosureAtom constructor and globals is never read,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public PairDepthAltAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}

	/// <summary>
	/// Accepts exactly one argument. For args (x), the list is not nil and its cdr is nil, so a
	/// fresh frame binds ClosureSymbols.z1238677 to x. For () or (x y), it returns
	/// KStream.theEmptyStream, which apply treats as a failed match. env and globals are not read.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDepth3( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.environments.Frame  newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			// The element is cast to Flowable, so an element of another type throws
			// InvalidCastException here rather than producing the empty stream.
			newFrame = newFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return  newFrame;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// env here is the environment apply built with adjoin, so the lookup runs with the new binding
	/// in place. The procedure found is applied to the cached list, and its result is returned
	/// unchanged.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth3( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238798;
		// The first call builds the list (ClosureCache.z1238797) and stores it in
		// ClosureCache.m238798, so later calls from any instance reuse that same Compound.
		// PairDepthAtom.ApplyDepth0 fills this same slot from the same z1238797.
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238797 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238798 = arguments;
		}
		// The callee receives null as its exp argument.
		return proc.apply( arguments, null, globals);

	}

	/// <summary>
	/// Same one-element check and binding as BindDepth3; the variants differ only in what their
	/// ApplyDepth method passes on.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDepth2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.environments.Frame  newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			newFrame = newFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return  newFrame;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth2( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
		 // Shares slot m238786 and value z1238785 with ApplyDepth1, so whichever of the two runs
		 // first fills the slot for both.
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238786;
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238785 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238786 = arguments;
		}
		return proc.apply( arguments, null, globals);

	}

	/// <summary>
	/// Same check as the other BindDepth methods; a rejected list yields KStream.theEmptyStream.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDepth1( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.environments.Frame  newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			newFrame = newFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return  newFrame;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth1( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
		 // Identical to ApplyDepth2, down to the cache slot it reads and fills.
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238786;
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238785 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238786 = arguments;
		}
		return proc.apply( arguments, null, globals);

	}

	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDepth0( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.environments.Frame  newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			newFrame = newFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return  newFrame;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth0( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
		 // Uses its own slot, m238776, built from z1238775 on first use.
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238776;
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238775 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238776 = arguments;
		}
		return proc.apply( arguments, null, globals);

	}


	/// <summary>
	/// Dispatches on closureid to one Bind/Apply pair. ApplyDepth runs only when BindDepth returned
	/// a frame. The head of that frame is cast to Frame and adjoined onto the inherited env. For
	/// example, with closureid 2 and args (5), BindDepth2 binds z1238677 to 5, and ApplyDepth2
	/// calls the m238708 procedure with (z1238785). With args (), the fallback on exp decides the
	/// result.
	/// </summary>
	public override 
	 Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	    	
	     Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	     	
	     // Typed Flowable rather than Frame because BindDepth returns either a frame or
	     // KStream.theEmptyStream; the fallback test after the switch reads it.
	     Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame = null;
	     switch(closureid){
	     	case 3:
	     		 newFrame = BindDepth3(args, env, globals);
	     		if (newFrame!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
	     			{
	     			// The getHead cast assumes BindDepth returned a Frame whose head is itself a
	     			// Frame.
	     			result = ApplyDepth3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()),globals);
	     		}}
	     	break;
	     	case 2:
	     		 newFrame = BindDepth2(args, env, globals);
	     		if (newFrame!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
	     			{
	     			result = ApplyDepth2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()),globals);
	     		}}
	     	break;
	     	case 1:
	     		 newFrame = BindDepth1(args, env, globals);
	     		if (newFrame!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
	     			{
	     			result = ApplyDepth1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()),globals);
	     		}}
	     	break;
	     	case 0:
	     		 newFrame = BindDepth0(args, env, globals);
	     		if (newFrame!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
	     			{
	     			result = ApplyDepth0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newFrame.getHead()),globals);
	     		}}
	     	break;

	     }
	     	
	     // Reached only when the selected BindDepth rejected args; an unknown closureid leaves
	     // newFrame null and skips this branch.
	     if (newFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			// Compared with ==, so only that exact object yields the empty stream.
			if (exp == ClosureSymbols.z1238699)
			{
				result =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
				result = exp as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			} else {
				// Every remaining exp throws OutOfTheLanguageException carrying exp.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			
		}
	     // This is the ApplyDepth result, the fallback value, or null when closureid matched no
	     // case.
	     return  result;	
	}
	
	/// <summary>
	/// Builds a fresh instance with the same closureid over the given env. The copy is bound to
	/// that env instead of this one's. null is passed for globals, which the constructor ignores.
	/// </summary>
	public override 
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new  PairDepthAltAtom(closureid, env, null);
	}

}

}
