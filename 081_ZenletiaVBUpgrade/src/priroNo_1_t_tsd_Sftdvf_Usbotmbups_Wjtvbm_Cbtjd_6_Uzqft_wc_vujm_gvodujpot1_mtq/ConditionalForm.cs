/*
 * Implements four functions of the rewrite language as one closure atom, with closureid choosing
 * which one runs: 3 returns its single argument, 2 looks up an expression's type in the symbol
 * table and flattens it, 1 flattens a type term, and 0 finds an event handler. apply first matches
 * the argument list against the chosen function's pattern, which yields a Frame of bindings. On a
 * match, the body runs in env extended with that frame and reads its inputs back by symbol. Type
 * flattening recurses through the environment's GetFlattenType binding rather than calling
 * FlattenType directly. The event handler search builds its condition by flatmap over delayed
 * continuations, which come back into this object through call with a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
[Serializable()]
public class ConditionalForm: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Selects the body that apply runs. Only 0 to 3 are handled; any other value leaves frames
	/// null, which skips the failure branch, so apply returns null.
	/// </summary>
	public int closureid = 0;
	public ConditionalForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
		base(env) 	{
		closureid = cid;
	}
	/// <summary>
	/// Matches args for the selected function. On success, the head of the match (the binding frame
	/// itself) is adjoined to env, and the body is evaluated there.
	/// </summary>
	public override  Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
		switch(closureid) {
			case 3:
frames = MatchIdentityArgs(args,env,globals);
if (frames != KStream.theEmptyStream) {
result = Identity((env.adjoin((Frame)frames.getHead())),globals);
}
			break;
			case 2:
frames = MatchExpressionTypeArgs(args,env,globals);
if (frames != KStream.theEmptyStream) {
result = FlattenExpressionType((env.adjoin((Frame)frames.getHead())),globals);
}
			break;
			case 1:
frames = MatchFlattenTypeArgs(args,env,globals);
if (frames != KStream.theEmptyStream) {
result = FlattenType((env.adjoin((Frame)frames.getHead())),globals);
}
			break;
			case 0:
frames = MatchEventHandlerArgs(args,env,globals);
if (frames != KStream.theEmptyStream) {
result = FindEventHandler((env.adjoin((Frame)frames.getHead())),globals);
}
			break;
		}
		// A failed match is not always an error. Through Callxoperator it yields the empty stream,
		// a plain symbol comes back unevaluated, and any other expression throws
		// OutOfTheLanguageException.
		if (frames == KStream.theEmptyStream) {
			if (exp == SymbolAtoms.Callxoperator) {
result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom) {
result = exp;
			}
			 else  {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// Rebinds the same function to another environment. Passing null for globals works because the
	/// constructor never reads it.
	/// </summary>
	public override  ClosureAtom getcopy(Environment env) {
		return new ConditionalForm(closureid, env, null);
	}
	public Flowable MatchIdentityArgs(Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		{
			// Matches exactly one argument: the test rejects nil and any list with a tail. So (a)
			// binds T to a, while () and (a b) fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolAtoms.T,((Flowable)(exp.car))));
				return frame;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
	}
	public Flowable Identity(Environment env,Globals globals) {
		// Returns the stream bound at match time, with no further evaluation.
		return env.lookupVariable(SymbolAtoms.T);
	}
	public Flowable MatchExpressionTypeArgs(Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolAtoms.Exp,((Flowable)(exp.car))));
				return frame;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
	}
	public Flowable FlattenExpressionType(Environment env,Globals globals) {
		// Runs from the inside out. First GetType, executed against the SymbolTable binding, is
		// applied to (Exp). The resulting type is then passed to GetFlattenType, so the
		// expression's declared type is flattened.
		return env.lookupVariable(SymbolAtoms.GetFlattenType).apply(MUtils.the_sexecuting(SymbolAtoms.GetType,env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
	}
	public Flowable MatchFlattenTypeArgs(Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolAtoms.Type,((Flowable)(exp.car))));
				return frame;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
	}
	public Flowable FlattenType(Environment env,Globals globals) {
		return FlattenTypeCases(env,globals);
	}
	public Flowable FlattenTypeCases(Environment env,Globals globals) {
		// Only the head of the Type stream is inspected. Each matcher gets a fresh empty frame,
		// and the first pattern that matches decides the result.
		Sexp type = env.lookupVariable(SymbolAtoms.Type).getHead();
		Flowable match=null;
		Frame cframe = PairFrame.nil;
		{
			if ((match=MatchControlArray(type,cframe,env,globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// Flattens the InnerType bound by MatchControlArrayArgs, so a control array
				// flattens the same way as its element type.
				return env.lookupVariable(SymbolAtoms.GetFlattenType).apply(env.lookupVariable(SymbolAtoms.InnerType).crossCons(Compound.nil),null,globals);
			}
			else if ((match=MatchArrayType(type,cframe,env,globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// Only the first argument of an array term is flattened; the Rest segment bound
				// alongside it is not used here.
				return env.lookupVariable(SymbolAtoms.GetFlattenType).apply(env.lookupVariable(SymbolAtoms.ArrayType).crossCons(Compound.nil),null,globals);
			}
			else if ((match=MatchFixString(type,cframe,env,globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// A fixed-length string is handed to AmpersandFixString with its Size argument
				// instead of being flattened recursively.
				return env.lookupVariable(SymbolAtoms.AmpersandFixString).apply(env.lookupVariable(SymbolAtoms.Size).crossCons(Compound.nil),null,globals);
			}
			else if ((match=MatchFunType(type,cframe,env,globals))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(SymbolAtoms.GetFlattenType).apply(env.lookupVariable(SymbolAtoms.TypeFunc).crossCons(Compound.nil),null,globals);
			}
			else  {
				match=PairFrame.nil;
				env = env.adjoin((Frame)match.getHead());
				// No pattern matched, so the Type stream is returned unchanged, which ends the
				// recursion for simple types.
				return env.lookupVariable(SymbolAtoms.Type);
			}
		}
	}
	public Flowable MatchFunType(Sexp exp,Frame cframe,Environment env,Globals globals) {
		// A non-null result of the functor check is treated as a Compound, and only its tail (the
		// arguments) is matched.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.AmpersandFunType))!=null) {
			return MatchFunTypeArgs(((Compound)exp).cdr,cframe,env,globals);
		}
		else  {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFunTypeArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
		// Needs at least one argument. The first becomes TypeFunc and the remainder is bound as a
		// Rest segment, so with arguments (f a b), TypeFunc is f and Rest is (a b).
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeFunc,((Flowable)(exp.car))));
			exp = exp.cdr;
		}
		else  {
			return KStream.theEmptyStream;
		}
		return BindFunTypeRest(exp,exp,cframe,env,globals);
	}
	public Flowable BindFunTypeRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		// Returns the extended frame, which callers test against the empty stream to tell success
		// from failure.
		return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest,((Flowable)(new SegmentAtom(exp,Compound.nil)))));
	}
	public Flowable MatchFixString(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.AmpersandString))!=null) {
			return MatchFixStringArgs(((Compound)exp).cdr,cframe,env,globals);
		}
		else  {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchFixStringArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
		// Accepts exactly one argument, bound as Size; an empty or longer list fails.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Size,((Flowable)(exp.car))));
			return cframe;
		}
		else  {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchArrayType(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.AmpersandArray))!=null) {
			return MatchArrayTypeArgs(((Compound)exp).cdr,cframe,env,globals);
		}
		else  {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchArrayTypeArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
		// Same shape as the function type match: ArrayType takes the first argument, and Rest
		// takes everything after it.
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArrayType,((Flowable)(exp.car))));
			exp = exp.cdr;
		}
		else  {
			return KStream.theEmptyStream;
		}
		return BindArrayTypeRest(exp,exp,cframe,env,globals);
	}
	public Flowable BindArrayTypeRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest,((Flowable)(new SegmentAtom(exp,Compound.nil)))));
	}
	public Flowable MatchControlArray(Sexp exp,Frame cframe,Environment env,Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.AmpersandType))!=null) {
			return MatchControlArrayArgs(((Compound)exp).cdr,cframe,env,globals);
		}
		else  {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchControlArrayArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
		// Requires exactly two arguments with the first equal to ControlArrayMarker under equalp;
		// the second becomes InnerType.
		if (exp.Length()==2) {
			if (!(exp.car.equalp(KnownNameAtoms.ControlArrayMarker))) {
				return KStream.theEmptyStream;
			}
			else  {
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.InnerType,((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
		}
		else  {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchEventHandlerArgs(Compound exp,Environment env,Globals globals) {
		Frame frame = PairFrame.nil;
		{
			// Needs exactly four arguments, bound in order as Component, SearchFun, ObjType and
			// EventName.
			if (exp.Length()==4) {
				frame = frame.addBinding(new Binding(SymbolAtoms.Component,((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.SearchFun,((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.ObjType,((Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.EventName,((Flowable)(exp.car))));
				exp = exp.cdr;
				return frame;
			}
			else  {
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Result is defined as nil up front, so the body's setVariable calls and its final lookup find
	/// an existing binding.
	/// </summary>
	public Flowable FindEventHandler(Environment env,Globals globals) {
		((Sexp)env.defineVariable(SymbolAtoms.Result,Compound.nil)).forceAllSolutions();
		return FindEventHandlerBody(env,globals);
	}
	public Flowable FindEventHandlerBody(Environment env,Globals globals) {
		// Resolves to TRUE or FALSE. It is then flatmapped through call label 1
		// (CheckMdiFormAncestor), which also checks the ancestry of ObjType when the component
		// name alone gives FALSE.
		Flowable isMdiForm = IsMdiFormComponent(env,globals);
		(isMdiForm.flatmap(new GenericInternalFunction((DelayedCallInterface)this,1,new object[]{env,globals})).getHead() == Globals.FALSE?Compound.nil: env.setVariable(SymbolAtoms.Result,env.lookupVariable(SymbolAtoms.Eval).apply(env.lookupVariable(SymbolAtoms.SearchFun).apply((KnownNameAtoms.VbMdiFormName).crossCons((env.lookupVariable(SymbolAtoms.EventName)).crossCons(Compound.nil)),null,globals).crossCons((env.optimize()).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		(env.lookupVariable(SymbolAtoms.NullQuery).apply(env.lookupVariable(SymbolAtoms.Result).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE?Compound.nil: env.setVariable(SymbolAtoms.Result,env.lookupVariable(SymbolAtoms.Eval).apply(env.lookupVariable(SymbolAtoms.SearchFun).apply((env.lookupVariable(SymbolAtoms.ObjType)).crossCons((env.lookupVariable(SymbolAtoms.EventName)).crossCons(Compound.nil)),null,globals).crossCons((env.optimize()).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		return env.lookupVariable(SymbolAtoms.Result);
	}
	public Flowable IsMdiFormComponent(Environment env,Globals globals) {
		// TRUE only when the head of the Component binding equalp MdiFormName; no bindings are
		// produced.
		Sexp component = env.lookupVariable(SymbolAtoms.Component).getHead();
		Flowable match=null;
		{
			if ((match=MatchMdiFormName(component,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
				return Globals.TRUE;
			}
			else  {
				return Globals.FALSE;
			}
		}
	}
	public Flowable MatchMdiFormName(Sexp expr,Frame cframe,Environment env,Globals globals) {
		if (!(expr.equalp(KnownNameAtoms.MdiFormName))) {
			return KStream.theEmptyStream;
		}
		else  {
			return cframe;
		}
	}
	public Flowable CheckMdiFormAncestor(Sexp arg,Environment env,Globals globals) {
		// A symbolic argument means the condition could not be reduced to a constant, so
		// evaluation stops with an exception rather than guessing.
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			// On FALSE, it compares all ancestor sources of ObjType with AmpersandType applied to
			// (MdiFormName), and continues through call label 0. That one-element compound is
			// built once and cached in ReservedCompound18 for reuse.
			return env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.Getancestorallsources).apply(env.lookupVariable(SymbolAtoms.ObjType).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandType).apply((KnownNameAtoms.ReservedCompound18==null)?(KnownNameAtoms.ReservedCompound18=(new Compound(KnownNameAtoms.MdiFormName,Compound.nil))):KnownNameAtoms.ReservedCompound18,null,globals).crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,new object[]{env,globals}));
		}
		else  {
			return arg;
		}
	}
	/// <summary>
	/// Final continuation of the condition: it rejects symbolic values and passes constants through
	/// unchanged.
	/// </summary>
	public Flowable CheckAncestorResult(Sexp arg,Environment env,Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else  {
			return arg;
		}
	}
	/// <summary>
	/// Continuation entry point for GenericInternalFunction. state holds the env and globals
	/// captured when the continuation was built, label 1 comes from FindEventHandlerBody, label 0
	/// comes from CheckMdiFormAncestor, and any other label returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label) {
			case 1:
result = CheckMdiFormAncestor(arg,(Environment)state[0],(Globals)state[1]);
			break;
			case 0:
result = CheckAncestorResult(arg,(Environment)state[0],(Globals)state[1]);
			break;
		}
		return result;
	}
}
}
