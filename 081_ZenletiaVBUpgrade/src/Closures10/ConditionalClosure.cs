/*
 * Implements four closure bodies, chosen by closureid, that each accept exactly one argument, bind
 * it to XSymbol in a new frame, and then run a two-part feature test in the extended environment.
 * The test asks the SwitchableFeatureManager value whether AdoCommonFeature is on and, only when
 * that answer is Globals.FALSE, whether AdoDbFeature is on; each continuation step is passed as a
 * GenericInternalFunction whose label the call override dispatches back to a method here. If
 * either answer is a non-FALSE constant the closure yields Compound.nil, and if both are FALSE it
 * applies the ConstructorKeyword value to a one-element list holding one of four TypeNameAtoms
 * names, built once and cached in TypeNameAtoms. A symbolic answer aborts with
 * UnknownErrorException. An argument list that is not one element long skips the body and falls to
 * the exp-based fallback at the end of apply.
 */
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Instances are marked serializable. The only field this class declares is closureid, and the
	/// environment is held by the ClosureAtom base.
	/// </summary>
	[System.Serializable]
	public class ConditionalClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		#region Methods
		/// <summary>
		/// Binding step for closureid 3. It succeeds only for a one-element argument list and
		/// returns a frame binding XSymbol to that element. Any other list returns
		/// KStream.theEmptyStream, which apply treats as no match and sends to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition is true only when exp is non-nil and its cdr is nil. Example: (a)
			// binds a. For nil the ternary yields true, which is negated, so the result is the
			// empty stream. (a b) has a non-nil cdr and also gives the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// The element is cast through Sexp to Flowable so it can be the binding's
					// value. The frame itself is returned as the Flowable result, and apply reads
					// it back with getHead and a cast to Frame.
					frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
					return frm;
				}
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 3, run in the captured env extended by the frame from
		/// BindFirstArgument. It returns Compound.nil when either feature check gives a non-FALSE
		/// constant. Otherwise it returns whatever the constructor yields for the CommandType name
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFirstFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Calls the_sexecuting with IsFeatureOnSymbol and the SwitchableFeatureManager value,
			// then applies the result to the AdoCommonFeature value crossCons'd onto Compound.nil,
			// with a null expression and the current globals.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoCommonFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// notFeatureOn starts as TRUE and flips to FALSE only when the combined test below
			// succeeds. So TRUE after the next step means both checks returned FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// flatmap feeds each answer into call with label 7, EvaluateAlternativeOne, which asks
			// about AdoDbFeature only for a FALSE answer. The casts make this a reference
			// comparison, so only the Globals.FALSE instance counts as false. Example: first
			// answer FALSE and second TRUE gives a TRUE head, and notFeatureOn becomes FALSE.
			if ((object)featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{env, globals})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// When either feature is on, the closure yields Compound.nil, and the constructor
			// below is never looked up or called.
			if ((object)notFeatureOn.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			// Reached only when both feature checks returned FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// The argument list holding AdodbCommandTypeEnumName is built on first use and kept in
			// TypeNameAtoms.ReservedCompound18. Later calls reuse that same Compound instead of
			// allocating a new one.
			if (TypeNameAtoms.ReservedCompound18 == null)
				TypeNameAtoms.ReservedCompound18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.AdodbCommandTypeEnumName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// The constructor's result, applied to the cached list with a null expression, is this
			// closure's result.
			return constructor.apply(TypeNameAtoms.ReservedCompound18, null, globals);
		}
		/// <summary>
		/// Continuation for label 7, called with each element of the AdoCommonFeature answer. It
		/// forms the second half of an or. A FALSE answer triggers the AdoDbFeature check,
		/// continued with label 6, and any other constant is returned as is and so already counts
		/// as true.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// A symbolic answer means the feature test did not reduce to a constant. Evaluation
			// stops here instead of picking a branch.
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			// Example: with FALSE the result depends on AdoDbFeature, and with TRUE that TRUE is
			// returned directly and the second check never runs.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Same call shape as the AdoCommonFeature check but with the AdoDbFeature
					// value as the sole argument, so both checks go through the one
					// SwitchableFeatureManager binding in env.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoDbFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					// Flatmapping with label 6 routes each element of the second answer through
					// ReturnFalseOne, so the symbolic check also covers the second feature.
					return featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,
					6,
					new object[]{
					env,
					globals
					}));
				}
					else return arg;
		}
		
		/// <summary>
		/// Continuation for label 6. After rejecting a symbolic value, it returns Globals.FALSE for
		/// FALSE and the argument otherwise, so any constant passes through unchanged and decides
		/// the or.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			// FALSE here leaves the head FALSE in ContinueWithFirstFrame, which then goes on to
			// the constructor.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
					else return arg;
		}
		
		/// <summary>
		/// Binding step for closureid 2, with the same one-element rule and XSymbol binding as
		/// BindFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
					return frm;
				}
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 2. It runs the same two-feature test as ContinueWithFirstFrame,
		/// continued through labels 5 and 4, and uses AdodbCursorLocationEnumName as the
		/// constructor argument when both features are off.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithSecondFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoCommonFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			if ((object)featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{env, globals})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if ((object)notFeatureOn.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// Cached in ReservedCompound19, apart from the other branches, so each branch keeps
			// its own one-element list.
			if (TypeNameAtoms.ReservedCompound19 == null)
				TypeNameAtoms.ReservedCompound19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.AdodbCursorLocationEnumName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			return constructor.apply(TypeNameAtoms.ReservedCompound19, null, globals);
		}
		/// <summary>
		/// Continuation for label 5, the counterpart of EvaluateAlternativeOne, continuing its
		/// AdoDbFeature check with label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoDbFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					return featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,
					4,
					new object[]{
					env,
					globals
					}));
				}
					else return arg;
		}
		
		/// <summary>
		/// Continuation for label 4. It passes a constant through unchanged after the symbolic
		/// check, like ReturnFalseOne.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
					else return arg;
		}
		
		/// <summary>
		/// Binding step for closureid 1, with the same one-element rule and XSymbol binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
					return frm;
				}
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 1. It uses the same test through labels 3 and 2 and constructs from
		/// AdodbCursorTypeEnumName, cached in ReservedCompound20, when both features are off.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithThirdFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoCommonFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			if ((object)featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{env, globals})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if ((object)notFeatureOn.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			if (TypeNameAtoms.ReservedCompound20 == null)
				TypeNameAtoms.ReservedCompound20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.AdodbCursorTypeEnumName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			return constructor.apply(TypeNameAtoms.ReservedCompound20, null, globals);
		}
		/// <summary>
		/// Continuation for label 3. A FALSE answer leads to the AdoDbFeature check, continued with
		/// label 2, and any other constant is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoDbFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					return featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,
					2,
					new object[]{
					env,
					globals
					}));
				}
					else return arg;
		}
		
		/// <summary>
		/// Continuation for label 2, the pass-through step for the third branch's second check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
					else return arg;
		}
		
		/// <summary>
		/// Binding step for closureid 0, with the same one-element rule and XSymbol binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
					return frm;
				}
					else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 0. It uses the same test through labels 1 and 0 and constructs from
		/// AdodbAdodcErrorEnumName, cached in ReservedCompound21, when both features are off.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFourthFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoCommonFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			if ((object)featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				notFeatureOn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			if ((object)notFeatureOn.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			if (TypeNameAtoms.ReservedCompound21 == null)
				TypeNameAtoms.ReservedCompound21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.AdodbAdodcErrorEnumName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			return constructor.apply(TypeNameAtoms.ReservedCompound21, null, globals);
		}
		/// <summary>
		/// Continuation for label 1. A FALSE answer leads to the AdoDbFeature check, continued with
		/// label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// The outer parentheses do not change evaluation; this is the same
					// AdoDbFeature check as in the other alternatives.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable featureOn = (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)env.lookupVariable(SymbolRegistry.AdoDbFeature).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
					return featureOn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 
					0, new object[]{env, globals}));
				}
					else return arg;
		}
		
		/// <summary>
		/// Continuation for label 0, the pass-through step for the fourth branch's second check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(("Condition not reducible to constant"));
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
					else return arg;
		}
		
		#endregion
		
		#region Standard_methods
		/// <summary>
		/// Dispatch target for every GenericInternalFunction created in this class. state holds env
		/// at index 0 and globals at index 1, matching the object arrays built above. Odd labels 7,
		/// 5, 3 and 1 reach the first-check continuations, and even labels 6, 4, 2 and 0 reach the
		/// second-check ones. A label outside 0 to 7 leaves ret null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,  object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) { 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label)
			{
			// Label 7 comes from ContinueWithFirstFrame, and label 6 below comes from
			// EvaluateAlternativeOne. Each pair of labels serves one branch.
			case 7: 
				ret = EvaluateAlternativeOne(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 6: 
				ret = ReturnFalseOne(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 5: 
				ret = EvaluateAlternativeTwo(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 4: 
				ret = ReturnFalseTwo(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 3: 
				ret = EvaluateAlternativeThree(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 2: 
				ret = ReturnFalseThree(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 1: 
				ret = EvaluateAlternativeFour(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 0: 
				ret = ReturnFalseFour(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			}
			return ret;
		}
		
		/// <summary>
		/// Selects which body apply runs: 3 for the first, 2 for the second, 1 for the third and 0
		/// for the fourth. It is set by the constructor and carried into copies by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the id and, through the base constructor, the
		/// environment are kept.
		/// </summary>
		public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
			closureid = cid; 
		}
		
		// Closure application node:
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// If closureid is outside 0 to 3, no case runs, f stays null and the fallback below is
			// skipped, so apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			// Each case binds the arguments first and runs the body only when binding produced a
			// frame rather than the empty stream.
			switch (closureid)
			{
			case 3: 
				f = BindFirstArgument(args, env, globals);
				if (f != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// f.getHead() is the frame from the bind method, and adjoining it to the
					// captured env gives the environment the body evaluates in.
					ret = ContinueWithFirstFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
				}
				break;
			// Branch 2 follows the same bind-then-run pattern with its own pair of methods.
			case 2: 
				f = BindSecondArgument(args, env, globals);
				if (f != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ret = ContinueWithSecondFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
				}
				break;
			// Branch 1 follows the same pattern with the third pair of methods.
			case 1: 
				f = BindThirdArgument(args, env, globals);
				if (f != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ret = ContinueWithThirdFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
				}
				break;
			// Branch 0 follows the same pattern with the fourth pair of methods.
			case 0: 
				f = BindFourthArgument(args, env, globals);
				if (f != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					ret = ContinueWithFourthFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
				}
				break;
			}
			// Reached when the argument list was not exactly one element long. The exp argument
			// then decides the result instead of the body.
			if (f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Example: applying with nil arguments and exp being CallXOperatorSymbol gives
				// theEmptyStream rather than an error.
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				{
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Any other symbol atom is handed back unchanged as the result. Anything that
					// is not a symbol atom raises OutOfTheLanguageException carrying exp.
					ret = exp;
				}
				else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// On a successful bind this is the body's result: Compound.nil or the constructor's
			// output.
			return ret;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid over a new environment. Passing null for globals
		/// loses nothing, because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new Zenletia.VBUpgrade.Closures10.ConditionalClosure(closureid, env, null);
		}
		#endregion
	}
}
