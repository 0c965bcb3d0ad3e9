/*
 * Implements a small object type that keeps one segment value in the variable internal-segment and
 * offers four methods to replace it, read it, append to it and prepend to it. The loader binds a
 * constructor whose body installs the methods once per environment and, on every run, creates a
 * fresh empty segment by applying the segment function to nil. Each method is a
 * SegmentHolderClosure told apart by closureid. Its apply matches the argument list into a frame,
 * then either runs the body directly or, for a callxoperator call, flatmaps the frame stream
 * through call, which picks the same body by label.
 */
using System;
using _i = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using _e = Zenletia.Kablok.Runtime.exceptions;
using _env = Zenletia.Kablok.Runtime.evaluator.environments;
using _str = Zenletia.Kablok.Runtime.evaluator.streams;
using _glob = Zenletia.Kablok.Runtime.evaluator.Globals;
using _p = Zenletia.Kablok.Runtime.parser;
using _sx = Zenletia.Kablok.Runtime.parser.sexpressions;
using _a = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using _c = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using _u = Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.SegmentHolder
{
/// <summary>
/// closureid picks the method: 0 is add-elements, 1 add-elements-first, 2 get-elements and 3
/// set-elements. The label used by call matches the closureid except for set-elements, which uses
/// label 2.
/// </summary>
[Serializable()]
public class SegmentHolderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Binds the whole argument list, whatever its length, as one SegmentAtom under elements in an
	/// empty frame.
	/// </summary>
	public _str.Flowable MatchSetElements(_c.Compound exp, _env.Environment env, _glob globals) {
		_env.Frame cframe = _env.PairFrame.nil;
		return BindElements(exp, exp, cframe, env, globals);
	}
	public _str.Flowable BindElements(_c.Compound exp, _c.Compound iseg, _env.Frame cframe, _env.Environment env, _glob globals) {
		return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SegmentHolderSymbols.Elements, new _a.SegmentAtom(exp, _c.Compound.nil)));
	}
	/// <summary>
	/// Replaces the held value with the bound elements segment as given. Unlike the two add bodies,
	/// it does not pass the value through the segment function.
	/// </summary>
	public _str.Flowable SetElementsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.setVariable(SegmentHolderSymbols.InternalSegment, env.lookupVariable(SegmentHolderSymbols.Elements));
	}
	public _str.Flowable GetElementsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(SegmentHolderSymbols.InternalSegment);
	}
	public _str.Flowable MatchAddElementsFirst(_c.Compound exp, _env.Environment env, _glob globals) {
		_env.Frame cframe = _env.PairFrame.nil;
		return BindNewElementsFirst(exp, exp, cframe, env, globals);
	}
	public _str.Flowable BindNewElementsFirst(_c.Compound exp, _c.Compound iseg, _env.Frame cframe, _env.Environment env, _glob globals) {
		return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SegmentHolderSymbols.NewElements, new _a.SegmentAtom(exp, _c.Compound.nil)));
	}
	public _str.Flowable AddElementsFirstBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Prepends: the list passed to segment starts with new-elements and ends with the current
		// internal-segment. So holding a b and adding c gives the arguments in the order c, a, b.
		return env.setVariable(SegmentHolderSymbols.InternalSegment, env.lookupVariable(SegmentHolderSymbols.Segment).apply(env.lookupVariable(SegmentHolderSymbols.NewElements).crossAppend(env.lookupVariable(SegmentHolderSymbols.InternalSegment).crossAppend(_c.Compound.nil)), null, globals));
	}
	public _str.Flowable MatchAddElements(_c.Compound exp, _env.Environment env, _glob globals) {
		_env.Frame cframe = _env.PairFrame.nil;
		return BindNewElements(exp, exp, cframe, env, globals);
	}
	public _str.Flowable BindNewElements(_c.Compound exp, _c.Compound iseg, _env.Frame cframe, _env.Environment env, _glob globals) {
		return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SegmentHolderSymbols.NewElements, new _a.SegmentAtom(exp, _c.Compound.nil)));
	}
	public _str.Flowable AddElementsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Appends: this is AddElementsFirstBody with the two operands swapped. So holding a b and
		// adding c gives the order a, b, c.
		return env.setVariable(SegmentHolderSymbols.InternalSegment, env.lookupVariable(SegmentHolderSymbols.Segment).apply(env.lookupVariable(SegmentHolderSymbols.InternalSegment).crossAppend(env.lookupVariable(SegmentHolderSymbols.NewElements).crossAppend(_c.Compound.nil)), null, globals));
	}
	public int closureid = 0;
	public SegmentHolderClosure(int cid, _env.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Entry point for flatmap on the callxoperator path. The head of arg is the matched frame, and
	/// state[0] is the globals captured in apply. Any label other than 0, 1 or 2 returns null.
	/// </summary>
	public override _str.Flowable call(int label, object[] state, _sx.Sexp arg) {
	_str.Flowable result = null;
	switch (label) {
	case 2:
		_i.addjoinresult = env.adjoin((_env.Frame) arg.getHead());
		result = SetElementsBody(_i.addjoinresult, (_glob) state [0]);
		break;
		
	case 1:
		_i.addjoinresult = env.adjoin((_env.Frame) arg.getHead());
		result = AddElementsFirstBody(_i.addjoinresult, (_glob) state [0]);
		break;
		
	case 0:
		_i.addjoinresult = env.adjoin((_env.Frame) arg.getHead());
		result = AddElementsBody(_i.addjoinresult, (_glob) state [0]);
		break;
		
}
return result;
}public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		_str.Flowable val = null;
	_str.Flowable first = null;
	// For callxoperator, the frame stream is flatmapped through call, so every frame the match
	// yields is used. Otherwise only the head frame is used and the body runs once.
	switch (this.closureid){
	case 3:
		first = MatchSetElements(args, env, globals);
		if (first != _str.KStream.theEmptyStream) {
			if (exp == SegmentHolderSymbols.CallXOperator) {
				val = first.flatmap(new _u.GenericInternalFunction(this, 2, new object[]{globals}));
			}
			else {
				val = SetElementsBody(env.adjoin((_env.Frame) first.getHead()), globals);
			}
		}
		break;

	case 2:
		// get-elements accepts only an empty argument list. Any arguments set first to the empty
		// stream, which sends the call into the failure handling below.
		if (args == _c.Compound.nil) {
			first = _env.PairFrame.nil;
			val = GetElementsBody(env.adjoin((_env.Frame) first.getHead()), globals);
		}
		else {
			first = _str.KStream.theEmptyStream;
		}
		break;

	case 1:
		first = MatchAddElementsFirst(args, env, globals);
		if (first != _str.KStream.theEmptyStream) {
			if (exp == SegmentHolderSymbols.CallXOperator) {
				val = first.flatmap(new _u.GenericInternalFunction(this, 1, new object[]{globals}));
			}
			else {
				val = AddElementsFirstBody(env.adjoin((_env.Frame) first.getHead()), globals);
			}
		}
		break;

	case 0:
		first = MatchAddElements(args, env, globals);
		if (first != _str.KStream.theEmptyStream) {
			if (exp == SegmentHolderSymbols.CallXOperator) {
				val = first.flatmap(new _u.GenericInternalFunction(this, 0, new object[]{globals}));
			}
			else {
				val = AddElementsBody(env.adjoin((_env.Frame) first.getHead()), globals);
			}
		}
		break;

}
	// When the match fails, a callxoperator call gets the empty stream and a symbol expression is
	// returned unchanged. Any other expression throws OutOfTheLanguageException.
	if (first == _str.KStream.theEmptyStream) {
		if (exp == SegmentHolderSymbols.CallXOperator) {
			val = _str.KStream.theEmptyStream;
		}
		else if (exp is _a.SymbolAtom) {
			val = exp;
		}
		else {
			throw new _e.OutOfTheLanguageException(exp);
		}
	}
return val;
	}public override _a.ClosureAtom getcopy(_env.Environment env) {
		// The copy keeps closureid but binds to the new environment. It keeps no globals, since
		// apply and call take globals from their arguments.
		return new SegmentHolderClosure(this.closureid, env, null);
	}
}
[Serializable()]
public class SegmentHolderConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	public static _str.Flowable DefineConstructor(_a.SymbolAtom functor, _env.Environment env, _glob globals) {
		return env.defineVariable(functor, new SegmentHolderConstructor(env, globals));
	}
	/// <summary>
	/// The four methods are defined only while the environment is uninitialized. internal-segment,
	/// however, is redefined on every run, so each run starts from segment applied to no arguments.
	/// </summary>
	public override void execbody(_env.Environment env, _glob globals) {
		if (env.IsInitialized() == false) {
			env.defineMethod(SegmentHolderSymbols.AddElements, new SegmentHolderClosure(0, env, globals));
			env.defineMethod(SegmentHolderSymbols.AddElementsFirst, new SegmentHolderClosure(1, env, globals));
			env.defineMethod(SegmentHolderSymbols.GetElements, new SegmentHolderClosure(2, env, globals));
			env.defineMethod(SegmentHolderSymbols.SetElements, new SegmentHolderClosure(3, env, globals));
		}
		env.defineVariable(SegmentHolderSymbols.InternalSegment, env.lookupVariable(SegmentHolderSymbols.Segment).apply(_c.Compound.nil, null, globals));
	}
	/// <summary>
	/// The constructor accepts only an empty argument list, for which it returns the empty frame;
	/// any arguments give the empty stream.
	/// </summary>
	public override _str.Flowable match(_c.Compound exp, _env.Environment env, _glob globals) {
		_env.Frame cframe = _env.PairFrame.nil;
		if (exp == _c.Compound.nil)
		{
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The constructor also binds itself under TypeName in the given environment. Together with
	/// DefineConstructor, this makes both names resolve to this same instance.
	/// </summary>
	public SegmentHolderConstructor(_env.Environment e, _glob g):base(SegmentHolderSymbols.ConstructorName)
	{
		env = e;
		globals = g;
		type = SegmentHolderSymbols.TypeName;
		e.defineVariable(SegmentHolderSymbols.TypeName, this);
	}
}
[Serializable()]
public class SegmentHolderSymbols {
	public SegmentHolderSymbols() {
	}
	public static _a.SymbolAtom TypeName = _p.SymbolTable.getSymbol("utils-segment-holder");
	public static _a.SymbolAtom ConstructorName = _p.SymbolTable.getSymbol(">>segment-holder");
	public static _a.SymbolAtom Elements = _p.SymbolTable.getSymbol("elements");
	public static _a.SymbolAtom SetElements = _p.SymbolTable.getSymbol("set-elements");
	public static _a.SymbolAtom GetElements = _p.SymbolTable.getSymbol("get-elements");
	public static _a.SymbolAtom AddElementsFirst = _p.SymbolTable.getSymbol("add-elements-first");
	public static _a.SymbolAtom CallXOperator = _p.SymbolTable.getSymbol("callxoperator");
	public static _a.SymbolAtom NewElements = _p.SymbolTable.getSymbol("new-elements");
	public static _a.SymbolAtom AddElements = _p.SymbolTable.getSymbol("add-elements");
	public static _a.SymbolAtom Segment = _p.SymbolTable.getSymbol("segment");
	public static _a.SymbolAtom InternalSegment = _p.SymbolTable.getSymbol("internal-segment");
}
[Serializable()]
public class SegmentHolderMessages {
	public SegmentHolderMessages() {
	}
}

[Serializable()]
public class SegmentHolderLoader : Zenletia.Kablok.Runtime.utils.FileBase {
	/// <summary>
	/// Forces the lazy definition so that the constructor is bound before initialize returns 1.
	/// </summary>
	public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		SegmentHolderConstructor.DefineConstructor(SegmentHolderSymbols.ConstructorName, env, globals).forceAllSolutions();
		return 1;
	}
}
}
