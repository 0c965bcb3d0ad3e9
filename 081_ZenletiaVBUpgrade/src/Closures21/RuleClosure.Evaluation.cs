/*
 * Runs one evaluation pass of a rule closure as a fixed sequence of steps over a shared
 * Environment. Every named value is read with lookupVariable and written with setVariable or
 * defineVariable under a Symbols key. Each step builds its argument list by crossCons onto
 * Compound.nil, applies a looked-up callable with globals, and is forced with forceAllSolutions,
 * so its effects happen before the next step starts. Branches are ternaries in which only a head
 * equal to Globals.FALSE counts as false. The middle steps choose one of several helpers to
 * produce z168031, which later steps may replace or pass to further calls, and which is finally
 * returned.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.Closures21
{

    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    	/// <summary>
    	/// The first statement runs ExecuteAssertion only when z167721 is non-false and m68018,
    	/// called with no arguments, returns a non-false head. For example, if z167721 is FALSE,
    	/// the inner test yields FALSE and the outer one yields TRUE, so neither m68018 nor
    	/// ExecuteAssertion runs. Every statement ends in forceAllSolutions, so no step is left
    	/// lazy behind the next one.
    	/// </summary>
    	public Flowable Evaluate2(Environment env, Globals globals) {
    		((Flowable)(( ((Flowable)(( env.lookupVariable(Symbols.z167721).getHead()==(Sexp)Globals.FALSE )
            	?	(Flowable)Globals.FALSE
            	:	env.lookupVariable(Symbols.m68018).apply(Compound.nil, (Flowable)null, globals))).getHead()==(Sexp)Globals.FALSE )
            	?	(Flowable)Globals.TRUE
            	:	this.ExecuteAssertion(env, (Globals)globals))) .forceAllSolutions();
    		// Copies z167769 into z168019. It is overwritten again after z168031 is settled, so
    		// this copy is in place only while the middle steps run.
    		env.setVariable(Symbols.z168019, env.lookupVariable(Symbols.z167769)).forceAllSolutions();
    		// Passes m68020 a single argument: the result of m67642 applied to the one-element
    		// list holding z167693. The same m67642 call on z167693 appears again inside the next
    		// statement rather than being reused, so it is evaluated again there.
    		env.lookupVariable(Symbols.m68020).apply (env.lookupVariable(Symbols.m67642).apply (env.lookupVariable(Symbols.z167693).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).forceAllSolutions();
    		
    		((Sexp) env.defineVariable(Symbols.z168021, (Flowable)Compound.nil)).forceAllSolutions();
    		((Sexp) env.defineVariable(Symbols.m68022, (Flowable)Compound.nil)).forceAllSolutions();
    		// Replaces m67996 after z168021 and m68022 have been defined as empty lists. The
    		// and-chain holds only when three tests pass. First, z167835 must accept the m68024
    		// result, reached through m67768, for m67642 of z167693. Second, m68026 on z167693
    		// must be false. Third, m67702 must return false for z167777 of two arguments: m67780
    		// of the list (that m68024 result, DotAtom, z167693), and z168025. When the chain
    		// holds, m67996 becomes m67780 of itself plus RenamedSuffixAtom. Otherwise it becomes
    		// z168023, reached through m67838, applied to z167769 and TRUE.
    		env.setVariable(Symbols.m67996, 
    		  (( ((Flowable)(( env.lookupVariable(Symbols.z167835).apply(
                     MUtils.the_sexecuting(Symbols.m68024, env.lookupVariable(Symbols.m67768)).apply (env.lookupVariable(Symbols.m67642).apply (env.lookupVariable(Symbols.z167693).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)
                 , (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
                 ?	(Flowable)(( ((Flowable)(( MUtils.the_sexecuting(Symbols.m68026, env.lookupVariable(Symbols.m67768)).apply (env.lookupVariable(Symbols.z167693).crossCons(Compound.nil), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
                 		?	(Flowable)Globals.FALSE
                 		:	(Flowable)Globals.TRUE)).getHead()!=(Sexp)Globals.FALSE )
                 	?	(Flowable)(( env.lookupVariable(Symbols.m67702).apply (env.lookupVariable(Symbols.z167777).apply (env.lookupVariable(Symbols.m67780).apply (MUtils.the_sexecuting(Symbols.m68024, env.lookupVariable(Symbols.m67768)).apply (env.lookupVariable(Symbols.m67642).apply (env.lookupVariable(Symbols.z167693).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(((Sexp)SexpConstants.DotAtom).crossCons( env.lookupVariable(Symbols.z167693).crossCons(Compound.nil)))
                 , (Flowable)null, globals).crossCons( env.lookupVariable(Symbols.z168025).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
                 		?	(Flowable)Globals.FALSE
                 		:	(Flowable)Globals.TRUE)
                 	:	(Flowable)Globals.FALSE)
                 :	(Flowable)Globals.FALSE)).getHead()==(Sexp)Globals.FALSE )
                 ?	MUtils.the_sexecuting(Symbols.z168023, env.lookupVariable(Symbols.m67838)).apply (env.lookupVariable(Symbols.z167769).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)), (Flowable)null, globals)
                 :	env.lookupVariable(Symbols.m67780).apply (env.lookupVariable(Symbols.m67996).crossCons(((Sexp)SexpConstants.RenamedSuffixAtom).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
    		((Flowable)(( ((Flowable)(( env.lookupVariable(Symbols.z167785).apply ( env.lookupVariable(Symbols.m67716).crossCons( env.lookupVariable(Symbols.m67786).apply (Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
    			?	(Flowable)Globals.FALSE
    			:	(Flowable)Globals.TRUE)).getHead()==(Sexp)Globals.FALSE )
    			?	(Flowable)Globals.TRUE
    			:	env.setVariable(Symbols.m67996, 
                 MUtils.the_sexecuting(Symbols.z167837, env.lookupVariable(Symbols.m67838)).apply (MUtils.the_sexecuting(Symbols.m67902, env.lookupVariable(Symbols.m67768)).apply (env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), (Flowable)null, globals).crossCons( env.lookupVariable(Symbols.z167701).crossCons( env.lookupVariable(Symbols.m67996).crossCons( env.lookupVariable(Symbols.z167707).crossCons(Compound.nil)))), (Flowable)null, globals)))) .forceAllSolutions();
    		((Sexp) env.defineVariable(Symbols.z168027,  env.lookupVariable(Symbols.m68028).apply ( env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
    		((Flowable)(( ((Flowable)(( env.lookupVariable(Symbols.m67702).apply ( env.lookupVariable(Symbols.z168027).crossCons(Compound.nil), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
    			?	(Flowable)Globals.FALSE
    			:	(Flowable)Globals.TRUE)).getHead()==(Sexp)Globals.FALSE )
    			?	(Flowable)Globals.TRUE
    			:	this.NegateGoal(env, (Globals)globals))) .forceAllSolutions();
    		((Sexp) env.defineVariable(Symbols.z168031, 
    		  (( env.lookupVariable(Symbols.m68300).apply(
                     MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply (env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)
                 , (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
                 ?	env.lookupVariable(Symbols.z168299).apply ( env.lookupVariable(Symbols.z167769).crossCons( env.lookupVariable(Symbols.z167693).crossCons(Compound.nil)), (Flowable)null, globals)
                 :	(( ((Flowable)(( ((Flowable)(( env.lookupVariable(Symbols.m68298).getHead()!=(Sexp)Globals.FALSE )
                 		?	(Flowable)Globals.FALSE
                 		:	(Flowable)Globals.TRUE)).getHead()!=(Sexp)Globals.FALSE )
                 	?	(Flowable)(( env.lookupVariable(Symbols.z168297).getHead()==(Sexp)Globals.FALSE )
                 		?	(Flowable)Globals.FALSE
                 		:	env.lookupVariable(Symbols.m68296).apply (MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply (env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals))
                 	:	(Flowable)Globals.FALSE)).getHead()!=(Sexp)Globals.FALSE )
                 		?	env.lookupVariable(Symbols.z168295).apply ( env.lookupVariable(Symbols.z167769).crossCons(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply (env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), (Flowable)null, globals).crossCons( env.lookupVariable(Symbols.z167693).crossCons( env.lookupVariable(Symbols.z167637).apply (Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)))), (Flowable)null, globals)
                 		:	(( ((Flowable)(( env.lookupVariable(Symbols.m67940).apply ( env.lookupVariable(Symbols.m67996).crossCons(Compound.nil), (Flowable)null, globals).getHead()==(Sexp)Globals.FALSE )
                 			?	(Flowable)Globals.FALSE
                 			:	this.z168287(env, (Globals)globals))).getHead()!=(Sexp)Globals.FALSE )
                 			?	this.Execute(env, (Globals)globals)
                 			:	(( ((Flowable)(( env.lookupVariable(Symbols.z168279).getHead()!=(Sexp)Globals.FALSE )
                 				?	(Flowable)(( MUtils.the_sexecuting(Symbols.m68278, env.lookupVariable(Symbols.z167935)).apply (env.lookupVariable(Symbols.m67722).crossCons(Compound.nil), (Flowable)null, globals).getHead()==(Sexp)Globals.FALSE )
                 					?	(Flowable)Globals.FALSE
                 					:	MUtils.the_sexecuting(Symbols.z168277, env.lookupVariable(Symbols.z167935)).apply (env.lookupVariable(Symbols.m67722).crossCons(Compound.nil), (Flowable)null, globals))
                 				:	(Flowable)Globals.FALSE)).getHead()!=(Sexp)Globals.FALSE )
                 				?	this.EvaluateConditional(env, (Globals)globals)
                 				:	(( ((Flowable)(( env.lookupVariable(Symbols.z168223).getHead()!=(Sexp)Globals.FALSE )
                 					?	(Flowable)(( env.lookupVariable(Symbols.z167785).apply ( env.lookupVariable(Symbols.z167693).crossCons( env.lookupVariable(Symbols.z168015).crossCons(Compound.nil)), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
                 						?	(Flowable)(( ((Flowable)(( env.lookupVariable(Symbols.z167707).getHead()!=(Sexp)Globals.FALSE )
                 							?	(Flowable)Globals.FALSE
                 							:	(Flowable)Globals.TRUE)).getHead()!=(Sexp)Globals.FALSE )
                 							?	(Flowable)(( env.lookupVariable(Symbols.z167785).apply ( env.lookupVariable(Symbols.m67716).crossCons( env.lookupVariable(Symbols.m67786).apply (Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
                 								?	(Flowable)(( env.lookupVariable(Symbols.z167709).getHead()!=(Sexp)Globals.FALSE )
                 									?	(Flowable)Globals.FALSE
                 									:	(Flowable)Globals.TRUE)
                 								:	(Flowable)Globals.FALSE)
                 							:	(Flowable)Globals.FALSE)
                 						:	(Flowable)Globals.FALSE)
                 					:	(Flowable)Globals.FALSE)).getHead()==(Sexp)Globals.FALSE )
                 					?	(Flowable)(( ((Sexp)Globals.TRUE).getHead()==(Sexp)Globals.FALSE )
                 						?	(Flowable)Globals.FALSE
                 						:	this.z168033(env, (Globals)globals))
                 					:	this.m68194(env, (Globals)globals))))))
             	 )).forceAllSolutions();
    		(( env.lookupVariable(Symbols.z168305).apply ( env.lookupVariable(Symbols.z167769).crossCons(Compound.nil), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
    			?	(Flowable)(( ((Flowable)(( env.lookupVariable(Symbols.z167785).apply ( env.lookupVariable(Symbols.z168031).crossCons( env.lookupVariable(Symbols.z167677).apply ( env.lookupVariable(Symbols.m67858).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead()!=(Sexp)Globals.FALSE )
    				?	(Flowable)(( env.lookupVariable(Symbols.z168279).getHead()!=(Sexp)Globals.FALSE )
    					?	(Flowable)Globals.FALSE
    					:	(Flowable)Globals.TRUE)
    				:	(Flowable)Globals.FALSE)).getHead()!=(Sexp)Globals.FALSE )
    				?	env.setVariable(Symbols.z168031,  env.lookupVariable(Symbols.m68304).apply (Compound.nil, (Flowable)null, globals))
    				:	(( env.lookupVariable(Symbols.z168303).getHead()!=(Sexp)Globals.FALSE )
    					?	env.setVariable(Symbols.z168031,  env.lookupVariable(Symbols.z167681).apply ( env.lookupVariable(Symbols.z168031).crossCons( env.lookupVariable(Symbols.z167677).apply (SexpConstants.CachedCompoundThree ?? (SexpConstants.CachedCompoundThree = new Compound((Sexp)SexpConstants.DefInstanceAtom, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals))
    					:	(( ((Sexp)Globals.TRUE).getHead()!=(Sexp)Globals.FALSE )
    						?	(Flowable)Compound.nil
    						:	(Flowable)Globals.FALSE)))
    			:	(Flowable)Globals.TRUE) .forceAllSolutions();
    		((Flowable)(( env.lookupVariable(Symbols.z167723).getHead()==(Sexp)Globals.FALSE )
    			?	(Flowable)Globals.TRUE
    			:	this.m68306(env, (Globals)globals))) .forceAllSolutions();
    		// Resets z168019 to the result of z167637 called with no arguments, replacing the
    		// z167769 copy made at the start. z167637 is also what the dispatch passes as the last
    		// argument to z168295.
    		env.setVariable(Symbols.z168019,  env.lookupVariable(Symbols.z167637).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
    		// Calls z167993 with no arguments only for its effects; the result is discarded after
    		// forcing. It runs after z168031 has been settled and before the two optional
    		// follow-up calls on it.
    		env.lookupVariable(Symbols.z167993).apply (Compound.nil, (Flowable)null, globals).forceAllSolutions();
    		(( ((Flowable)(( env.lookupVariable(Symbols.z167711).getHead()==(Sexp)Globals.FALSE )
    			?	(Flowable)Globals.FALSE
    			:	this.z168319(env, (Globals)globals))).getHead()!=(Sexp)Globals.FALSE )
    			?	MUtils.the_sexecuting(Symbols.m67742, env.lookupVariable(Symbols.z168031)).apply (SexpConstants.CachedCompoundOne ?? (SexpConstants.CachedCompoundOne = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil)), (Flowable)null, globals)
    			:	(Flowable)Globals.TRUE) .forceAllSolutions();
    		(( ((Flowable)(( env.lookupVariable(Symbols.m67712).getHead()==(Sexp)Globals.FALSE )
    			?	(Flowable)Globals.FALSE
    			:	this.z168329(env, (Globals)globals))).getHead()!=(Sexp)Globals.FALSE )
    			?	MUtils.the_sexecuting(Symbols.m67746, env.lookupVariable(Symbols.z168031)).apply (SexpConstants.CachedCompoundOne ?? (SexpConstants.CachedCompoundOne = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil)), (Flowable)null, globals)
    			:	(Flowable)Globals.TRUE) .forceAllSolutions();
    		// Returns the final binding of z168031 rather than computing anything new. That value
    		// came from the first matching branch of the dispatch: z168299, z168295, Execute,
    		// EvaluateConditional, z168033 or m68194. When z168305 accepts z167769, it may since
    		// have been replaced by m68304() or by z167681 of itself together with z167677 applied
    		// to the cached DefInstanceAtom list. The m67742 and m67746 steps above invoke members
    		// of it with the one-element list (TRUE), which is built once and stored on
    		// SexpConstants. For example, if z167711 is FALSE, the m67742 call is skipped and that
    		// step yields TRUE.
    		return  env.lookupVariable(Symbols.z168031);
    	}
    }
}
