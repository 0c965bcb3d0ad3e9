/*
 * Pattern constructors and numbered closures for an evaluator. InterleaveForm and
 * EmptyListConstructor each register themselves under VbPredefinedStatement and install GetStr,
 * Lprint and ToRes methods when the environment is first initialized. Each one turns an argument
 * list into a frame of bindings or into theEmptyStream. The closure classes choose their body by
 * closureid. Each body runs in the closure's environment extended with the matched frame and calls
 * functions looked up by symbol, building their argument lists with crossCons and crossAppend.
 * When arguments fail to match, the shared tail of apply turns exp into the result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
[Serializable]
public class InterleaveForm : TypeConstructor {
	public static Flowable DefineInterleave(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor, (Flowable) new InterleaveForm(env, globals));
	}
	public override void execbody(Environment env, Globals globals) {
		// Methods are defined only once per environment, with ids 0, 1 and 2 giving GetStr, Lprint
		// and ToRes their matching ClauseClosure bodies.
		if (!env.IsInitialized()) {			env.defineMethod(VbSymbols.GetStr, (Flowable) new ClauseClosure(0, env, globals));
			env.defineMethod(VbSymbols.Lprint, (Flowable) new ClauseClosure(1, env, globals));
			env.defineMethod(VbSymbols.ToRes, (Flowable) new ClauseClosure(2, env, globals));
	    }
	}
	/// <summary>
	/// The first element binds to HandleName and the remainder goes to InterleaveBranches; an empty
	/// list cannot match and yields theEmptyStream.
	/// </summary>
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if(exp!=Compound.nil) {
			cframe = cframe.addBinding(new Binding(VbSymbols.HandleName,(Flowable)exp.car));
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return InterleaveBranches(exp,cframe,env,globals);
	}
	/// <summary>
	/// Reads the remaining arguments as an optional Recnumber followed by Varname. For (a b), the
	/// first branch binds Recnumber=a, then BindPair on (TRUE b) binds RecnumberIsSet=TRUE and
	/// Varname=b, while the second branch tries (FALSE a b) of length 3 and fails. For (a), the
	/// first branch gets (TRUE) of length 1 and fails, while the second binds RecnumberIsSet=FALSE
	/// and Varname=a.
	/// </summary>
	public Flowable InterleaveBranches(Compound exp,Frame cframe,Environment env,Globals globals) {
		Flowable retV;
		bool throwissue = Compound.nil!=exp;
		// With nothing left, BindPair receives the one-element list (FALSE), which does not pass
		// its length check.
		if(!throwissue) {				return BindPair(new Compound(Globals.FALSE,exp),cframe,env,globals);
		} else {
			retV = BindSingle(exp.car,cframe,env,globals);
			throwissue = retV==KStream.theEmptyStream;
			// Both alternatives are interleaved so whichever has the valid shape supplies a frame;
			// the second starts from cframe, so it carries no Recnumber binding.
			if(!throwissue) {				return BindPair(new Compound(Globals.TRUE,exp.cdr),(Frame)retV,env,globals).interleave((Forzable)BindPair(new Compound(Globals.FALSE,exp),cframe,env,globals));
			} else {				return BindPair(new Compound(Globals.FALSE,exp),cframe,env,globals);
			}
		}
	}
	public Flowable BindSingle(Sexp exp,Frame cframe,Environment env,Globals globals) {
		cframe = cframe.addBinding(new Binding(VbSymbols.Recnumber,(Flowable)exp));
		return cframe;
	}
	/// <summary>
	/// Binds only a two-element list, the first element to RecnumberIsSet and the second to
	/// Varname; any other length gives theEmptyStream.
	/// </summary>
	public Flowable BindPair(Compound exp,Frame cframe,Environment env,Globals globals) {
		if(exp.Length()==2) {
			cframe = cframe.addBinding(new Binding(VbSymbols.RecnumberIsSet,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(VbSymbols.Varname,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Construction also registers the instance under VbPredefinedStatement in the given
	/// environment, with AmpGet as the functor.
	/// </summary>
	public InterleaveForm(Environment e,Globals g): base(VbSymbols.AmpGet) {
		env = e;
		globals = g;
		type = VbSymbols.VbPredefinedStatement;
	    e.defineVariable(VbSymbols.VbPredefinedStatement,this);
	}
}
[Serializable]
public class MachineClosure: ClosureAtom {
	public Flowable ResolveValue(Environment env,Globals globals) {
		Flowable retV;
		// The head is compared by reference, so any object other than Globals.FALSE takes the
		// first branch.
		bool throwissue = (object)env.lookupVariable(VbSymbols.ApplyCodeImprovements).getHead()==(object)Globals.FALSE;
		if(!throwissue) {				Flowable eqt26foriter = env.lookupVariable(VbSymbols.ColonCall);
			Flowable eqt26forsegiter = env.lookupVariable(VbSymbols.ColonId);
			Compound whileeqt27;
			// The argument list is built once and kept in the shared static CompoundSlot25, so
			// later calls reuse the same Compound.
			if(VbKeywordAtoms.CompoundSlot25 != null) whileeqt27 = VbKeywordAtoms.CompoundSlot25;
			else {
				whileeqt27 = new Compound((Sexp) VbKeywordAtoms.SystemEnvironmentExit,Compound.nil);
				VbKeywordAtoms.CompoundSlot25 = whileeqt27;
			}
			// The result is ColonCall applied to the list of ColonId(SystemEnvironmentExit) and
			// IntegerZero.
			retV = eqt26foriter.apply(eqt26forsegiter.apply(whileeqt27,null,globals).crossCons(((Sexp) VbKeywordAtoms.IntegerZero).crossCons(Compound.nil)),null,globals);
		} else retV = env.lookupVariable(VbSymbols.ColonVbEnd).apply(Compound.nil,null,globals);
		return retV;
	}
	public Flowable ResolveList(Environment env,Globals globals) {
		Flowable iter_eqt218 = env.lookupVariable(VbSymbols.ForceLine);
		Compound whileeqt219;
		// Lazily cached in the shared static CompoundSlot26 like the list in ResolveValue.
		if(VbKeywordAtoms.CompoundSlot26 != null) whileeqt219 = VbKeywordAtoms.CompoundSlot26;
		else {
			whileeqt219 = new Compound((Sexp) VbKeywordAtoms.EndKeyword,Compound.nil);
			VbKeywordAtoms.CompoundSlot26 = whileeqt219;
		}
		return iter_eqt218.apply(whileeqt219,null,globals);
	}
	public Flowable EmptyResult(Environment env,Globals globals) {
		return VbKeywordAtoms.EmptyString;
	}
	public int closureid = 0;
	public MachineClosure(int cid, Environment env, Globals globals): base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Ids 0, 1 and 2 run EmptyResult, ResolveList and ResolveValue, each only for an empty
	/// argument list, in env extended with an empty frame. Any argument makes bindings
	/// theEmptyStream. An id outside 0 to 2 leaves bindings non-empty-stream and returns null.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable newenv = null;
		Flowable bindings = null;
		bool throwissue;
		switch(closureid){
		case 2:
			throwissue = args!=Compound.nil;
			if(!throwissue) {				bindings = PairFrame.nil;
				newenv = ResolveValue(env.adjoin((Frame)bindings.getHead()),globals);
			} else {				bindings = KStream.theEmptyStream;
			}
			break;
		case 1:
			throwissue = args!=Compound.nil;
			if(!throwissue) {				bindings = PairFrame.nil;
				newenv = ResolveList(env.adjoin((Frame)bindings.getHead()),globals);
			} else {				bindings = KStream.theEmptyStream;
			}
			break;
		case 0:
			throwissue = args!=Compound.nil;
			if(!throwissue) {				bindings = PairFrame.nil;
				newenv = EmptyResult(env.adjoin((Frame)bindings.getHead()),globals);
			} else {				bindings = KStream.theEmptyStream;
			}
			break;}
		// Reached only when matching failed: Callxoperator gives theEmptyStream, any other
		// SymbolAtom is returned as is, and anything else raises OutOfTheLanguageException.
		throwissue = bindings!=KStream.theEmptyStream;
		if(!throwissue) {			throwissue = exp!=VbSymbols.Callxoperator;
			if(!throwissue) {				newenv = KStream.theEmptyStream;
			} else {				throwissue = !(exp is SymbolAtom);
				if(!throwissue) {					newenv = exp;
				} else {					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return newenv;
	}
	/// <summary>
	/// The constructor ignores its Globals argument, so passing null changes nothing; only
	/// closureid and the new environment carry over.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new MachineClosure(closureid,env,null);
	}
}
[Serializable]
public class EmptyListConstructor : TypeConstructor {
	public static Flowable DefineEmptyList(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor, (Flowable) new EmptyListConstructor(env, globals));
	}
	public override void execbody(Environment env, Globals globals) {
		// GetStr maps to EmptyResult, Lprint to ResolveList and ToRes to ResolveValue through the
		// MachineClosure ids.
		if (!env.IsInitialized()) {			env.defineMethod(VbSymbols.GetStr, (Flowable) new MachineClosure(0, env, globals));
			env.defineMethod(VbSymbols.Lprint, (Flowable) new MachineClosure(1, env, globals));
			env.defineMethod(VbSymbols.ToRes, (Flowable) new MachineClosure(2, env, globals));
	    }
	}
	/// <summary>
	/// Matches only the empty argument list, giving an empty frame; any argument rejects the match.
	/// </summary>
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame retV = PairFrame.nil;
		if(exp==Compound.nil) {
				return retV;
		} else return KStream.theEmptyStream;
	}
	public EmptyListConstructor(Environment e,Globals g): base(VbSymbols.AmpEnd) {
		env = e;
		globals = g;
		type = VbSymbols.VbPredefinedStatement;
	    e.defineVariable(VbSymbols.VbPredefinedStatement,this);
	}
}
[Serializable]
public class NestedCallClosure: ClosureAtom {
	public Flowable ComputeNestedCall(Environment env,Globals globals) {
		// HandleName and Rest must already be bound in the closure's environment. GetParams
		// receives HandleName followed by the elements of Rest spliced in. Its result becomes the
		// single argument of SegmentFlatten, and that result's elements are spliced in as
		// ColonVbClose's arguments.
		return env.lookupVariable(VbSymbols.ColonVbClose).apply(env.lookupVariable(VbSymbols.SegmentFlatten).apply(env.lookupVariable(VbSymbols.GetParams).apply(env.lookupVariable(VbSymbols.HandleName).crossCons(env.lookupVariable(VbSymbols.Rest).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals);
	}
	public int closureid = 0;
	public NestedCallClosure(int cid, Environment env, Globals globals): base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Only id 0 exists and it accepts no arguments; otherwise the exp-driven tail below decides
	/// the result.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable newenv = null;
		Flowable bindings = null;
		bool throwissue;
		switch(closureid){
		case 0:
			throwissue = args!=Compound.nil;
			if(!throwissue) {				bindings = PairFrame.nil;
				newenv = ComputeNestedCall(env.adjoin((Frame)bindings.getHead()),globals);
			} else {				bindings = KStream.theEmptyStream;
			}
			break;}
		throwissue = bindings!=KStream.theEmptyStream;
		if(!throwissue) {			throwissue = exp!=VbSymbols.Callxoperator;
			if(!throwissue) {				newenv = KStream.theEmptyStream;
			} else {				throwissue = !(exp is SymbolAtom);
				if(!throwissue) {					newenv = exp;
				} else {					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return newenv;
	}
	public override ClosureAtom getcopy(Environment env) {
		return new NestedCallClosure(closureid,env,null);
	}
}
[Serializable]
public class JoinClosure: ClosureAtom {
	/// <summary>
	/// Needs at least one argument: the first binds to Param and the remainder, possibly empty, is
	/// bound to Rest as a SegmentAtom. For (x y z), Param=x and Rest wraps (y z).
	/// </summary>
	public Flowable BindSegment(Compound exp,Environment env,Globals globals) {
		Frame cframe = PairFrame.nil;
		if(exp!=Compound.nil) {
			cframe = cframe.addBinding(new Binding(VbSymbols.Param,(Flowable)exp.car));
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return BindSegmentAtom(exp,exp,cframe,env,globals);
	}
	public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		return cframe = cframe.addBinding(new Binding(VbSymbols.Rest,(Flowable)new SegmentAtom(exp,Compound.nil)));
	}
	public Flowable ComputeJoin(Environment env,Globals globals) {
		// ConsSegment receives two arguments: ForceType applied to AmpLong() and Param, and
		// GetParams applied to the spliced elements of Rest.
		return env.lookupVariable(VbSymbols.ConsSegment).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(VbSymbols.Param).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(VbSymbols.GetParams).apply(env.lookupVariable(VbSymbols.Rest).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
	}
	public Flowable BindSingleArg(Compound exp,Environment env,Globals globals) {
		Frame cframe = PairFrame.nil;
		// Matches exactly one argument.
		if(exp!=Compound.nil && exp.cdr==Compound.nil) {
			cframe = cframe.addBinding(new Binding(VbSymbols.Param,(Flowable)exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ComputeJoinAlt(Environment env,Globals globals) {
		// Like ComputeJoin, but ConsSegment gets only the ForceType result because there is no
		// Rest.
		return env.lookupVariable(VbSymbols.ConsSegment).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(VbSymbols.Param).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
	}
	public Flowable InvokeThunk(Environment env,Globals globals) {
		return env.lookupVariable(VbSymbols.Segment).apply(Compound.nil,null,globals);
	}
	public Flowable ReturnSentinel(Environment env,Globals globals) {
		return VbKeywordAtoms.EmptyString;
	}
	public override Flowable call(int label,object[] state,Sexp arg) {
		Flowable retV = null;
		switch(label){
		case 0:
			// Label 0 is the flatmap callback from apply id 3. Each frame of the binding stream
			// extends env, that environment is stored in the static
			// InternalFunction.addjoinresult, and ComputeJoin runs there with the Globals from
			// state[0].
			InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
			retV = ComputeJoin(InternalFunction.addjoinresult,(Globals) state[0]);
			break;}
		return retV;
	}
	public int closureid = 0;
	public JoinClosure(int cid, Environment env, Globals globals): base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Id 3 accepts one or more arguments, id 2 exactly one, and ids 1 and 0 none. A single
	/// argument therefore fits both 3 and 2, and under id 3 GetParams is then called with no
	/// arguments.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals) {
		Flowable newenv = null;
		Flowable bindings = null;
		bool throwissue;
		switch(closureid){
		case 3:
			bindings = BindSegment(args,env,globals);
			throwissue = bindings==KStream.theEmptyStream;
			// For Callxoperator the body is mapped over the whole binding stream with flatmap
			// through call label 0, instead of running once on the head frame.
			if(!throwissue) {				throwissue = exp==VbSymbols.Callxoperator;
				if(!throwissue) {					newenv = ComputeJoin(env.adjoin(((Frame)bindings.getHead())),globals);
				} else {					newenv = bindings.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
				}
			}
			break;
		case 2:
			bindings = BindSingleArg(args,env,globals);
			throwissue = bindings==KStream.theEmptyStream;
			if(!throwissue) {					newenv = ComputeJoinAlt(env.adjoin(((Frame)bindings.getHead())),globals);
			}
			break;
		case 1:
			throwissue = args!=Compound.nil;
			if(!throwissue) {				bindings = PairFrame.nil;
				newenv = InvokeThunk(env.adjoin((Frame)bindings.getHead()),globals);
			} else {				bindings = KStream.theEmptyStream;
			}
			break;
		case 0:
			throwissue = args!=Compound.nil;
			if(!throwissue) {				bindings = PairFrame.nil;
				newenv = ReturnSentinel(env.adjoin((Frame)bindings.getHead()),globals);
			} else {				bindings = KStream.theEmptyStream;
			}
			break;}
		throwissue = bindings!=KStream.theEmptyStream;
		if(!throwissue) {			throwissue = exp!=VbSymbols.Callxoperator;
			if(!throwissue) {				newenv = KStream.theEmptyStream;
			} else {				throwissue = !(exp is SymbolAtom);
				if(!throwissue) {					newenv = exp;
				} else {					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return newenv;
	}
	public override ClosureAtom getcopy(Environment env) {
		return new JoinClosure(closureid,env,null);
	}
}
}
