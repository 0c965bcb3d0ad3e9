/*
 * Defines pattern-matching forms and closures for a rule-driven engine, where each form's
 * constructor registers the form in its environment under a type symbol. Matching returns a stream
 * of frames: the empty stream means failure, and a single extended frame stands for one success.
 * Multi-step matches are chained with flatmap and GenericInternalFunction callbacks, which come
 * back into call() under an integer label together with a packed state array. The TypeConstructors
 * install their GetStr and SkeletonEval methods only on an environment that is not yet
 * initialized.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
	// TypeConstructors
	[Serializable] public class DefineForm : TypeConstructor { public DefineForm (Environment e,Globals g):base (MigrationSymbols.AmpVbAlias) {env = e; globals = g; type = MigrationSymbols.VbDeclaration; e.defineVariable(MigrationSymbols.VbDeclaration, this);}
	/// <summary>
	/// Binds functor in env to a fresh DefineForm and returns what defineVariable returns; the new
	/// form's constructor also registers itself under VbDeclaration in that same environment.
	/// </summary>
	public static Flowable CreateDefinition(SymbolAtom functor,Environment env,Globals globals) { return env.defineVariable(functor, new DefineForm(env, globals)); }
	/// <summary>
	/// The IsInitialized check keeps repeated execution from redefining GetStr and SkeletonEval;
	/// the two QueryClosure instances differ only by their ids, 0 and 1.
	/// </summary>
	public override void execbody(Environment env,Globals globals) { if (!env.IsInitialized()) { env.defineMethod(MigrationSymbols.GetStr, new QueryClosure(0, env, globals)); env.defineMethod(MigrationSymbols.SkeletonEval, new QueryClosure(1, env, globals)); } }
	/// <summary>
	/// An empty argument list fails with the empty stream. Otherwise MatchBody matches the first
	/// argument, and for each resulting frame, label 0 in call binds the remaining arguments. Only
	/// a frame that survives both steps carries TypeName and Type.
	/// </summary>
	public override Flowable match(Compound exp,Environment env,Globals globals) { Frame cframe = PairFrame.nil; if(exp != Compound.nil) {Flowable matched = MatchBody(exp.car, cframe, env, globals); return matched.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })); } else return KStream.theEmptyStream; }
	/// <summary>
	/// Succeeds only when exactly one argument remains: nil, or a list of two or more, gives the
	/// empty stream. The extended frame itself is returned as the one-result stream.
	/// </summary>
	public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals) { if((exp == Compound.nil || exp.cdr != Compound.nil)) return KStream.theEmptyStream; else { cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car)); return cframe; } }
	/// <summary>
	/// A null result from WfeHelper.wfeFunctorCheckExpression fails the match; otherwise the
	/// elements after the functor go to BindSingleValue.
	/// </summary>
	public Flowable MatchBody(Sexp exp,Frame cframe,Environment env,Globals globals) { Sexp sel = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpType); if (sel != null){return BindSingleValue(((Compound)sel).cdr, cframe, env, globals);} return KStream.theEmptyStream; }
/// <summary>
/// Uses the same one-element rule as BindSingleArgument but binds TypeName: a tail of (X) gives
/// TypeName=X, while () or (X Z) fail.
/// </summary>
public Flowable BindSingleValue(Compound exp,Frame cframe,Environment env,Globals globals) { if((exp == Compound.nil || exp.cdr != Compound.nil)) return KStream.theEmptyStream; else { cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeName, exp.car)); return cframe; } }
	/// <summary>
	/// Continuation dispatcher for the flatmap in match: state holds the remaining arguments,
	/// environment and globals packed there, and arg is a frame produced by MatchBody.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg){Flowable result = null; switch (label){case 0: result = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;}return result;}
	}
// Type Closures::
	[Serializable] public class IndexedClosure:ClosureAtom { public int closureid = 0; public IndexedClosure (int cid,Environment env,Globals globals):base (env) {closureid=cid; }
	/// <summary>
	/// Both closure ids accept only an empty argument list: id 1 yields Compound.nil and id 0
	/// yields VbUpgradeAtoms.EmptyString, each in env extended with an empty frame. With arguments
	/// the call fails: for Callxoperator the result is the empty stream, any other symbol is
	/// returned unchanged, and a non-symbol throws OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp,Globals globals) { Flowable ret = null; Flowable frame = null; switch (closureid) { case 1:{ if (args == Compound.nil) { frame = PairFrame.nil; ret = EvaluateToNil(env.adjoin((Frame)frame.getHead()), globals); } else frame = KStream.theEmptyStream;} break; case 0:{ if (args == Compound.nil) { frame = PairFrame.nil; ret = EvaluateToConstant(env.adjoin((Frame)frame.getHead()), globals); } else frame = KStream.theEmptyStream;} break; } if(frame == KStream.theEmptyStream) { if(exp == MigrationSymbols.Callxoperator) ret = KStream.theEmptyStream; else if(exp is SymbolAtom) ret = exp; else throw new OutOfTheLanguageException(exp); } return ret; }
	/// <summary>
	/// A copy keeps the closure id but takes the new environment; globals is passed as null because
	/// the constructor does not store it.
	/// </summary>
	public override ClosureAtom getcopy (Environment env){ return new IndexedClosure(closureid, env, null); }
	/// <summary>
	/// Neither evaluator reads its environment or globals; each returns a fixed value.
	/// </summary>
	public Flowable EvaluateToNil(Environment env,Globals globals){	return Compound.nil;}public Flowable EvaluateToConstant(Environment env,Globals globals){	return VbUpgradeAtoms.EmptyString;}}
	/// <summary>
	/// Registers itself under VbDeclaration just as DefineForm does, but its matching does not
	/// inspect the arguments.
	/// </summary>
	[Serializable] public class SegmentBinderForm:TypeConstructor { public SegmentBinderForm (Environment e,Globals g):base (MigrationSymbols.AmpVbAlias) {env = e; globals = g; type = MigrationSymbols.VbDeclaration; e.defineVariable(MigrationSymbols.VbDeclaration, this);}
	/// <summary>
	/// Defines functor as a fresh SegmentBinderForm, mirroring DefineForm.CreateDefinition.
	/// </summary>
	public static Flowable CreateSegment(SymbolAtom functor,Environment env,Globals globals) { return env.defineVariable(functor, new SegmentBinderForm(env, globals)); }
	/// <summary>
	/// On first initialization it installs IndexedClosure methods, so GetStr gives the empty string
	/// and SkeletonEval gives nil. Matching always yields one frame that binds AnythingElse to a
	/// SegmentAtom over the whole argument list, even an empty one.
	/// </summary>
	public override void execbody(Environment env,Globals globals) { if (!env.IsInitialized()) { env.defineMethod(MigrationSymbols.GetStr, new IndexedClosure(0, env, globals)); env.defineMethod(MigrationSymbols.SkeletonEval, new IndexedClosure(1, env, globals)); } }public override Flowable match(Compound exp,Environment env,Globals globals) { Frame cframe = PairFrame.nil; return BindSegment(exp, exp, cframe, env, globals); }public Flowable BindSegment(Compound exp, Compound iseg,Frame cframe,Environment env,Globals globals) { cframe = cframe.addBinding(new Binding(MigrationSymbols.AnythingElse, new SegmentAtom(exp, Compound.nil))); return cframe; }}
	/// <summary>
	/// The constructor sets the inherited TypeConstructor fields and registers under
	/// VbStringFromDeclare. smatch first collects frames in which a bare AmpString form has Type
	/// bound, then label 2 filters each frame with the IsFromDeclare test.
	/// </summary>
	[Serializable] public class MatchForm:Property { public MatchForm (Environment e,Globals g) {((TypeConstructor)this).env = e; ((TypeConstructor)this).globals = g; ((TypeConstructor)this).type = MigrationSymbols.VbStringFromDeclare; ((TypeConstructor)this).env.defineVariable(MigrationSymbols.VbStringFromDeclare, this);}public override Flowable smatch(Sexp exp,Environment env,Globals globals) { Frame cframe = PairFrame.nil; Flowable matched = MatchSubject(exp, cframe, env, globals); return matched.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals })); }
	/// <summary>
	/// Label 2 evaluates the test in the environment extended with the frame. An empty result drops
	/// the frame; a single result keeps it unless it is Globals.FALSE; a multi-result stream goes
	/// through label 1, which emits the frame once for each non-false result. Label 0 adds the Type
	/// binding for MatchAndDispatch.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg){Flowable result = null; Flowable subject; switch (label){case 2:{ subject = EvaluateSubject(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]); if (subject == KStream.theEmptyStream) result = KStream.theEmptyStream; else if (subject.isSingletonStream()) { if (subject != Globals.FALSE) return arg; result = KStream.theEmptyStream; } else return subject.flatmap(new GenericInternalFunction(this, 1, new object[] { arg })); }break; case 1:{ if(arg == Globals.FALSE)return KStream.theEmptyStream; else result = (Flowable)state[0]; }break; case 0:{ result = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); }break;}return result;}
	/// <summary>
	/// Binds Type to the entire matched expression rather than a part of it, so EvaluateSubject
	/// sees the whole form.
	/// </summary>
	public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals) { cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp)); return cframe;  }
/// <summary>
/// Requires the functor check to return a compound, and then that nothing follows the functor.
/// </summary>
public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { Sexp sel = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpString); if (sel != null) return CheckTail(((Compound)sel).cdr, cframe, env, globals); return KStream.theEmptyStream; }
	/// <summary>
	/// Only an empty tail keeps the frame, so a form with any element after AmpString fails here.
	/// </summary>
	public Flowable CheckTail(Compound exp,Frame cframe,Environment env,Globals globals) { if (exp == Compound.nil) return cframe; return KStream.theEmptyStream; }
	/// <summary>
	/// For each frame from MatchFunctor, label 0 in call binds Type to the original expression.
	/// </summary>
	public Flowable MatchAndDispatch(Sexp exp,Frame cframe,Environment env,Globals globals) {Flowable arg1 = null; arg1 = MatchFunctor(exp, cframe, env, globals); return arg1.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));}
/// <summary>
/// Thin entry point that smatch uses to run MatchAndDispatch.
/// </summary>
public Flowable MatchSubject(Sexp exp,Frame cframe,Environment env,Globals globals) { return MatchAndDispatch(exp, cframe, env, globals); }
	/// <summary>
	/// Reads the Type binding made by BindExpression, so it must run in an environment adjoined
	/// with that frame, as label 2 does.
	/// </summary>
	public Flowable EvaluateSubject(Environment env,Globals globals) {return MUtils.the_sexecuting(MigrationSymbols.IsFromDeclare, env.lookupVariable(MigrationSymbols.Type));}
	}
	/// <summary>
	/// Succeeds when AMHelper.isType accepts the expression as a VbAccessModifier, returning an
	/// empty frame with no bindings; otherwise it returns the empty stream.
	/// </summary>
	[Serializable] public class TypeMatchProperty:Property { public TypeMatchProperty (Environment e,Globals g) {((TypeConstructor)this).env = e; ((TypeConstructor)this).globals = g; ((TypeConstructor)this).type = MigrationSymbols.VbModifier; ((TypeConstructor)this).env.defineVariable(MigrationSymbols.VbModifier, this);}public override Flowable smatch(Sexp exp,Environment env,Globals globals) { Flowable result = null; Frame cframe = PairFrame.nil; if (!AMHelper.isType(MigrationSymbols.VbAccessModifier, exp, env, globals)) return KStream.theEmptyStream; result = cframe; return result; }
	}
}
