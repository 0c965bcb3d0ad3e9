/*
 * Defines type constructors that match one- or two-element compound expressions, the closures they
 * install as methods, and two properties that test an expression's type. Each constructor's match
 * checks the length of a compound and returns either a frame binding its elements to fixed symbols
 * or the empty stream when the shape is wrong. Its execbody installs closures under ResTo, and for
 * three constructors also under ExpressionType, but only while the environment reports itself
 * uninitialized; each closure picks its behaviour from an integer id. Applied to an empty argument
 * list, a closure calls a helper that usually reads back the symbols match bound and passes them
 * as a list to the function stored under a related arrow symbol. Every constructor and property
 * also binds its own type symbol to itself in the environment it was built with.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using System;
#pragma warning disable 109
namespace Zenletia.VBUpgrade.Interpreter {
/// <summary>
/// Constructor for the Addressof functor: matches a compound of exactly one element, binds it to
/// Funid, and installs DefaultClosure instances with ids 0 and 1 as its methods.
/// </summary>
[System.Serializable]
public class UnaryConstructor: 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	/// <summary>
	/// Creates the constructor and binds it under functor in env, returning what defineVariable
	/// returns; because the constructor also binds RescueVbExpression in the same env, one call
	/// produces two bindings.
	/// </summary>
	public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(
	    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.defineVariable(functor
		, new UnaryConstructor(env, globals)
		)
		;
	}
	/// <summary>
	/// The IsInitialized guard keeps a later run from defining the methods again; ExpressionType
	/// gets closure id 0 and ResTo gets id 1.
	/// </summary>
	public override void execbody(
	  Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	  , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(LispSymbols.ExpressionType,
			new DefaultClosure(0, env, globals)
			)
			;
			env.defineMethod(LispSymbols.ResTo,
			new DefaultClosure(1, env, globals)
			)
			;
		}
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Success is the empty frame with bindings added, which is distinct from the empty stream
		// used to signal no match.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame el =
		Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil
		;
		// Exactly one element is required. The nil test comes first, so exp.cdr is never read on
		// nil, and a non-nil cdr means two or more elements. For (x) the result binds Funid to x,
		// while () or (x y) gives the empty stream.
		if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr !=
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.Funid, exp.car)
		)
		;
		return el;
	}
	/// <summary>
	/// Passes Addressof to the base as the functor and tags the instance with type
	/// RescueVbExpression, binding that symbol to itself in e. All five constructors here bind this
	/// same symbol, so what it resolves to depends on construction order and on how defineVariable
	/// treats a repeated name.
	/// </summary>
	public UnaryConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(LispSymbols.Addressof) {
		env = e;
		globals = g;
		type = LispSymbols.RescueVbExpression;
		e.defineVariable(LispSymbols.RescueVbExpression, this);
	}
}
/// <summary>
/// Method closure installed by PairConstructor under ResTo; id 0 is the only id it handles.
/// </summary>
[System.Serializable]
public class PairApplyClosure : 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Builds the list (Name Value) from env with crossCons and applies the function bound to
	/// AttributeObjectInitializerArrow to it, with a null expression. Name and Value are the
	/// symbols PairConstructor.match binds, so env must be able to see those bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToPair(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	Zenletia.Kablok.Runtime.evaluator.Globals globals
	) {
		return env.lookupVariable(LispSymbols.AttributeObjectInitializerArrow).apply(
		  env.lookupVariable(LispSymbols.Name).crossCons(
		    env.lookupVariable(LispSymbols.Value).crossCons(
		    
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Selects the branch taken in apply; getcopy carries it over to the copy.
	/// </summary>
	public int
	closureid = 0
	;
	/// <summary>
	/// Only env reaches the base constructor; globals is accepted but not stored.
	/// </summary>
	public PairApplyClosure(
	int cid
	, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
	: base(env)
	{
		closureid = cid;
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args
	    , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable success = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingFrame = null;
		// Id 0 accepts only an empty argument list and then runs ApplyToPair in env adjoined with
		// the head of the empty frame. Any other argument list sets bindingFrame to the empty
		// stream, which the fallback below handles. An id with no case leaves both locals null, so
		// the method returns null.
		switch (closureid) {
			case
			0
			:
			if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			bindingFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			success = ApplyToPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingFrame.getHead()),
			globals);
			}
			else
			{bindingFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			break;
		}
		// Fallback for rejected arguments: Callxoperator as exp gives the empty stream, any other
		// SymbolAtom is returned unchanged, and any other value raises OutOfTheLanguageException.
		if(bindingFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		if(exp == LispSymbols.Callxoperator) {success = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		{success = exp;}
		else
		{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
			exp
			);
		}
		}
		return success;
	}
	/// <summary>
	/// Copies the closure into a new environment with the same id. Passing null for globals loses
	/// nothing because the constructor does not keep that argument.
	/// </summary>
	public override
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	){
		return new PairApplyClosure(closureid, env,
		(Zenletia.Kablok.Runtime.evaluator.Globals) null
		)
		;
	}
}
/// <summary>
/// Constructor for AttributeObjectInitializer: matches a two-element compound as Name and Value and
/// installs PairApplyClosure id 0 as its ResTo method.
/// </summary>
[System.Serializable]
public class PairConstructor: 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(
	    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.defineVariable(functor
		, new PairConstructor(env, globals)
		)
		;
	}
	public override void execbody(
	  Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	  , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Only ResTo is defined here; there is no ExpressionType method, unlike UnaryConstructor.
		if (!env.IsInitialized()) {
			env.defineMethod(LispSymbols.ResTo,
			new PairApplyClosure(0, env, globals)
			)
			;
		}
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame el =
		Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil
		;
		// The length must be exactly 2. For (a b) the frame binds Name to a and Value to b; (a) or
		// (a b c) gives the empty stream.
		if(exp.Length() != 2) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.Name, exp.car)
		)
		;
		// Moving to the second element is valid because the length check guarantees it exists.
		exp = exp.cdr;
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.Value, exp.car)
		)
		;
		exp = exp.cdr;
		return el;
	}
	/// <summary>
	/// Same registration as the other constructors, with AttributeObjectInitializer as the functor
	/// passed to the base.
	/// </summary>
	public PairConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(LispSymbols.AttributeObjectInitializer) {
		env = e;
		globals = g;
		type = LispSymbols.RescueVbExpression;
		e.defineVariable(LispSymbols.RescueVbExpression, this);
	}
}
/// <summary>
/// Same dispatch shape as PairApplyClosure, installed by TupleConstructor; id 0 sends (Name Value)
/// to NamedParameterArrow instead.
/// </summary>
[System.Serializable]
public class BinaryApplyClosure : 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBinary(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	Zenletia.Kablok.Runtime.evaluator.Globals globals
	) {
		// The Name and Value read here come from TupleConstructor.match, which binds them in the
		// same order as PairConstructor.
		return env.lookupVariable(LispSymbols.NamedParameterArrow).apply(
		  env.lookupVariable(LispSymbols.Name).crossCons(
		    env.lookupVariable(LispSymbols.Value).crossCons(
		    
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	public int
	closureid = 0
	;
	public BinaryApplyClosure(
	int cid
	, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
	: base(env)
	{
		closureid = cid;
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args
	    , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable success = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingFrame = null;
		// Only an empty argument list with id 0 reaches ApplyBinary; a non-empty list goes to the
		// fallback, and an unknown id returns null.
		switch (closureid) {
			case
			0
			:
			if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			bindingFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			success = ApplyBinary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingFrame.getHead()),
			globals);
			}
			else
			{bindingFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			break;
		}
		// Callxoperator gives the empty stream, a symbol is returned as is, and anything else
		// throws OutOfTheLanguageException.
		if(bindingFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		if(exp == LispSymbols.Callxoperator) {success = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		{success = exp;}
		else
		{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
			exp
			);
		}
		}
		return success;
	}
	public override
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	){
		// The copy keeps the closure id and takes the new environment; the null globals is never
		// read by the constructor.
		return new BinaryApplyClosure(closureid, env,
		(Zenletia.Kablok.Runtime.evaluator.Globals) null
		)
		;
	}
}
/// <summary>
/// Matches two-element compounds exactly like PairConstructor, but it is registered under the
/// NamedParameter functor and uses BinaryApplyClosure as its ResTo method.
/// </summary>
[System.Serializable]
public class TupleConstructor: 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(
	    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.defineVariable(functor
		, new TupleConstructor(env, globals)
		)
		;
	}
	public override void execbody(
	  Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	  , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(LispSymbols.ResTo,
			new BinaryApplyClosure(0, env, globals)
			)
			;
		}
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame el =
		Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil
		;
		// For (a b) this binds Name to a and Value to b; any other length gives the empty stream.
		if(exp.Length() != 2) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.Name, exp.car)
		)
		;
		exp = exp.cdr;
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.Value, exp.car)
		)
		;
		exp = exp.cdr;
		return el;
	}
	/// <summary>
	/// NamedParameter is the functor; like every constructor here it tags itself RescueVbExpression
	/// and binds that symbol to itself in e.
	/// </summary>
	public TupleConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(LispSymbols.NamedParameter) {
		env = e;
		globals = g;
		type = LispSymbols.RescueVbExpression;
		e.defineVariable(LispSymbols.RescueVbExpression, this);
	}
}
/// <summary>
/// Closures for ArgPairConstructor with two ids: 0, installed as ExpressionType, runs ApplyNullary,
/// and 1, installed as ResTo, runs ApplyBinaryPair.
/// </summary>
[System.Serializable]
public class DispatchClosure : 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBinaryPair(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	Zenletia.Kablok.Runtime.evaluator.Globals globals
	) {
		// Sends the two expressions bound by ArgPairConstructor.match, as the list (Exp1 Exp2), to
		// the function bound to BitshrArrow.
		return env.lookupVariable(LispSymbols.BitshrArrow).apply(
		  env.lookupVariable(LispSymbols.Exp1).crossCons(
		    env.lookupVariable(LispSymbols.Exp2).crossCons(
		    
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNullary(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
 Zenletia.Kablok.Runtime.evaluator.Globals globals
 ) {
	// Reads none of the matched bindings: it applies whatever Integer is bound to in env to an
	// empty list, with a null expression.
	return env.lookupVariable(LispSymbols.Integer).apply(
	  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
 }
	public int
	closureid = 0
	;
	public DispatchClosure(
	int cid
	, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
	: base(env)
	{
		closureid = cid;
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args
	    , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable success = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingFrame = null;
		// Both cases reject a non-empty argument list in the same way, so their order in the
		// switch has no effect; an id outside 0 and 1 returns null.
		switch (closureid) {
			case
			1
			:
			if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			bindingFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			success = ApplyBinaryPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingFrame.getHead()),
			globals);
			}
			else
			{bindingFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			break;
			case
			0
			:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			bindingFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			success = ApplyNullary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingFrame.getHead()), globals);
			}
			else
			{bindingFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			break;
		}
		// Shared fallback for rejected arguments: Callxoperator gives the empty stream, other
		// symbols are returned, and all other values throw.
		if(bindingFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		if(exp == LispSymbols.Callxoperator) {success = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		{success = exp;}
		else
		{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
			exp
			);
		}
		}
		return success;
	}
	public override
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	){
		// Keeps the id, so a copy of the ExpressionType closure stays id 0 and a copy of the ResTo
		// closure stays id 1.
		return new DispatchClosure(closureid, env,
		(Zenletia.Kablok.Runtime.evaluator.Globals) null
		)
		;
	}
}
/// <summary>
/// Constructor for the Bitshr functor: matches a two-element compound into Exp1 and Exp2 and
/// installs DispatchClosure ids 0 and 1.
/// </summary>
[System.Serializable]
public class ArgPairConstructor: 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(
	    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.defineVariable(functor
		, new ArgPairConstructor(env, globals)
		)
		;
	}
	public override void execbody(
	  Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	  , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Id 0 under ExpressionType and id 1 under ResTo must stay paired with DispatchClosure's
		// switch cases, which route 0 to ApplyNullary and 1 to ApplyBinaryPair.
		if (!env.IsInitialized()) {
			env.defineMethod(LispSymbols.ExpressionType,
			new DispatchClosure(0, env, globals)
			)
			;
			env.defineMethod(LispSymbols.ResTo,
			new DispatchClosure(1, env, globals)
			)
			;
		}
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame el =
		Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil
		;
		// For (a b) this binds Exp1 to a and Exp2 to b; () or (a b c) gives the empty stream.
		if(exp.Length() != 2) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.Exp1, exp.car)
		)
		;
		exp = exp.cdr;
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.Exp2, exp.car)
		)
		;
		exp = exp.cdr;
		return el;
	}
	/// <summary>
	/// Bitshr is the functor given to the base; the instance also binds RescueVbExpression to
	/// itself in e.
	/// </summary>
	public ArgPairConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(LispSymbols.Bitshr) {
		env = e;
		globals = g;
		type = LispSymbols.RescueVbExpression;
		e.defineVariable(LispSymbols.RescueVbExpression, this);
	}
}
/// <summary>
/// Closures for SingleArgConstructor: id 0, installed as ExpressionType, runs ApplyExecuting, and
/// id 1, installed as ResTo, runs ApplyUnary.
/// </summary>
[System.Serializable]
public class SelectorClosure : 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUnary(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
	Zenletia.Kablok.Runtime.evaluator.Globals globals
	) {
		// Wraps the single CallExpression binding in a one-element list and applies
		// VbCallExplicitArrow to it.
		return env.lookupVariable(LispSymbols.VbCallExplicitArrow).apply(
		  env.lookupVariable(LispSymbols.CallExpression).crossCons(
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecuting(
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
 Zenletia.Kablok.Runtime.evaluator.Globals globals
 ) {
	// Passes ExpressionType and the bound CallExpression to MUtils.the_sexecuting and applies the
	// result to an empty list, with no arrow symbol involved.
	return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
	LispSymbols.ExpressionType, env.lookupVariable(LispSymbols.CallExpression
	))
	.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
 }
	public int
	closureid = 0
	;
	public SelectorClosure(
	int cid
	, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
	)
	: base(env)
	{
		closureid = cid;
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args
	    , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable success = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingFrame = null;
		// Id 1 maps to ApplyUnary and id 0 to ApplyExecuting, matching how SingleArgConstructor
		// installs them; a non-empty argument list falls through to the check below.
		switch (closureid) {
			case
			1
			:
			if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			bindingFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			success = ApplyUnary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingFrame.getHead()),
			globals);
			}
			else
			{bindingFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			break;
			case
			0
			:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			bindingFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			success = ApplyExecuting(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingFrame.getHead()), globals);
			}
			else
			{bindingFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			break;
		}
		// Callxoperator gives the empty stream, another symbol is returned, and any other exp
		// raises OutOfTheLanguageException.
		if(bindingFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		if(exp == LispSymbols.Callxoperator) {success = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		{success = exp;}
		else
		{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
			exp
			);
		}
		}
		return success;
	}
	public override
	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	){
		return new SelectorClosure(closureid, env,
		(Zenletia.Kablok.Runtime.evaluator.Globals) null
		)
		;
	}
}
/// <summary>
/// Constructor for VbCallExplicit: matches a one-element compound, binds it to CallExpression, and
/// installs SelectorClosure ids 0 and 1.
/// </summary>
[System.Serializable]
public class SingleArgConstructor: 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(
	    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.defineVariable(functor
		, new SingleArgConstructor(env, globals)
		)
		;
	}
	public override void execbody(
	  Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	  , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(LispSymbols.ExpressionType,
			new SelectorClosure(0, env, globals)
			)
			;
			env.defineMethod(LispSymbols.ResTo,
			new SelectorClosure(1, env, globals)
			)
			;
		}
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
	    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
	    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame el =
		Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil
		;
		// Same single-element test as UnaryConstructor: nil is checked before cdr, so (c) binds
		// CallExpression to c, while () or (c d) gives the empty stream.
		if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		el = el.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		LispSymbols.CallExpression, exp.car)
		)
		;
		return el;
	}
	/// <summary>
	/// VbCallExplicit is the functor; this is the last constructor in the file to bind
	/// RescueVbExpression to itself.
	/// </summary>
	public SingleArgConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(LispSymbols.VbCallExplicit) {
		env = e;
		globals = g;
		type = LispSymbols.RescueVbExpression;
		e.defineVariable(LispSymbols.RescueVbExpression, this);
	}
}
/// <summary>
/// Property that accepts an expression when AMHelper.isType reports it as RescueVbStatement; it is
/// registered under RStatement.
/// </summary>
[System.Serializable]	
public class ObjectTypeProperty : 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

/// <summary>
/// No functor reaches a base constructor here; the instance takes type RStatement and binds that
/// symbol to itself in e.
/// </summary>
public ObjectTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
{
	env = e;
	globals = g;
	type = LispSymbols.RStatement;
   env.defineVariable(LispSymbols.RStatement, this);
}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(
	    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
	    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingFrame = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame el =
	  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil
	  ;
	  // A failed type test gives the empty stream. A passing one gives the empty frame, a match
	  // with no bindings, so callers can tell the two apart.
	  if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbols.RescueVbStatement, exp, env, globals)) {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	  bindingFrame = el;
	  return bindingFrame;
	}
}
/// <summary>
/// Same as ObjectTypeProperty, but it tests for RescueVbExpression, the type every constructor in
/// this file gives itself, and registers under RExpression.
/// </summary>
[System.Serializable]	
public class PairTypeProperty : 
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

public PairTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
{
	env = e;
	globals = g;
	type = LispSymbols.RExpression;
   env.defineVariable(LispSymbols.RExpression, this);
}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(
	    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp
	    , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
	    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingFrame = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame el =
	  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil
	  ;
	  // Non-matching expressions give the empty stream; matching ones give an empty frame, because
	  // the test binds nothing.
	  if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbols.RescueVbExpression, exp, env, globals)) {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	  bindingFrame = el;
	  return bindingFrame;
	}
}
}
