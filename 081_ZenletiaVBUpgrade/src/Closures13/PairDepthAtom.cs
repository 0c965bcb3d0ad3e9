/*
 * Implements a closure with four variants, 0 to 3, selected by closureid. It follows the same
 * bind-then-apply scheme as PairDepthAltAtom, but each depth here reads its own ClosureCache slot.
 * apply checks the argument list through a BindDepth method, which binds a single element to
 * ClosureSymbols.z1238677. It then calls the matching ApplyDepth method in the inherited env
 * extended by that frame. ApplyDepth invokes the procedure found under ClosureSymbols.m238708 with
 * a cached one-element list. A rejected argument list makes apply fall back on exp: the empty
 * stream, the symbol itself, or an OutOfTheLanguageException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
	/// <summary>
	/// All state declared here is closureid; the environment lives in ClosureAtom.
	/// </summary>
	[Serializable()]
	public class PairDepthAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
/// <summary>
/// Valid values are 0 through 3. Any other value makes apply skip both binding and fallback and
/// return null.
/// </summary>
public int closureid=0;

		/// <summary>
		/// cid is kept; env is passed to the base class, and globals is discarded.
		/// </summary>
		public PairDepthAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}

	/// <summary>
	/// Succeeds only on a list of exactly one element. (a) gives a frame binding
	/// ClosureSymbols.z1238677 to a. The empty list, or (a b c), gives KStream.theEmptyStream. Its
	/// env and globals parameters are not used.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDepth3( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.environments.Frame  newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			// The cast to Flowable throws InvalidCastException for an element of any other type
			// instead of signalling a failed match.
			newFrame = newFrame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return  newFrame;
		} else {
			// This sentinel tells apply to skip ApplyDepth and use the exp fallback.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}

	/// <summary>
	/// Called with the adjoined environment, so ClosureSymbols.m238708 is looked up with the new
	/// binding present. The procedure's result is passed straight back.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth3( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable proc = env.lookupVariable(ClosureSymbols.m238708);
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238822;
		// Slot m238822 starts null; the first call stores the list (z1238821), and every later
		// call from any instance reuses that object.
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238821 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238822 = arguments;
		}
		// null is passed as the callee's exp.
		return proc.apply( arguments, null, globals);

	}

	/// <summary>
	/// Same single-element test and binding as BindDepth3.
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
		 // Own slot m238814, built from z1238813 when first needed.
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238814;
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238813 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238814 = arguments;
		}
		return proc.apply( arguments, null, globals);

	}

	/// <summary>
	/// Same single-element test; rejected lists give KStream.theEmptyStream.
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
		 // Own slot m238808, built from z1238807 when first needed.
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238808;
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238807 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238808 = arguments;
		}
		return proc.apply( arguments, null, globals);

	}

	/// <summary>
	/// Same single-element test as the other depths.
	/// </summary>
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
		 // Slot m238798 is also read and filled by PairDepthAltAtom.ApplyDepth3 from the same
		 // z1238797, so a call in either class can leave it already built for the other.
		 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = ClosureCache.m238798;
		if (arguments == null) {
			arguments =  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClosureCache.z1238797 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			ClosureCache.m238798 = arguments;
		}
		return proc.apply( arguments, null, globals);

	}


	/// <summary>
	/// Runs the Bind/Apply pair chosen by closureid. The apply step is skipped when binding yields
	/// the empty stream. For instance, with closureid 0 and args (7), BindDepth0 binds z1238677 to
	/// 7, and ApplyDepth0 calls the m238708 procedure with (z1238797). With args (7 8), binding
	/// fails, and the result comes from exp.
	/// </summary>
	public override 
	 Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	    	
	     Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	     	
	     // Holds either a frame or KStream.theEmptyStream after the switch; it stays null when no
	     // case matched.
	     Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFrame = null;
	     switch(closureid){
	     	case 3:
	     		 newFrame = BindDepth3(args, env, globals);
	     		if (newFrame!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
	     			{
	     			// The head of the returned frame is cast to Frame and adjoined to the
	     			// inherited env to form the call's environment.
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
	     	
	     // True only when a case ran and its BindDepth rejected args.
	     if (newFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			// An exact == match with ClosureSymbols.z1238699 gives the empty stream.
			if (exp == ClosureSymbols.z1238699)
			{
				result =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
				result = exp as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			} else {
				// Anything else is reported through OutOfTheLanguageException with exp attached.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			
		}
	     // Null is returned only when closureid matched no case.
	     return  result;	
	}
	
	/// <summary>
	/// Gives a new instance sharing closureid but bound to the supplied env; the null globals
	/// argument is unused by the constructor.
	/// </summary>
	public override 
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new  PairDepthAtom(closureid, env, null);
	}

}

}
