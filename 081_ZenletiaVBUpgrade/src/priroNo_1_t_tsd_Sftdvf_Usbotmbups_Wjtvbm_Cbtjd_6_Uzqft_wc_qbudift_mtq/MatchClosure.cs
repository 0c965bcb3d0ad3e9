/*
 * Registers a type constructor that matches four-element expressions and installs a MatchClosure
 * that turns the matched parts into a new expression. MatchConstructor.match binds the elements to
 * Object, Value, Index and TempVariable. When the environment is not yet initialized, execbody
 * defines the closure under Symbols.ResTo. Calling the closure with no arguments runs Evaluate,
 * which reads those bindings back and combines them into a PercentSeq: an assignment followed by a
 * call. The call target depends on whether the Object binding passes the WithJoker check.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq;
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {

[Serializable()]
public class MatchClosure: ClosureAtom {
	/// <summary>
	/// Chooses the branch in apply, and getcopy carries it into the copy. Only 0 has a body.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env reaches the base class; globals is not stored.
	/// </summary>
	public MatchClosure(int cid, Environment env, Globals globals):base(env){
		closureid = cid;
	}
	public Flowable Evaluate(Environment env, Globals globals) {
		
		Flowable result = null;
		// Compares the head of TestMatch's result with Globals.FALSE, so any result other than
		// FALSE selects the DotWith form below.
		bool insideWith = TestMatch(env, globals).getHead() != Globals.FALSE;
		Flowable sequence = env.lookupVariable(Symbols.PercentSeq);
		// Gives PercentEquals two arguments: PercentId of TempVariable, and ResArrow of Index.
		// Each crossCons chain ends in Compound.nil to close the argument list.
		Flowable assignment = env.lookupVariable(Symbols.PercentEquals).apply(env.lookupVariable(Symbols.PercentId).apply(env.lookupVariable(Symbols.TempVariable).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Index).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		Flowable call = env.lookupVariable(Symbols.PercentCall);
		Flowable dot = env.lookupVariable(Symbols.PercentDot);
		Flowable callee;
		if (insideWith) {
			Flowable dotWith = env.lookupVariable(Symbols.DotWith);
			Flowable itemsId = env.lookupVariable(Symbols.PercentId);
			// These caches are static slots shared by every instance, and both branches read the
			// same slots. Whichever branch runs first creates the single-symbol compound, and
			// later calls reuse it.
			Compound itemsName = OfficeSymbolTable.CompoundCache47;
			if (itemsName == null) {
				itemsName = new Compound(OfficeSymbolTable.ItemsName, Compound.nil);
				OfficeSymbolTable.CompoundCache47 = itemsName;
			}
			Flowable withItems = dotWith.apply(itemsId.apply(itemsName, null, globals).crossCons(Compound.nil), null, globals);
			Flowable insertId = env.lookupVariable(Symbols.PercentId);
			Compound insertName = OfficeSymbolTable.CompoundCache46;
			if (insertName == null) {
				insertName = new Compound(OfficeSymbolTable.InsertName, Compound.nil);
				OfficeSymbolTable.CompoundCache46 = insertName;
			}
			// Here the callee is PercentDot of (DotWith of Items, Insert).
			callee = dot.apply(withItems.crossCons(insertId.apply(insertName, null, globals).crossCons(Compound.nil)), null, globals);
		}
		else {
			// Without a match, Items is qualified by the Object binding, giving
			// PercentDot(ResArrow Object, PercentDot(Items, Insert)).
			Flowable objectRef = env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Object).crossCons(Compound.nil), null, globals);
			Flowable innerDot = env.lookupVariable(Symbols.PercentDot);
			Flowable itemsId = env.lookupVariable(Symbols.PercentId);
			Compound itemsName = OfficeSymbolTable.CompoundCache47;
			if (itemsName == null) {
				itemsName = new Compound(OfficeSymbolTable.ItemsName, Compound.nil);
				OfficeSymbolTable.CompoundCache47 = itemsName;
			}
			Flowable items = itemsId.apply(itemsName, null, globals);
			Flowable insertId = env.lookupVariable(Symbols.PercentId);
			Compound insertName = OfficeSymbolTable.CompoundCache46;
			if (insertName == null) {
				insertName = new Compound(OfficeSymbolTable.InsertName, Compound.nil);
				OfficeSymbolTable.CompoundCache46 = insertName;
			}
			callee = dot.apply(objectRef.crossCons(innerDot.apply(items.crossCons(insertId.apply(insertName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		// PercentParam takes PercentId of TempVariable and ResArrow of Value, mirroring the
		// assignment but using Value in place of Index.
		Flowable parameters = env.lookupVariable(Symbols.PercentParam).apply(env.lookupVariable(Symbols.PercentId).apply(env.lookupVariable(Symbols.TempVariable).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		// The sequence puts the assignment first, then PercentCall(callee, parameters).
		result = sequence.apply(assignment.crossCons(call.apply(callee.crossCons(parameters.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		return result;
	}
	
	public Flowable TestMatch(Environment env, Globals globals) {
		
		Sexp pattern = env.lookupVariable(Symbols.Object).getHead();
		Flowable result = null;
		Frame frame = PairFrame.nil;
		// Starts from an empty frame. Anything other than the empty stream counts as a match.
		if ((result = MatchSexp(pattern, frame, env, globals)) != KStream.theEmptyStream) {
			return Globals.TRUE;
		}
		result = PairFrame.nil;
		return Globals.FALSE;
	}

	public Flowable MatchSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		 // exp is replaced by the helper's return value. A null return means the WithJoker check
		 // failed.
		 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.WithJoker)) != null){
		 return ExtendFrame(((Compound)exp).cdr, cframe, env, globals);
		 }
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Succeeds only when exactly one element follows the head, and returns cframe unchanged. For
	/// example, (x) matches, while () and (x y) give the empty stream.
	/// </summary>
	public Flowable ExtendFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		
		Flowable ret = null;
		Flowable frame = null;
		switch (closureid) {
		case 0:
			// Closure 0 accepts only an empty argument list. Any arguments fall through to the
			// failure handling below.
			if (args == Compound.nil) {
				frame = PairFrame.nil;
				ret = Evaluate(env.adjoin((Frame)frame.getHead()), globals);
				break;
			}
			else {
				frame = KStream.theEmptyStream;
				break;
			}
		}
		// On failure, CallXOperator yields the empty stream and any other symbol is returned as
		// is. Every other exp throws.
		if (frame == KStream.theEmptyStream) {
			if (exp == Symbols.CallXOperator) {
				return KStream.theEmptyStream;
			}
			if (exp is SymbolAtom) {
				return exp;
			}
			throw new OutOfTheLanguageException(exp);
		}
		// For a closureid other than 0, frame stays null, so this returns null.
		return ret;
	}

	public override ClosureAtom getcopy(Environment env) {
		
		// Passes null for globals, which the constructor ignores anyway.
		return (new MatchClosure(closureid, env, null));
	}
}

[Serializable()]
public class MatchConstructor: TypeConstructor {
	
	/// <summary>
	/// Registers itself under Symbols.RVbAddItem in e, in addition to any name DefineIn uses.
	/// </summary>
	public MatchConstructor(Environment e, Globals g):base(Symbols.Vb6ListboxAddItem) {
		
		env = e;
		globals = g;
		type = Symbols.RVbAddItem;
		e.defineVariable(Symbols.RVbAddItem, this);
	}

	public override void execbody(Environment env, Globals globals) {
		
		// The guard keeps a repeated execbody from redefining ResTo in an already initialized
		// environment.
		if (!env.IsInitialized()) {
			env.defineMethod(Symbols.ResTo, (Flowable)(new MatchClosure(0, env, globals)));
		}
	}

	public override Flowable match(Compound exp, Environment env, Globals globals) {
		
		Frame frame = PairFrame.nil;
		// Only exactly four elements match. Any other length gives the empty stream.
		if (exp.Length() == 4) {
			frame = frame.addBinding(new Binding(Symbols.Object, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.Value, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.Index, exp.car));
			exp = exp.cdr;
			// The fourth element must pass the StringName type test. Otherwise the whole match
			// fails, even though the other three were already bound.
			if (AMHelper.isType(Symbols.StringName, exp.car,env,globals)) {
				frame = frame.addBinding(new Binding(Symbols.TempVariable, exp.car));
			}
			else {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return frame;
		}
		return KStream.theEmptyStream;
	}

	public static Flowable DefineIn(SymbolAtom functor, Environment env, Globals globals) {
		
		// The constructor also binds RVbAddItem, so both names refer to the same instance.
		return (env.defineVariable(functor, (Flowable)(new MatchConstructor(env, globals))));
	}
}
}
