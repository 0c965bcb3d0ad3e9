/*
 * Implements four closures that each take exactly one argument, match it against a fixed nested
 * pattern and, when the match succeeds, build and apply a call from operators bound in the
 * environment plus constant compounds that are created on first use. The variant is chosen by
 * closureid. apply binds the argument into a fresh frame and adjoins it to the captured
 * environment. An Evaluate or Expand method then reads the argument back and runs a matcher chain
 * that yields a stream of frames. The first frame is adjoined, and a Resolve method defines
 * z1236485 and applies z1236307. Matching is driven by continuations: flatmap and interleave
 * receive GenericInternalFunction or GenericPromise objects that call back into call with a label,
 * and call unpacks the state array for the matching method. The four variants differ only in the
 * SstabConstantMappings keys they use, and each variant has its own three labels.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq {
	/// <summary>
	/// A ClosureAtom whose behaviour depends only on closureid and the environment passed to the
	/// base constructor. Every matcher method returns either a Frame or KStream.theEmptyStream, and
	/// callers test for failure by comparing against that singleton.
	/// </summary>
	[SerializableAttribute]
	public class QueryClosure : ClosureAtom {
		
		/// <summary>
		/// Selects the variant in apply: 3 uses the Orientation keys, 2 the EofAction keys, 1 the
		/// BofAction keys and 0 the CommandType keys. getcopy carries this value over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only cid and the environment handed to the base
		/// class are kept.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : 
				base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Dispatcher for continuations. The flatmap labels (11, 9, 8, 6, 5, 3, 2, 0) expect state
		/// {remaining Compound, Environment, Globals} and take the current Frame from arg. The
		/// promise labels (10, 7, 4, 1) expect state {Sexp, Frame, Environment, Globals} and ignore
		/// arg. An unlisted label leaves result null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				// Labels 11, 10 and 9 belong to the closureid 3 chain (MatchArgumentsFlat,
				// InterleaveMatches, MatchRestArguments). Labels 8 to 6 serve closureid 2, labels
				// 5 to 3 serve 1, and labels 2 to 0 serve 0.
				case 11:
					result = BindOneSymbol(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 10:
					result = MatchInterleavedEntry(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				case 9:
					result = MatchSingleArgument(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 8:
					result = BindHeadSymbol(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 7:
					result = MatchHeadPromise(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				case 6:
					result = MatchHeadFirst(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 5:
					result = BindBodySymbol(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 4:
					result = MatchBodyInterleaved(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				case 3:
					result = MatchBodySingle(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 2:
					result = BindGoalSingle(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 1:
					result = MatchGoalPromise(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
					break;
				case 0:
					result = MatchGoalFirst(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;}
			return result;
		}
		
		/// <summary>
		/// args is the call's argument list. Each case first binds that list into a fresh frame. If
		/// binding succeeds, the frame is adjoined onto the captured env before evaluation. For
		/// example, args (x) binds z1236281 to x, while () and (x y) both give the empty stream and
		/// go to the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable tmp = null;
			// An id outside 0 to 3 matches no case, so tmp and result both stay null and the
			// method returns null.
			switch (this.closureid) {
				case 3:
					tmp = BindSingleArgument(args, env, globals);
					// This is an identity comparison: the bind helpers return exactly this shared
					// object when the argument count is wrong.
					if(tmp != KStream.theEmptyStream){
						result = ExpandRuleBodyEntry(env.adjoin((Frame)tmp.getHead()), globals);
					}
					break;
				case 2:
					tmp = BindSingleArgumentFrame(args, env, globals);
					if(tmp != KStream.theEmptyStream){
						result = EvaluateEnvironment(env.adjoin((Frame)tmp.getHead()), globals);
					}
					break;
				case 1:
					tmp = BindSingleArgumentHead(args, env, globals);
					if(tmp != KStream.theEmptyStream){
						result = EvaluateRuleBodyEnv(env.adjoin((Frame)tmp.getHead()), globals);
					}
					break;
				case 0:
					tmp = BindBodySingleFrame(args, env, globals);
					if(tmp != KStream.theEmptyStream){
						result = EvaluateRuleGoals(env.adjoin((Frame)tmp.getHead()), globals);
					}
					break;
			}
			
			// This branch is reached only when the argument count was not one, and exp decides the
			// outcome. The sentinel m236270 turns the failure into the empty stream, any other
			// SymbolAtom is returned as it is, and any other value throws
			// OutOfTheLanguageException carrying exp.
			if (tmp == KStream.theEmptyStream){
				if (exp == PreludeNames.m236270){
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom){
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Rebinds the same variant to another environment. globals is passed as null, which the
		/// constructor ignores anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Starts from PairFrame.nil rather than from an existing frame, so the result holds a
		/// single binding: z1236281 to the sole argument. The test accepts only a non-empty list
		/// whose cdr is nil, which means exactly one element.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(PreludeNames.z1236281, ((Flowable)(exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for closureid 3. The environment it receives already holds z1236281.
		/// </summary>
		public Flowable ExpandRuleBodyEntry(Environment env, Globals globals) {
			return ExpandRuleBody(env, globals);
		}
		
		public Flowable ExpandRuleBody(Environment env, Globals globals) {
			// Reads back the argument bound by BindSingleArgument; getHead takes the first value
			// of the lookup result.
			Sexp exp = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable cdr_exp = null;
			Frame framecdr_exp = PairFrame.nil;
			// Matching starts from an empty frame and produces a stream of candidate frames. Only
			// the head is adjoined, so if both alternatives in InterleaveMatches succeed, every
			// frame after the first is dropped.
			if ((((cdr_exp = this.MatchFunctorArguments(exp, framecdr_exp, env, globals)) == KStream.theEmptyStream) == false)) {
				env = env.adjoin((Frame)cdr_exp.getHead());
				return ResolveRuleGoals(env, globals);
			}
			else {
				// A failed match returns Compound.nil rather than the empty stream, so apply
				// returns nil in that case and does not reach its fallback.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Builds the closureid 3 result from the matcher's bindings: m236464 (first element of the
		/// pair) and z1236481 (second argument of the m236306 form). It defines z1236485 and reads
		/// it back later, so that definition has to stay ahead of the later lookups of z1236485.
		/// </summary>
		public Flowable ResolveRuleGoals(Environment env, Globals globals) {
			Environment env_1 = env;
			SymbolAtom key_1 = PreludeNames.z1236485;
			Flowable value_1 = env.lookupVariable(PreludeNames.m236486);
			Flowable operator_1 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_1;
			// The one-element compound holding AdodcLibKey is created once, stored in
			// PendingCompound124 and reused on later calls. The other three Resolve methods use
			// the same field.
			if ((SstabConstantMappings.PendingCompound124 != null)){
				compound_1 = SstabConstantMappings.PendingCompound124;
			}
			else {
				compound_1 = new Compound(SstabConstantMappings.AdodcLibKey, Compound.nil);
				SstabConstantMappings.PendingCompound124 = compound_1;
			}
			Flowable args_1 = operator_1.apply(compound_1, null, globals);
			// operator_2 is applied to the cached (OrientationEnumKey) list, and that result is
			// paired with args_1 into a two-element list. m236486 is applied to that list, the
			// value is stored as z1236485 in env (env_1 is the same object), and forceAllSolutions
			// is called on what defineVariable returns.
			Flowable operator_2 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_2;
			if ((SstabConstantMappings.PendingCompound110 != null)){
				compound_2 = SstabConstantMappings.PendingCompound110;
			}
			else {
				compound_2 = new Compound(SstabConstantMappings.OrientationEnumKey, Compound.nil);
				SstabConstantMappings.PendingCompound110 = compound_2;
			}
			((Sexp)(env_1.defineVariable(key_1, value_1.apply(args_1.crossCons(operator_2.apply(compound_2, null, globals).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			// From here the two arguments of z1236307 are assembled, each built from the tail with
			// crossCons onto Compound.nil.
			Flowable opListEnv = env.lookupVariable(PreludeNames.z1236307);
			Flowable arg_2 = env.lookupVariable(PreludeNames.z1236291);
			Flowable operator_3 = env.lookupVariable(PreludeNames.m236292);
			Flowable value_2 = env.lookupVariable(PreludeNames.m236464);
			Flowable args_2 = value_2.crossCons(Compound.nil);
			// arg_3 is m236292 applied to a one-element list holding the value bound to m236464 by
			// the match.
			Flowable arg_3 = operator_3.apply(args_2, null, globals);
			Flowable operator_4 = env.lookupVariable(PreludeNames.z1236293);
			Compound compound_3;
			if ((SstabConstantMappings.PendingCompound109 != null)){
				compound_3 = SstabConstantMappings.PendingCompound109;
			}
			else {
				// This compound (OrientationKey) is cached in PendingCompound109, separately from
				// the OrientationEnumKey compound used above.
				compound_3 = new Compound(SstabConstantMappings.OrientationKey, Compound.nil);
				SstabConstantMappings.PendingCompound109 = compound_3;
			}
			Flowable args_3 = operator_4.apply(compound_3, null, globals);
			Flowable arg_4 = args_3.crossCons(Compound.nil);
			Flowable arg_5 = arg_3.crossCons(arg_4);
			// The first final argument is z1236291 applied to (arg_3, args_3).
			Flowable cdr_cdr_args_2 = arg_2.apply(arg_5, null, globals);
			Flowable operator_6 = env.lookupVariable(PreludeNames.z1236493);
			Flowable operator_7 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_11 = env.lookupVariable(PreludeNames.m236494);
			Flowable operator_8 = env.lookupVariable(PreludeNames.z1236481);
			Flowable operator_10 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_9 = env.lookupVariable(PreludeNames.z1236481);
			// The list is built from its tail: value_3 is (z1236481), value_4 puts z1236485 in
			// front, and value_5 puts z1236481 in front again. The result is a three-element list
			// with z1236481 at both ends.
			Flowable value_3 = operator_9.crossCons(Compound.nil);
			Flowable value_4 = operator_10.crossCons(value_3);
			Flowable value_5 = operator_8.crossCons(value_4);
			Flowable args_5 = operator_11.apply(value_5, null, globals);
			Flowable cdr_cdr_cdr_args_2 = args_5.crossCons(Compound.nil);
			Flowable cdr_cdr_cdr_cdr_args_2 = operator_7.crossCons(cdr_cdr_cdr_args_2);
			// The second final argument is z1236493 applied to (z1236485, m236494 result).
			// z1236485 is looked up after the definition above, so it reads the value stored
			// there.
			Flowable applied_6 = operator_6.apply(cdr_cdr_cdr_cdr_args_2, null, globals);
			Flowable cdr_cdr_cdr_cdr_cdr_args_2 = applied_6.crossCons(Compound.nil);
			// list_args has exactly two elements, the z1236291 result and the z1236493 result, and
			// applying z1236307 to it gives the return value.
			Flowable list_args = cdr_cdr_args_2.crossCons(cdr_cdr_cdr_cdr_cdr_args_2);
			return opListEnv.apply(list_args, null, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression acts as a guard: a non-null result is treated as a Compound
		/// whose functor is m236306. Only its arguments (the cdr) are matched further.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306)) != null)){
				return MatchArgumentsFlat(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// InterleaveMatches matches the first argument. flatmap with label 11 sends each frame it
		/// produces, together with the remaining arguments, to BindOneSymbol. For example, (m236306
		/// (z1236285 a b) s) yields {m236464: a, z1236465: b, z1236481: s}. A form with no
		/// arguments fails.
		/// </summary>
		public Flowable MatchArgumentsFlat(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.InterleaveMatches(exp.car, cframe, env, globals);
				// The order of this state array must match what call unpacks for label 11.
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 11, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument must follow the first. For the list (s), z1236481 is bound to s in
		/// the incoming frame; () or (s t) returns the empty stream, which drops that frame.
		/// </summary>
		public Flowable BindOneSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument may take either of two shapes: a direct z1236285 pair, or an m236476
		/// form handled through the promise under label 10. The promise captures the original exp
		/// and frame, so both alternatives start from the same bindings, and their frame streams
		/// are interleaved.
		/// </summary>
		public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframe_2 = cframe;
			Flowable cdr_2 = null;
			cdr_2 = MatchFunctorPair(exp, cframe, env, globals);
			// cframe_2 is the same frame reference as cframe. The order {exp, frame, env, globals}
			// is what label 10 unpacks.
			object[] state = new object[]{exp, cframe_2, env, globals};
			return cdr_2.interleave(new GenericPromise(this, 10, state));
		}
		
		/// <summary>
		/// Target of label 10; forwards to MatchExpressionTail.
		/// </summary>
		public Flowable MatchInterleavedEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchExpressionTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts the form (m236476 pair end), where pair is a two-element z1236285 form and end
		/// is a z1236473 form with no arguments.
		/// </summary>
		public Flowable MatchExpressionTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236476)) != null)){
				return MatchRestArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first element is matched as a pair; then label 9 hands each frame and the remaining
		/// list to MatchSingleArgument. An empty argument list fails.
		/// </summary>
		public Flowable MatchRestArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.MatchFunctorHead(exp.car, cframe, env, globals);
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 9, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element may follow the pair. (m236476 (z1236285 a b) (z1236473)) succeeds,
		/// but an extra element after the z1236473 form makes it fail.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				return this.MatchSingleExpression(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the last element uses the functor z1236473.
		/// </summary>
		public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236473)) != null)){
				return ReturnFrameIfEmpty(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the z1236473 form has no arguments, returning the frame unchanged:
		/// (z1236473) passes and (z1236473 x) fails.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Performs the same check as MatchFunctorPair, but inside the m236476 alternative. Both
		/// paths bind the same two names, so later code finds m236464 and z1236465 set whichever
		/// path matched.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindPairFrame(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Length() must be exactly 2. For (a b), m236464 becomes a and then z1236465 becomes b;
		/// (a) or (a b c) fails.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The direct alternative in InterleaveMatches: the first argument is itself the z1236285
		/// pair.
		/// </summary>
		public Flowable MatchFunctorPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindPairFrameCore(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the same names in the same order as BindPairFrame and fails on any length other
		/// than 2.
		/// </summary>
		public Flowable BindPairFrameCore(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Performs the same one-element check and fresh-frame binding of z1236281 as
		/// BindSingleArgument, for closureid 2.
		/// </summary>
		public Flowable BindSingleArgumentFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(PreludeNames.z1236281, ((Flowable)(exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for closureid 2.
		/// </summary>
		public Flowable EvaluateEnvironment(Environment env, Globals globals) {
			return EvaluateEnvironmentCore(env, globals);
		}
		
		/// <summary>
		/// Follows the same steps as ExpandRuleBody, but matches with MatchHeadPattern (labels 8,
		/// 7, 6) and continues with ResolveGoalsWithBindings. Only the first matching frame is
		/// used, and a failed match returns Compound.nil.
		/// </summary>
		public Flowable EvaluateEnvironmentCore(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable cdr_exp = null;
			Frame framecdr_exp = PairFrame.nil;
			if ((((cdr_exp = this.MatchHeadPattern(exp, framecdr_exp, env, globals)) == KStream.theEmptyStream) == false)) {
				env = env.adjoin((Frame)cdr_exp.getHead());
				return ResolveGoalsWithBindings(env, globals);
			}
			else {
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Builds the result the same way as ResolveRuleGoals; only the constants differ.
		/// EofActionEnumKey (cached in PendingCompound112) goes into the definition of z1236485,
		/// and EofActionKey (PendingCompound111) is passed to z1236293.
		/// </summary>
		public Flowable ResolveGoalsWithBindings(Environment env, Globals globals) {
			Environment env_1 = env;
			SymbolAtom key_1 = PreludeNames.z1236485;
			Flowable value_1 = env.lookupVariable(PreludeNames.m236486);
			Flowable operator_1 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_1;
			// This is the same AdodcLibKey compound cached in PendingCompound124; whichever
			// Resolve method runs first creates it.
			if ((SstabConstantMappings.PendingCompound124 != null)){
				compound_1 = SstabConstantMappings.PendingCompound124;
			}
			else {
				compound_1 = new Compound(SstabConstantMappings.AdodcLibKey, Compound.nil);
				SstabConstantMappings.PendingCompound124 = compound_1;
			}
			Flowable args_1 = operator_1.apply(compound_1, null, globals);
			Flowable operator_2 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_2;
			if ((SstabConstantMappings.PendingCompound112 != null)){
				compound_2 = SstabConstantMappings.PendingCompound112;
			}
			else {
				compound_2 = new Compound(SstabConstantMappings.EofActionEnumKey, Compound.nil);
				SstabConstantMappings.PendingCompound112 = compound_2;
			}
			((Sexp)(env_1.defineVariable(key_1, value_1.apply(args_1.crossCons(operator_2.apply(compound_2, null, globals).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			Flowable opListEnv = env.lookupVariable(PreludeNames.z1236307);
			Flowable arg_2 = env.lookupVariable(PreludeNames.z1236291);
			Flowable operator_3 = env.lookupVariable(PreludeNames.m236292);
			Flowable value_2 = env.lookupVariable(PreludeNames.m236464);
			Flowable args_2 = value_2.crossCons(Compound.nil);
			Flowable arg_3 = operator_3.apply(args_2, null, globals);
			Flowable operator_4 = env.lookupVariable(PreludeNames.z1236293);
			Compound compound_3;
			if ((SstabConstantMappings.PendingCompound111 != null)){
				compound_3 = SstabConstantMappings.PendingCompound111;
			}
			else {
				compound_3 = new Compound(SstabConstantMappings.EofActionKey, Compound.nil);
				SstabConstantMappings.PendingCompound111 = compound_3;
			}
			Flowable args_3 = operator_4.apply(compound_3, null, globals);
			Flowable arg_4 = args_3.crossCons(Compound.nil);
			Flowable arg_5 = arg_3.crossCons(arg_4);
			// The z1236291 result is the first element of the final list, as in ResolveRuleGoals.
			Flowable cdr_cdr_args_2 = arg_2.apply(arg_5, null, globals);
			Flowable operator_6 = env.lookupVariable(PreludeNames.z1236493);
			Flowable operator_7 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_11 = env.lookupVariable(PreludeNames.m236494);
			Flowable operator_8 = env.lookupVariable(PreludeNames.z1236481);
			Flowable operator_10 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_9 = env.lookupVariable(PreludeNames.z1236481);
			Flowable value_3 = operator_9.crossCons(Compound.nil);
			Flowable value_4 = operator_10.crossCons(value_3);
			Flowable value_5 = operator_8.crossCons(value_4);
			Flowable args_5 = operator_11.apply(value_5, null, globals);
			Flowable cdr_cdr_cdr_args_2 = args_5.crossCons(Compound.nil);
			Flowable cdr_cdr_cdr_cdr_args_2 = operator_7.crossCons(cdr_cdr_cdr_args_2);
			// z1236485 was defined above in this call, so this result depends on the
			// EofActionEnumKey value.
			Flowable applied_6 = operator_6.apply(cdr_cdr_cdr_cdr_args_2, null, globals);
			Flowable cdr_cdr_cdr_cdr_cdr_args_2 = applied_6.crossCons(Compound.nil);
			Flowable list_args = cdr_cdr_args_2.crossCons(cdr_cdr_cdr_cdr_cdr_args_2);
			return opListEnv.apply(list_args, null, globals);
		}
		
		/// <summary>
		/// Guards on the functor m236306 for closureid 2 and passes on only its arguments.
		/// </summary>
		public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306)) != null)){
				return MatchHeadArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// InterleaveHeadMatches handles the first argument; each resulting frame reaches
		/// BindHeadSymbol through label 8, together with the rest of the list. An empty argument
		/// list fails.
		/// </summary>
		public Flowable MatchHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.InterleaveHeadMatches(exp.car, cframe, env, globals);
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 8, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final step of the closureid 2 match: exactly one element must follow the first argument,
		/// and it is bound to z1236481.
		/// </summary>
		public Flowable BindHeadSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Combines the direct pair match from MatchHeadFunctorCore with the deferred m236476
		/// alternative under label 7. Both start from the same incoming frame.
		/// </summary>
		public Flowable InterleaveHeadMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframe_2 = cframe;
			Flowable cdr_2 = null;
			cdr_2 = MatchHeadFunctorCore(exp, cframe, env, globals);
			object[] state = new object[]{exp, cframe_2, env, globals};
			return cdr_2.interleave(new GenericPromise(this, 7, state));
		}

		/// <summary>
		/// Target of label 7; forwards to MatchHeadFrame.
		/// </summary>
		public Flowable MatchHeadPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchHeadFrame(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only an m236476 form and matches its arguments with MatchHeadArgumentsRest.
		/// </summary>
		public Flowable MatchHeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236476)) != null)){
				return MatchHeadArgumentsRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first element as a pair; label 6 then passes each frame and the remaining
		/// list to MatchHeadFirst.
		/// </summary>
		public Flowable MatchHeadArgumentsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.MatchHeadFunctor(exp.car, cframe, env, globals);
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 6, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element must remain after the pair.
		/// </summary>
		public Flowable MatchHeadFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				return this.MatchHeadSingle(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must use the functor z1236473.
		/// </summary>
		public Flowable MatchHeadSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236473)) != null)){
				return ReturnFrameIfNil(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The z1236473 form must have no arguments; the frame then passes through unchanged.
		/// </summary>
		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pair check for the m236476 alternative of closureid 2.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindHeadPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For (a b), binds m236464 to a and z1236465 to b; any other length fails.
		/// </summary>
		public Flowable BindHeadPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pair check for the direct alternative of closureid 2.
		/// </summary>
		public Flowable MatchHeadFunctorCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindHeadPairCore(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same two bindings as BindHeadPair, so both alternatives leave the same names set.
		/// </summary>
		public Flowable BindHeadPairCore(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Performs the one-element check for closureid 1 and binds z1236281 in a fresh frame.
		/// </summary>
		public Flowable BindSingleArgumentHead(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(PreludeNames.z1236281, ((Flowable)(exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for closureid 1.
		/// </summary>
		public Flowable EvaluateRuleBodyEnv(Environment env, Globals globals) {
			return EvaluateRuleBodyEnvCore(env, globals);
		}
		
		/// <summary>
		/// Follows the same steps as the other entry methods, using MatchBodyPattern (labels 5, 4,
		/// 3). The head of the match stream is adjoined before ResolveGoalsWithEnv; a failed match
		/// returns Compound.nil.
		/// </summary>
		public Flowable EvaluateRuleBodyEnvCore(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable cdr_exp = null;
			Frame framecdr_exp = PairFrame.nil;
			if ((((cdr_exp = this.MatchBodyPattern(exp, framecdr_exp, env, globals)) == KStream.theEmptyStream) == false)) {
				env = env.adjoin((Frame)cdr_exp.getHead());
				return ResolveGoalsWithEnv(env, globals);
			}
			else {
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Builds the result in the same shape as ResolveRuleGoals, with the BofAction constants:
		/// BofActionEnumKey (PendingCompound114) in the definition of z1236485 and BofActionKey
		/// (PendingCompound113) passed to z1236293.
		/// </summary>
		public Flowable ResolveGoalsWithEnv(Environment env, Globals globals) {
			Environment env_1 = env;
			SymbolAtom key_1 = PreludeNames.z1236485;
			Flowable value_1 = env.lookupVariable(PreludeNames.m236486);
			Flowable operator_1 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_1;
			if ((SstabConstantMappings.PendingCompound124 != null)){
				compound_1 = SstabConstantMappings.PendingCompound124;
			}
			else {
				compound_1 = new Compound(SstabConstantMappings.AdodcLibKey, Compound.nil);
				SstabConstantMappings.PendingCompound124 = compound_1;
			}
			// args_1 comes from the shared AdodcLibKey compound; only the second element of the
			// list passed to m236486 changes between variants.
			Flowable args_1 = operator_1.apply(compound_1, null, globals);
			Flowable operator_2 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_2;
			if ((SstabConstantMappings.PendingCompound114 != null)){
				compound_2 = SstabConstantMappings.PendingCompound114;
			}
			else {
				compound_2 = new Compound(SstabConstantMappings.BofActionEnumKey, Compound.nil);
				SstabConstantMappings.PendingCompound114 = compound_2;
			}
			((Sexp)(env_1.defineVariable(key_1, value_1.apply(args_1.crossCons(operator_2.apply(compound_2, null, globals).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			Flowable opListEnv = env.lookupVariable(PreludeNames.z1236307);
			Flowable arg_2 = env.lookupVariable(PreludeNames.z1236291);
			Flowable operator_3 = env.lookupVariable(PreludeNames.m236292);
			Flowable value_2 = env.lookupVariable(PreludeNames.m236464);
			Flowable args_2 = value_2.crossCons(Compound.nil);
			Flowable arg_3 = operator_3.apply(args_2, null, globals);
			Flowable operator_4 = env.lookupVariable(PreludeNames.z1236293);
			Compound compound_3;
			if ((SstabConstantMappings.PendingCompound113 != null)){
				compound_3 = SstabConstantMappings.PendingCompound113;
			}
			else {
				compound_3 = new Compound(SstabConstantMappings.BofActionKey, Compound.nil);
				SstabConstantMappings.PendingCompound113 = compound_3;
			}
			Flowable args_3 = operator_4.apply(compound_3, null, globals);
			Flowable arg_4 = args_3.crossCons(Compound.nil);
			Flowable arg_5 = arg_3.crossCons(arg_4);
			// The first final argument combines the value matched into m236464 with the
			// BofActionKey result.
			Flowable cdr_cdr_args_2 = arg_2.apply(arg_5, null, globals);
			Flowable operator_6 = env.lookupVariable(PreludeNames.z1236493);
			Flowable operator_7 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_11 = env.lookupVariable(PreludeNames.m236494);
			Flowable operator_8 = env.lookupVariable(PreludeNames.z1236481);
			Flowable operator_10 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_9 = env.lookupVariable(PreludeNames.z1236481);
			Flowable value_3 = operator_9.crossCons(Compound.nil);
			Flowable value_4 = operator_10.crossCons(value_3);
			Flowable value_5 = operator_8.crossCons(value_4);
			Flowable args_5 = operator_11.apply(value_5, null, globals);
			Flowable cdr_cdr_cdr_args_2 = args_5.crossCons(Compound.nil);
			Flowable cdr_cdr_cdr_cdr_args_2 = operator_7.crossCons(cdr_cdr_cdr_args_2);
			Flowable applied_6 = operator_6.apply(cdr_cdr_cdr_cdr_args_2, null, globals);
			Flowable cdr_cdr_cdr_cdr_cdr_args_2 = applied_6.crossCons(Compound.nil);
			Flowable list_args = cdr_cdr_args_2.crossCons(cdr_cdr_cdr_cdr_cdr_args_2);
			// z1236307 receives exactly two arguments, the z1236291 result and the z1236493
			// result.
			return opListEnv.apply(list_args, null, globals);
		}

		/// <summary>
		/// Guards on the functor m236306 for closureid 1.
		/// </summary>
		public Flowable MatchBodyPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306)) != null)){
				return MatchBodyArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument goes through InterleaveBodyMatches, and label 5 continues with
		/// BindBodySymbol on the rest. No arguments means no match.
		/// </summary>
		public Flowable MatchBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.InterleaveBodyMatches(exp.car, cframe, env, globals);
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 5, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For the list (s), binds z1236481 to s; an empty or longer remainder discards the frame.
		/// </summary>
		public Flowable BindBodySymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Interleaves the direct pair match with the m236476 alternative, which is deferred under
		/// label 4 and starts from the same frame.
		/// </summary>
		public Flowable InterleaveBodyMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframe_2 = cframe;
			Flowable cdr_2 = null;
			cdr_2 = MatchBodyHead(exp, cframe, env, globals);
			object[] state = new object[]{exp, cframe_2, env, globals};
			return cdr_2.interleave(new GenericPromise(this, 4, state));
		}

		/// <summary>
		/// Target of label 4; forwards to MatchBodyExpression.
		/// </summary>
		public Flowable MatchBodyInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchBodyExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only the m236476 form; its arguments go to MatchBodyRest.
		/// </summary>
		public Flowable MatchBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236476)) != null)){
				return MatchBodyRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first element as a pair; label 3 then sends each frame and the remainder to
		/// MatchBodySingle.
		/// </summary>
		public Flowable MatchBodyRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.MatchBodyFunctor(exp.car, cframe, env, globals);
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 3, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The remainder must contain exactly one element.
		/// </summary>
		public Flowable MatchBodySingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				return this.MatchBodyExpr(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must be a z1236473 form.
		/// </summary>
		public Flowable MatchBodyExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236473)) != null)){
				return ReturnBodyFrameIfEmpty(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The z1236473 form must have no arguments; the frame is returned as it is.
		/// </summary>
		public Flowable ReturnBodyFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pair check for the m236476 alternative of closureid 1.
		/// </summary>
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindBodyPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds m236464 and then z1236465 from a two-element list; any other length fails.
		/// </summary>
		public Flowable BindBodyPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pair check for the direct alternative of closureid 1.
		/// </summary>
		public Flowable MatchBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindBodyPairCore(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same bindings as BindBodyPair, so both alternatives leave the same names set.
		/// </summary>
		public Flowable BindBodyPairCore(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Performs the one-element check for closureid 0 and binds z1236281 in a fresh frame.
		/// </summary>
		public Flowable BindBodySingleFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(PreludeNames.z1236281, ((Flowable)(exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for closureid 0.
		/// </summary>
		public Flowable EvaluateRuleGoals(Environment env, Globals globals) {
			return EvaluateRuleGoalsCore(env, globals);
		}
		
		/// <summary>
		/// Follows the same steps as the other entry methods, using MatchGoalPattern (labels 2, 1,
		/// 0) and then ResolveGoalsNested on the first frame. A failed match returns Compound.nil.
		/// </summary>
		public Flowable EvaluateRuleGoalsCore(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable cdr_exp = null;
			Frame framecdr_exp = PairFrame.nil;
			if ((((cdr_exp = this.MatchGoalPattern(exp, framecdr_exp, env, globals)) == KStream.theEmptyStream) == false)) {
				env = env.adjoin((Frame)cdr_exp.getHead());
				return ResolveGoalsNested(env, globals);
			}
			else {
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Builds the result in the same shape as ResolveRuleGoals, with the CommandType constants:
		/// CommandTypeEnumKey (PendingCompound116) in the definition of z1236485 and CommandTypeKey
		/// (PendingCompound115) passed to z1236293.
		/// </summary>
		public Flowable ResolveGoalsNested(Environment env, Globals globals) {
			Environment env_1 = env;
			SymbolAtom key_1 = PreludeNames.z1236485;
			Flowable value_1 = env.lookupVariable(PreludeNames.m236486);
			Flowable operator_1 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_1;
			if ((SstabConstantMappings.PendingCompound124 != null)){
				compound_1 = SstabConstantMappings.PendingCompound124;
			}
			else {
				compound_1 = new Compound(SstabConstantMappings.AdodcLibKey, Compound.nil);
				SstabConstantMappings.PendingCompound124 = compound_1;
			}
			Flowable args_1 = operator_1.apply(compound_1, null, globals);
			Flowable operator_2 = env.lookupVariable(PreludeNames.z1236287);
			Compound compound_2;
			if ((SstabConstantMappings.PendingCompound116 != null)){
				compound_2 = SstabConstantMappings.PendingCompound116;
			}
			else {
				compound_2 = new Compound(SstabConstantMappings.CommandTypeEnumKey, Compound.nil);
				SstabConstantMappings.PendingCompound116 = compound_2;
			}
			((Sexp)(env_1.defineVariable(key_1, value_1.apply(args_1.crossCons(operator_2.apply(compound_2, null, globals).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			Flowable opListEnv = env.lookupVariable(PreludeNames.z1236307);
			Flowable arg_2 = env.lookupVariable(PreludeNames.z1236291);
			Flowable operator_3 = env.lookupVariable(PreludeNames.m236292);
			Flowable value_2 = env.lookupVariable(PreludeNames.m236464);
			Flowable args_2 = value_2.crossCons(Compound.nil);
			Flowable arg_3 = operator_3.apply(args_2, null, globals);
			Flowable operator_4 = env.lookupVariable(PreludeNames.z1236293);
			Compound compound_3;
			if ((SstabConstantMappings.PendingCompound115 != null)){
				compound_3 = SstabConstantMappings.PendingCompound115;
			}
			else {
				compound_3 = new Compound(SstabConstantMappings.CommandTypeKey, Compound.nil);
				SstabConstantMappings.PendingCompound115 = compound_3;
			}
			Flowable args_3 = operator_4.apply(compound_3, null, globals);
			Flowable arg_4 = args_3.crossCons(Compound.nil);
			Flowable arg_5 = arg_3.crossCons(arg_4);
			// The first final argument combines the value matched into m236464 with the
			// CommandTypeKey result.
			Flowable cdr_cdr_args_2 = arg_2.apply(arg_5, null, globals);
			Flowable operator_6 = env.lookupVariable(PreludeNames.z1236493);
			Flowable operator_7 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_11 = env.lookupVariable(PreludeNames.m236494);
			Flowable operator_8 = env.lookupVariable(PreludeNames.z1236481);
			Flowable operator_10 = env.lookupVariable(PreludeNames.z1236485);
			Flowable operator_9 = env.lookupVariable(PreludeNames.z1236481);
			Flowable value_3 = operator_9.crossCons(Compound.nil);
			Flowable value_4 = operator_10.crossCons(value_3);
			Flowable value_5 = operator_8.crossCons(value_4);
			Flowable args_5 = operator_11.apply(value_5, null, globals);
			Flowable cdr_cdr_cdr_args_2 = args_5.crossCons(Compound.nil);
			Flowable cdr_cdr_cdr_cdr_args_2 = operator_7.crossCons(cdr_cdr_cdr_args_2);
			Flowable applied_6 = operator_6.apply(cdr_cdr_cdr_cdr_args_2, null, globals);
			Flowable cdr_cdr_cdr_cdr_cdr_args_2 = applied_6.crossCons(Compound.nil);
			Flowable list_args = cdr_cdr_args_2.crossCons(cdr_cdr_cdr_cdr_cdr_args_2);
			// The result of z1236307 is returned unchanged to apply.
			return opListEnv.apply(list_args, null, globals);
		}

		/// <summary>
		/// Guards on the functor m236306 for closureid 0.
		/// </summary>
		public Flowable MatchGoalPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236306)) != null)){
				return MatchGoalArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// InterleaveGoalMatches handles the first argument, and label 2 continues with
		/// BindGoalSingle on the rest.
		/// </summary>
		public Flowable MatchGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.InterleaveGoalMatches(exp.car, cframe, env, globals);
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 2, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element must follow the first argument; it is bound to z1236481.
		/// </summary>
		public Flowable BindGoalSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Interleaves the direct pair match with the m236476 alternative, which is deferred under
		/// label 1 and starts from the same frame.
		/// </summary>
		public Flowable InterleaveGoalMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframe_2 = cframe;
			Flowable cdr_2 = null;
			cdr_2 = MatchGoalFunctorCore(exp, cframe, env, globals);
			object[] state = new object[]{exp, cframe_2, env, globals};
			return cdr_2.interleave(new GenericPromise(this, 1, state));
		}

		/// <summary>
		/// Target of label 1; forwards to MatchGoalFrame.
		/// </summary>
		public Flowable MatchGoalPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchGoalFrame(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only the m236476 form and matches its arguments.
		/// </summary>
		public Flowable MatchGoalFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.m236476)) != null)){
				return MatchGoalArgumentsRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first element as a pair; label 0 then passes each frame and the remainder to
		/// MatchGoalFirst.
		/// </summary>
		public Flowable MatchGoalArgumentsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)){
				Flowable cdr_exp = this.MatchGoalFunctor(exp.car, cframe, env, globals);
				object[] state = new object[]{exp.cdr, env, globals};
				return cdr_exp.flatmap(new GenericInternalFunction(this, 0, state));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The remainder must contain exactly one element.
		/// </summary>
		public Flowable MatchGoalFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))){
				return this.MatchGoalSingle(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must be a z1236473 form.
		/// </summary>
		public Flowable MatchGoalSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236473)) != null)){
				return ReturnGoalFrameIfNil(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The z1236473 form must have no arguments; the frame then passes through unchanged.
		/// </summary>
		public Flowable ReturnGoalFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)){
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pair check for the m236476 alternative of closureid 0.
		/// </summary>
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindGoalPair(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds m236464 and then z1236465 from a two-element list; any other length fails.
		/// </summary>
		public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pair check for the direct alternative of closureid 0.
		/// </summary>
		public Flowable MatchGoalFunctorCore(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, PreludeNames.z1236285)) != null)){
				return BindGoalPairCore(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same bindings as BindGoalPair, so either alternative yields frames with the same names.
		/// </summary>
		public Flowable BindGoalPairCore(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp.Length() == 2)){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, ((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
	}
}
