/*
 * Implements four pattern-matched procedures of a Lisp-style runtime that read type-library
 * metadata, chosen by closureid in apply. Each procedure first matches a one-element argument list
 * and binds its element in a frame: a method info, a var info, a string key or a VB type symbol.
 * It then runs a body in the closure environment extended with that frame. The bodies keep
 * intermediate results in environment variables such as SStart, InvokeKind, ILastParam and
 * PTypeInfo, and later helpers read variables defined by earlier ones, so calls must run in the
 * order shown. Stream-valued conditions continue through GenericInternalFunction objects that call
 * back into call with a label and captured state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;

	/// <summary>
	/// Instances share one class, and the integer closureid picks which of the four
	/// matcher-and-body pairs apply runs; getcopy keeps that id when the closure is rebound to
	/// another environment.
	/// </summary>
	[Serializable()]
	public class TypeLibInfoClosure : ClosureAtom {
		/// <summary>
		/// Succeeds only for an argument list with exactly one element whose value AMHelper.isType
		/// accepts as TvbsldCMethodInfo, binding it to PMethod; any other shape returns the empty
		/// stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchMethodInfo(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// The condition is true only when exp is non-empty and its cdr is nil, so an empty
			// list and lists of two or more elements both fall to the else branch.
			if ( ! (exp == Compound.nil || !(exp.cdr == Compound.nil))) {
			if (AMHelper.isType(LispSymbolCatalog.TvbsldCMethodInfo, exp.car, env, globals)) {
				frame = frame.addBinding(new Binding(LispSymbolCatalog.PMethod, (Flowable)exp.car));
			}
			else {
				return KStream.theEmptyStream;
			}
			return frame;
			}
			else {
			 return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the flag segment for a method. SStart starts as an empty Segment, then
		/// ComputeMethodFlags fills in DispId and InvokeKind, the mask GetInvokeKindMask returns
		/// for that id through the method's interface info. It returns nil when the InvokeFunc bit
		/// is set, otherwise the segment built by AddPropertyFlags.
		/// </summary>
		public Flowable ComputeMethodFlags(Environment env, Globals globals) {
			((Sexp)env.defineVariable(LispSymbolCatalog.SStart, env.lookupVariable(LispSymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsDefault, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)SexpressionAtoms.OneAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(LispSymbolCatalog.SStart, env.lookupVariable(LispSymbolCatalog.ConsSegment).apply(env.lookupVariable(LispSymbolCatalog.IsPropDefault).crossCons(env.lookupVariable(LispSymbolCatalog.SStart).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.DispId, MUtils.the_sexecuting(LispSymbolCatalog.GetId, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.InvokeKind, MUtils.the_sexecuting(LispSymbolCatalog.GetInvokeKindMask, MUtils.the_sexecuting(LispSymbolCatalog.GetInterfaceInfo, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound)Compound.nil, (Flowable)null, globals)).apply(env.lookupVariable(LispSymbolCatalog.DispId).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// InvokeKind AND InvokeFunc is compared with InvokeFunc itself, so the test holds only
			// when every bit of InvokeFunc is set; when it fails the member is handled as a
			// property and AddPropertyFlags runs.
			return (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.BitwiseAnd).apply(env.lookupVariable(LispSymbolCatalog.InvokeKind).crossCons(env.lookupVariable(LispSymbolCatalog.InvokeFunc).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.InvokeFunc).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? AddPropertyFlags(env, globals) : Compound.nil;
		}
		/// <summary>
		/// Runs in a child environment and adds one flag per property accessor bit in InvokeKind.
		/// SStart, PMethod and InvokeKind are not defined here, so they are looked up from the
		/// environment prepared by ComputeMethodFlags, which must run first.
		/// </summary>
		public Flowable AddPropertyFlags(Environment env, Globals globals) {
			// The child environment keeps ILastParam and Param local to this call while SStart is
			// still reached by name in the parent.
			env = new Environment(env);
			((env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.BitwiseAnd).apply(env.lookupVariable(LispSymbolCatalog.InvokeKind).crossCons(env.lookupVariable(LispSymbolCatalog.InvokePropertyGet).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.InvokePropertyGet).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(LispSymbolCatalog.SStart, env.lookupVariable(LispSymbolCatalog.ConsSegment).apply(env.lookupVariable(LispSymbolCatalog.IsPropWithGet).crossCons(env.lookupVariable(LispSymbolCatalog.SStart).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.BitwiseAnd).apply(env.lookupVariable(LispSymbolCatalog.InvokeKind).crossCons(env.lookupVariable(LispSymbolCatalog.InvokePropertyPut).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.InvokePropertyPut).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(LispSymbolCatalog.SStart, env.lookupVariable(LispSymbolCatalog.ConsSegment).apply(env.lookupVariable(LispSymbolCatalog.IsPropWithLet).crossCons(env.lookupVariable(LispSymbolCatalog.SStart).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.BitwiseAnd).apply(env.lookupVariable(LispSymbolCatalog.InvokeKind).crossCons(env.lookupVariable(LispSymbolCatalog.InvokePropertyPutRef).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.InvokePropertyPutRef).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(LispSymbolCatalog.SStart, env.lookupVariable(LispSymbolCatalog.ConsSegment).apply(env.lookupVariable(LispSymbolCatalog.IsPropWithSet).crossCons(env.lookupVariable(LispSymbolCatalog.SStart).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.ILastParam, env.lookupVariable(LispSymbolCatalog.MinusOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetNumParams, env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)SexpressionAtoms.OneAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((env.lookupVariable(LispSymbolCatalog.GreaterOrEqualOp).apply(env.lookupVariable(LispSymbolCatalog.ILastParam).crossCons(((Sexp)SexpressionAtoms.ZeroAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : AddLastParamFlag(env, globals)).forceAllSolutions();
			// Returns the final SStart, which holds every flag added by ComputeMethodFlags, the
			// three accessor tests and AddLastParamFlag.
			return env.lookupVariable(LispSymbolCatalog.SStart);
		}
		/// <summary>
		/// Looks at the method's last parameter, the one at index ILastParam. When its IsByRef
		/// result equals OneAtom, it passes IsPropValueByRef and the current SStart to ConsSegment
		/// and stores the result back in SStart.
		/// </summary>
		public Flowable AddLastParamFlag(Environment env, Globals globals) {
			// Param is defined in this fresh child environment, so it does not add a binding to
			// the caller's environment.
			env = new Environment(env);
			((Sexp)env.defineVariable(LispSymbolCatalog.Param, MUtils.the_sexecuting(LispSymbolCatalog.GetParam, env.lookupVariable(LispSymbolCatalog.PMethod)).apply(env.lookupVariable(LispSymbolCatalog.ILastParam).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// Returns TRUE when the parameter is not by reference, otherwise the value of
			// setVariable. AddPropertyFlags ignores this value and reads SStart instead.
			return (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsByRef, env.lookupVariable(LispSymbolCatalog.Param)).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)SexpressionAtoms.OneAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(LispSymbolCatalog.SStart, env.lookupVariable(LispSymbolCatalog.ConsSegment).apply(env.lookupVariable(LispSymbolCatalog.IsPropValueByRef).crossCons(env.lookupVariable(LispSymbolCatalog.SStart).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
		}
		/// <summary>
		/// Same one-element matcher as MatchMethodInfo, but checks for TvbsldCVarInfo and binds the
		/// element to PVar. The noMatch flag carries the shape test into the type test.
		/// </summary>
		public Flowable MatchVarInfo(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			bool noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if ( ! noMatch) {
			noMatch = !(AMHelper.isType(LispSymbolCatalog.TvbsldCVarInfo, exp.car, env, globals));
			if (!noMatch) {
			   frame = frame.addBinding(new Binding(LispSymbolCatalog.PVar, (Flowable)exp.car));
			}
			else {
			 return KStream.theEmptyStream;
			}
			return frame;
			}
			else {
			 return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Chooses a fresh segment from the var kind alone. A var whose GetVarKind equals
		/// VarKindVarConst gets Segment(IsConstant), and any other kind gets Segment(IsVariable,
		/// IsPropWithGet).
		/// </summary>
		public Flowable ComputeVarFlags(Environment env, Globals globals) {
			return (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetVarKind, env.lookupVariable(LispSymbolCatalog.PVar)).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.VarKindVarConst).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.IsVariable).crossCons(env.lookupVariable(LispSymbolCatalog.IsPropWithGet).crossCons((Flowable)Compound.nil)), (Flowable)null, globals) : env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.IsConstant).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Binds the single argument to StrKey and keeps the match only if IsString accepts it.
		/// Unlike the other matchers, this is a guard checked after binding rather than a type test
		/// before it.
		/// </summary>
		public Flowable MatchStringKey(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ( ! (exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				return FilterStringKey(BindStringKey(exp.car, frame, env, globals), env, globals);
			}
			else {
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Turns the value of IsStringKey into a match result. An empty stream stays empty, a
		/// single FALSE becomes empty, and any other single value passes the frame through. A
		/// stream of several values is flatmapped through label 2 of call, so each non-FALSE value
		/// yields the frame and each FALSE yields nothing.
		/// </summary>
		public Flowable FilterStringKey(Flowable matchresult, Environment env, Globals globals) {
			if ( ! (matchresult != KStream.theEmptyStream)) {
			return KStream.theEmptyStream;
			}
			else {
				Flowable bistate = null;
			   // The frame is adjoined to the environment so that IsStringKey can look up StrKey.
			   bistate = IsStringKey(env.adjoin((Frame)matchresult), globals);
				if ( ! (bistate != KStream.theEmptyStream)) {
				  bistate = KStream.theEmptyStream;
			   }
			   else {
					if ( ! bistate.isSingletonStream()) {
						bistate = bistate.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
					}
				  else {
						if ( ! (bistate == Globals.FALSE)) {
					   bistate = matchresult;
						}
						else {
						 bistate = KStream.theEmptyStream;
					   }
					}
			   }
				return bistate;
			}
		}
		/// <summary>
		/// Applies the environment's IsString procedure to the value bound to StrKey.
		/// </summary>
		public Flowable IsStringKey(Environment env, Globals globals) {
			return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Adds the StrKey binding to the frame passed in; MatchStringKey always supplies the empty
		/// PairFrame.nil.
		/// </summary>
		public Flowable BindStringKey(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(LispSymbolCatalog.StrKey, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Looks up type info by the complete name in StrKey and stores it in PTypeInfo. Alias
		/// expansion is skipped, returning nil, when IsNull holds or when the type's name equals
		/// OleColorAtom. These two tests are combined through labels 1 and 0 of call, so the result
		/// works like an or, with the name test run only when IsNull gives FALSE.
		/// </summary>
		public Flowable ResolveAliasExpression(Environment env, Globals globals) {
			((Sexp)env.defineVariable(LispSymbolCatalog.PTypeInfo, env.lookupVariable(LispSymbolCatalog.GetTypeInfoFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// Only the head of the combined condition stream is tested, so with several solutions
			// the first one decides.
			return (env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons((Flowable)Compound.nil), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() == Globals.FALSE) ? ExpandAliasType(env, globals) : Compound.nil;
		}
		/// <summary>
		/// Continuation for IsNull's result. A FALSE (type info present) goes on to the name
		/// comparison with OleColorAtom. Any other constant is returned unchanged as the result of
		/// the or. A symbolic value cannot be decided, so it throws.
		/// </summary>
		public Flowable TestTypeInfoName(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
			 return env.lookupVariable(LispSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)SexpressionAtoms.OleColorAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Continuation for the name comparison. It rejects symbolic values with the same exception
		/// and otherwise returns its argument, so FALSE and TRUE keep their meaning in the combined
		/// condition.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
			 return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Stores the type kind of PTypeInfo in a child environment and reads the alias only when
		/// it equals TypeKindAlias; every other kind gives nil.
		/// </summary>
		public Flowable ExpandAliasType(Environment env, Globals globals) {
			env = new Environment(env);
			((Sexp)env.defineVariable(LispSymbolCatalog.TypeKind, MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			return (env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindAlias).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Compound.nil : ReadAliasExpression(env, globals);
		}
		/// <summary>
		/// Fetches the alias text through KGetAlias, appends it between OpenParenAtom and
		/// CloseParenAtom, parses the joined string with ReadFromString, and evaluates the parsed
		/// form with Eval. The evaluation environment is the optimized current environment, so
		/// PTypeInfo and StrKey are visible to the expression.
		/// </summary>
		public Flowable ReadAliasExpression(Environment env, Globals globals) {
			env = new Environment(env);
			((Sexp)env.defineVariable(LispSymbolCatalog.StrAlias, MUtils.the_sexecuting(LispSymbolCatalog.KGetAlias, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.ExpAlias, env.lookupVariable(LispSymbolCatalog.Eval).apply(env.lookupVariable(LispSymbolCatalog.ReadFromString).apply(env.lookupVariable(LispSymbolCatalog.StringAppend).apply(((Sexp)SexpressionAtoms.OpenParenAtom).crossCons(env.lookupVariable(LispSymbolCatalog.StrAlias).crossCons(((Sexp)SexpressionAtoms.CloseParenAtom).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// The evaluated alias expression is the result returned through ExpandAliasType and
			// ResolveAliasExpression.
			return env.lookupVariable(LispSymbolCatalog.ExpAlias);
		}
		/// <summary>
		/// One-element matcher for a value of type VbType, which it binds to TypeSymbol.
		/// </summary>
		public Flowable MatchVbType(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			bool noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if ( ! noMatch) {
			noMatch = !(AMHelper.isType(LispSymbolCatalog.VbType, exp.car, env, globals));
			if (!noMatch) {
			   frame = frame.addBinding(new Binding(LispSymbolCatalog.TypeSymbol, (Flowable)exp.car));
			}
			else {
			 return KStream.theEmptyStream;
			}
			return frame;
			}
			else {
			 return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resolves TypeSymbol to its complete name through the global symbol table's
		/// GetCompleteName, and returns what IsFromActiveXManagedTlb answers for that name.
		/// </summary>
		public Flowable IsTypeFromActiveXManagedTlb(Environment env, Globals globals) {
			return env.lookupVariable(LispSymbolCatalog.IsFromActiveXManagedTlb).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetCompleteName, env.lookupVariable(LispSymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(LispSymbolCatalog.TypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Continuation dispatcher used by the GenericInternalFunction objects created in this
		/// class; label and state come from their constructors. Label 3 resolves an alias for one
		/// matched frame, label 2 filters string-key truth values, and labels 1 and 0 are the two
		/// steps of the alias-skip condition.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable returnFlowable = null;
			switch (label) {
				case 3:
				// The frame is the head of arg. The extended environment is kept in
				// InternalFunction.addjoinresult before being passed on, and state holds only
				// globals, as captured in apply.
				InternalFunction.addjoinresult = env.adjoin((Frame)(Frame)arg.getHead());
				returnFlowable = ResolveAliasExpression(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				case 2:
				 // For each value from a multi-valued IsString result, a non-FALSE value yields
				 // the captured match frame and FALSE drops it by returning the empty stream.
				 if (!(arg == Globals.FALSE)) {
				 returnFlowable = (Flowable)state[0];
				 }
				else {
				 return KStream.theEmptyStream;
			   }
				break;
				case 1:
				 returnFlowable = TestTypeInfoName(arg, (Environment) state[0], (Globals) state[1]);
				 break;
				case 0:
				 returnFlowable = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
				 break;
				}
				return returnFlowable;
		  }
		/// <summary>
		/// Selects the procedure in apply; it is set once by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env goes to the base closure and cid is kept.
		/// </summary>
		public TypeLibInfoClosure(int cid, Environment env, Globals globals)
		 :base (env){ closureid = cid; }
		/// <summary>
		/// Runs the matcher for closureid on args, then runs its body with the first match frame
		/// adjoined to the closure environment. When exp is CallXOperator, a failed match returns
		/// the empty stream, and for the string key each matched frame is resolved in turn.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable returnValue = null;
			Flowable matchresult = null;
			switch (closureid) {
			 case 3:
			 matchresult = MatchMethodInfo(args, env, globals);
			 if (matchresult != KStream.theEmptyStream) {
			 returnValue = ComputeMethodFlags(env.adjoin((Frame)matchresult.getHead()), globals);
			 }
			 break;
			 case 2:
			 matchresult = MatchVarInfo(args, env, globals);
			 if (matchresult != KStream.theEmptyStream) {
			 returnValue = ComputeVarFlags(env.adjoin((Frame)matchresult.getHead()), globals);
			 }
			 break;
			 case 1:
			 matchresult = MatchStringKey(args, env, globals);
			 if (matchresult != KStream.theEmptyStream) {
			 // Outside CallXOperator only the head frame is resolved directly. Under CallXOperator
			 // the whole match stream is flatmapped through label 3, so each frame produces its
			 // own alias result.
			 if (exp != LispSymbolCatalog.CallXOperator) {
			 returnValue = ResolveAliasExpression(env.adjoin((Frame)matchresult.getHead()), globals);
			 }
			 else {
			 returnValue = matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
			 }
			 }
			 break;
			 case 0:
			 matchresult = MatchVbType(args, env, globals);
			 if (matchresult != KStream.theEmptyStream) {
			 returnValue = IsTypeFromActiveXManagedTlb(env.adjoin((Frame)matchresult.getHead()), globals);
			 }
			 break;
			 }
			 // A failed match returns the empty stream when exp is CallXOperator, and returns exp
			 // itself when exp is a symbol.
			 if (matchresult == KStream.theEmptyStream) {
			 if (exp == LispSymbolCatalog.CallXOperator) {
			 returnValue = KStream.theEmptyStream;
			 }
			 else {
			 // Any other exp is outside what these procedures accept, so it throws
			 // OutOfTheLanguageException with exp attached.
			 if (exp is SymbolAtom) {
			 returnValue = exp;
			 }
			 else {
			 throw new OutOfTheLanguageException(exp);
			  }
			 }
			 }
			 return returnValue;
			 }
		/// <summary>
		/// Copies keep the same closureid but bind to the given environment, and pass null for
		/// globals, which the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new TypeLibInfoClosure(this.closureid, env, null);
		}
	}
}
