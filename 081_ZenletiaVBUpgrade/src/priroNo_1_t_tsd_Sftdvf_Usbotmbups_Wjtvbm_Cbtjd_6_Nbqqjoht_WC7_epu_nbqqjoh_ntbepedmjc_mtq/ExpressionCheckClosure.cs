/*
 * Pattern-matching closure whose apply method picks one of four behaviours by closureid (0 to 3).
 * In each, the call's single argument is bound into a fresh frame; if that works, a body runs in
 * the closure's environment extended by that frame. The helpers return either a frame or
 * KStream.theEmptyStream, and callers test for that value directly or pass it through flatmap. Id
 * 3 matches the argument's head against two shapes and builds a new expression by applying
 * procedures looked up in the environment. Id 1 splits a compound into its first element and a
 * SegmentAtom over the rest, then runs DefineSolutions, which creates an id-2 closure. The call
 * method resumes flatmap continuations labelled 0, 1 and 2, and apply falls back on exp whenever
 * binding fails.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq {
	/// <summary>
	/// State is only closureid plus the environment handed to the ClosureAtom base. The env that
	/// apply and call read is that inherited environment, not a parameter, and getcopy rebinds the
	/// same id to another environment.
	/// </summary>
	[System.Serializable()] 
	public class ExpressionCheckClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Binder for closure id 3. It accepts exactly one argument and binds it to z1236281 in a
		/// frame started from PairFrame.nil. For example, (a) yields a frame with z1236281 = a,
		/// while () or (a b) yield theEmptyStream and send apply to its fallback. The env and
		/// globals parameters are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236281, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return(frame);
		}
		/// <summary>
		/// Entry for id 3 once its frame has been adjoined; it forwards to EvaluateBody with the
		/// same environment and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateBody(env, globals);
		}
		/// <summary>
		/// Tries two shapes in order, CheckLetHead first and CheckDefineHead only if that fails. If
		/// neither matches, Compound.nil is returned rather than theEmptyStream. Since apply only
		/// checks the binder's result, its fallback does not run for id 3 in that case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first value stored under z1236281 by BindFirstArgument, and that
			// is the expression both matchers test.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236281).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastexp = null;
			// Both matchers start from this same empty frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Succeeds when exp is a z1236285 form with exactly two arguments. For example,
			// (z1236285 A B) gives a frame with m236248 = A and m236282 = B.
			if (!((lastexp = CheckLetHead(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The adjoin must come before every lookup below, because m236248 and m236282 are
				// visible only through this frame.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(lastexp.getHead()))));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapper = env.lookupVariable(PreludeNames.m236286);
				// Applies the looked-up procedures from the inside out. The procedure returned by
				// MUtils.the_sexecuting for z1236289 and the value of m236290 is applied to
				// m236248, and that result goes through m236288 and then z1236287. The outermost
				// z1236285 gets two arguments: that result and m236282. Each argument list is
				// built with crossCons ending on Compound.nil.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headCall = env.lookupVariable(PreludeNames.z1236285).apply(env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PreludeNames.m236282).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerCall = env.lookupVariable(PreludeNames.z1236291);
				// m236292 applied to the single argument m236248.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameCall = env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable widthCall = env.lookupVariable(PreludeNames.z1236293);
				// The one-element list holding WidthKey is created on first use and kept in the
				// static SstabConstantMappings.PendingCompound162. Every later call, and every
				// spot in this method, therefore receives the same list instance.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound widthArgs = (SstabConstantMappings.PendingCompound162 != null)?SstabConstantMappings.PendingCompound162:(SstabConstantMappings.PendingCompound162=(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.WidthKey)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
				// z1236291 applied to two arguments: nameCall, and z1236293 applied to the cached
				// WidthKey list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerResult = outerCall.apply(nameCall.crossCons(widthCall.apply(widthArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable listHead = env.lookupVariable(PreludeNames.m236296);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyCall = env.lookupVariable(PreludeNames.z1236297);
				// Same nested application as headCall, evaluated a second time in the same env
				// rather than reusing headCall.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerCall = env.lookupVariable(PreludeNames.z1236285).apply(env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PreludeNames.m236282).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				// z1236297 applied to the single argument innerCall.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyResult = bodyCall.apply(innerCall.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// The wrapper m236286 receives six arguments in this order: headCall, outerResult,
				// the value of m236296 (passed as is, not applied), bodyResult, a literal
				// Compound.nil, and the value of m236298.
				return(wrapper.apply(headCall.crossCons(outerResult.crossCons(listHead.crossCons(bodyResult.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(env.lookupVariable(PreludeNames.m236298).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals));
			} else {
				// Matches (m236306 (z1236285 A (z1236287 WidthKey)) B). CheckDefineHead,
				// CheckLambdaHead, CheckBodyExpression, ValidateNoExtraArgs and BindSingleSymbol
				// each check one layer of it. The resulting frame binds m236248 = A and m236282 =
				// B.
				if (!((lastexp = CheckDefineHead(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// As in the first branch, the matched parts become visible only after this
					// adjoin.
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(lastexp.getHead()))));
					// z1236307 is the outermost procedure and receives outerResult and the
					// wrapper's result.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultCall = env.lookupVariable(PreludeNames.z1236307);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerCall = env.lookupVariable(PreludeNames.z1236291);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameCall = env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable widthCall = env.lookupVariable(PreludeNames.z1236293);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound widthArgs = (SstabConstantMappings.PendingCompound162 != null)?SstabConstantMappings.PendingCompound162:(SstabConstantMappings.PendingCompound162=(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.WidthKey)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
					// Computed exactly as outerResult in the first branch.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerResult = outerCall.apply(nameCall.crossCons(widthCall.apply(widthArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapper = env.lookupVariable(PreludeNames.m236286);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable headCall = env.lookupVariable(PreludeNames.z1236285);
					// The first branch's nested application without its outer z1236285: S applied
					// to m236248, then m236288, then z1236287.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable executed = env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyCheck = env.lookupVariable(PreludeNames.z1236287);
					// Reuses the same cached WidthKey list as widthArgs above.
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound bodyArgs = (SstabConstantMappings.PendingCompound162 != null)?SstabConstantMappings.PendingCompound162:(SstabConstantMappings.PendingCompound162=(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.WidthKey)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
					// Rebuilds the matched head's shape with A transformed. z1236285 is applied to
					// executed and to z1236287 of WidthKey, mirroring (z1236285 A (z1236287
					// WidthKey)) from the input.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable headResult = headCall.apply(executed.crossCons(bodyCheck.apply(bodyArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
					// m236308 applied to two arguments: the TwipsToPixelsXKey constant and the
					// bound m236282.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable twipsCall = env.lookupVariable(PreludeNames.m236308).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.TwipsToPixelsXKey)).crossCons(env.lookupVariable(PreludeNames.m236282).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
					// z1236297 applied to the bound m236282 alone.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable valueCall = env.lookupVariable(PreludeNames.z1236297).apply(env.lookupVariable(PreludeNames.m236282).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable listHead = env.lookupVariable(PreludeNames.m236296);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyCall = env.lookupVariable(PreludeNames.z1236297);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerHead = env.lookupVariable(PreludeNames.z1236285);
					// Repeats the computation of executed, evaluated again here.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerExecuted = env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerCheck = env.lookupVariable(PreludeNames.z1236287);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerArgs = (SstabConstantMappings.PendingCompound162 != null)?SstabConstantMappings.PendingCompound162:(SstabConstantMappings.PendingCompound162=(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SstabConstantMappings.WidthKey)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
					// The wrapper m236286 receives six arguments: headResult, twipsCall,
					// valueCall, the m236296 value, z1236297 applied to a second rebuilt head, and
					// the m236298 value. The wrapper's result and outerResult are then the two
					// arguments of z1236307.
					return(resultCall.apply(outerResult.crossCons(wrapper.apply(headResult.crossCons(twipsCall.crossCons(valueCall.crossCons(listHead.crossCons(bodyCall.apply(innerHead.apply(innerExecuted.crossCons(innerCheck.apply(innerArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PreludeNames.m236298).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
				}
			}
			// Reached when neither shape matched.
			return(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns non-null when exp has the functor m236306. That result
		/// is cast to Compound and only its cdr, the argument list, is passed on. Anything else
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefineHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236306)))) != null)) {
				return(CollectDefineBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			} else {
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Needs at least one argument, and the first must pass CheckLambdaHead. flatmap then runs
		/// label 2 of call on each resulting frame, handing the remaining arguments to
		/// BindSingleSymbol. So (L B) can bind both parts, while (L) or (L B C) end empty at
		/// BindSingleSymbol, and () is empty at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectDefineBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return(CheckLambdaHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })));
			} else {
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Continuation for label 2. The remaining list must hold exactly one element, which is
		/// added as m236282 to the frame received from flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236282, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return(cframe);
		}
		/// <summary>
		/// Checks for the same functor z1236285 that CheckLetHead tests. Here, though, its
		/// arguments go to BindLambdaParameter, which needs the second one to be a z1236287 form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLambdaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236285)))) != null)) {
				return(BindLambdaParameter(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			} else {
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Binds the first argument to m236248, then requires exactly one more argument, which goes
		/// to CheckBodyExpression. For example, (A B) continues with B, while (A), (A B C) or ()
		/// yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return CheckBodyExpression(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the functor z1236287 and passes its arguments to ValidateNoExtraArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236287)))) != null)) {
				return(ValidateNoExtraArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			} else {
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Succeeds only for a single argument that equalp accepts as WidthKey, and returns the
		/// frame unchanged with no new binding. (z1236287 WidthKey) passes; (z1236287), (z1236287
		/// WidthKey x) or any other lone constant fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateNoExtraArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.SstabConstantMappings.WidthKey)))))) {
				return (cframe);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Shares the functor z1236285 with CheckLambdaHead but accepts it only when there are
		/// exactly two arguments of any kind.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLetHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236285)))) != null)) {
				return(BindTwoPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			} else {
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Length() must be exactly 2, so both car and cdr.car exist when read below. The first
			// argument becomes m236248 and the second m236282.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236282, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binder for closure id 1. It needs exactly one argument, which ExpandSegments expands
		/// from an empty frame. Unlike the other binders, its result comes from flatmap and may be
		/// a stream of frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return(ExpandSegments(exp.car, frame, env, globals));
		}
		/// <summary>
		/// CheckExpressionForm binds the head and tail, then flatmap runs label 0 on each frame to
		/// add z1236265. The state carries this method's exp, which CheckExpressionForm does not
		/// change, so z1236265 receives the argument as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastexp = null;
			lastexp = CheckExpressionForm(exp, cframe, env, globals);
			return(lastexp.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals })));
		}
		/// <summary>
		/// Continuation for label 0. It binds z1236265 to exp whatever its type and never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236265, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
			return(cframe);
		}
		/// <summary>
		/// wfeCheckExpression returns null to reject exp. A non-null result is cast to Compound and
		/// split by BindParameterList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpressionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)) {
				return(BindParameterList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals));
			} else {
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Binds the first element to m236258 and hands the rest on. An empty compound yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParameterList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236258, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The tail is passed as both exp and iseg, but BindSegmentTail reads only exp.
			return(BindSegmentTail(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Always succeeds by binding z1236257 to a SegmentAtom over the tail. For a compound (f a
		/// b), the tail is (a b); for (f), the SegmentAtom is built over Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236257, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		/// <summary>
		/// Runs two definitions whose order matters, each forced with forceAllSolutions. First,
		/// m236252 is set to z1236253 applied to a new id-2 closure over this env and the value of
		/// z1236257. Next, z1236247 is applied to m236258 and env.optimize(), and the procedure it
		/// returns is applied to the m236252 list (crossAppend onto Compound.nil); the result is
		/// defined as m236246. The second step reads m236252, so swapping them breaks the lookup.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236252, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236253).apply(new ExpressionCheckClosure(2, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236257).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236246, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236247).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236258).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236252).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Read back after forcing, so the caller gets the defined value.
			return(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236246));
		}
		/// <summary>
		/// Binder for closure id 2, the closure DefineSolutions builds. It accepts exactly one
		/// argument and binds it to m236248.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return(frame);
		}
		/// <summary>
		/// Applies z1236243 to m236248 alone and returns that result without forcing it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNamedProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236243).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Binder for closure id 0. It has the same one-argument check and m236248 binding as
		/// BindFirstSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236248, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return(frame);
		}
		/// <summary>
		/// Defines m236246 as z1236247 applied to m236248 and env.optimize(), forces it, and
		/// returns the stored value. Unlike the second step of DefineSolutions, the resulting
		/// procedure is not applied any further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236246, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.z1236247).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236248).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
			return(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236246));
		}
		/// <summary>
		/// Resumes the GenericInternalFunction continuations this class creates: label 0 from
		/// ExpandSegments, 1 from apply's id 1, and 2 from CollectDefineBindings. In each, arg is
		/// the frame produced by the previous step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label){
				// state holds the remaining argument list, env and globals, in that order.
				case 2:
					result = BindSingleSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 1:
					// state holds only globals. The frame is adjoined to this closure's own
					// environment, and the result passes through the static
					// InternalFunction.addjoinresult before DefineSolutions receives it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
					result = DefineSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 0:
					// state holds the original expression, env and globals.
					result = BindSymbolSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
			}
			// A label other than 0, 1 or 2 returns null.
			return result;
		}
		/// <summary>
		/// Chooses the case in apply; only 0 to 3 are handled, and getcopy preserves the value.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so passing null, as getcopy does, changes nothing.
		/// </summary>
		public ExpressionCheckClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list given to the binders. exp is read only by the fallback below
		/// and by id 1 to choose between a single solution and a stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastexp = null;
			switch(closureid) {
				case 2:
					// Id 2 is built by DefineSolutions.
					lastexp = BindFirstSymbol(args, env, globals);
					if (!(lastexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = ApplyNamedProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(lastexp.getHead())))), globals);
					}
					break;
				case 3:
					lastexp = BindFirstArgument(args, env, globals);
					if (!(lastexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = EvaluateSingle(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(lastexp.getHead())))), globals);
					}
					break;
				case 1:
					// The first frame's head is adjoined directly unless exp is the marker
					// m236270. With the marker, every frame is handled lazily through flatmap with
					// label 1, and each runs DefineSolutions.
					lastexp = GetFirstBinding(args, env, globals);
					if (!(lastexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						if (!(exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236270)) {
							result = DefineSolutions(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(lastexp.getHead())))), globals);
						} else {
							result = lastexp.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				case 0:
					lastexp = BindHeadSymbol(args, env, globals);
					if (!(lastexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = DefineOptimizedResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(lastexp.getHead())))), globals);
					}
					break;
			}
			// Runs only when a binder returned theEmptyStream. If the closureid is outside 0 to 3,
			// lastexp stays null, this test is false and null is returned. With the marker m236270
			// the result is an empty stream.
			if (lastexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq.PreludeNames.m236270) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					// A SymbolAtom exp is returned unchanged as the result.
					result = exp;
				} else {
					// Any other exp, such as a compound, raises OutOfTheLanguageException carrying
					// that exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return(result);
		}
		/// <summary>
		/// Keeps the id but binds the copy to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return(new ExpressionCheckClosure(closureid, env, null));
		}
	}
}
