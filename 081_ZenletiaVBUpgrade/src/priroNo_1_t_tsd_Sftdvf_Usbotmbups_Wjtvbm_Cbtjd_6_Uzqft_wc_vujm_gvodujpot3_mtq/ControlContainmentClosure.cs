/*
 * Decides facts about VB controls while converting code, and keeps a list of which container holds
 * each control. The closureid field picks one of four entry behaviours in apply. Each one matches
 * the call's arguments into a Frame, adjoins that frame to the closure's environment and runs an
 * Evaluate method. Matching and multi-step tests return lazy Flowable streams. Later steps are
 * deferred as numbered continuations (GenericInternalFunction or GenericPromise) that call() sends
 * back to the matching method. Evaluation steps share state through variables they define and set
 * in the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
    #region Closures
		/// <summary>
		/// Closure atom whose behaviour depends on closureid. Multi-solution matching hands its
		/// continuation back to call() with a label number and a state array that holds the
		/// captured arguments.
		/// </summary>
		[Serializable]
		public class ControlContainmentClosure : ClosureAtom
		{
			/// <summary>
			/// Selects the branch in apply: 3 checks a control line, 2 yields FALSE, 1 records a
			/// parent/control pair, 0 looks up a control's container.
			/// </summary>
			public int closureid = 0;
			/// <summary>
			/// The environment goes to the ClosureAtom base, and apply and call label 15 later read
			/// it as env. The globals argument is not kept, so getcopy passes null for it.
			/// </summary>
			public ControlContainmentClosure(int cid, Environment env,Globals globals): base(env)
			{
				closureid = cid;
			}

			/// <summary>
			/// The call must have exactly one argument. A nil list or a longer list gives the empty
			/// stream, which apply treats as "no match". Matching starts from an empty frame.
			/// </summary>
			public Flowable MatchControlLineArgs(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if(exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				// Only the single argument (exp.car) is matched. The argument list itself is not
				// matched.
				return MatchControlLineExpression(exp.car, cframe, env, globals);
			}
			public Flowable MatchControlLineExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable newInternalId52 = null;
				// Each frame from the id/dot match is extended by continuation label 14 (BindObj).
				// As a result, every surviving frame also binds Obj to the whole original
				// argument.
				newInternalId52 = MatchIdOrDot(exp, cframe, env, globals);
				return (newInternalId52).flatmap(new GenericInternalFunction(this, 14, new object[] { exp, env, globals }));
			}
			public Flowable BindObj(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The extended frame is returned as a one-solution stream. That frame holds Obj
				// plus either IdName or Parent and Ctrl.
				cframe = cframe.addBinding(new Binding(SymbolNames.Obj, exp));
				return cframe;
			}
			public Flowable MatchIdOrDot(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The id form is tried at once. The dot form is deferred through label 13 and
				// interleaved, so frames from both alternatives reach the caller.
				Frame cframe0 = cframe;
				Flowable lastexp = null;
				lastexp = MatchIdExpression(exp, cframe, env, globals);
				return (lastexp).interleave(new GenericPromise(this, 13, new object[] { exp, cframe0, env, globals }));
			}
			public Flowable MatchDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchDotExpression(exp, cframe, env, globals);
			}
			public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// wfeFunctorCheckExpression yields the expression when its functor is DotMarker
				// and null otherwise. On a match, the cast reads the argument list from cdr.
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.DotMarker))) != null)
				{
					return BindParentAndCtrl(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindParentAndCtrl(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Needs exactly two arguments. For (DotMarker p c), Parent binds to p and Ctrl to
				// c. A three-argument form gives the empty stream.
				if(exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.Parent, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolNames.Ctrl, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IdMarker))) != null)
				{
					return BindIdName(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindIdName(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Needs exactly one argument after the IdMarker. An empty or longer list gives the
				// empty stream.
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.IdName, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Defines the control-line variables one at a time. Each is forced with
			/// forceAllSolutions, so later ones read finished earlier ones: ObjType feeds
			/// TypeCompleteName and ObjTypeName, and ObjTypeName feeds IsFormPredicate. FormName,
			/// ObjName and ObjNameCtrlArray start as nil, nil and the empty string;
			/// CheckParentExists may overwrite them. IsFormPredicate is a chain of continuations
			/// 12, 11, 8, 7 and 10. It is true if ObjTypeName extends the VB form type or the MDI
			/// form type. It is also true if Obj is an id naming the current module and either
			/// user-control test passes.
			/// </summary>
			public Flowable EvaluateControlLine(Environment env, Globals globals)
			{
				((Sexp)(env.defineVariable(SymbolNames.FormName, (Compound.nil)))).forceAllSolutions();
				((Sexp)(env.defineVariable(SymbolNames.ObjName, (Compound.nil)))).forceAllSolutions();
				((Sexp)(env.defineVariable(SymbolNames.ObjNameCtrlArray, (VbUpgradeAtoms.EmptyStringAtom)))).forceAllSolutions();
				((Sexp)(env.defineVariable(SymbolNames.ObjType, MUtils.the_sexecuting(SymbolNames.GetType, (env.lookupVariable(SymbolNames.SymbolTable))).apply((env.lookupVariable(SymbolNames.Obj)).crossCons(Compound.nil),null,globals)))).forceAllSolutions();
				((Sexp)(env.defineVariable(SymbolNames.TypeCompleteName, MUtils.the_sexecuting(SymbolNames.GetCompleteName, (env.lookupVariable(SymbolNames.SymbolTable))).apply((env.lookupVariable(SymbolNames.GetFlattenType)).apply((env.lookupVariable(SymbolNames.ObjType)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals)))).forceAllSolutions();
				((Sexp)(env.defineVariable(SymbolNames.ObjTypeName, GetObjTypeName(env, globals)))).forceAllSolutions();
				((Sexp)(env.defineVariable(SymbolNames.IsFormPredicate, (MUtils.the_sexecuting(SymbolNames.TypeExtendsPredicate, (env.lookupVariable(SymbolNames.SymbolTable))).apply(((env.lookupVariable(SymbolNames.ObjTypeName)).crossCons(((VbUpgradeAtoms.VbFormAtom)).crossCons(Compound.nil))),null,globals)).flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }))))).forceAllSolutions();
				// The flag is inverted: it is FALSE exactly when TypeCompleteName extends
				// VbControlAtom.
				Flowable newInternalId53;
				if((MUtils.the_sexecuting(SymbolNames.TypeExtendsPredicate, (env.lookupVariable(SymbolNames.SymbolTable))).apply((env.lookupVariable(SymbolNames.TypeCompleteName)).crossCons(((VbUpgradeAtoms.VbControlAtom)).crossCons(Compound.nil)),null,globals).getHead()) != Globals.FALSE)
				{
					newInternalId53 = Globals.FALSE;
				}else newInternalId53 = Globals.TRUE;
				// Only types that extend the control type go on to the parent lookup. Any other
				// type gives FALSE straight away.
				return (newInternalId53).getHead() == Globals.FALSE ? CheckParentExists(env, globals) : Globals.FALSE;
			}
			public Flowable CheckParentExists(Environment env, Globals globals)
			{
				// Forced first, so FormName and ObjName hold their resolved values before the
				// lines below read them.
				ResolveFormAndObjectNames(env, globals).forceAllSolutions();
				// When ObjName is not null, ObjNameCtrlArray becomes StringUnderscore joined in
				// front of ObjName. Otherwise it stays the empty string. This name is used for the
				// control-array parent lookup below.
				env.setVariable(SymbolNames.ObjNameCtrlArray, (((env.lookupVariable(SymbolNames.NullPredicate)).apply((env.lookupVariable(SymbolNames.ObjName)).crossCons(Compound.nil),null,globals).getHead()) == Globals.FALSE ? ((env.lookupVariable(SymbolNames.StringAppend)).apply(((VbUpgradeAtoms.StringUnderscore)).crossCons((env.lookupVariable(SymbolNames.ObjName)).crossCons(Compound.nil)),null,globals)) : (VbUpgradeAtoms.EmptyStringAtom))).forceAllSolutions();
				Flowable newInternalId54;
				// No resolved form name means no parent can be looked up. The result is FALSE.
				if(((env.lookupVariable(SymbolNames.NullPredicate)).apply((env.lookupVariable(SymbolNames.FormName)).crossCons(Compound.nil),null,globals).getHead()) != Globals.FALSE)
				{
					newInternalId54 = Globals.FALSE;
				}
				else if(((((env.lookupVariable(SymbolNames.NullPredicate)).apply(((env.lookupVariable(SymbolNames.GetParentObj)).apply(
						((((env.lookupVariable(SymbolNames.IsFormPredicate)).getHead()) == Globals.FALSE) ? ((env.lookupVariable(SymbolNames.StringAppend)).apply(env.lookupVariable(SymbolNames.FormName).crossCons(((VbUpgradeAtoms.DotAtom)).crossCons((env.lookupVariable(SymbolNames.ObjName)).crossCons(Compound.nil))),null,globals)) : (env.lookupVariable(SymbolNames.ObjName))).crossCons(Compound.nil),null,globals)).crossCons(Compound.nil),null,globals).getHead()) == Globals.FALSE)
					? Globals.FALSE
					: (env.lookupVariable(SymbolNames.NullPredicate)).apply(((env.lookupVariable(SymbolNames.GetParentObjCtrlArray)).apply(
						((((env.lookupVariable(SymbolNames.IsFormPredicate)).getHead()) == Globals.FALSE) ? ((env.lookupVariable(SymbolNames.StringAppend)).apply(env.lookupVariable(SymbolNames.FormName).crossCons(((VbUpgradeAtoms.DotAtom)).crossCons((env.lookupVariable(SymbolNames.ObjNameCtrlArray)).crossCons(Compound.nil))),null,globals)) : (env.lookupVariable(SymbolNames.ObjName))).crossCons(Compound.nil),null,globals)).crossCons(Compound.nil),null,globals)).getHead() != Globals.FALSE)
				{
					// Reached when a lookup key exists but both GetParentObj and
					// GetParentObjCtrlArray return null for it. The key is FormName, DotAtom and
					// the name (ObjName, or ObjNameCtrlArray for the array lookup) when
					// IsFormPredicate is FALSE, and plain ObjName when it is true. If GetParentObj
					// finds something, the array lookup is skipped and the result is TRUE.
					newInternalId54 = Globals.FALSE;
				}
				else newInternalId54 = Globals.TRUE;
				// TRUE means a parent object or control-array parent was found for the resolved
				// names. FALSE means none was found, or FormName was null.
				return (newInternalId54);
			}
			public Flowable ResolveFormAndObjectNames(Environment env, Globals globals)
			{
				// Obj is the argument that BindObj bound when the closure was applied.
				Sexp arg = (env.lookupVariable(SymbolNames.Obj)).getHead();
				Flowable newInternalId59 = null;
				newInternalId59 = MatchIdForNames(arg, PairFrame.nil, env, globals);
				if((newInternalId59) != KStream.theEmptyStream)
				{
					// The adjoined frame binds Name to the single id argument. setVariable calls
					// made through this environment update the FormName and ObjName that
					// CheckParentExists reads.
					env = env.adjoin((Frame)(object)newInternalId59.getHead());
					Flowable newInternalId60;
					// Also inverted: newInternalId60 is FALSE when the symbol table's module for
					// Obj equals the LocalMarker result.
					if(((env.lookupVariable(SymbolNames.EqualPredicate)).apply((MUtils.the_sexecuting(SymbolNames.GetModule, (env.lookupVariable(SymbolNames.SymbolTable))).apply((env.lookupVariable(SymbolNames.Obj)).crossCons(Compound.nil),null,globals)).crossCons(((env.lookupVariable(SymbolNames.LocalMarker)).apply(((Compound)Compound.nil),null,globals)).crossCons(Compound.nil)),null,globals)).getHead() != Globals.FALSE)
					{
						newInternalId60 = Globals.FALSE;
					}else newInternalId60 = Globals.TRUE;
					// The names are set from the id only when the module differs from the
					// LocalMarker value. Otherwise nil is returned and FormName and ObjName keep
					// their defaults.
					return (newInternalId60).getHead() == Globals.FALSE ? Compound.nil : SetNamesFromLocalId(env, globals);
				}else {		newInternalId59 = MatchDotForNames(arg, PairFrame.nil, env, globals);
				if((newInternalId59) != KStream.theEmptyStream)
				{
					// In this adjoined environment Obj means the dot's right operand. The names
					// are set only when that operand is itself a one-argument id form.
					env = env.adjoin((Frame)(object)newInternalId59.getHead());
					return ((IsIdExpression(env, globals)).getHead() == Globals.FALSE) ? Compound.nil : SetNamesFromDotExpression(env, globals);
				}
				else { newInternalId59 = PairFrame.nil;
				// Neither form matched. Nothing is set, and FormName and ObjName stay nil.
				return Compound.nil;
				}

}
			}
			/// <summary>
			/// TRUE when the current Obj is an IdMarker form with exactly one argument. The X
			/// binding made by the match is not used.
			/// </summary>
			public Flowable IsIdExpression(Environment env, Globals globals)
			{
				Sexp arg = (env.lookupVariable(SymbolNames.Obj)).getHead();
				Flowable newInternalId61 = null;
				newInternalId61 = MatchIdForCheck(arg, PairFrame.nil, env, globals);
				if((newInternalId61) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}else { newInternalId61 = PairFrame.nil;
				return Globals.FALSE;
				}
			}
			public Flowable MatchIdForCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IdMarker))) != null)
				{
					return BindX(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindX(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.X, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable SetNamesFromDotExpression(Environment env, Globals globals)
			{
				// FormName becomes CurrentModuleName when Parent equals the MeMarker result.
				// Otherwise it is the right side (GetRightSide) of Parent's formatted expression.
				env.setVariable(SymbolNames.FormName, (((env.lookupVariable(SymbolNames.EqualPredicate)).apply((env.lookupVariable(SymbolNames.Parent)).crossCons((env.lookupVariable(SymbolNames.MeMarker)).apply(((Compound)Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).getHead()) == Globals.FALSE ? (env.lookupVariable(SymbolNames.GetRightSide)).apply((MUtils.the_sexecuting(SymbolNames.GetExpr, (env.lookupVariable(SymbolNames.FormatExpression)))).apply((env.lookupVariable(SymbolNames.Parent)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals) : (env.lookupVariable(SymbolNames.CurrentModuleName)))).forceAllSolutions();
				// ObjName comes from the IdName member of the inner Obj, read through
				// MUtils.the_sexecuting.
				return env.setVariable(SymbolNames.ObjName, MUtils.the_sexecuting(SymbolNames.IdName, (env.lookupVariable(SymbolNames.Obj))));
			}
			public Flowable MatchDotForNames(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.DotMarker))) != null)
				{
					return BindParentAndObj(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindParentAndObj(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.Parent, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolNames.Obj, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable SetNamesFromLocalId(Environment env, Globals globals)
			{
				// An id that passed the module test names a member of the current module, so
				// FormName is that module's name and ObjName is the bound Name.
				env.setVariable(SymbolNames.FormName, (env.lookupVariable(SymbolNames.CurrentModuleName))).forceAllSolutions();
				return env.setVariable(SymbolNames.ObjName, (env.lookupVariable(SymbolNames.Name)));
			}
			public Flowable MatchIdForNames(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IdMarker))) != null)
				{
					return BindName(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindName(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.Name, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// First continuation after the form-type test. A symbolic (non-constant) result
			/// throws. FALSE goes on to the MDI form test. Any other value passes through unchanged
			/// as the answer.
			/// </summary>
			public Flowable CheckMdiFormType(Sexp arg, Environment env, Globals globals)
			{
				if(arg.symbolicP())
				{
					throw new UnknownErrorException("Condition not reducible to constant");
				}
				if(arg == Globals.FALSE)
				{
					// Continuation label 11 runs the user-control test only if the MDI form test
					// is FALSE too.
					return (MUtils.the_sexecuting(SymbolNames.TypeExtendsPredicate, (env.lookupVariable(SymbolNames.SymbolTable))).apply((env.lookupVariable(SymbolNames.ObjTypeName)).crossCons(((VbUpgradeAtoms.VbMdiFormTypeAtom)).crossCons(Compound.nil)),null,globals)).flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }));
				}
				return arg;
			}
			public Flowable CheckUserControlForm(Sexp arg, Environment env, Globals globals)
			{
				if(arg.symbolicP())
				{
					throw new UnknownErrorException("Condition not reducible to constant");
				}
				if(arg == Globals.FALSE)
				{
					// The user-control test applies only when Obj is an id naming the current
					// module. In that case IsUserControlPredicate(ObjTypeName) runs, and on FALSE
					// label 8 tries the ObjType form test. In any other case the value is FALSE.
					Flowable userControlCheck = (IsCurrentModuleId(env, globals).getHead()) != Globals.FALSE ? (env.lookupVariable(SymbolNames.IsUserControlPredicate)).apply((env.lookupVariable(SymbolNames.ObjTypeName)).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })) : (Globals.FALSE);
					// Every outcome passes through label 10 (FinishFormCheck), which gives the
					// final value stored in IsFormPredicate.
					return userControlCheck.flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
				}
				return arg;
			}
			public Flowable IsCurrentModuleId(Environment env, Globals globals)
			{
				// TRUE when Obj is a one-argument IdMarker form whose name equals
				// CurrentModuleName. Any other Obj gives FALSE.
				Sexp arg = (env.lookupVariable(SymbolNames.Obj)).getHead();
				Flowable newInternalId62 = null;
				newInternalId62 = MatchIdForModule(arg, PairFrame.nil, env, globals);
				if((newInternalId62) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}else { newInternalId62 = PairFrame.nil;
				return Globals.FALSE;
				}
			}
			public Flowable MatchIdForModule(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IdMarker))) != null)
				{
					return MatchModuleIdName(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchModuleIdName(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					// IdName is bound first, and then the frame is kept only if the current-module
					// equality holds.
					return FilterByCurrentModule(BindIdNameValue(exp.car, cframe, env, globals), env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Keeps the frame when the IdName/CurrentModuleName comparison is not FALSE. A single
			/// result is checked directly. A multi-solution result is filtered per value by
			/// continuation label 9. An empty comparison drops the frame.
			/// </summary>
			public Flowable FilterByCurrentModule(Flowable matchresult, Environment env, Globals globals)
			{
				Flowable result;
				if(matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				result = null;
				result = IsIdNameCurrentModule(env.adjoin((Frame)(object)matchresult), globals);
				if(result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}else {		if(result.isSingletonStream())
				{
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}else { result = KStream.theEmptyStream;

}
				}else {		result = (result).flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
				}

}
				return result;
}
			public Flowable IsIdNameCurrentModule(Environment env, Globals globals)
			{
				return (env.lookupVariable(SymbolNames.EqualPredicate)).apply((env.lookupVariable(SymbolNames.IdName)).crossCons((env.lookupVariable(SymbolNames.CurrentModuleName)).crossCons(Compound.nil)),null,globals);
			}
			public Flowable BindIdNameValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.IdName, exp));
				return cframe;
			}
			public Flowable CheckUserControlType(Sexp arg, Environment env, Globals globals)
			{
				if(arg.symbolicP())
				{
					throw new UnknownErrorException("Condition not reducible to constant");
				}
				if(arg == Globals.FALSE)
				{
					// On FALSE, tests the shape of ObjType. Label 7 then passes through whatever
					// HasUserControlType returns.
					return HasUserControlType(env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
				}
				return arg;
			}
			public Flowable HasUserControlType(Environment env, Globals globals)
			{
				// TRUE when ObjType is a TypeMarker or TypeDotMarker form and, for some matching
				// frame, IsUserControlPredicate(ObjType) is not FALSE. Label 6 applies that
				// filter.
				Sexp arg = (env.lookupVariable(SymbolNames.ObjType)).getHead();
				Flowable newInternalId63 = null;
				newInternalId63 = (MatchTypeExpression(arg, PairFrame.nil, env, globals)).flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }));
				if((newInternalId63) != KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}else { newInternalId63 = PairFrame.nil;
				return Globals.FALSE;
				}
			}
			public Flowable IsObjTypeUserControl(Environment env, Globals globals)
			{
				// Tests the whole ObjType value, not the SVar or RVar segment bound during
				// matching.
				return (env.lookupVariable(SymbolNames.IsUserControlPredicate)).apply((env.lookupVariable(SymbolNames.ObjType)).crossCons(Compound.nil),null,globals);
			}
			public Flowable MatchTypeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTypeOrTypeDot(exp, cframe, env, globals);
			}
			public Flowable MatchTypeOrTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The TypeMarker form is matched at once and the TypeDotMarker form is interleaved
				// through label 4. Both accept any number of arguments.
				Frame cframe0 = cframe;
				Flowable typeMatch = null;
				typeMatch = MatchTypeMarkerExpression(exp, cframe, env, globals);
				return (typeMatch).interleave(new GenericPromise(this, 4, new object[] { exp, cframe0, env, globals }));
			}
			public Flowable MatchTypeDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTypeDotExpression(exp, cframe, env, globals);
			}
			public Flowable MatchTypeDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.TypeDotMarker))) != null)
				{
					return MatchTypeDotSegment(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchTypeDotSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindRVar(exp, exp, cframe, env, globals);
			}
			public Flowable BindRVar(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// RVar binds to a segment over every argument of the TypeDotMarker form, ending at
				// nil. There is no length check, so any argument count matches.
				cframe = cframe.addBinding(new Binding(SymbolNames.RVar, (new SegmentAtom(exp, (Compound)Compound.nil))));
				return cframe;
			}
			public Flowable MatchTypeMarkerExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.TypeMarker))) != null)
				{
					return MatchTypeMarkerSegment(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchTypeMarkerSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSVar(exp, exp, cframe, env, globals);
			}
			public Flowable BindSVar(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// SVar binds to a segment over every argument of the TypeMarker form, with no
				// length check.
				cframe = cframe.addBinding(new Binding(SymbolNames.SVar, (new SegmentAtom(exp, (Compound)Compound.nil))));
				return cframe;
			}
			public Flowable FinishUserControlTypeCheck(Sexp arg, Environment env, Globals globals)
			{
				// End of the user-control branch. A symbolic value throws, and FALSE and any other
				// constant are returned unchanged.
				if(arg.symbolicP())
				{
					throw new UnknownErrorException("Condition not reducible to constant");
				}
				if(arg == Globals.FALSE)
				{
					return Globals.FALSE;
				}else { return arg;

}
			}
			public Flowable FinishFormCheck(Sexp arg, Environment env, Globals globals)
			{
				// End of the form-test chain. A symbolic value throws, and a constant is returned
				// as IsFormPredicate's value.
				if(arg.symbolicP())
				{
					throw new UnknownErrorException("Condition not reducible to constant");
				}
				if(arg == Globals.FALSE)
				{
					return Globals.FALSE;
				}else { return arg;

}
			}
			public Flowable GetObjTypeName(Environment env, Globals globals)
			{
				// ObjTypeName is the single argument of a one-argument TypeMarker form in ObjType.
				// Any other ObjType shape, including multi-argument type forms, gives the empty
				// string.
				Sexp arg = (env.lookupVariable(SymbolNames.ObjType)).getHead();
				Flowable newInternalId64 = null;
				newInternalId64 = MatchTypeNameExpression(arg, PairFrame.nil, env, globals);
				if((newInternalId64) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(object)newInternalId64.getHead());
					return env.lookupVariable(SymbolNames.NameType);
				}else { newInternalId64 = PairFrame.nil;
				return VbUpgradeAtoms.EmptyStringAtom;
				}
			}
			public Flowable MatchTypeNameExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.TypeMarker))) != null)
				{
					return BindNameType(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindNameType(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.NameType, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchNoArgs(Compound exp, Environment env, Globals globals)
			{
				// The method is entered with one argument list. Exactly one argument matches and
				// binds nothing. Zero or several arguments give the empty stream.
				Frame cframe = PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable EvaluateFail(Environment env, Globals globals)
			{
				// Closure id 2 always yields FALSE once its single-argument match succeeds.
				return Globals.FALSE;
			}
			public Flowable MatchParentAndControl(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				// Needs exactly two arguments: ParentName and then ControlName.
				if(exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.ParentName, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolNames.ControlName, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable EvaluateAddContainment(Environment env, Globals globals)
			{
				return AddContainmentIfMissing(env, globals);
			}
			public Flowable AddContainmentIfMissing(Environment env, Globals globals)
			{
				// Builds an EPair term of ControlName and the ContainmentRels value, then matches
				// it. The match succeeds only if ContainmentRels is a SegmentAtom holding an EPair
				// entry whose second element equals ControlName.
				Sexp arg = (env.lookupVariable(SymbolNames.EPair)).apply((env.lookupVariable(SymbolNames.ControlName)).crossCons((env.lookupVariable(SymbolNames.ContainmentRels)).crossCons(Compound.nil)),null,globals).getHead();
				Flowable newInternalId65 = null;
				newInternalId65 = MatchContainmentPair(arg, PairFrame.nil, env, globals);
				if((newInternalId65) != KStream.theEmptyStream)
				{
					// A pair for this control already exists, so nothing is added and nil is
					// returned. The first recorded parent wins over later ones.
					return Compound.nil;
				}else { newInternalId65 = PairFrame.nil;
				env = env.adjoin((Frame)(object)newInternalId65.getHead());
				// No existing entry was found. EPair(ParentName, ControlName) is appended to the
				// end of ContainmentRels, and the result is wrapped with Segment. For example,
				// rels [EPair(A,x)] plus a parent B for control y become [EPair(A,x), EPair(B,y)].
				return env.setVariable(SymbolNames.ContainmentRels, (env.lookupVariable(SymbolNames.Segment)).apply((env.lookupVariable(SymbolNames.ContainmentRels)).crossAppend((env.lookupVariable(SymbolNames.EPair)).apply((env.lookupVariable(SymbolNames.ParentName)).crossCons((env.lookupVariable(SymbolNames.ControlName)).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
				}

}
			public Flowable MatchContainmentPair(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.EPair))) != null)
				{
					return MatchContainmentPairArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchContainmentPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The first argument binds ControlName. BindContainmentEntry later compares every
				// list entry against this binding.
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.ControlName, exp.car));
					exp = exp.cdr;
				}else return KStream.theEmptyStream;
				// Exactly one more argument must follow, and it must be a SegmentAtom. Anything
				// else gives the empty stream.
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return MatchContainmentSegment(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchContainmentSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp is SegmentAtom )
				{
					return MatchContainmentList(((SegmentAtom )exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchContainmentList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchContainmentPrefix(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Segment match S0, EPair(_, ControlName), S1 over the list. S0 covers the elements
			/// skipped so far, and the scan stops at the first element that matches.
			/// </summary>
			public Flowable MatchContainmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cframe0 = cframe;
				Flowable elementMatch = null;
				SegmentAtom variableData;
				variableData = new SegmentAtom(iseg, exp);
				// The SegmentAtom is bound in the frame and then widened with setEnd as the scan
				// moves on. The bound S0 therefore always ends just before the element being
				// tried.
				cframe = cframe.addBinding(new Binding(SymbolNames.S0, variableData));
				while(exp != Compound.nil)
				{
					elementMatch = MatchContainmentElement(exp, cframe, env, globals);
					if((elementMatch) != KStream.theEmptyStream)
					{
						// A match returns its frames at once, interleaved with a promise (label 3)
						// that resumes the scan after this element. Later matching entries are
						// still found.
						return (elementMatch).interleave(new GenericPromise(this, 3, new object[] { exp, iseg, cframe0, env, globals }));
					}
					exp = exp.cdr;
					variableData.setEnd(exp);
				}
				// Reached with exp at nil after every element failed, so this yields the empty
				// stream.
				return MatchContainmentElement(exp, cframe, env, globals);
			}
			public Flowable MatchContainmentElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					Flowable entryMatch = MatchContainmentEntry(exp.car, cframe, env, globals);
					// Each frame that matches the head element goes to label 2, which binds S1 to
					// the rest of the list after it.
					return (entryMatch).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
				}else return KStream.theEmptyStream;
			}
			public Flowable MatchContainmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindContainmentRest(exp, exp, cframe, env, globals);
			}
			public Flowable BindContainmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(SymbolNames.S1, (new SegmentAtom(exp, (Compound)Compound.nil))));
			}
			public Flowable MatchContainmentEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.EPair))) != null)
				{
					return BindContainmentEntry(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindContainmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// An entry must have exactly two arguments. ContainerName binds to the first, and
				// the second must equal (equalp) the ControlName bound earlier. For ControlName x,
				// EPair(A,y) fails and EPair(B,x) binds ContainerName to B.
				if(exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.ContainerName, exp.car));
					exp = exp.cdr;
					if(! cframe.getBinding(SymbolNames.ControlName).firstValue().equalp(exp.car))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchControlName(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				// Needs exactly one argument, which binds ControlName.
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.ControlName, exp.car));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public Flowable EvaluateContainerName(Environment env, Globals globals)
			{
				return GetContainerName(env, globals);
			}
			public Flowable GetContainerName(Environment env, Globals globals)
			{
				// The lookup key is CurrentModuleName, DotAtom and ControlName joined together.
				// The EPair probe holds that key and ContainmentRels, and is matched by the same
				// scan used when adding entries.
				Sexp arg = (env.lookupVariable(SymbolNames.EPair)).apply((env.lookupVariable(SymbolNames.StringAppend)).apply((env.lookupVariable(SymbolNames.CurrentModuleName)).crossCons(((VbUpgradeAtoms.DotAtom)).crossCons((env.lookupVariable(SymbolNames.ControlName)).crossCons(Compound.nil))),null,globals).crossCons((env.lookupVariable(SymbolNames.ContainmentRels)).crossCons(Compound.nil)),null,globals).getHead();
				Flowable newInternalId66 = null;
				newInternalId66 = MatchContainerPair(arg, PairFrame.nil, env, globals);
				if((newInternalId66) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)(object)newInternalId66.getHead());
					// Only the first matching frame is used. The container name is cut with
					// Substring starting at the length of CurrentModuleName plus OneIntegerAtom.
					// For a module name of length 5, the start is 5 plus that atom.
					return env.lookupVariable(SymbolNames.Substring).apply((env.lookupVariable(SymbolNames.ContainerName)).crossCons((env.lookupVariable(SymbolNames.Plus)).apply((env.lookupVariable(SymbolNames.StringLength)).apply((env.lookupVariable(SymbolNames.CurrentModuleName)).crossCons(Compound.nil),null,globals).crossCons(((VbUpgradeAtoms.OneIntegerAtom)).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
				}else { newInternalId66 = PairFrame.nil;
				// The control has no recorded container, so the result is the empty string.
				return VbUpgradeAtoms.EmptyStringAtom;
				}

}
			public Flowable MatchContainerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.EPair))) != null)
				{
					return MatchContainerPairArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchContainerPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					// The first argument binds ControlName. For a lookup this is the
					// module-qualified key.
					cframe = cframe.addBinding(new Binding(SymbolNames.ControlName, exp.car));
					exp = exp.cdr;
				}else return KStream.theEmptyStream;
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return MatchContainerSegment(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchContainerSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp is SegmentAtom )
				{
					return MatchContainerList(((SegmentAtom )exp).segmentValue(), cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchContainerList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchContainerPrefix(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Same S0, EPair(_, ControlName), S1 scan as MatchContainmentPrefix, resumed through
			/// label 1 and completed through label 0.
			/// </summary>
			public Flowable MatchContainerPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cframe0 = cframe;
				Flowable elementMatch = null;
				SegmentAtom variableData;
				variableData = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolNames.S0, variableData));
				while(exp != Compound.nil)
				{
					elementMatch = MatchContainerElement(exp, cframe, env, globals);
					if((elementMatch) != KStream.theEmptyStream)
					{
						return (elementMatch).interleave(new GenericPromise(this, 1, new object[] { exp, iseg, cframe0, env, globals }));
					}
					exp = exp.cdr;
					variableData.setEnd(exp);
				}
				return MatchContainerElement(exp, cframe, env, globals);
			}
			public Flowable MatchContainerElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
				{
					Flowable entryMatch = MatchContainerEntry(exp.car, cframe, env, globals);
					return (entryMatch).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				}else return KStream.theEmptyStream;
			}
			public Flowable MatchContainerRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindContainerRest(exp, exp, cframe, env, globals);
			}
			public Flowable BindContainerRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(SymbolNames.S1, (new SegmentAtom(exp, (Compound)Compound.nil))));
			}
			public Flowable MatchContainerEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = (WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.EPair))) != null)
				{
					return BindContainerEntry(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindContainerEntry(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(SymbolNames.ContainerName, exp.car));
					exp = exp.cdr;
					if(! cframe.getBinding(SymbolNames.ControlName).firstValue().equalp(exp.car))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					return cframe;
				}
				return KStream.theEmptyStream;
			}
	/// <summary>
	/// Resumes a deferred step by label. arg is the value or frame produced so far, and state holds
	/// what the step captured when it was created. Labels 5 and 9 return the frame held in state
	/// for each non-FALSE comparison, and drop FALSE.
	/// </summary>
	public override Flowable call(int label,object[] state, Sexp arg)
		{
			Flowable expression = null;
			Flowable predicateResult;
			switch(label)
			{
				case 15:
					// The match frame is adjoined to this closure's own environment. The result is
					// stored in the static InternalFunction.addjoinresult before evaluation.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					expression = EvaluateControlLine(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 14:
					expression = BindObj((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					expression = MatchDotAlternative((Sexp)state[0],(Frame) state[1],(Environment) state[2],(Globals) state[3]);
					break;
				case 12:
					expression = CheckMdiFormType(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 11:
					expression = CheckUserControlForm(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 10:
					expression = FinishFormCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 9:
					if(arg != Globals.FALSE)
					{
						expression = (Flowable)state[0];
					}else return KStream.theEmptyStream;
					break;
				case 8:
					expression = CheckUserControlType(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 7:
					expression = FinishUserControlTypeCheck(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 6:
					predicateResult = null;
					// Tests the user-control predicate for one type-shape frame. The frame itself
					// is the result when the test holds. A multi-solution test result is filtered
					// per value through label 5.
					predicateResult = IsObjTypeUserControl(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					if((predicateResult) == KStream.theEmptyStream)
					{
						expression = KStream.theEmptyStream;
					}else {		if(predicateResult.isSingletonStream())
					{
						if(predicateResult != Globals.FALSE)
						{
							expression = arg;
						}else return KStream.theEmptyStream;

}else {		expression = (predicateResult).flatmap(new GenericInternalFunction(this, 5, new object[] { arg }));
					}

}
					break;
				case 5:
					if(arg != Globals.FALSE)
					{
						expression = (Flowable)state[0];
					}else return KStream.theEmptyStream;
					break;
				case 4:
					expression = MatchTypeDotAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					// Moves the scan past state[0], the element that just matched, and keeps the
					// original iseg start and frame.
					expression = MatchContainmentPrefix(((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 2:
					expression = MatchContainmentRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					expression = MatchContainerPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					expression = MatchContainerRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			return expression;
		}
	/// <summary>
	/// Matches args for the branch that closureid selects and evaluates the first matching frame.
	/// If no frame matches: a CallXOperator exp gives the empty stream, a SymbolAtom exp is
	/// returned as is, and any other exp throws OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable disj = null;
		switch (this.closureid)
		{
			case 3:
				disj = this.MatchControlLineArgs(args,env,globals);
				if (disj != KStream.theEmptyStream)
				{
					// Without CallXOperator, only the head frame is evaluated. With it, label 15
					// evaluates every matching frame, so both id and dot matches can produce
					// results.
					if (exp != SymbolNames.CallXOperator)
					{
						result = this.EvaluateControlLine(env.adjoin((Frame)(object)disj.getHead()), globals);
					}
					else
					{
						result = disj.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
					}
				}
			break;
			case 2:
				disj = this.MatchNoArgs(args,env,globals);
				if (disj != KStream.theEmptyStream)
				{
					result = this.EvaluateFail(env.adjoin((Frame)(object)disj.getHead()), globals);
				}
			break;
			case 1:
				disj = this.MatchParentAndControl(args,env,globals);
				if (disj != KStream.theEmptyStream)
				{
					result = this.EvaluateAddContainment(env.adjoin((Frame)(object)disj.getHead()), globals);
				}
			break;
			case 0:
				disj = this.MatchControlName(args,env,globals);
				if (disj != KStream.theEmptyStream)
				{
					result = this.EvaluateContainerName(env.adjoin((Frame)(object)disj.getHead()), globals);
				}
			break;
		}
		if (disj == KStream.theEmptyStream)
		{
			if (exp == SymbolNames.CallXOperator)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	public override ClosureAtom getcopy(Environment env) {
		// Builds a closure with the same id bound to the given environment. The null globals
		// argument is ignored by the constructor.
		return new ControlContainmentClosure(this.closureid, env, null);
	}
		}
    #endregion
}
