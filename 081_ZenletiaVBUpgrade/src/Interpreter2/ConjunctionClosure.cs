/*
 * Four runtime types are defined here, each as a constructor that registers itself and a closure
 * class that carries that type's methods. Each constructor's execbody installs its closures as
 * methods in the instance environment and, for the first three types, seeds an IsNullableSymbol
 * variable. In those three types, closure id 0 stores one argument into IsNullableSymbol and
 * closure id 1 passes the stored value to a setter found in the environment, so both share state
 * only through that environment variable. The segment type instead binds its whole argument list
 * as a SegmentAtom and has a single closure that branches on an emptiness check. Each closure
 * falls back to the same rule when its arguments do not match.
 */
namespace Zenletia.VBUpgrade.Interpreter2 {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// One class serves both methods of the type; closureid picks which body apply runs, so the two
	/// instances installed by ConjunctionConstructor differ only in this id.
	/// </summary>
	[Serializable]
	public class ConjunctionClosure : ClosureAtom {
		
		/// <summary>
		/// Only the values 0 and 1 have a body in apply. Any other id leaves the match result null,
		/// so apply skips the fallback and returns null.
		/// </summary>
		public int closureid = (int) (0);
		
		/// <summary>
		/// Only env goes to the base; globals is accepted but not stored.
		/// </summary>
		public ConjunctionClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Each case first matches args into a frame (bresult) and then runs a body in env extended
		/// by that frame. A failed match is signalled by KStream.theEmptyStream, never by null.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = null;
			Flowable bresult = null;
			switch (closureid)
			{
				case 1:
				// The zero-argument method accepts only an empty list, and its frame has no
				// bindings. Calling it with (x) sets bresult to the empty stream and sends the
				// call to the fallback.
				if (args == Compound.nil) {
					bresult = PairFrame.nil;
					result = ApplyToEmptyArguments(env.adjoin(((Frame) bresult.getHead())), globals);
				} else {
					bresult = KStream.theEmptyStream;
				} break;
				case 0:
				// BindSingleOperand accepts exactly one argument, so the body runs only for a
				// one-element list.
				bresult = BindSingleOperand(args, env, globals); /* match */
				if (!(bresult == KStream.theEmptyStream)) {
					result = AssignConjunctionOperand(env.adjoin(((Frame) bresult.getHead())), globals); /* exec_body */
				}
				break;
			}
			// This fallback is shared by both ids. For the call operator symbol it yields an empty
			// stream; for any other symbol it returns that symbol; for a non-symbol expression it
			// throws.
			if (bresult == KStream.theEmptyStream) {
				if (exp == SymbolTable2.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The constructor does not keep globals, so passing null gives a copy that differs from
		/// this closure only in its environment.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ConjunctionClosure(closureid, env, null);
		}
		/// <summary>
		/// Reads the current IsNullableSymbol value, wraps it as a one-element list with crossCons,
		/// and applies the SingleSetter found in env to that list. Its result is returned as the
		/// method's result.
		/// </summary>
		public Flowable ApplyToEmptyArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolTable2.SingleSetter).apply(env.lookupVariable(SymbolTable2.IsNullableSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns PairFrame.nil with one binding on success. For example, (x) binds ValueSymbol to
		/// x, while () and (x y) both return the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (!(exp.cdr == Compound.nil))) {
				return KStream.theEmptyStream;
			} else {
				// addBinding's result is cast back to Frame, so apply can extend env with it
				// through adjoin.
				cframe = (Frame) cframe.addBinding(new Binding(SymbolTable2.ValueSymbol, exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Copies the bound argument into IsNullableSymbol with setVariable, which updates the
		/// existing variable. That value is what the id 1 closure later reads.
		/// </summary>
		public Flowable AssignConjunctionOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
	}

	/// <summary>
	/// Builds instances of the conjunction type: match accepts only an empty constructor argument
	/// list, and execbody then fills the new instance's environment.
	/// </summary>
	[Serializable]
	public class ConjunctionConstructor : TypeConstructor {
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Methods are installed only while the environment reports it is not yet initialized,
			// so a second execbody on the same environment keeps the existing closures.
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, new ConjunctionClosure((int) (0), env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, new ConjunctionClosure((int) (1), env, globals));
			}
			// This runs on every execbody, outside the guard, so IsNullableSymbol is always reset
			// to FALSE even when the methods already exist.
			env.defineVariable(SymbolTable2.IsNullableSymbol, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// An empty list gives an empty frame and anything else the empty stream, so for example
		/// (a) does not match.
		/// </summary>
		public override Flowable match(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds functor in env to a new constructor, whose own constructor also defines
		/// RTypeSymbol in that env.
		/// </summary>
		public static Flowable DefineConjunction(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new ConjunctionConstructor(env, globals));
		}
		
		/// <summary>
		/// Passes a type symbol to the base and sets type to RTypeSymbol. It then defines
		/// RTypeSymbol in e as this object, so the environment holds a reference to the constructor
		/// under that name.
		/// </summary>
		public  ConjunctionConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolTable2.SingleSymbol) {
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}

	/// <summary>
	/// Same two-id dispatch and fallback as ConjunctionClosure. The id 1 body applies
	/// CurrencySetter instead of SingleSetter.
	/// </summary>
	[Serializable]
	public class DisjunctionClosure : ClosureAtom {
		
		public int closureid = (int) (0);
		
		public DisjunctionClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = null;
			Flowable bresult = null;
			switch (closureid)
			{
				case 1:
				if (args == Compound.nil) {
					bresult = PairFrame.nil;
					result = EvaluateEmptyDisjunction(env.adjoin(((Frame) bresult.getHead())), globals);
				} else {
					bresult = KStream.theEmptyStream;
				} break;
				case 0:
				bresult = BindDisjunctionOperand(args, env, globals); /* match */
				if (!(bresult == KStream.theEmptyStream)) {
					result = AssignDisjunctionOperand(env.adjoin(((Frame) bresult.getHead())), globals); /* exec_body */
				}
				break;
			}
			if (bresult == KStream.theEmptyStream) {
				if (exp == SymbolTable2.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new DisjunctionClosure(closureid, env, null);
		}
		/// <summary>
		/// Applies CurrencySetter from env to a one-element list holding the current
		/// IsNullableSymbol value.
		/// </summary>
		public Flowable EvaluateEmptyDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolTable2.CurrencySetter).apply(env.lookupVariable(SymbolTable2.IsNullableSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Same single-argument rule as BindSingleOperand: exactly one argument binds ValueSymbol,
		/// anything else yields the empty stream.
		/// </summary>
		public Flowable BindDisjunctionOperand(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (!(exp.cdr == Compound.nil))) {
				return KStream.theEmptyStream;
			} else {
				cframe = (Frame) cframe.addBinding(new Binding(SymbolTable2.ValueSymbol, exp.car));
				return cframe;
			}
		}
		public Flowable AssignDisjunctionOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
	}

	/// <summary>
	/// Builds the disjunction type the same way as ConjunctionConstructor, passing
	/// CurrencyCheckSymbol to its base.
	/// </summary>
	[Serializable]
	public class DisjunctionConstructor : TypeConstructor {
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, new DisjunctionClosure((int) (0), env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, new DisjunctionClosure((int) (1), env, globals));
			}
			// Unlike the conjunction and negation types, the starting value here is TRUE, and it
			// is reapplied on every execbody.
			env.defineVariable(SymbolTable2.IsNullableSymbol, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		
		public override Flowable match(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public static Flowable DefineDisjunction(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new DisjunctionConstructor(env, globals));
		}
		
		public  DisjunctionConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolTable2.CurrencyCheckSymbol) {
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
	
	/// <summary>
	/// Same two-id dispatch as DisjunctionClosure. Its id 1 body also applies CurrencySetter to the
	/// stored IsNullableSymbol value.
	/// </summary>
	[Serializable]
	public class NegationClosure : ClosureAtom {
		
		public int closureid = (int) (0);
		
		public NegationClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = null;
			Flowable bresult = null;
			switch (closureid)
			{
				case 1:
				if (args == Compound.nil) {
					bresult = PairFrame.nil;
					result = EvaluateEmptyNegation(env.adjoin(((Frame) bresult.getHead())), globals);
				} else {
					bresult = KStream.theEmptyStream;
				} break;
				case 0:
				bresult = BindNegationOperand(args, env, globals); /* match */
				if (!(bresult == KStream.theEmptyStream)) {
					result = AssignNegationOperand(env.adjoin(((Frame) bresult.getHead())), globals); /* exec_body */
				}
				break;
			}
			if (bresult == KStream.theEmptyStream) {
				if (exp == SymbolTable2.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new NegationClosure(closureid, env, null);
		}
		/// <summary>
		/// The stored value is passed to CurrencySetter as a one-element argument list.
		/// </summary>
		public Flowable EvaluateEmptyNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolTable2.CurrencySetter).apply(env.lookupVariable(SymbolTable2.IsNullableSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindNegationOperand(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if ((exp == Compound.nil) || (!(exp.cdr == Compound.nil))) {
				return KStream.theEmptyStream;
			} else {
				cframe = (Frame) cframe.addBinding(new Binding(SymbolTable2.ValueSymbol, exp.car));
				return cframe;
			}
		}
		public Flowable AssignNegationOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
	}

	/// <summary>
	/// Same pattern as the conjunction type: IsNullableSymbol starts as FALSE, and the base
	/// receives CurrencySymbol.
	/// </summary>
	[Serializable]
	public class NegationConstructor : TypeConstructor {
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, new NegationClosure((int) (0), env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, new NegationClosure((int) (1), env, globals));
			}
			env.defineVariable(SymbolTable2.IsNullableSymbol, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		public override Flowable match(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public static Flowable DefineNegation(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new NegationConstructor(env, globals));
		}
		
		public  NegationConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolTable2.CurrencySymbol) {
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
	
	/// <summary>
	/// Has only one method body, id 0, which takes no arguments. The argument list captured at
	/// construction is reached through SizeSymbol.
	/// </summary>
	[Serializable]
	public class SegmentClosure : ClosureAtom {
		
		public int closureid = (int) (0);
		
		public SegmentClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = null;
			Flowable bresult = null;
			switch (closureid)
			{
				// With args such as (x), bresult becomes the empty stream and the shared fallback
				// decides the result.
				case 0:
				if (args == Compound.nil) {
					bresult = PairFrame.nil;
					result = EvaluateSegmentCondition(env.adjoin(((Frame) bresult.getHead())), globals);
				} else {
					bresult = KStream.theEmptyStream;
				} break;
			}
			if (bresult == KStream.theEmptyStream) {
				if (exp == SymbolTable2.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SegmentClosure(closureid, env, null);
		}
		/// <summary>
		/// Passes SizeSymbol's value to EmptySegmentCheck and compares the head of the result with
		/// Globals.FALSE by reference.
		/// </summary>
		public Flowable EvaluateSegmentCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((Flowable) env.lookupVariable(SymbolTable2.EmptySegmentCheck).apply(env.lookupVariable(SymbolTable2.SizeSymbol).crossCons(Compound.nil), null, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// When the check returns FALSE, ResultSetter is applied to the size value. Its
				// result is then spliced in with crossAppend and passed as FixStringSetter's
				// argument list.
				return env.lookupVariable(SymbolTable2.FixStringSetter).apply(env.lookupVariable(SymbolTable2.ResultSetter).apply(env.lookupVariable(SymbolTable2.SizeSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
			} else {
				// For any check result other than FALSE, FixStringSetter is called with an empty
				// argument list.
				return env.lookupVariable(SymbolTable2.FixStringSetter).apply(Compound.nil, null, globals);
			}
		}
	}

	/// <summary>
	/// Matches any constructor argument list, including an empty one. It binds the whole list to
	/// SizeSymbol as a SegmentAtom, and execbody installs only the one closure.
	/// </summary>
	[Serializable]
	public class SegmentConstructor : TypeConstructor {
		
		/// <summary>
		/// No per-instance variable is seeded, because the segment state comes entirely from the
		/// frame built in match.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(SymbolTable2.ResultToSymbol, new SegmentClosure((int) (0), env, globals));
			}
		}
		
		public override Flowable match(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrame(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The SegmentAtom takes exp as given and Compound.nil as its second part. For example,
			// (a b) binds SizeSymbol to a segment over (a b).
			return cframe = (Frame) cframe.addBinding(new Binding(SymbolTable2.SizeSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public static Flowable DefineSegment(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, new SegmentConstructor(env, globals));
		}
		
		/// <summary>
		/// Registers itself under RTypeSymbol in e exactly as the other constructors do, with
		/// FixStringSymbol passed to the base.
		/// </summary>
		public  SegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolTable2.FixStringSymbol) {
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
}
