/*
 * Resolves one already-evaluated condition value for a branch. Every method here first throws
 * UnknownErrorException when the argument is still symbolic, then tests it by reference against
 * the shared Globals.FALSE object. The methods alternate in pairs. The Deferred methods answer
 * FALSE by running a condition handler obtained through env and chaining its Flowable result into
 * a GenericInternalFunction that captures env and globals. The ConstantFalseOrSelf methods answer
 * FALSE with the FALSE object itself. Any other non-symbolic value is handed back unchanged as the
 * result, and no method here writes instance state.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq {
	public partial class ScriptFile : FileBase {
		/// <summary>
		/// Returns arg itself unless it is the FALSE object, in which case the result is the
		/// condition handler's stream followed by further work. For example, a non-symbolic arg
		/// other than Globals.FALSE passes both checks and comes straight back, Globals.FALSE takes
		/// the handler path, and any arg whose symbolicP() is true throws before the FALSE test is
		/// made. A null arg fails with NullReferenceException at the symbolicP() call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchOne(Sexp arg, Environment env, Globals globals) {
			// The flag holds the negation of symbolicP(), so the test below throws exactly when
			// the argument is symbolic, that is, when no constant value is available to branch on.
			bool __compareObjectIdTmp7840 = !arg.symbolicP();
			if (__compareObjectIdTmp7840 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			// The same flag is reused for the second test. Because ReferenceEquals is used, only
			// the single Globals.FALSE instance counts; any other object falls through to
			// returning arg.
			__compareObjectIdTmp7840 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// On FALSE, the value of the condition-handler variable in env is passed with
			// PreludeNames.ConditionHandler to MUtils.the_sexecuting. The result is applied to a
			// one-element list, built by consing the ConditionArgument value onto Compound.nil,
			// with null and globals as the other arguments. The applied result is cast to
			// Flowable, and flatmap then feeds its output to a GenericInternalFunction made from
			// this object, the integer 38 and an array holding env and globals.
			if (__compareObjectIdTmp7840 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 38, new object[] { env, globals }));
			// For every non-symbolic value other than FALSE the argument itself is the result;
			// this return compiles only because a Sexp is usable where a Flowable is declared.
			return arg;
		} // DeferredFalseBranchOne ends
		/// <summary>
		/// Makes the same two checks as DeferredFalseBranchOne but calls no handler: symbolic input
		/// throws, and every other input returns at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfOne(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7841 = !arg.symbolicP();
			if (__compareObjectIdTmp7841 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7841 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Returning Globals.FALSE here hands back the very object arg already is, since the
			// test above is by reference. For example, arg == Globals.FALSE gives Globals.FALSE,
			// and any other constant gives itself.
			if (__compareObjectIdTmp7841 == false)
				return Globals.FALSE;
			// Non-FALSE constants pass through unchanged, with no stream built.
			return arg;
		} // ConstantFalseOrSelfOne ends
		/// <summary>
		/// Behaves like DeferredFalseBranchOne except for the integer given to
		/// GenericInternalFunction on the FALSE path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchTwo(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7842 = !arg.symbolicP();
			if (__compareObjectIdTmp7842 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7842 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// The integer here is 36, two less than in DeferredFalseBranchOne. Each later Deferred
			// method lowers it by two, down to 12 in DeferredFalseBranchFourteen.
			if (__compareObjectIdTmp7842 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 36, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchTwo ends
		/// <summary>
		/// Behaves like ConstantFalseOrSelfOne: symbolic input throws, and FALSE and every other
		/// constant come back as the same reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfTwo(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7843 = !arg.symbolicP();
			if (__compareObjectIdTmp7843 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7843 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7843 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfTwo ends
		/// <summary>
		/// Third Deferred variant: symbolic input throws, non-FALSE constants return as they are,
		/// and FALSE goes through the condition handler.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchThree(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7844 = !arg.symbolicP();
			if (__compareObjectIdTmp7844 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7844 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// The continuation built on the FALSE path receives 34 together with env and globals.
			// The handler call and its single-element argument list match the other Deferred
			// methods.
			if (__compareObjectIdTmp7844 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 34, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchThree ends
		/// <summary>
		/// Third constant variant: no stream is built on any path, so the outcome is either the
		/// thrown exception or arg itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfThree(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7845 = !arg.symbolicP();
			if (__compareObjectIdTmp7845 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7845 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7845 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfThree ends
		/// <summary>
		/// Fourth Deferred variant. The symbolic check runs first, so a symbolic argument throws
		/// before any variable lookup in env happens.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchFour(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7846 = !arg.symbolicP();
			if (__compareObjectIdTmp7846 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7846 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Here flatmap continues with a GenericInternalFunction holding 32. A fresh object
			// array holding env and globals is created on each FALSE call.
			if (__compareObjectIdTmp7846 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 32, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchFour ends
		/// <summary>
		/// Fourth constant variant, matching ConstantFalseOrSelfOne step for step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfFour(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7847 = !arg.symbolicP();
			if (__compareObjectIdTmp7847 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7847 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7847 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfFour ends
		/// <summary>
		/// Fifth Deferred variant. Only a FALSE argument causes the handler and argument variables
		/// to be looked up in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchFive(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7848 = !arg.symbolicP();
			if (__compareObjectIdTmp7848 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7848 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// The integer passed to the continuation here is 30.
			if (__compareObjectIdTmp7848 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 30, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchFive ends
		/// <summary>
		/// Fifth constant variant: FALSE in gives the FALSE singleton out, and any other constant
		/// is returned as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfFive(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7849 = !arg.symbolicP();
			if (__compareObjectIdTmp7849 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7849 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7849 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfFive ends
		/// <summary>
		/// Sixth Deferred variant, with the same throw, handler and pass-through paths as the
		/// others.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchSix(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7850 = !arg.symbolicP();
			if (__compareObjectIdTmp7850 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7850 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 28. The handler's list argument again has exactly one element,
			// the ConditionArgument value.
			if (__compareObjectIdTmp7850 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 28, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchSix ends
		/// <summary>
		/// Sixth constant variant; its result is arg or an exception, whatever env and globals
		/// hold.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfSix(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7851 = !arg.symbolicP();
			if (__compareObjectIdTmp7851 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7851 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7851 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfSix ends
		/// <summary>
		/// Seventh Deferred variant. A non-FALSE constant returns itself without any stream being
		/// built or any handler being looked up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchSeven(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7852 = !arg.symbolicP();
			if (__compareObjectIdTmp7852 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7852 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 26; the handler result is cast to Flowable before flatmap is
			// applied.
			if (__compareObjectIdTmp7852 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 26, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchSeven ends
		/// <summary>
		/// Seventh constant variant, identical in behaviour to the other ConstantFalseOrSelf
		/// methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfSeven(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7853 = !arg.symbolicP();
			if (__compareObjectIdTmp7853 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7853 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7853 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfSeven ends
		/// <summary>
		/// Eighth Deferred variant; symbolic input still throws UnknownErrorException before the
		/// FALSE comparison.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchEight(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7854 = !arg.symbolicP();
			if (__compareObjectIdTmp7854 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7854 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 24. As in every Deferred method, null is passed as the second
			// argument to apply.
			if (__compareObjectIdTmp7854 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 24, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchEight ends
		/// <summary>
		/// Eighth constant variant: it throws on symbolic input, otherwise it returns the
		/// argument's own reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfEight(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7855 = !arg.symbolicP();
			if (__compareObjectIdTmp7855 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7855 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7855 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfEight ends
		/// <summary>
		/// Ninth Deferred variant. The FALSE test is by identity, so only Globals.FALSE itself
		/// reaches the handler.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchNine(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7856 = !arg.symbolicP();
			if (__compareObjectIdTmp7856 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7856 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 22, packed with env and globals for the flatmap step.
			if (__compareObjectIdTmp7856 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 22, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchNine ends
		/// <summary>
		/// Ninth constant variant, same two checks and no handler call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfNine(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7857 = !arg.symbolicP();
			if (__compareObjectIdTmp7857 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7857 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7857 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfNine ends
		/// <summary>
		/// Tenth Deferred variant, following the same three outcomes: throw, handler stream, or
		/// arg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchTen(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7858 = !arg.symbolicP();
			if (__compareObjectIdTmp7858 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7858 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 20; the handler comes from the condition-handler variable in
			// this env.
			if (__compareObjectIdTmp7858 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 20, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchTen ends
		/// <summary>
		/// Tenth constant variant; FALSE and non-FALSE constants both leave as the reference they
		/// arrived as.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfTen(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7859 = !arg.symbolicP();
			if (__compareObjectIdTmp7859 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7859 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7859 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfTen ends
		/// <summary>
		/// Eleventh Deferred variant, with the guard order unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchEleven(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7860 = !arg.symbolicP();
			if (__compareObjectIdTmp7860 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7860 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 18. The one-element argument list ends in Compound.nil as in
			// the other Deferred methods.
			if (__compareObjectIdTmp7860 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 18, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchEleven ends
		/// <summary>
		/// Eleventh constant variant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfEleven(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7861 = !arg.symbolicP();
			if (__compareObjectIdTmp7861 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7861 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7861 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfEleven ends
		/// <summary>
		/// Twelfth Deferred variant; non-FALSE constants skip all lookups in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchTwelve(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7862 = !arg.symbolicP();
			if (__compareObjectIdTmp7862 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7862 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 16, with env and globals captured in a new two-element array.
			if (__compareObjectIdTmp7862 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchTwelve ends
		/// <summary>
		/// Twelfth constant variant, returning Globals.FALSE for FALSE and arg otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfTwelve(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7863 = !arg.symbolicP();
			if (__compareObjectIdTmp7863 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7863 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7863 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfTwelve ends
		/// <summary>
		/// Thirteenth Deferred variant, differing from its neighbours only in the continuation
		/// integer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchThirteen(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7864 = !arg.symbolicP();
			if (__compareObjectIdTmp7864 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7864 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 14, passed with this object, env and globals.
			if (__compareObjectIdTmp7864 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchThirteen ends
		/// <summary>
		/// Thirteenth constant variant; a symbolic argument throws UnknownErrorException here as
		/// well.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantFalseOrSelfThirteen(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7865 = !arg.symbolicP();
			if (__compareObjectIdTmp7865 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7865 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			if (__compareObjectIdTmp7865 == false)
				return Globals.FALSE;
			return arg;
		} // ConstantFalseOrSelfThirteen ends
		/// <summary>
		/// Fourteenth Deferred variant. FALSE is handled through the condition handler, and any
		/// other constant is returned as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeferredFalseBranchFourteen(Sexp arg, Environment env, Globals globals) {
			bool __compareObjectIdTmp7866 = !arg.symbolicP();
			if (__compareObjectIdTmp7866 == false)
				throw new UnknownErrorException("Condition not reducible to constant");
			__compareObjectIdTmp7866 = !(System.Object.ReferenceEquals(arg, Globals.FALSE));
			// Continuation integer 12, the lowest in the descending sequence that starts at 38 in
			// DeferredFalseBranchOne.
			if (__compareObjectIdTmp7866 == false)
				return ((Flowable)(MUtils.the_sexecuting(PreludeNames.ConditionHandler, env.lookupVariable(PreludeNames.ConditionHandlerVariable)).apply(env.lookupVariable(PreludeNames.ConditionArgument).crossCons(Compound.nil), null, globals))).flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }));
			return arg;
		} // DeferredFalseBranchFourteen ends
	} // ScriptFile ends
}
