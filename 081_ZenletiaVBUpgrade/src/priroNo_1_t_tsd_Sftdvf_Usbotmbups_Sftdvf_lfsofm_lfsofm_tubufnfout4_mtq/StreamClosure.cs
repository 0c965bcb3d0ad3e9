/*
 * Defines four runtime type constructors for the Kablok evaluator, along with the zero-argument
 * closures that serve as their methods. Each TypeConstructor binds itself in an environment under
 * a type symbol, and its static Define method also binds it under a functor the caller supplies.
 * execbody then installs two or three closures as methods, but only while the environment is not
 * yet initialised. match checks an argument list: the Stream and Pair constructors accept exactly
 * one element and bind it to m28106, the Null and Empty constructors accept only the empty list,
 * and theEmptyStream means no match. Each closure's apply picks a body by closureid; the bodies
 * look up functions by symbol and call them, some passing the value bound to m28106.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq {
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.VBUpgrade;
	/// <summary>
	/// Closure for the StreamTypeConstructor methods; one class serves all three method bodies, and
	/// closureid chooses between them.
	/// </summary>
	[System.Serializable()]
	public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Chooses the body apply runs. execbody assigns 0, 1 and 2 in the order it defines the
		/// methods, and getcopy keeps the value.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but never stored; only env reaches the base ClosureAtom, and cid
		/// becomes closureid.
		/// </summary>
		public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Body 2, installed under m28150. It reads the value bound to m28106 (the symbol match
		/// binds a stream's sole element to), makes it a one-item argument list with crossCons onto
		/// nil, and applies the function bound to m28250 to that list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.m28250).apply(env.lookupVariable(RescueSymbols.m28106).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body 1, installed under m28226, nests two calls. It first applies z128247 to the
		/// one-item list holding the m28106 value, then puts that result in front of a one-item
		/// list holding the z128229 value, and applies z128105 to the two-item list. With m28106
		/// bound to x and z128229 to y, this is z128105(z128247(x), y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyChained(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.z128105).apply(env.lookupVariable(RescueSymbols.z128247).apply(env.lookupVariable(RescueSymbols.m28106).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RescueSymbols.z128229).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body 0, installed under z128145. It calls the function bound to m28244 with an empty
		/// argument list and does not read m28106.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithNull(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.m28244).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// No body takes arguments. With an empty args list, the body chosen by closureid runs in a
		/// new scope; otherwise aux3 is set to theEmptyStream, which leads to the fallback below.
		/// An id other than 0, 1 or 2 sets neither variable, so apply returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux3 = null;
			if (closureid == 2) {
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					// frame6 is the empty PairFrame, and the scope adjoined to env is built from
					// its head because there are no parameters to bind.
					Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					ret_val = ApplyToEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
				}
				else {
					// Arguments were given, so the body is skipped and only the fallback decides
					// the result.
					aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else 
				if (closureid == 1) {
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
						Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret_val = ApplyChained(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
					}
					else {
						aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else 
					if (closureid == 0) {
						if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
							Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							ret_val = ApplyWithNull(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
						}
						else {
							aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
			// Fallback for a call with arguments. If exp equals m28128 the result is
			// theEmptyStream; a SymbolAtom exp is returned as is. Anything else throws
			// OutOfTheLanguageException, and that includes a null exp, which is what the helper
			// bodies pass to the functions they call.
			if ((aux3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == RescueSymbols.m28128)) {
					ret_val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						ret_val = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
			}
			// On the normal path this holds the body's result; after the fallback it holds
			// theEmptyStream or exp.
			return ret_val;
		}
		/// <summary>
		/// Rebinds the same body to another environment. Passing null for globals has no effect
		/// because the constructor never stores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StreamClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor whose match accepts a single-element list and whose methods are
	/// StreamClosure bodies 0 to 2.
	/// </summary>
	[System.Serializable()]
	public class StreamTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Passes m28252 to the base, fills the inherited env and globals fields, sets type to
		/// m28318 and binds m28318 to this instance in e. Constructing one therefore also registers
		/// it under its type symbol.
		/// </summary>
		public StreamTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(RescueSymbols.m28252) {
			env = e;
			globals = g;
			type = RescueSymbols.m28318;
			e.defineVariable(RescueSymbols.m28318, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		/// <summary>
		/// Binds functor to a new constructor in env and returns what defineVariable returns. The
		/// constructor has already bound m28318 in the same env, so one call makes two bindings.
		/// </summary>
		static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamTypeConstructor(env, globals));
		}
		/// <summary>
		/// z128145 gets body 0, m28226 body 1 and m28150 body 2, all capturing this env. Once env
		/// reports it is initialised, the call does nothing, so a repeat neither replaces nor adds
		/// closures.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(RescueSymbols.z128145, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(0, env, globals));
				env.defineMethod(RescueSymbols.m28226, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(1, env, globals));
				env.defineMethod(RescueSymbols.m28150, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(2, env, globals));
			}
		}
		/// <summary>
		/// Returns a Frame on a match, or theEmptyStream on no match. For the list (a) the cdr is
		/// nil, so the frame binds m28106 to a; for () or (a b) the empty branch is taken and
		/// theEmptyStream is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame return_var = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil test comes first, so exp.cdr is read only from a non-empty list.
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			}
			else {
				// The frame returned by addBinding is the one handed back, and m28106 is the
				// symbol the closure bodies later read.
				return_var = return_var.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RescueSymbols.m28106, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return return_var;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the PairTypeConstructor methods; its dispatch matches StreamClosure's, but the
	/// bodies call different functions.
	/// </summary>
	[System.Serializable()]
	public class PairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public int closureid = 0;
		public PairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Body 2, installed under m28150. It applies m28232 to a one-item list holding the m28106
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairCdr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.m28232).apply(env.lookupVariable(RescueSymbols.m28106).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body 1, installed under m28226, has the same shape as the stream chain but uses m28228
		/// as the inner function. With m28106 bound to x and z128229 to y, it computes
		/// z128105(m28228(x), y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.z128105).apply(env.lookupVariable(RescueSymbols.m28228).apply(env.lookupVariable(RescueSymbols.m28106).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RescueSymbols.z128229).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body 0, installed under z128145. It calls z128167 with no arguments, the same function
		/// ZeroArgClosure body 0 calls for NullTypeConstructor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.z128167).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// A body runs only when args is empty. A non-empty list goes to the symbol fallback after
		/// the dispatch, and an unknown closureid returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux3 = null;
			if (closureid == 2) {
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					ret_val = ApplyPairCdr(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
				}
				else {
					aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else 
				if (closureid == 1) {
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
						Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret_val = ApplyPairChain(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
					}
					else {
						aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else 
					if (closureid == 0) {
						if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
							Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							ret_val = ApplyPairEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
						}
						else {
							aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
			// The fallback matches StreamClosure.apply: m28128 gives theEmptyStream, a symbol is
			// echoed back, and any other exp, null included, throws.
			if ((aux3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == RescueSymbols.m28128)) {
					ret_val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						ret_val = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
			}
			return ret_val;
		}
		/// <summary>
		/// The copy keeps closureid, so the rebound closure runs the same body.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new PairClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for the one-element case whose methods are PairClosure bodies 0 to 2.
	/// </summary>
	[System.Serializable()]
	public class PairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public PairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(RescueSymbols.m28234) {
			env = e;
			globals = g;
			// type and the self-binding use z128319, the same symbol NullTypeConstructor uses, so
			// both constructors write that name in the environment they are given.
			type = RescueSymbols.z128319;
			e.defineVariable(RescueSymbols.z128319, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		/// <summary>
		/// Binds functor to a new PairTypeConstructor, which itself binds z128319 in env before
		/// this binding is made.
		/// </summary>
		static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePair(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairTypeConstructor(env, globals));
		}
		/// <summary>
		/// Uses the same three method symbols as StreamTypeConstructor, so the same names reach
		/// pair bodies through this environment.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(RescueSymbols.z128145, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairClosure(0, env, globals));
				env.defineMethod(RescueSymbols.m28226, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairClosure(1, env, globals));
				env.defineMethod(RescueSymbols.m28150, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairClosure(2, env, globals));
			}
		}
		/// <summary>
		/// Accepts only a list with exactly one element and binds it to m28106. () and lists of two
		/// or more elements return theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame return_var = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			}
			else {
				return_var = return_var.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RescueSymbols.m28106, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return return_var;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Two-body closure used by NullTypeConstructor; neither body reads m28106, since that
	/// constructor binds nothing.
	/// </summary>
	[System.Serializable()]
	public class ZeroArgClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public int closureid = 0;
		public ZeroArgClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Body 1, installed under m28150. It calls z128213 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.z128213).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body 0, installed under z128145. It calls z128167 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.z128167).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Id 1 is tested before id 0. Any other id, 2 included, sets neither variable and returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux3 = null;
			// Empty args runs body 1; otherwise control falls through to the symbol fallback.
			if (closureid == 1) {
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					ret_val = ApplyLookupNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
				}
				else {
					aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else 
				if (closureid == 0) {
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
						Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret_val = ApplyLookupEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
					}
					else {
						aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			// Same fallback as the other closures. A null or non-symbol exp other than m28128
			// throws OutOfTheLanguageException.
			if ((aux3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == RescueSymbols.m28128)) {
					ret_val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						ret_val = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
			}
			return ret_val;
		}
		/// <summary>
		/// Copies keep closureid and capture the new env, so the same body runs in the new scope.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ZeroArgClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for the empty case: match succeeds only on nil, and its methods are
	/// ZeroArgClosure bodies 0 and 1.
	/// </summary>
	[System.Serializable()]
	public class NullTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Passes z128215 to the base, and like PairTypeConstructor sets type to z128319 and binds
		/// that symbol to this instance in e.
		/// </summary>
		public NullTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(RescueSymbols.z128215) {
			env = e;
			globals = g;
			type = RescueSymbols.z128319;
			e.defineVariable(RescueSymbols.z128319, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		/// <summary>
		/// Binds functor to a new NullTypeConstructor and returns defineVariable's result; z128319
		/// is bound first, inside the constructor.
		/// </summary>
		static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNull(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new NullTypeConstructor(env, globals));
		}
		/// <summary>
		/// Defines only z128145 and m28150, with no m28226 method, and does so only while env is
		/// uninitialised.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(RescueSymbols.z128145, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ZeroArgClosure(0, env, globals));
				env.defineMethod(RescueSymbols.m28150, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ZeroArgClosure(1, env, globals));
			}
		}
		/// <summary>
		/// A success returns the empty PairFrame itself, which is not theEmptyStream, so success
		/// and failure differ by which object comes back, not by any bindings. () gives a frame
		/// with no bindings, and (a) gives theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame return_var = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return return_var;
			}
			else {
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Two-body closure used by EmptyTypeConstructor; it has the same dispatch as ZeroArgClosure
	/// but calls different functions.
	/// </summary>
	[System.Serializable()]
	public class ResultClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public int closureid = 0;
		public ResultClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Body 1, installed under m28150. It calls z128199 with an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCountNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.z128199).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body 0, installed under z128145. It calls m28148 with an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCountEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(RescueSymbols.m28148).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Runs body 1 or 0 when args is empty; a non-empty list goes to the fallback, and ids
		/// other than 0 and 1 return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux3 = null;
			if (closureid == 1) {
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					ret_val = ApplyCountNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
				}
				else {
					aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else 
				if (closureid == 0) {
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
						Zenletia.Kablok.Runtime.evaluator.environments.Frame frame6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret_val = ApplyCountEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame6.getHead()), globals);
					}
					else {
						aux3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			// Reached only when args was non-empty. m28128 maps to theEmptyStream, a SymbolAtom is
			// returned, and anything else throws.
			if ((aux3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == RescueSymbols.m28128)) {
					ret_val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						ret_val = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
			}
			return ret_val;
		}
		/// <summary>
		/// Copies keep closureid; null globals has no effect because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ResultClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Type constructor for the empty case whose methods are ResultClosure bodies 0 and 1.
	/// </summary>
	[System.Serializable()]
	public class EmptyTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Passes z128201 to the base, sets type to m28320 and binds m28320 to this instance in e,
		/// a symbol no other constructor here uses.
		/// </summary>
		public EmptyTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(RescueSymbols.z128201) {
			env = e;
			globals = g;
			type = RescueSymbols.m28320;
			e.defineVariable(RescueSymbols.m28320, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		/// <summary>
		/// Binds functor to a new EmptyTypeConstructor; the constructor has already bound m28320 in
		/// env.
		/// </summary>
		static public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EmptyTypeConstructor(env, globals));
		}
		/// <summary>
		/// z128145 gets body 0 and m28150 body 1. Both closures capture env, and nothing is defined
		/// once env reports it is initialised.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(RescueSymbols.z128145, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ResultClosure(0, env, globals));
				env.defineMethod(RescueSymbols.m28150, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ResultClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Same rule as NullTypeConstructor.match: nil returns the empty PairFrame as a match, and
		/// any non-empty list returns theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame return_var = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return return_var;
			}
			else {
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
