/*
 * Implements closures that an environment's type constructor installs, which share state through
 * environment variables. SegmentIterationClosure either copies a single argument into one of three
 * variables (ids 0 to 2) or hands the whole argument list, as a segment, to the closure bound to
 * z1161089 (id 3). DefinitionConstructor.execbody registers these and other closures once per
 * uninitialized environment and defines the three storage variables as the empty list.
 * ConditionalClosure reads two of those variables (m160980, z1160967) when its test yields FALSE,
 * so they hold the empty list unless a store closure has set them. Every apply first matches its
 * arguments into a Frame, then evaluates either directly or lazily through flatmap and call, keyed
 * by a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures4 {
/// <summary>
/// One class serves four closures; closureid, fixed at construction and kept by getcopy, selects
/// which match-and-evaluate pair apply runs.
/// </summary>
[Serializable()]
public class SegmentIterationClosure : ClosureAtom {
	public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored; only env reaches the base ClosureAtom.
	/// </summary>
	public SegmentIterationClosure(int cid, Environment env, Globals globals) : base(env) {
	closureid=cid;
	}
	/// <summary>
	/// When exp is m160996 the result is a stream: empty on mismatch, flatmapped over the matched
	/// frames on success. Otherwise the body runs once on the first frame, and a mismatch returns
	/// exp if it is a symbol.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres=null;
	switch(closureid) {
		// Id 3 accepts any number of arguments, because BindSegment binds the whole list without
		// checking its length.
		case 3:
			cres = Enter(args, env, globals);
			if (cres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp != ScopeSymbols.m160996) {
					// Only the head frame of cres is used; adjoin layers it over the closure's
					// environment so the body can resolve the bound names.
					res = ProcessElements(env.adjoin((Frame) cres.getHead()), globals);
				} else {
					// Each frame in cres is passed to call with label 0, which repeats the
					// adjoin-and-process step; globals travels as state[0].
					res=cres.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) this, 0, new object[] {globals}));
				}
			}
			break;
		// Ids 0 to 2 each take exactly one argument and run their store directly, even when exp is
		// m160996. For example, id 2 with args (v) binds z1161083 to v, then StoreFirst sets
		// z1161069 to v.
		case 2:
			cres = CaptureFirst(args, env, globals);
			if (cres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				res = StoreFirst(env.adjoin((Frame) cres.getHead()), globals);
			}
			break;
		case 1:
			cres = CaptureSecond(args, env, globals);
			if (cres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				res = StoreSecond(env.adjoin((Frame) cres.getHead()), globals);
			}
			break;
		case 0:
			cres = CaptureThird(args, env, globals);
			if (cres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				res = StoreThird(env.adjoin((Frame) cres.getHead()), globals);
			}
			break;
	}
	// Failure is detected by reference comparison with KStream.theEmptyStream. Any exp that is
	// neither m160996 nor a symbol is rejected with OutOfTheLanguageException.
	if (cres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		if (exp == ScopeSymbols.m160996) {
			res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else if (exp is SymbolAtom) {
			res = exp;
		} else {throw new OutOfTheLanguageException(exp);}
	}
	return res;
	}
	/// <summary>
	/// Rebinds the same closure id to another environment; null globals is harmless because the
	/// constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
	return new SegmentIterationClosure(closureid, env, null);
	}
	/// <summary>
	/// Callback for the GenericInternalFunction built in apply: label 0 matches the number given
	/// there, and state[0] holds the Globals.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
		switch (label) {
		case 0: 
		  // The adjoined environment goes through the static InternalFunction.addjoinresult, a
		  // field shared by every closure that takes this path.
		  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
		  res = ProcessElements(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
		  break;
		}
		return res;
	}
	/// <summary>
	/// Matching starts from an empty PairFrame; args is passed both as the list and as iseg, which
	/// BindSegment does not read.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  Enter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	Frame key = PairFrame.nil;
	return BindSegment(exp, exp, key, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
	// Returns the new frame, binding m161090 to a SegmentAtom over the full list with
	// Compound.nil; assigning the parameter has no effect outside.
	return cframe = cframe.addBinding(new Binding(ScopeSymbols.m161090, new SegmentAtom(exp, Compound.nil)));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessElements(Environment env, Globals globals) {
	// The argument list is the value of m161070 consed onto what crossAppend yields for the
	// segment bound to m161090. The closure at z1161089 is then applied to that list with a null
	// exp.
	return env.lookupVariable(ScopeSymbols.z1161089).apply(env.lookupVariable(ScopeSymbols.m161070).crossCons(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Compound.nil)), null, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CaptureFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	Frame key = PairFrame.nil;
	// Requires a non-nil list whose cdr is nil, i.e. exactly one element; (), (a b) and longer
	// lists yield the empty stream.
	if (exp != Compound.nil && exp.cdr == Compound.nil) 
	{
		key = key.addBinding(new Binding(ScopeSymbols.z1161083, exp.car));
		return key;
	} else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  StoreFirst(Environment env, Globals globals) {
	return env.setVariable(ScopeSymbols.z1161069, env.lookupVariable(ScopeSymbols.z1161083));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CaptureSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	Frame key = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil) 
	{
		key = key.addBinding(new Binding(ScopeSymbols.m161078, exp.car));
		return key;
	} else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  StoreSecond(Environment env, Globals globals) {
	// z1160967 is read by ConditionalClosure in both EvaluateTest and ReduceSymbolic.
	return env.setVariable(ScopeSymbols.z1160967, env.lookupVariable(ScopeSymbols.m161078));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CaptureThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	Frame key = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil) 
	{
		key = key.addBinding(new Binding(ScopeSymbols.m161074, exp.car));
		return key;
	} else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  StoreThird(Environment env, Globals globals) {
	// m160980 is read by ConditionalClosure.EvaluateTest, which passes it to
	// MUtils.the_sexecuting.
	return env.setVariable(ScopeSymbols.m160980, env.lookupVariable(ScopeSymbols.m161074));
	}
}

/// <summary>
/// Type constructor whose body installs the closures in this document into an environment and
/// defines the state they share.
/// </summary>
[Serializable()]
public class DefinitionConstructor : TypeConstructor {
	/// <summary>
	/// Besides storing e and g, it binds itself in e under z1161273, which is also its type.
	/// DefineConstructor additionally binds the same instance under the caller's functor.
	/// </summary>
	public DefinitionConstructor(Environment e, Globals g) : base(ScopeSymbols.m160954) {
	env = e; globals = g; type = ScopeSymbols.z1161273; e.defineVariable(ScopeSymbols.z1161273,(Flowable) this);}
	public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals) {
	return env.defineVariable(functor, new DefinitionConstructor(env, globals));
	}
	/// <summary>
	/// Closure registration is guarded by IsInitialized, but the four variable definitions below
	/// run on every execution.
	/// </summary>
	public override void execbody(Environment env, Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(ScopeSymbols.z1160973, (Flowable)new SegmentIterationClosure(0, env, globals));
			env.defineMethod(ScopeSymbols.m160974, (Flowable)new SegmentIterationClosure(1, env, globals));
			env.defineMethod(ScopeSymbols.z1161081, (Flowable)new SegmentIterationClosure(2, env, globals));
			env.defineMethod(ScopeSymbols.m160986, (Flowable)new SegmentIterationClosure(3, env, globals));
			env.defineMethod(ScopeSymbols.z1160997, (Flowable)new LogicClosureAtom(0, env, globals));
			env.defineMethod(ScopeSymbols.m161002, (Flowable)new LogicClosureAtom(1, env, globals));
			env.defineMethod(ScopeSymbols.z1161015, (Flowable)new LogicClosureAtom(2, env, globals));
			env.defineMethod(ScopeSymbols.m161108, (Flowable)new LogicClosureAtom(3, env, globals));
			env.defineMethod(ScopeSymbols.m161028, (Flowable)new LookupClosure(0, env, globals));
			// z1161089, m161104 and z1161129 each receive more than one closure; how the
			// registrations combine is up to defineMethod.
			env.defineMethod(ScopeSymbols.z1161089, (Flowable)new LookupClosure(1, env, globals));
			env.defineMethod(ScopeSymbols.z1161089, (Flowable)new LookupClosure(2, env, globals));
			env.defineMethod(ScopeSymbols.z1161089, (Flowable)new LookupClosure(3, env, globals));
			env.defineMethod(ScopeSymbols.m161104, (Flowable)new RuleClosure(0, env, globals));
			env.defineMethod(ScopeSymbols.m161104, (Flowable)new RuleClosure(1, env, globals));
			env.defineMethod(ScopeSymbols.m161104, (Flowable)new RuleClosure(2, env, globals));
			env.defineMethod(ScopeSymbols.z1161129, (Flowable)new RuleClosure(3, env, globals));
			env.defineMethod(ScopeSymbols.z1161129, (Flowable)new ArgumentClosure(0, env, globals));
			env.defineMethod(ScopeSymbols.z1161129, (Flowable)new ArgumentClosure(1, env, globals));
		}
		// These are the three slots written by StoreThird, StoreSecond and StoreFirst.
		env.defineVariable(ScopeSymbols.m160980, Compound.nil);
		env.defineVariable(ScopeSymbols.z1160967, Compound.nil);
		env.defineVariable(ScopeSymbols.z1161069, Compound.nil);
		// m161070, the first argument ProcessElements builds, is the result of applying the
		// closure bound to z1161071 to no arguments.
		env.defineVariable(ScopeSymbols.m161070,env.lookupVariable(ScopeSymbols.z1161071).apply(Compound.nil, null, globals));
	}
	/// <summary>
	/// The constructor takes no arguments: an empty list yields an empty frame, anything else
	/// yields the empty stream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	Frame key = PairFrame.nil;
	if (exp == Compound.nil) {
		return key;
	} else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
}

/// <summary>
/// Only closureid 0 has a body in apply; for any other id cres stays null and apply returns null.
/// </summary>
[Serializable()]
public class ConditionalClosure : ClosureAtom {
	public int closureid = 0;
	public ConditionalClosure(int cid, Environment env, Globals globals) : base(env) {
	closureid=cid;
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable cres=null;
	if (closureid == 0) 
	{
		cres = BindOperand(args, env, globals);
		if (cres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if (exp != ScopeSymbols.m160996) {
				res = EvaluateTest(env.adjoin((Frame) cres.getHead()), globals);
			} else {
				res=cres.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) this, 2, new object[] {globals}));
			}
		}
	}
	if (cres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		if (exp == ScopeSymbols.m160996) {
			res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else if (exp is SymbolAtom) {
			res = exp;
		} else {throw new OutOfTheLanguageException(exp);}
	}
	return res;
	}
	public override ClosureAtom getcopy(Environment env) {
	return new ConditionalClosure(closureid, env, null);
	}
	/// <summary>
	/// The labels use different state layouts: label 2 carries only globals, while labels 0 and 1
	/// carry env then globals, as set in EvaluateTest and ReduceSymbolic.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
		switch (label) {
		case 2: 
		  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
		  res = EvaluateTest(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
		  break;
		case 1: 
		  res = ReduceSymbolic(arg, (Environment) state[0], (Globals) state[1]);
		  break;
		case 0: 
		  res = ReduceConstant(arg, (Environment) state[0], (Globals) state[1]);
		  break;
		}
		return res;
	}
	/// <summary>
	/// Accepts exactly two arguments: the first is bound to m161044, and the second must be a
	/// SegmentAtom. For example, (x s) with s a SegmentAtom gives {m161044: x, m161054: segment
	/// over s's list}, whereas (x), (x y z) or (x y) with plain y give the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
	Frame key = PairFrame.nil;
	if (exp != Compound.nil) 
	{
		key = key.addBinding(new Binding(ScopeSymbols.m161044, exp.car));
		exp = exp.cdr;
	} else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	if (exp != Compound.nil && exp.cdr == Compound.nil) 
	{return DispatchSegment(exp.car, key, env, globals);} else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DispatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
	// A second argument that is not a segment counts as a mismatch.
	if (exp is SegmentAtom) {
		return EvaluateSegment((exp as SegmentAtom).segmentValue(), cframe, env, globals);
	} else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
	return BindSegmentFrame(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals) {
	// Wraps the segment's list in a new SegmentAtom with Compound.nil; iseg is not read.
	return cframe = cframe.addBinding(new Binding(ScopeSymbols.m161054, new SegmentAtom(exp, Compound.nil)));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateTest(Environment env, Globals globals) {
	// The closure at m160984 is applied to the operand alone, and each result passes through
	// ReduceSymbolic (label 1). Only the stream's head is compared by reference with
	// Globals.FALSE. On FALSE, the closure at m160964 receives the_sexecuting of m160980 with the
	// operand, followed by the value of z1160967; otherwise the operand itself is the result.
	if (env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.m161044).crossCons(Compound.nil), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) this, 1, new object[] {env, globals})).getHead() == Globals.FALSE) {
		return env.lookupVariable(ScopeSymbols.m160964).apply(MUtils.the_sexecuting(ScopeSymbols.m160980, env.lookupVariable(ScopeSymbols.m161044)).crossCons(env.lookupVariable(ScopeSymbols.z1160967).crossCons(Compound.nil)), null, globals);
	} else {return env.lookupVariable(ScopeSymbols.m161044);}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceSymbolic(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Environment env, Globals globals) {
	// A result that is still symbolic cannot be decided, so evaluation aborts rather than treating
	// it as true or false.
	if (arg.symbolicP()) {
		throw new UnknownErrorException("Condition not reducible to constant");
	}
	if (arg == Globals.FALSE) {
		// On FALSE, the closure at z1161053 receives the_sexecuting of z1160967 with the operand,
		// followed by the segment bound to m161054. Each of its results is checked by
		// ReduceConstant (label 0); any non-FALSE constant passes through unchanged.
		return env.lookupVariable(ScopeSymbols.z1161053).apply(MUtils.the_sexecuting(ScopeSymbols.z1160967, env.lookupVariable(ScopeSymbols.m161044)).crossCons(env.lookupVariable(ScopeSymbols.m161054).crossCons(Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) this, 0, new object[] {env, globals}));
	} else return arg;}
	/// <summary>
	/// This is the last check in the chain. Both branches return the same reference, since FALSE is
	/// returned only when arg is FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Environment env, Globals globals) {
	if (arg.symbolicP()) {
		throw new UnknownErrorException("Condition not reducible to constant");
	}
	if (arg == Globals.FALSE) {
		return Globals.FALSE;
	} else {return arg;}}
}
}
