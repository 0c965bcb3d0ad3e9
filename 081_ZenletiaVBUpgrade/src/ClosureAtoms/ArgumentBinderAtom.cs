/*
 * Provides two closure atoms that turn a one-argument call into a call on a mapping operator with
 * a fixed color constant, chosen by an integer id set at construction. When applied, a closure
 * first matches its argument list, accepting only a list of exactly one element, and on success
 * binds that element under SymbolNames.ArgumentVariable in a new frame adjoined to the closure's
 * environment. The paired Apply method then looks up SymbolNames.MappingOperator in that extended
 * environment and applies it to a one-element list holding the selected VbConstantMappings color,
 * caching that list in a static field of VbConstantMappings on first use. When the match fails,
 * the exp passed to apply decides the outcome: the failure symbol yields the empty stream, another
 * symbol is returned as is, and anything else raises OutOfTheLanguageException.
 */
using System;
namespace Zenletia.VBUpgrade.ClosureAtoms {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	/// <summary>
	/// Closure whose closureid picks the color: 3 ControlColor, 2 ControlDarkDarkColor, 1
	/// YellowColor, 0 WhiteColor, with the argument lists cached in ReservedCompound030 to
	/// ReservedCompound033 in that order.
	/// </summary>
	[Serializable]
	public class ArgumentBinderAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Succeeds only on a list of exactly one element. For (x) the list is non-nil and its cdr
		/// is nil, so it returns a frame binding ArgumentVariable to x. For () or (x y) it returns
		/// KStream.theEmptyStream, which apply compares by reference to detect failure. env and
		/// globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				// The frame starts from PairFrame.nil, so the returned frame holds this single
				// binding and nothing else.
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			// Failure sentinel: apply takes its fallback path only when it gets this exact object
			// back.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads MappingOperator from env, which apply has already extended with the match frame,
		/// and calls it with the one-element ControlColor list. The bound argument is not part of
		/// that list; op receives only the constant and a null exp, and its result is returned
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyControlColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			// The static slot is shared by every instance, and by any other code that reads it.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound030;
			// On the first call the slot is null, so the list (NetControlColor) is built and
			// stored. Later calls reuse that same Compound object, so any change op makes to it
			// would be seen by later calls.
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetControlColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound030 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Same one-element test as MatchControlColorArguments; apply uses it when closureid is 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlDarkDarkColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same steps as ApplyControlColor, with NetControlDarkDarkColor cached in
		/// ReservedCompound031.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyControlDarkDarkColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound031;
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetControlDarkDarkColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound031 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Same one-element test; apply uses it when closureid is 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchYellowColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same steps as ApplyControlColor, with NetYellowColor cached in ReservedCompound032.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyYellowColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound032;
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetYellowColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound032 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Same one-element test; apply uses it when closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhiteColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same steps as ApplyControlColor, with NetWhiteColor cached in ReservedCompound033.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWhiteColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound033;
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetWhiteColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound033 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Selects which Match and Apply pair apply runs. The field is public and writable, and a
		/// value outside 0 to 3 matches no case in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only cid is kept here and env goes to the base
		/// constructor.
		/// </summary>
		public ArgumentBinderAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid ;
		}
		/// <summary>
		/// Dispatches on closureid to one Match and Apply pair. Example with closureid 1 and args
		/// (v): MatchYellowColorArguments returns a frame binding ArgumentVariable to v, its head
		/// is adjoined to env, and ApplyYellowColor's result becomes the return value. On a failed
		/// match the exp parameter decides the result in the block after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __retValue = null;
			// Holds the match result. It stays null when closureid is not 0 to 3, so the fallback
			// block below is skipped and apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable errorfindcond = null;
			switch( closureid ) {
				case 3 :
					errorfindcond = MatchControlColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						// The head of the match result is cast to Frame and adjoined to the
						// closure's env. ApplyControlColor searches this extended environment for
						// MappingOperator.
						__retValue = ApplyControlColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
				case 2 :
					errorfindcond = MatchControlDarkDarkColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						__retValue = ApplyControlDarkDarkColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
				case 1 :
					errorfindcond = MatchYellowColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						__retValue = ApplyYellowColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
				case 0 :
					errorfindcond = MatchWhiteColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						__retValue = ApplyWhiteColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
			}
				// Only a failed match, signalled by the empty stream, reaches this block; after a
				// successful match __retValue keeps the Apply result.
				if( errorfindcond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					// Reference comparison: when exp is the FailureSymbol object itself, the
					// failure is reported as the empty stream instead of an error.
					if( exp == SymbolNames.FailureSymbol ) {
						__retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}  else  {
						// Any other SymbolAtom passed as exp is returned unchanged as the
						// closure's result.
						if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
							__retValue = exp;
						}  else  {
							// An exp that is neither the failure symbol nor a SymbolAtom raises
							// OutOfTheLanguageException, which carries exp.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						} 
					} 
				} 
			return __retValue;
		}
		/// <summary>
		/// Builds a fresh closure with the same closureid over the given env. globals is passed as
		/// null, which the constructor does not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ArgumentBinderAtom(closureid, env, null) ;
		}
	}
	/// <summary>
	/// Same structure as ArgumentBinderAtom with another color set: 3 RedColor, 2 MagentaColor, 1
	/// LimeColor, 0 CyanColor, with the argument lists cached in ReservedCompound034 to
	/// ReservedCompound037 in that order.
	/// </summary>
	[Serializable]
	public class ArgumentBinderAltAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Accepts only a one-element list: (x) gives a frame binding ArgumentVariable to x, while
		/// () or (x y) gives KStream.theEmptyStream. Used when closureid is 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up MappingOperator in the environment that apply extended with the match frame,
		/// then calls it with the one-element RedColor list and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRedColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound034;
			// The first call builds (NetRedColor) and stores it in the shared static slot. Later
			// calls reuse that same object.
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetRedColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound034 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Same one-element test; apply uses it when closureid is 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMagentaColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same steps as ApplyRedColor, with NetMagentaColor cached in ReservedCompound035.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMagentaColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound035;
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetMagentaColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound035 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Same one-element test; apply uses it when closureid is 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLimeColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same steps as ApplyRedColor, with NetLimeColor cached in ReservedCompound036.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLimeColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound036;
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetLimeColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound036 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Same one-element test; apply uses it when closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCyanColorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __retValue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				__retValue = __retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __retValue;
			} 
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same steps as ApplyRedColor, with NetCyanColor cached in ReservedCompound037.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCyanColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = env.lookupVariable(SymbolNames.MappingOperator);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = VbConstantMappings.ReservedCompound037;
			if( arguments == null ) {
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.NetCyanColor, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound037 = arguments ;
			} 
			return op.apply(arguments, null, globals);
		}
		/// <summary>
		/// Chooses the color case in apply. It is public and writable, and an id outside 0 to 3
		/// leaves apply returning null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored here; env goes to the base class and globals is dropped.
		/// </summary>
		public ArgumentBinderAltAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid ;
		}
		/// <summary>
		/// Same dispatch as ArgumentBinderAtom.apply. Example with closureid 0 and args (v):
		/// MatchCyanColorArguments binds v, the frame head is adjoined to env, and ApplyCyanColor's
		/// result is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __retValue = null;
			// Stays null for an id with no case, which keeps the fallback block below from
			// running.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable errorfindcond = null;
			switch( closureid ) {
				case 3 :
					errorfindcond = MatchRedColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						// The Frame taken from the match result's head extends the closure's env
						// before ApplyRedColor looks up MappingOperator.
						__retValue = ApplyRedColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
				case 2 :
					errorfindcond = MatchMagentaColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						__retValue = ApplyMagentaColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
				case 1 :
					errorfindcond = MatchLimeColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						__retValue = ApplyLimeColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
				case 0 :
					errorfindcond = MatchCyanColorArguments(args, env, globals);
					if( errorfindcond != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						__retValue = ApplyCyanColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) errorfindcond.getHead()), globals);
					} 
					break;
			}
				// Runs only after a failed match; a matched call already has its Apply result.
				if( errorfindcond == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					// When exp is the FailureSymbol object itself, the failure becomes the empty
					// stream.
					if( exp == SymbolNames.FailureSymbol ) {
						__retValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}  else  {
						if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
							__retValue = exp;
						}  else  {
							// A non-symbol exp after a failed match is rejected with
							// OutOfTheLanguageException, which carries exp.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						} 
					} 
				} 
			return __retValue;
		}
		/// <summary>
		/// Copies the closure for a new environment, keeping closureid and passing null globals,
		/// which the constructor does not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ArgumentBinderAltAtom(closureid, env, null) ;
		}
	}
}
