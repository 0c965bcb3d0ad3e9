/*
 * Implements a callable closure for the Kablok runtime typer that behaves in one of four ways,
 * chosen by closureid. apply matches the argument list against the chosen pattern: one string for
 * 0, one value for 1, exactly three values for 2, one value for 3. It then runs the matching body
 * in the closure's environment, extended with the match frame. Pattern matchers return a Frame on
 * success or KStream.theEmptyStream on failure. Deferred alternatives and multi-solution streams
 * go through GenericPromise and GenericInternalFunction objects, whose integer labels route back
 * into call. Bodies pass values to each other through variables defined or set in the extended
 * environment, so their steps run in the written order, forced with forceAllSolutions before later
 * steps read them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq {
[Serializable]
public class QueryClosure2:ClosureAtom {
/// <summary>
/// Selects the branch in apply. Only the values 0 to 3 are handled; any other value runs no matcher
/// and leaves apply returning null.
/// </summary>
public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored. The environment goes to the base closure and is read
	/// back as this.env by the bodies and by call.
	/// </summary>
	public QueryClosure2(int cid, Environment env, Globals globals):base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Matches args for the chosen closureid, then evaluates that branch's body in this.env
	/// adjoined with the first match frame. On a failed match the result depends on exp:
	/// CallXOperator gives the empty stream, a SymbolAtom is returned unchanged, and anything else
	/// raises OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable retval = null;
		
		Flowable matchresult = null;
		// closureid 3 computes an ancestor's complete name, 2 resolves a member type, 1 converts a
		// type name, and 0 converts a complete name string.
		if (closureid == 3) {
			matchresult = this.MatchAncestorArgs(args, this.env, globals);
			if (matchresult != KStream.theEmptyStream) {
				retval = this.AncestorOf(this.env.adjoin((Frame) matchresult.getHead()), globals);
			}
		} else if (closureid == 2) {
			matchresult = this.MatchDotTypeArgs(args, this.env, globals);
			if (matchresult != KStream.theEmptyStream) {
				retval = this.DotType(this.env.adjoin((Frame) matchresult.getHead()), globals);
			}
		} else if (closureid == 1) {
			matchresult = this.MatchTypeSymArgs(args, this.env, globals);
			if (matchresult != KStream.theEmptyStream) {
				retval = this.TypeSymName(this.env.adjoin((Frame) matchresult.getHead()), globals);
			}
		} else if (closureid == 0) {
			matchresult = this.MatchStrArgs(args, this.env, globals);
			if (matchresult != KStream.theEmptyStream) {
				// Outside a CallXOperator call only the first frame is used. Under CallXOperator
				// every frame the string match yields is mapped through label 1, so each solution
				// produces its own result.
				if (exp != SymbolCatalog.CallXOperator) {
					retval = this.StrCompleteNameToTypeDot(this.env.adjoin((Frame) matchresult.getHead()), globals);
				} else {
					retval = matchresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
				}
			}
		}
		
		// Checked after the dispatch so every branch shares one failure path. For example,
		// closureid 2 given two arguments gets the empty stream from MatchDotTypeArgs, and if exp
		// is a symbol apply returns that symbol.
		if (matchresult == KStream.theEmptyStream) {
			if (exp == SymbolCatalog.CallXOperator) {
				retval = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom) {
				retval = exp;
			}
			else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return retval;
	}
	/// <summary>
	/// Succeeds only for exactly one argument; nil or a list of two or more fails. The frame
	/// returned is itself the single solution.
	/// </summary>
	public Flowable MatchAncestorArgs(Compound exp, Environment env, Globals globals) {
		Frame newframe = PairFrame.nil;
		
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			newframe = newframe.addBinding(new Binding(SymbolCatalog.ClassNameAlt, (Flowable) (exp.car)));
			return newframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable AncestorOf(Environment env, Globals globals) {
		// Ancestor is first defined from GetAncestorAllSources applied to the class name, and is
		// then overwritten with its complete name. The order matters because AncestorCompleteName
		// reads Ancestor's head and would find no definition otherwise.
		env.defineVariable(SymbolCatalog.Ancestor, env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.ClassNameAlt).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		env.setVariable(SymbolCatalog.Ancestor, this.AncestorCompleteName(env, globals)).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.Ancestor);
	}
	/// <summary>
	/// Tests the head of Ancestor against the (TypeType s) form or a TypeDotType form. On a match,
	/// the whole Ancestor value, not the bound s, is passed to the symbol table's GetCompleteName;
	/// with no match, nil is returned.
	/// </summary>
	public Flowable AncestorCompleteName(Environment env, Globals globals) {
		Sexp continuetest = env.lookupVariable(SymbolCatalog.Ancestor).getHead();
		Flowable matchresult = null;
		Frame newframe = PairFrame.nil;
		
		if ((matchresult = MatchAncestorType(continuetest, newframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) matchresult.getHead());
			return MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.Ancestor).crossCons(Compound.nil), null, globals);
		}
		else {
			matchresult = PairFrame.nil;
			return Compound.nil;
		}
	}
	/// <summary>
	/// Tries the one-argument TypeType pattern first and interleaves it with the TypeDotType
	/// pattern. The second pattern is deferred in a label-10 promise, so it is only evaluated when
	/// the stream reaches it.
	/// </summary>
	public Flowable MatchAncestorType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame initframe = cframe;
		Flowable result = null;
		
		result = MatchTypeType(exp, cframe, env, globals);
		return result.interleave(new GenericPromise(this, 10, new object[]{exp, initframe, env, globals}));
	}
	public Flowable MatchAncestorTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		return MatchTypeDotType(exp, cframe, env, globals);
	}
	public Flowable MatchTypeDotType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDotType)) != null) {
			return this.MatchTypeDotTypeArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchTypeDotTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return MatchTypeDotTypeSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the argument list one item at a time, threading the frame from each match into the
	/// next. When an item yields several frames, the walk stops here and resumes once per frame
	/// through label 9, using the remaining list.
	/// </summary>
	public Flowable MatchTypeDotTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable result = null;
		Frame resultframe = cframe;
		
		while (!(exp == Compound.nil)) {
			if ((result = this.MatchTypeDotTypeItem(exp.car, resultframe, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					resultframe = (Frame) result.getHead();
				}
				else {
					return result.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));
				}
			}
			else {
				return EndTypeDotTypeSegment(exp, cframe, env, globals);
			}
		}
		return EndTypeDotTypeSegment(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts every item and adds no binding, so a TypeDotType form matches with any number of
	/// arguments.
	/// </summary>
	public Flowable MatchTypeDotTypeItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		return cframe;
	}
	/// <summary>
	/// Succeeds only when the whole list was consumed; a leftover tail gives the empty stream.
	/// </summary>
	public Flowable EndTypeDotTypeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (exp == Compound.nil) {
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matches (TypeType x) with exactly one argument. Missing or extra arguments fail.
	/// </summary>
	public Flowable MatchTypeType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null) {
			return this.MatchTypeTypeArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchTypeTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			// x is bound as SymbolS, but AncestorCompleteName only uses whether the match
			// succeeded.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS, (Flowable) (exp.car)));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Needs exactly three arguments, bound in order. For example, (m C ()) gives Memb=m,
	/// ClassSym=C and NotFound=().
	/// </summary>
	public Flowable MatchDotTypeArgs(Compound exp, Environment env, Globals globals) {
		Frame newframe = PairFrame.nil;
		
		if (exp.Length() == 3) {
			newframe = newframe.addBinding(new Binding(SymbolCatalog.Memb, (Flowable) (exp.car)));
			exp = exp.cdr;
			newframe = newframe.addBinding(new Binding(SymbolCatalog.ClassSym, (Flowable) (exp.car)));
			exp = exp.cdr;
			newframe = newframe.addBinding(new Binding(SymbolCatalog.NotFound, (Flowable) (exp.car)));
			exp = exp.cdr;
			return newframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Resolves the member type and records it in TyperEnv through SetExtSymbolTableType. Whatever
	/// path is taken, the value returned is Return applied to the empty string.
	/// </summary>
	public Flowable DotType(Environment env, Globals globals) {
		// TypeSym starts as nil, so the IsNull test below sees nil whenever ResolveTypeSym is
		// skipped.
		env.defineVariable(SymbolCatalog.TypeSym, Compound.nil).forceAllSolutions();
		// The condition is: NotFound is empty, or, through labels 5 and 4, its first element is an
		// (IdType x) form. ResolveTypeSym runs only when this holds; otherwise the TRUE constant
		// is forced as a no-op.
		Flowable emptytest = env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.NotFound).crossCons(Compound.nil), null, globals);
		((emptytest.flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals})).getHead() == Globals.FALSE) ? Globals.TRUE : this.ResolveTypeSym(env, globals)).forceAllSolutions();
		// resolved is FALSE when TypeSym is null or equals the value UnresolvedType returns, and
		// TRUE otherwise.
		Flowable resolved;
		if (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
			resolved = Globals.FALSE;
		}
		else if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(env.lookupVariable(SymbolCatalog.UnresolvedType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
			resolved = Globals.FALSE;
		}
		else {
			resolved = Globals.TRUE;
		}
		// Three outcomes. A resolved type is converted and stored. An unresolved type with a
		// non-empty NotFound stores SegmentFirst(NotFound). With NotFound empty, a quoted form is
		// evaluated instead.
		if (resolved.getHead() != Globals.FALSE) {
			this.ConvertAndSetType(env, globals).forceAllSolutions();
		}
		else if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.NotFound).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
			env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetExtSymbolTableType).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.NotFound).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		}
		else {
			// The form (SetExtSymbolTableType (Rest (Variant) (GetInitial (Variant)))) is built as
			// data and handed unevaluated, with TyperEnv, to Eval. The other branches call their
			// functions first and pass the results to Eval.
			env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.SetExtSymbolTableType, new Compound(new Compound(SymbolCatalog.RestKeyword, new Compound(new Compound(SymbolCatalog.VariantKeyword, Compound.nil), new Compound(new Compound(SymbolCatalog.GetInitial, new Compound(new Compound(SymbolCatalog.VariantKeyword, Compound.nil), Compound.nil)), Compound.nil))), Compound.nil)).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		}
		// The argument list holding the empty string is built on first use and cached in
		// TyperConstants.StringCompound for later calls.
		return env.lookupVariable(SymbolCatalog.Return).apply((TyperConstants.StringCompound != null) ? TyperConstants.StringCompound : (TyperConstants.StringCompound = new Compound(TyperConstants.EmptyString, Compound.nil)), null, globals);
	}
	/// <summary>
	/// ConvertedTypeAlt must be defined before IsClassOrInstance runs, because that method reads
	/// its head.
	/// </summary>
	public Flowable ConvertAndSetType(Environment env, Globals globals) {
		env.defineVariable(SymbolCatalog.ConvertedTypeAlt, env.lookupVariable(SymbolCatalog.ConvertType).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		// Class and instance types are stored as converted. Any other type is first passed,
		// together with its GetInitial value, through Rest before SetExtSymbolTableType.
		return (this.IsClassOrInstance(env, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetExtSymbolTableType).apply(env.lookupVariable(SymbolCatalog.RestKeyword).apply(env.lookupVariable(SymbolCatalog.ConvertedTypeAlt).crossCons(env.lookupVariable(SymbolCatalog.GetInitial).apply(env.lookupVariable(SymbolCatalog.ConvertedTypeAlt).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetExtSymbolTableType).apply(env.lookupVariable(SymbolCatalog.ConvertedTypeAlt).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Returns TRUE when the converted type's head is a ClassKeyword or InstanceKeyword form with
	/// any arguments. Only whether the match is empty matters; its frames are discarded.
	/// </summary>
	public Flowable IsClassOrInstance(Environment env, Globals globals) {
		Sexp continuetest = env.lookupVariable(SymbolCatalog.ConvertedTypeAlt).getHead();
		Flowable matchresult = null;
		Frame newframe = PairFrame.nil;
		
		if ((matchresult = MatchClassOrInstance(continuetest, newframe, env, globals)) != KStream.theEmptyStream) {
			return Globals.TRUE;
		}
		else {
			matchresult = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	/// <summary>
	/// The Class pattern is tried first. The Instance alternative sits in a label-8 promise that
	/// call resolves.
	/// </summary>
	public Flowable MatchClassOrInstance(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame initframe = cframe;
		Flowable result = null;
		
		result = MatchClass(exp, cframe, env, globals);
		return result.interleave(new GenericPromise(this, 8, new object[]{exp, initframe, env, globals}));
	}
	public Flowable MatchInstanceAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		return MatchInstance(exp, cframe, env, globals);
	}
	public Flowable MatchInstance(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.InstanceKeyword)) != null) {
			return this.MatchInstanceArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchInstanceArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return MatchInstanceSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same walk as the TypeDotType segment: MatchInstanceItem accepts everything, and multi-frame
	/// results resume through label 7.
	/// </summary>
	public Flowable MatchInstanceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable result = null;
		Frame resultframe = cframe;
		
		while (!(exp == Compound.nil)) {
			if ((result = this.MatchInstanceItem(exp.car, resultframe, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					resultframe = (Frame) result.getHead();
				}
				else {
					return result.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, iseg, env, globals}));
				}
			}
			else {
				return EndInstanceSegment(exp, cframe, env, globals);
			}
		}
		return EndInstanceSegment(exp, cframe, env, globals);
	}
	public Flowable MatchInstanceItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		return cframe;
	}
	public Flowable EndInstanceSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (exp == Compound.nil) {
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchClass(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ClassKeyword)) != null) {
			return this.MatchClassArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchClassArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		return MatchClassSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same walk again for ClassKeyword forms, resuming through label 6.
	/// </summary>
	public Flowable MatchClassSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable result = null;
		Frame resultframe = cframe;
		
		while (!(exp == Compound.nil)) {
			if ((result = this.MatchClassItem(exp.car, resultframe, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					resultframe = (Frame) result.getHead();
				}
				else {
					return result.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, iseg, env, globals}));
				}
			}
			else {
				return EndClassSegment(exp, cframe, env, globals);
			}
		}
		return EndClassSegment(exp, cframe, env, globals);
	}
	public Flowable MatchClassItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		return cframe;
	}
	public Flowable EndClassSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (exp == Compound.nil) {
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Label-5 continuation that completes the or in DotType. A non-FALSE emptiness result
	/// short-circuits and is returned as is. FALSE evaluates IsFirstIdType and checks its value
	/// through label 4. A symbolic condition cannot be decided and raises UnknownErrorException.
	/// </summary>
	public Flowable OrFirstIsIdType(Sexp arg, Environment env, Globals globals) {
		
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return this.IsFirstIdType(env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
		}
		else {
			return arg;
		}
	}
	public Flowable IsFirstIdType(Environment env, Globals globals) {
		// The value tested is SegmentFirst(NotFound). The method answers TRUE only for an (IdType
		// x) form with exactly one argument; the binding of x is not used.
		Sexp continuetest = env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.NotFound).crossCons(Compound.nil), null, globals).getHead();
		Flowable matchresult = null;
		Frame newframe = PairFrame.nil;
		
		if ((matchresult = this.MatchIdType(continuetest, newframe, env, globals)) != KStream.theEmptyStream) {
			return Globals.TRUE;
		}
		else {
			matchresult = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable MatchIdType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
			return this.MatchIdTypeArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchIdTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) (exp.car)));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Label-4 continuation that passes a constant condition through unchanged and rejects a
	/// symbolic one.
	/// </summary>
	public Flowable CheckCondition(Sexp arg, Environment env, Globals globals) {
		
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		return arg;
	}
	/// <summary>
	/// First looks TypeSym up with the symbol table's GetDotType2 on three arguments: (TypeType
	/// (GetRightSide ClassSym)), (IdType Memb) and FALSE. It then normalises the result with
	/// SolveAliases.
	/// </summary>
	public Flowable ResolveTypeSym(Environment env, Globals globals) {
		env.setVariable(SymbolCatalog.TypeSym, MUtils.the_sexecuting(SymbolCatalog.GetDotType2, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.TypeType).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.ClassSym).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.Memb).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
		env.setVariable(SymbolCatalog.TypeSym, env.lookupVariable(SymbolCatalog.SolveAliases).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		// A non-null TypeSym ends here with TRUE. A null one is retried with GetDotType on
		// CompleteNameToTypeDot(ClassSym), and the setVariable result is returned.
		return (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.TypeSym, MUtils.the_sexecuting(SymbolCatalog.GetDotType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.ClassSym).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.Memb).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals));
	}
	/// <summary>
	/// Exactly one argument, bound directly as TypeSym, which TypeSymIfString then reads.
	/// </summary>
	public Flowable MatchTypeSymArgs(Compound exp, Environment env, Globals globals) {
		Frame newframe = PairFrame.nil;
		
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			newframe = newframe.addBinding(new Binding(SymbolCatalog.TypeSym, (Flowable) (exp.car)));
			return newframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable TypeSymName(Environment env, Globals globals) {
		
		return TypeSymIfString(env, globals);
	}
	/// <summary>
	/// If TypeSym's head is a string, binds it as SymbolS and returns its converted complete name.
	/// A non-string gives the empty string.
	/// </summary>
	public Flowable TypeSymIfString(Environment env, Globals globals) {
		Sexp continuetest = env.lookupVariable(SymbolCatalog.TypeSym).getHead();
		Flowable matchresult = null;
		Frame newframe = PairFrame.nil;
		
		if ((matchresult = this.FilterSymbolSIsString(this.BindSymbolS(continuetest, newframe, env, globals), env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) matchresult.getHead());
			return ConvertedCompleteName(env, globals);
		}
		else {
			matchresult = PairFrame.nil;
			return TyperConstants.EmptyString;
		}
	}
	public Flowable ConvertedCompleteName(Environment env, Globals globals) {
		// Chains StrToTypeDot, the symbol table's GetCompleteName and ConvertVirtual on SymbolS,
		// then takes the head of the result.
		Sexp continuetest = env.lookupVariable(SymbolCatalog.ConvertVirtual).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.StrToTypeDot).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
		Flowable matchresult = null;
		Frame newframe = PairFrame.nil;
		
		// The converted name is returned only if IsString accepts it; otherwise the result is the
		// empty string.
		if ((matchresult = this.FilterResIsString(this.BindRes(continuetest, newframe, env, globals), env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) matchresult.getHead());
			return env.lookupVariable(SymbolCatalog.Res);
		}
		else {
			matchresult = PairFrame.nil;
			return TyperConstants.EmptyString;
		}
	}
	/// <summary>
	/// Keeps the match frame only where IsString(Res) is not FALSE. An empty or FALSE answer drops
	/// the frame. A single non-FALSE answer returns the frame as is. A multi-answer stream is
	/// filtered per answer through label 3. The match result is adjoined directly, so it must be a
	/// Frame.
	/// </summary>
	public Flowable FilterResIsString(Flowable matchresult, Environment env, Globals globals) {
		
		if (matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		Flowable retval = null;
		retval = this.ResIsString(env.adjoin((Frame) matchresult), globals);
		if (retval == KStream.theEmptyStream) {
			retval = KStream.theEmptyStream;
		}
		else if (retval.isSingletonStream()) {
			if (retval == Globals.FALSE) {
				retval = KStream.theEmptyStream;
			}
			else {
				retval = matchresult;
			}
		}
		else {
			retval = retval.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
		}
		return retval;
	}
	public Flowable ResIsString(Environment env, Globals globals) {
		
		return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Res).crossCons(Compound.nil), null, globals);
	}
	public Flowable BindRes(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Res, (Flowable) (exp)));
		return cframe;
	}
	/// <summary>
	/// Same filter as FilterResIsString, applied to SymbolS, with label 2 for multi-answer streams.
	/// </summary>
	public Flowable FilterSymbolSIsString(Flowable matchresult, Environment env, Globals globals) {
		
		if (matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		Flowable retval = null;
		retval = this.SymbolSIsString(env.adjoin((Frame) matchresult), globals);
		if (retval == KStream.theEmptyStream) {
			retval = KStream.theEmptyStream;
		}
		else if (retval.isSingletonStream()) {
			if (retval == Globals.FALSE) {
				retval = KStream.theEmptyStream;
			}
			else {
				retval = matchresult;
			}
		}
		else {
			retval = retval.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));
		}
		return retval;
	}
	public Flowable SymbolSIsString(Environment env, Globals globals) {
		
		return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(Compound.nil), null, globals);
	}
	public Flowable BindSymbolS(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS, (Flowable) (exp)));
		return cframe;
	}
	/// <summary>
	/// Accepts one argument that IsString accepts, bound as Str. Anything else yields the empty
	/// stream, so closureid 0 rejects non-strings before its body runs.
	/// </summary>
	public Flowable MatchStrArgs(Compound exp, Environment env, Globals globals) {
		Frame newframe = PairFrame.nil;
		
		if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
			return this.FilterStrIsString(this.BindStr(exp.car, newframe, env, globals), env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same filter shape as the other two, testing Str and continuing through label 0.
	/// </summary>
	public Flowable FilterStrIsString(Flowable matchresult, Environment env, Globals globals) {
		
		if (matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		Flowable retval = null;
		retval = this.StrIsString(env.adjoin((Frame) matchresult), globals);
		if (retval == KStream.theEmptyStream) {
			retval = KStream.theEmptyStream;
		}
		else if (retval.isSingletonStream()) {
			if (retval == Globals.FALSE) {
				retval = KStream.theEmptyStream;
			}
			else {
				retval = matchresult;
			}
		}
		else {
			retval = retval.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
		}
		return retval;
	}
	public Flowable StrIsString(Environment env, Globals globals) {
		
		return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil), null, globals);
	}
	public Flowable BindStr(Sexp exp, Frame cframe, Environment env, Globals globals) {
		
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, (Flowable) (exp)));
		return cframe;
	}
	/// <summary>
	/// Body for closureid 0: CompleteNameToTypeDot applied to the bound Str.
	/// </summary>
	public Flowable StrCompleteNameToTypeDot(Environment env, Globals globals) {
		
		return env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Dispatcher for the continuations created above. Each label must match the number given where
	/// its promise or function is built. Unknown labels return null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable retflow = null;
		switch (label) {
		case 10:
			// Label 10 evaluates the deferred TypeDotType alternative with the frame saved before
			// the TypeType attempt.
			retflow = this.MatchAncestorTypeAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 9:
			// Labels 9, 7 and 6 resume a segment walk: arg is one frame from the item's stream,
			// and state holds the remaining list.
			retflow = this.MatchTypeDotTypeSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
		case 8:
			retflow = this.MatchInstanceAlt((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 7:
			retflow = this.MatchInstanceSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
		case 6:
			retflow = this.MatchClassSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
		case 5:
			retflow = this.OrFirstIsIdType(arg, (Environment) state[0], (Globals) state[1]);
			break;
		case 4:
			retflow = this.CheckCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
		case 3:
			// Labels 3, 2 and 0 keep the saved match frame for any non-FALSE predicate answer and
			// drop it for FALSE.
			if (arg != Globals.FALSE) {
				retflow = (Flowable) state[0];
			}
			else {
				return KStream.theEmptyStream;
			}
			break;
		case 2:
			if (arg != Globals.FALSE) {
				retflow = (Flowable) state[0];
			}
			else {
				return KStream.theEmptyStream;
			}
			break;
		case 1:
			// Each frame from the string match is adjoined to this.env. The resulting environment
			// goes through the static InternalFunction.addjoinresult before being used.
			InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
			retflow = this.StrCompleteNameToTypeDot(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 0:
			if (arg != Globals.FALSE) {
				retflow = (Flowable) state[0];
			}
			else {
				return KStream.theEmptyStream;
			}
			break;
		default:
			break;
		}
		return retflow;
	}
	/// <summary>
	/// The copy keeps closureid but binds the new environment. Globals is passed as null, which the
	/// constructor ignores.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new QueryClosure2(closureid, env, null);
	}
}
}
