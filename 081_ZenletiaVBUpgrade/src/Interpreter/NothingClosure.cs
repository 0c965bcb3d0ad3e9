/*
 * Defines interpreter runtime types as Kablok type constructors, most of them paired with a
 * closure class that carries their methods. DefineType binds a new type under a functor, and each
 * type's constructor also binds RescueVbExpression in the same environment to itself. execbody
 * installs two methods per type, each backed by a closure instance whose closureid selects which
 * body apply runs. A closure runs its body only when called with no arguments; otherwise apply
 * falls back to the empty stream, echoes a symbol expression, or throws. Spc and Tab match every
 * compound and pass it on as the Param binding, while Nothing, Empty and VbOptionalParam match
 * only the nil compound.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Interpreter
{
	#region Procedure Declarations
		/// <summary>
		/// Type constructor for the Spc symbol. Its match never fails: the whole compound is handed
		/// on as the Param binding rather than tested.
		/// </summary>
		[Serializable]
		public class SpcType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
			/// <summary>
			/// Builds the type and binds it under the caller-chosen functor; the constructor has
			/// already bound RescueVbExpression in the same environment, so both bindings are made
			/// to this one instance. The result is whatever defineVariable returns.
			/// </summary>
			public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.defineVariable(functor, new SpcType(env, globals));
			}
			/// <summary>
			/// Installs Lprint with closure id 0 and ResTo with id 1 on the type's environment. The
			/// whole step is skipped when the environment already reports itself initialized.
			/// </summary>
			public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if(!env.IsInitialized())
				{
					env.defineMethod(LispSymbols.Lprint, new SpcClosure(0, env, globals));
					env.defineMethod(LispSymbols.ResTo, new SpcClosure(1, env, globals));
				}
			}
			/// <summary>
			/// Every compound, nil included, is accepted here: the frame returned comes from
			/// MatchParam starting at PairFrame.nil, and theEmptyStream is never returned.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return MatchParam(exp, exp, frame, env, globals);
			}
			/// <summary>
			/// Binds Param to a SegmentAtom of the whole expression with a nil tail and returns the
			/// frame addBinding produces. For example, matching (a b) gives a frame whose Param is
			/// the segment over (a b).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Param, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Sets the inherited env and globals fields and marks the type as RescueVbExpression.
			/// It then binds RescueVbExpression in e to this instance, so that binding is made on
			/// every construction, including the one inside DefineType.
			/// </summary>
			public SpcType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.Spc) {
			    env = e;
				globals = g;
			    type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
			}
		}
		/// <summary>
		/// Closure behind the Tab type's methods. closureid chooses the body apply runs: 0 for
		/// Lprint and 1 for ResTo, the same ids TabType.execbody passes.
		/// </summary>
		[Serializable]
		public class TabClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
			/// <summary>
			/// Any value other than 0 or 1 matches no case in apply. newenv_local then stays null,
			/// which is not theEmptyStream, so the fallback is skipped and apply returns null.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// Reads Param through the environment chain, cross-appends nil to it, and applies the
			/// TabArrow value to the result with a null expression. The only Param binding made in
			/// this file is the one from TabType.MatchParam.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(LispSymbols.TabArrow).apply(env.lookupVariable(LispSymbols.Param).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			/// <summary>
			/// Ignores both arguments and returns whatever ListCache.TabLprintResult holds at the
			/// time of the call.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return ListCache.TabLprintResult;
			}
			/// <summary>
			/// Only the environment is passed to the base ClosureAtom. globals is accepted but not
			/// stored; apply receives globals on each call instead.
			/// </summary>
			public TabClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				this.closureid = cid;
			}
			/// <summary>
			/// Both bodies take no arguments, so a clause matches only when args is the nil
			/// compound; the body then runs in a new scope adjoined to the closure's environment.
			/// Non-nil args marks the clause as failed with theEmptyStream, which sends control to
			/// the fallback after the switch.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_local = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv_local = null;
				// found always holds the negation of the tested condition, so each if(!found)
				// branch runs when the condition inside the parentheses is true.
				bool found;
				switch(closureid) {
					case 1:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							// PairFrame.nil supplies the frame for the new scope: its head is cast
							// to Frame and given to adjoin, and this call binds nothing in it.
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = ResToBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							// Here theEmptyStream marks failure for the check after the switch; it
							// is not the value this branch produces.
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
					case 0:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = LprintBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
				}
				// Reached with a failed clause only when args was non-nil. exp then decides the
				// result: the Callxoperator symbol gives theEmptyStream, any other SymbolAtom is
				// returned unchanged, and anything else, null included, throws
				// OutOfTheLanguageException. For example, apply((x), null, g) throws, while
				// apply((x), s, g) with s a SymbolAtom returns s.
				found = (!(newenv_local == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if(!found)
				{
					found = (!(exp == LispSymbols.Callxoperator));
					if(!found)
					{
						result_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else 
					{
						found = (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
						if(!found)
						{
							result_local = exp;
						}
						else 
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				// After a matched clause this holds the body's value; it stays null only when
				// closureid matched no case.
				return result_local;
			}
			/// <summary>
			/// Builds the same body over another environment by keeping closureid. Passing null for
			/// globals loses nothing, because the constructor does not keep it.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new TabClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Shaped like SpcType but named by the Tab symbol. Its methods are TabClosure instances,
		/// and match likewise accepts every compound.
		/// </summary>
		[Serializable]
		public class TabType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
			public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.defineVariable(functor, new TabType(env, globals));
			}
			/// <summary>
			/// Id 0 must go with Lprint and id 1 with ResTo to agree with TabClosure.apply's
			/// switch; swapping them would route Lprint calls into ResToBody.
			/// </summary>
			public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if(!env.IsInitialized())
				{
					env.defineMethod(LispSymbols.Lprint, new TabClosure(0, env, globals));
					env.defineMethod(LispSymbols.ResTo, new TabClosure(1, env, globals));
				}
			}
			/// <summary>
			/// Never fails: the frame produced always binds Param, and TabClosure.ResToBody later
			/// reads that binding back.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return MatchParam(exp, exp, frame, env, globals);
			}
			/// <summary>
			/// Wraps the whole expression with a nil tail as the Param segment and returns the
			/// frame from addBinding.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Param, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Like SpcType, construction itself binds RescueVbExpression in e to the new instance
			/// before DefineType binds the functor.
			/// </summary>
			public TabType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.Tab) {
			    env = e;
				globals = g;
			    type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
			}
		}
		/// <summary>
		/// Closure for the Nothing type: id 0 is the ExpressionType method and id 1 is ResTo, as
		/// NothingType.execbody assigns them.
		/// </summary>
		[Serializable]
		public class NothingClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
			/// <summary>
			/// Ids other than 0 and 1 make apply skip both bodies and the fallback and return null.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// Applies the NothingArrow value to the nil compound with a null expression. No Param
			/// lookup is made, because NothingType binds nothing when it matches.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(LispSymbols.NothingArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			/// <summary>
			/// Applies the Variant value to the nil compound with a null expression and returns its
			/// result unchanged. The Empty and VbOptionalParam closures compute ExpressionType the
			/// same way.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(LispSymbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			public NothingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				this.closureid = cid;
			}
			/// <summary>
			/// Case 0 runs ExpressionTypeBody instead of an Lprint body. Otherwise the args check
			/// and the fallback work as in TabClosure.apply: a clause runs only for nil args.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_local = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv_local = null;
				bool found;
				switch(closureid) {
					case 1:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = ResToBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
					case 0:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = ExpressionTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
				}
				// A non-nil args reaches this fallback. With exp equal to Callxoperator the result
				// is theEmptyStream; a different SymbolAtom is echoed back; any other exp throws.
				found = (!(newenv_local == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if(!found)
				{
					found = (!(exp == LispSymbols.Callxoperator));
					if(!found)
					{
						result_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else 
					{
						found = (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
						if(!found)
						{
							result_local = exp;
						}
						else 
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				return result_local;
			}
			/// <summary>
			/// Keeps closureid so the copy answers the same method, bound to the given environment
			/// instead of the original one.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new NothingClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Type constructor for Nothing. Its match succeeds only on the nil compound and binds no
		/// Param.
		/// </summary>
		[Serializable]
		public class NothingType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
			public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.defineVariable(functor, new NothingType(env, globals));
			}
			/// <summary>
			/// Registers ExpressionType with id 0 and ResTo with id 1; NothingClosure.apply maps
			/// these ids to ExpressionTypeBody and ResToBody.
			/// </summary>
			public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if(!env.IsInitialized())
				{
					env.defineMethod(LispSymbols.ExpressionType, new NothingClosure(0, env, globals));
					env.defineMethod(LispSymbols.ResTo, new NothingClosure(1, env, globals));
				}
			}
			/// <summary>
			/// Returns the PairFrame.nil frame, which binds nothing, only when exp is the nil
			/// compound; any other compound gives theEmptyStream, the no-match result. For example,
			/// () matches and (x) does not.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return frame;}
				else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}
			/// <summary>
			/// Construction binds RescueVbExpression in e to this instance, as the other types here
			/// do.
			/// </summary>
			public NothingType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.Nothing) {
			    env = e;
				globals = g;
			    type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
			}
		}
		/// <summary>
		/// Closure for the Empty type, using the same id scheme as NothingClosure: 0 is
		/// ExpressionType and 1 is ResTo.
		/// </summary>
		[Serializable]
		public class EmptyClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
			public int closureid = 0;
			/// <summary>
			/// Applies the EmptyArrow value to the nil compound with a null expression; no Param is
			/// read.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(LispSymbols.EmptyArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			/// <summary>
			/// Same Variant lookup as the Nothing version, so Empty and Nothing report their
			/// expression type the same way.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(LispSymbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			public EmptyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				this.closureid = cid;
			}
			/// <summary>
			/// A clause runs its body only for nil args. Non-nil args falls through to the
			/// Callxoperator, symbol, or exception handling after the switch.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_local = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv_local = null;
				bool found;
				switch(closureid) {
					case 1:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = ResToBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
					case 0:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = ExpressionTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
				}
				// An id outside 0 and 1 leaves newenv_local null, so this test passes and apply
				// returns null.
				found = (!(newenv_local == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if(!found)
				{
					found = (!(exp == LispSymbols.Callxoperator));
					if(!found)
					{
						result_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else 
					{
						found = (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
						if(!found)
						{
							result_local = exp;
						}
						else 
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				return result_local;
			}
			/// <summary>
			/// The copy keeps closureid and takes the new environment; the null globals is harmless
			/// because the constructor ignores it.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new EmptyClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Type constructor for Empty. Like NothingType, it matches only the nil compound.
		/// </summary>
		[Serializable]
		public class EmptyType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
			public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.defineVariable(functor, new EmptyType(env, globals));
			}
			/// <summary>
			/// Installs ExpressionType with id 0 and ResTo with id 1, the ids EmptyClosure.apply
			/// dispatches on; nothing is added when the environment already reports itself
			/// initialized.
			/// </summary>
			public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if(!env.IsInitialized())
				{
					env.defineMethod(LispSymbols.ExpressionType, new EmptyClosure(0, env, globals));
					env.defineMethod(LispSymbols.ResTo, new EmptyClosure(1, env, globals));
				}
			}
			/// <summary>
			/// Only the nil compound yields a frame (the empty PairFrame.nil); every other compound
			/// yields theEmptyStream.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return frame;}
				else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}
			/// <summary>
			/// Binds RescueVbExpression in e to this instance while it is being constructed.
			/// </summary>
			public EmptyType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.Empty) {
			    env = e;
				globals = g;
			    type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
			}
		}
		/// <summary>
		/// Closure for the VbOptionalParam type, following the same id scheme: 0 is ExpressionType
		/// and 1 is ResTo.
		/// </summary>
		[Serializable]
		public class VbOptionalParamClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
			public int closureid = 0;
			/// <summary>
			/// Applies the VbOptionalParamArrow value to the nil compound with a null expression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(LispSymbols.VbOptionalParamArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			/// <summary>
			/// Reports the expression type through the same Variant lookup that the Nothing and
			/// Empty closures use.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(LispSymbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			public VbOptionalParamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
			{
				this.closureid = cid;
			}
			/// <summary>
			/// The body runs only when args is nil. Otherwise exp decides through the fallback:
			/// Callxoperator gives theEmptyStream, another SymbolAtom is echoed back, and any other
			/// exp throws OutOfTheLanguageException.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_local = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv_local = null;
				bool found;
				switch(closureid) {
					case 1:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = ResToBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
					case 0:
						found = (!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
						if(!found)
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							result_local = ExpressionTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv_local.getHead())), globals);
						}
						else 
						{
							newenv_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;
				}
				found = (!(newenv_local == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if(!found)
				{
					found = (!(exp == LispSymbols.Callxoperator));
					if(!found)
					{
						result_local = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else 
					{
						found = (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
						if(!found)
						{
							result_local = exp;
						}
						else 
						{
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
				}
				return result_local;
			}
			/// <summary>
			/// Recreates the closure with the same closureid over the given environment.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new VbOptionalParamClosure(closureid, env, null);
			}
		}
		/// <summary>
		/// Type constructor for VbOptionalParam whose match, like Nothing and Empty, accepts only
		/// the nil compound.
		/// </summary>
		[Serializable]
		public class VbOptionalParamType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
			public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.defineVariable(functor, new VbOptionalParamType(env, globals));
			}
			/// <summary>
			/// Registers ExpressionType with id 0 and ResTo with id 1 for
			/// VbOptionalParamClosure.apply; this is skipped when the environment is already
			/// initialized.
			/// </summary>
			public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if(!env.IsInitialized())
				{
					env.defineMethod(LispSymbols.ExpressionType, new VbOptionalParamClosure(0, env, globals));
					env.defineMethod(LispSymbols.ResTo, new VbOptionalParamClosure(1, env, globals));
				}
			}
			/// <summary>
			/// A nil compound gives the empty frame, which binds nothing. Any other compound gives
			/// theEmptyStream, so a call site with arguments does not match this type.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return frame;}
				else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}
			/// <summary>
			/// Named by the VbOptionalParam symbol. As with every type in this file, construction
			/// binds RescueVbExpression in e to the new instance.
			/// </summary>
			public VbOptionalParamType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.VbOptionalParam) {
			    env = e;
				globals = g;
			    type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
			}
		}
	#endregion
}
