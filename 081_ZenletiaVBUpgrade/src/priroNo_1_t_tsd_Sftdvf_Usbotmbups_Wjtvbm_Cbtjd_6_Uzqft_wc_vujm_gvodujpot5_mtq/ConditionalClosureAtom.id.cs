/*
 * Builds a subject value by calling procedures looked up in the environment, then tries four
 * pattern matchers on it in a fixed order. The first matcher whose stream is not
 * KStream.theEmptyStream has its first frame adjoined to env, and control goes to the branch for
 * that matcher. If no matcher succeeds, ExpandSolutions runs instead. Most branches test the head
 * of z151845 against Globals.FALSE: a non-FALSE value returns a composed z152261 call, and FALSE
 * runs a dispatch chain that ends in one of this class's helper procedures.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class ConditionalClosureAtom:ClosureAtom
	{
		/// <summary>
		/// Returns the stream from whichever branch the first successful matcher selects; env is
		/// rebound after a match, so every later lookup sees the adjoined frame's bindings.
		/// </summary>
		public Flowable SolveClause(Environment env,Globals globals)
		{
			// The subject is the head of m50148 applied to a two-element list. Each element is nil
			// unless ApplySymbol applied to (m52870 SuccessFrame) yields a FALSE head. In that
			// case it is the_sexecuting(m49784, z149785) applied to m52870 for the first element
			// and to z152871 for the second. The ApplySymbol test is evaluated twice, once for
			// each element.
			Sexp subject = env.lookupVariable(SymbolCatalog.m50148).apply((env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(((Sexp)Keywords.SuccessFrame).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE ?MUtils.the_sexecuting(SymbolCatalog.m49784,env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons((Flowable)Compound.nil),null,globals): Compound.nil).crossCons((env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(((Sexp)Keywords.SuccessFrame).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE ?MUtils.the_sexecuting(SymbolCatalog.m49784,env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z152871).crossCons((Flowable)Compound.nil),null,globals): Compound.nil).crossCons((Flowable)Compound.nil)),null,globals).getHead();
			// Holds the stream from the matcher being tried; the null is always overwritten before
			// it is read.
			Flowable match = null ;
			// The same empty starting frame is passed to every matcher, so each match attempt
			// starts from no bindings.
			Frame frame = PairFrame.nil ;
			// Emptiness is tested by reference against KStream.theEmptyStream, and a matcher after
			// the first success is never called.
			if(( ( match = AnalyzeTypedPair(subject,frame,env,globals) ) != KStream.theEmptyStream) ){
				// Only the first frame of the match stream is used; any further solutions in that
				// stream are ignored.
				env = env.adjoin((Frame)match.getHead());
				// Only the Globals.FALSE object selects the else branch; any other head, nil
				// included, takes this one.
				if(env.lookupVariable(SymbolCatalog.z151845).getHead() != Globals.FALSE){
					// The argument list is built from the results of z149927, m49928 and z149937,
					// then two elements built the same way from m52870 and z152871. Each of those
					// two passes through z151857, m49938, z149937 with z152139, z152299 and
					// m52298. Keywords.z152263 is created only on first use and then cached in
					// that static field.
					return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((((Keywords.z152263) != null)?((Keywords.z152263)):((Keywords.z152263)=new Compound(Keywords.m52262,(Compound)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(Keywords.z152139.crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.z152871).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(Keywords.z152139.crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil))))),null,globals);
				}
				else {
					// Flatmaps the ApplySymbol result through GenericInternalFunction with index
					// 16, which captures env and globals. A FALSE head gives the z152889 path.
					// Otherwise a FALSE m52222 result leads to the z150271 test, which picks
					// RunSecondaryProcedure on FALSE and z152967 otherwise. A non-FALSE m52222
					// result runs RunPrimaryProcedure.
					return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply((Compound)Compound.nil,null,globals).crossCons((Flowable)Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,16,new Object[]{env,globals})).getHead() == Globals.FALSE? env.lookupVariable(SymbolCatalog.z152889).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons((Flowable)Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52978).crossCons((Flowable)Compound.nil))))),null,globals): env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE ?(env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE ?RunSecondaryProcedure(env,globals): env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons((Flowable)Compound.nil))))),null,globals)): RunPrimaryProcedure(env,globals);
				}
			}
			else if(( ( match = MatchSequence(subject,frame,env,globals) ) != KStream.theEmptyStream) )
			{
				// Reached only when AnalyzeTypedPair returned the empty stream; the sequence
				// match's first frame is adjoined in the same way.
				env = env.adjoin((Frame)match.getHead());
				// Same flag test as the typed-pair branch, read from the environment extended by
				// the sequence match.
				if(env.lookupVariable(SymbolCatalog.z151845).getHead() != Globals.FALSE){
					// Matches the typed-pair report except for the last two elements: m52870 and
					// z152871 each go through m49928 directly, with no z151857/z152139 wrapping.
					return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((((Keywords.z152263) != null)?((Keywords.z152263)):((Keywords.z152263)=new Compound(Keywords.m52262,(Compound)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152871).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil))))),null,globals);
				}
				else {
					// Same dispatch chain as the typed-pair branch, but it uses internal-function
					// index 19 and ends in ContinueWithList or RunAndBuildPair.
					return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply((Compound)Compound.nil,null,globals).crossCons((Flowable)Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,19,new Object[]{env,globals})).getHead() == Globals.FALSE? env.lookupVariable(SymbolCatalog.z152889).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons((Flowable)Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52978).crossCons((Flowable)Compound.nil))))),null,globals): env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE ?(env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE ?ContinueWithList(env,globals): env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons((Flowable)Compound.nil))))),null,globals)): RunAndBuildPair(env,globals);
				}
			}
			else if(( ( match = MatchExpression(subject,frame,env,globals) ) != KStream.theEmptyStream) )
			{
				// Expression matches skip the z151845 flag test here.
				env = env.adjoin((Frame)match.getHead());
				// All further branching for this case is left to SolveBranches.
				return SolveBranches(env,globals);
			}
			else if(( ( match = CollectBodyFromForm(subject,frame,env,globals) ) != KStream.theEmptyStream) )
			{
				// Tried only after the three earlier matchers all returned the empty stream.
				env = env.adjoin((Frame)match.getHead());
				// Delegates with the form's bindings in place; no flag test happens at this level.
				return EvaluateBranchQuery(env,globals);
			}
			// When no matcher succeeds, match is set to PairFrame.nil, so the adjoin step below
			// works the same way as in the matched branches.
			match = PairFrame.nil;
			// The frame adjoined here is the head of PairFrame.nil, so ExpandSolutions receives an
			// environment extended in the same way as in the other branches.
			env = env.adjoin((Frame)match.getHead());
			// Default path for a subject that none of the four matchers accept.
			return ExpandSolutions(env,globals);
		}
		/// <summary>
		/// Runs when SolveClause finds no match: it forces a stream, then branches on z151845 in
		/// the same way as the match branches, with lists that use m52870 but not z152871.
		/// </summary>
		public Flowable ExpandSolutions(Environment env,Globals globals)
		{
			// The forced stream's value is discarded; forceAllSolutions makes m53024's whole
			// result evaluate before the flag is read.
			env.lookupVariable(SymbolCatalog.m53024).apply((Compound)Compound.nil,null,globals).forceAllSolutions();
			// Only the Globals.FALSE object leads to the dispatch chain below.
			if(env.lookupVariable(SymbolCatalog.z151845).getHead() != Globals.FALSE){
				// The report's last element is m52960 applied to m52870, not the m49938/z151857
				// pairs that SolveClause builds.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((((Keywords.z152263) != null)?((Keywords.z152263)):((Keywords.z152263)=new Compound(Keywords.m52262,(Compound)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52960).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)))),null,globals);
			}
			else {
				// Same dispatch chain with internal-function index 25. The z149699 and z152967
				// argument lists stop at m52870, and the chain ends in ExecuteFinalQuery or
				// BuildMainQuery.
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply((Compound)Compound.nil,null,globals).crossCons((Flowable)Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,25,new Object[]{env,globals})).getHead() == Globals.FALSE? env.lookupVariable(SymbolCatalog.z152889).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons((Flowable)Compound.nil)))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52978).crossCons((Flowable)Compound.nil))))),null,globals): env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE ?(env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE ?ExecuteFinalQuery(env,globals): env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons((Flowable)Compound.nil)))),null,globals)): BuildMainQuery(env,globals);
			}
		}
	}
}
