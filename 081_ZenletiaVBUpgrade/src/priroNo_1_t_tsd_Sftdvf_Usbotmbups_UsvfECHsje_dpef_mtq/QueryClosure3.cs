/*
 * Rewrites parsed VB event-handler trees by pattern matching, and apply picks one of four rules by
 * closureid. Each rule first checks the shape of its argument list and binds the parts into a
 * fresh frame. It then builds a replacement expression in the closure's environment extended with
 * that frame. Matching is split into small steps that each test one functor or length and return
 * the extended frame or the empty stream, and GenericInternalFunction continuations come back
 * through call by label to match the next list element. When nothing matches, apply returns the
 * empty stream, echoes a symbol, or throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq {
	[Serializable]
	public class QueryClosure3 : ClosureAtom {
		/// <summary>
		/// Rule 3's matcher needs exactly three arguments, bound by position: for a list (a b c), a
		/// becomes EventParamName, b becomes Args and c becomes Body. Any other length yields the
		/// empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindTriple ( Compound exp , Environment env , Globals globals ) { 
	// Starts from the empty frame, so the result holds only these three bindings; apply adjoins it
	// onto the closure's environment.
	Frame aframe = PairFrame.nil;
	if (exp.Length() == ( 3 )) {
		aframe = aframe.addBinding ( new Binding ( SymbolTable2.EventParamName , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		aframe = aframe.addBinding ( new Binding ( SymbolTable2.Args , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		aframe = aframe.addBinding ( new Binding ( SymbolTable2.Body , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		return aframe;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

		public Flowable Run ( Environment env , Globals globals ) { 
		return RunWithFrames (env, globals); }

		/// <summary>
		/// Expects Args to hold a segment of exactly three VbArg entries. The first must have an
		/// Integer type and names ColIndex, the second names Value and the third names Bookmark;
		/// the other parts are bound as F1..F3 and Type2/Type3, which EvaluateBody does not read.
		/// On a match EvaluateBody builds the rewritten body; otherwise the body is returned inside
		/// a Segment.
		/// </summary>
		public Flowable RunWithFrames ( Environment env , Globals globals ) { 
	// getHead takes the first solution of the Args binding, which must be a SegmentAtom for
	// EvalSegment to match.
	Sexp tmplist = env.lookupVariable(SymbolTable2.Args).getHead();
	Flowable tmpres = null;
	Frame dframe = PairFrame.nil;
	// The test compares against the shared KStream.theEmptyStream instance, so every failing
	// matcher step must return that instance itself.
	if ((tmpres = EvalSegment ( tmplist , dframe , env , globals )) != KStream.theEmptyStream) {
		// Only the first matching frame is adjoined; further solutions of the segment match are
		// not used.
		env = env.adjoin ( (Frame) tmpres.getHead ( )  ) ;
		return EvaluateBody ( env , globals) ;
	}
	else {
		// Adjoining PairFrame.nil adds no bindings, so Segment and Body still resolve from the
		// enclosing frames.
		tmpres = PairFrame.nil;
		env = env.adjoin ( (Frame) tmpres.getHead ( )  ) ;
		return env.lookupVariable(SymbolTable2.Segment)
	.apply(env.lookupVariable(SymbolTable2.Body)
	.crossAppend(Compound.nil), null, globals);
	}
		}

		/// <summary>
		/// The names ColIndex, Value and Bookmark are looked up from the bindings made by the
		/// segment match, so the generated definitions reuse the handler's own parameter names
		/// rather than fixed ones.
		/// </summary>
		public Flowable EvaluateBody ( Environment env , Globals globals ) { 
	// Logs a behavior-difference notice for the cell-formatting name. The return value is
	// discarded, so forceAllSolutions is what makes the call run before the template is built.
	env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi)
	.apply( (CachedCompounds.EventCompoundSlot15 == null ? CachedCompounds.EventCompoundSlot15 = new Compound ( CachedCompounds.CellFormattingName , Compound.nil ) : CachedCompounds.EventCompoundSlot15 )
	, null, globals).forceAllSolutions()
	;
	// Emits definitions for ColIndex as Integer from the event's ColumnIndex and Value as Object
	// from the event's Value, plus Bookmark as a DataGridViewRow set to Nothing. Bookmark is then
	// assigned from Rows of NewEventObjectName only when RowIndex > -1, and the original Body
	// follows. The header row index -1 leaves Bookmark as Nothing.
	return env.lookupVariable(SymbolTable2.Segment)
	.apply(env.lookupVariable(SymbolTable2.DefKeyword)
	.apply(env.lookupVariable(SymbolTable2.ColIndex)
	.crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword)
	.apply(Compound.nil,
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.DotKeyword)
	.apply(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply(env.lookupVariable(SymbolTable2.EventParamName)
	.crossCons(Compound.nil),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply((CachedCompounds.EventCompoundSlot56 == null ? CachedCompounds.EventCompoundSlot56 = new Compound ( CachedCompounds.ColumnIndexName , Compound.nil ) : CachedCompounds.EventCompoundSlot56 )
	, null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(Compound.nil))),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.DefKeyword)
	.apply(env.lookupVariable(SymbolTable2.Value)
	.crossCons(env.lookupVariable(SymbolTable2.ObjectKeyword)
	.apply(Compound.nil,
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.DotKeyword)
	.apply(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply(env.lookupVariable(SymbolTable2.EventParamName)
	.crossCons(Compound.nil),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply((CachedCompounds.EventCompoundSlot57 == null ? CachedCompounds.EventCompoundSlot57 = new Compound ( CachedCompounds.ValueName , Compound.nil ) : CachedCompounds.EventCompoundSlot57 )
	, null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(Compound.nil))),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.DefKeyword)
	.apply(env.lookupVariable(SymbolTable2.Bookmark)
	.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword)
	.apply((CachedCompounds.EventCompoundSlot14 == null ? CachedCompounds.EventCompoundSlot14 = new Compound ( CachedCompounds.DataGridViewRowTypeName , Compound.nil ) : CachedCompounds.EventCompoundSlot14 )
	, null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.NothingKeyword)
	.apply(Compound.nil,
	 null, globals)
	.crossCons(Compound.nil))),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.IfKeyword)
	.apply(env.lookupVariable(SymbolTable2.GreaterThanKeyword)
	.apply(env.lookupVariable(SymbolTable2.DotKeyword)
	.apply(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply(env.lookupVariable(SymbolTable2.EventParamName)
	.crossCons(Compound.nil),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply((CachedCompounds.EventCompoundSlot31 == null ? CachedCompounds.EventCompoundSlot31 = new Compound ( CachedCompounds.RowIndexName , Compound.nil ) : CachedCompounds.EventCompoundSlot31 )
	, null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(((Sexp) CachedCompounds.MinusOneValue)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.AssignKeyword)
	.apply(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply(env.lookupVariable(SymbolTable2.Bookmark)
	.crossCons(Compound.nil),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.ValInArrayKeyword)
	.apply(env.lookupVariable(SymbolTable2.DotKeyword)
	.apply(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply(env.lookupVariable(SymbolTable2.NewEventObjectName)
	.crossCons(Compound.nil),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply((CachedCompounds.EventCompoundSlot33 == null ? CachedCompounds.EventCompoundSlot33 = new Compound ( CachedCompounds.RowsName , Compound.nil ) : CachedCompounds.EventCompoundSlot33 )
	, null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.DotKeyword)
	.apply(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply(env.lookupVariable(SymbolTable2.EventParamName)
	.crossCons(Compound.nil),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply((CachedCompounds.EventCompoundSlot31 == null ? CachedCompounds.EventCompoundSlot31 = new Compound ( CachedCompounds.RowIndexName , Compound.nil ) : CachedCompounds.EventCompoundSlot31 )
	, null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(Compound.nil)),
	 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.Body)
	.crossAppend(Compound.nil))))),
	 null, globals);
		}
		/// <summary>
		/// Only a SegmentAtom can match. Its item list is walked from the first item, starting from
		/// the frame the caller passed in (empty in RunWithFrames).
		/// </summary>
		public Flowable EvalSegment ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
	if (exp is SegmentAtom) {
		return EvalSegmentItems ( ((SegmentAtom) exp).segmentValue ( )  , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

		/// <summary>
		/// First step: matches the first VbArg item, then for each frame it yields continues at
		/// call label 3 with the remaining items. An empty segment, or one with fewer than three
		/// items, ends in the empty stream.
		/// </summary>
		public Flowable EvalSegmentItems ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
				if (exp != Compound.nil) { 
					return EvalFunctorHead ( exp.car , cframe , env , globals).flatmap(new GenericInternalFunction (this, 3, new object[] { exp.cdr, env, globals })) ;
				}
				else {
					return KStream.theEmptyStream;
				}

		}
		/// <summary>
		/// Second step: matches the next VbArg as F2, Type2 and Value, then continues at call label
		/// 2 with whatever remains.
		/// </summary>
		public Flowable EvalPairItems ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
				if (exp != Compound.nil) { 
					return EvalFunctorPair ( exp.car , cframe , env , globals).flatmap(new GenericInternalFunction (this, 2, new object[] { exp.cdr, env, globals })) ;
				}
				else {
					return KStream.theEmptyStream;
				}

		}
		/// <summary>
		/// Third step: exactly one item may remain. With four items, two are left here, so the cdr
		/// check fails and the whole segment does not match.
		/// </summary>
		public Flowable EvalSingleItem ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
				if ((exp == Compound.nil || exp.cdr != Compound.nil)) { 
					return KStream.theEmptyStream;
				}
				else {
					return EvalFunctorTail ( exp.car , cframe , env , globals);
				}

		}
		public Flowable EvalFunctorTail ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
		// A non-null result is used as a compound whose cdr holds the VbArg's arguments; null
		// means the functor was not VbArgKeyword.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.VbArgKeyword)) != null ) {
		return BindTripleInFrame ( ((Compound) exp).cdr , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

		/// <summary>
		/// Extends the frame carried from the first two items with F3, Type3 and Bookmark. A VbArg
		/// of any other arity fails.
		/// </summary>
		public Flowable BindTripleInFrame ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	if (exp.Length() == ( 3 )) {
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.F3 , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Type3 , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Bookmark , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		return cframe;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}
		public Flowable EvalFunctorPair ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.VbArgKeyword)) != null ) {
		return BindPairInFrame ( ((Compound) exp).cdr , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

		/// <summary>
		/// Extends the carried frame with F2, Type2 and Value; exactly three arguments are
		/// required.
		/// </summary>
		public Flowable BindPairInFrame ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	if (exp.Length() == ( 3 )) {
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.F2 , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Type2 , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Value , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		return cframe;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}
		public Flowable EvalFunctorHead ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.VbArgKeyword)) != null ) {
		return BindHeadPair ( ((Compound) exp).cdr , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

		/// <summary>
		/// Matches the first VbArg's arguments. The first is bound to F1, the second must be an
		/// Integer functor with no arguments, and the rest goes to call label 1, which requires
		/// exactly one element for ColIndex. For the arguments x, Integer and i, x becomes F1 and i
		/// becomes ColIndex; a different type such as String fails at the type check.
		/// </summary>
		public Flowable BindHeadPair ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	bool booleanTmp0;
	booleanTmp0 = (exp == Compound.nil);

	if (!booleanTmp0) {
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.F1 , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
	}
	else {
		return KStream.theEmptyStream ;

	}
	// A VbArg with only one argument fails here, before any type check.
	booleanTmp0 = (exp == Compound.nil);

	if (!booleanTmp0) {
		// Each frame that passes the type check continues at call label 1 with the remaining
		// arguments.
		return EvalFunctorSingle(exp.car,cframe,env,globals)
	.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })) ;
	}
	else {
		return KStream.theEmptyStream ;

	}
		}
		/// <summary>
		/// Reached through call label 1. Exactly one element must remain, and it is bound as
		/// ColIndex, which ends the match of the first item.
		/// </summary>
		public Flowable BindSingleValue ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	if ((exp == Compound.nil || exp.cdr != Compound.nil)) {
		return KStream.theEmptyStream;
	}
	else {
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.ColIndex , ( Flowable ) exp.car ) ) ;
		return cframe;
	}
		}
		public Flowable EvalFunctorSingle ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
		// The type must be the IntegerKeyword functor; CheckNilTail then also requires that
		// functor to have no arguments and returns the frame unchanged.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.IntegerKeyword)) != null ) {
		return CheckNilTail ( ((Compound) exp).cdr , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

		public Flowable CheckNilTail ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	if (exp == Compound.nil) {
		return cframe;
	}
	else {
		return KStream.theEmptyStream;
	}
		}
		/// <summary>
		/// Rule 2's matcher: the argument list must hold exactly one element, which is bound as Exp
		/// in a fresh frame.
		/// </summary>
		public Flowable BindSingleFrame ( Compound exp , Environment env , Globals globals ) { 
	Frame aframe = PairFrame.nil;
	if ((exp == Compound.nil || exp.cdr != Compound.nil)) {
		return KStream.theEmptyStream;
	}
	else {
		aframe = aframe.addBinding ( new Binding ( SymbolTable2.Exp , ( Flowable ) exp.car ) ) ;
		return aframe;
	}
		}
		/// <summary>
		/// Defines ColArgs in the adjoined environment as a New of a constructor for the cached
		/// CellCancelEventArgsTypeName with an empty Param. The definition is forced so that it
		/// exists before the lookup below. Exp and ColArgs are then handed to
		/// ChangeCallEventParams.
		/// </summary>
		public Flowable DefineAndForce ( Environment env , Globals globals ) { 
	Environment local_env = env;
	SymbolAtom local_name = SymbolTable2.ColArgs;
	Flowable local_value = env.lookupVariable(SymbolTable2.NewKeyword)
	.apply(env.lookupVariable(SymbolTable2.ConstructorKeyword)
	.apply( (CachedCompounds.EventCompoundSlot24 == null ? CachedCompounds.EventCompoundSlot24 = new Compound ( CachedCompounds.CellCancelEventArgsTypeName , Compound.nil ) : CachedCompounds.EventCompoundSlot24 )
	, null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.ParamKeyword)
	.apply(Compound.nil,
	 null, globals)
	.crossCons(Compound.nil)),
 null, globals)
	;

	((Sexp) local_env.defineVariable ( local_name , local_value )  ).forceAllSolutions ( )
	;
	// local_env and env are the same object, so the ColArgs looked up here is the value defined
	// just above.
	return env.lookupVariable(SymbolTable2.ChangeCallEventParams)
	.apply(
	 env.lookupVariable(SymbolTable2.Exp)
.crossCons(env.lookupVariable(SymbolTable2.ColArgs)
.crossCons(Compound.nil))
	, null, globals);
		}
		/// <summary>
		/// Rule 1's matcher: exactly one argument, and it must be a VbSubDecl with seven parts.
		/// </summary>
		public Flowable EvalSingleArgs ( Compound exp , Environment env , Globals globals ) { 
	Frame dframe = PairFrame.nil;
	if ((exp == Compound.nil || exp.cdr != Compound.nil)) {
		return KStream.theEmptyStream;
	}
	else {
		return EvalSevenFunctor ( exp.car , dframe , env , globals);
	}
		}
		public Flowable EvalSevenFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.VbSubDeclKeyword)) != null ) {
		return BindSevenFrame ( ((Compound) exp).cdr , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

		/// <summary>
		/// Binds the seven parts by position: Modifiers, Type, MethodName, Args, Imps, Body,
		/// HandlesName. EvaluateSeven rebuilds the VbSubDecl in the same order, so the two lists
		/// must stay aligned. A VbSubDecl of any other length is not rewritten.
		/// </summary>
		public Flowable BindSevenFrame ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	if (exp.Length() == ( 7 )) {
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Modifiers , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Type , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.MethodName , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Args , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Imps , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Body , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.HandlesName , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		return cframe;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}
		/// <summary>
		/// The order of the two steps matters. Body is first replaced by a Seq built from
		/// RubyEventCancelParameterCorrection applied to EventArgsName, Args and Body. The returned
		/// VbSubDecl then reads that new Body.
		/// </summary>
		public Flowable EvaluateSeven ( Environment env , Globals globals ) { 
	// forceAllSolutions runs the assignment now, before the template below looks Body up.
	env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword)
	.apply(env.lookupVariable(SymbolTable2.RubyEventCancelParameterCorrection)
	.apply( ((Sexp) CachedCompounds.EventArgsName)
	.crossCons(env.lookupVariable(SymbolTable2.Args)
.crossCons(env.lookupVariable(SymbolTable2.Body)
.crossCons(Compound.nil)))
	, null, globals).crossAppend(Compound.nil)
	, null, globals)).forceAllSolutions ( )
	;
	// ChangeRubyEventParamsToWfcEvents receives two things. One is a segment of two VbArg entries,
	// each with FALSE first: an Object named EventSenderName and a DataRowChangeEventArgs
	// constructor type named EventArgsName. The other is the rebuilt declaration.
	return env.lookupVariable(SymbolTable2.SeqKeyword)
	.apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents)
	.apply(env.lookupVariable(SymbolTable2.Segment)
	.apply(env.lookupVariable(SymbolTable2.VbArgKeyword)
	.apply(((Sexp) Globals.FALSE)
	.crossCons(env.lookupVariable(SymbolTable2.ObjectKeyword)
	.apply(Compound.nil,
	 null, globals)
	.crossCons(((Sexp) CachedCompounds.EventSenderName)
	.crossCons(Compound.nil))),
 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword)
	.apply(((Sexp) Globals.FALSE)
	.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword)
	.apply( (CachedCompounds.EventCompoundSlot29 == null ? CachedCompounds.EventCompoundSlot29 = new Compound ( CachedCompounds.DataRowChangeEventArgsTypeName , Compound.nil ) : CachedCompounds.EventCompoundSlot29 )
	, null, globals)
	.crossCons(((Sexp) CachedCompounds.EventArgsName)
	.crossCons(Compound.nil))),
 null, globals)
	.crossCons(Compound.nil)),
 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword)
	.apply(env.lookupVariable(SymbolTable2.Modifiers)
	.crossCons(env.lookupVariable(SymbolTable2.Type)
	.crossCons(env.lookupVariable(SymbolTable2.MethodName)
	.crossCons(env.lookupVariable(SymbolTable2.Args)
	.crossCons(env.lookupVariable(SymbolTable2.Imps)
	.crossCons(env.lookupVariable(SymbolTable2.Body)
	.crossCons(env.lookupVariable(SymbolTable2.HandlesName)
	.crossCons(Compound.nil))))))),
 null, globals)
	.crossCons(Compound.nil)),
 null, globals)
	.crossCons(Compound.nil),
 null, globals);
		}
		/// <summary>
		/// Same three-part shape check as BindTriple, used by rule 0: the arguments bind
		/// EventParamName, Args and Body.
		/// </summary>
		public Flowable BindTripleList ( Compound exp , Environment env , Globals globals ) { 
	Frame aframe = PairFrame.nil;
	if (exp.Length() == ( 3 )) {
		aframe = aframe.addBinding ( new Binding ( SymbolTable2.EventParamName , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		aframe = aframe.addBinding ( new Binding ( SymbolTable2.Args , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		aframe = aframe.addBinding ( new Binding ( SymbolTable2.Body , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		return aframe;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}
		public Flowable RunAlternate ( Environment env , Globals globals ) { 
		return RunAlternateBody (env, globals); }

		/// <summary>
		/// Expects Args to be a segment with exactly one VbArg of three parts, whose third part
		/// names the cancel flag bound as ValueCancel. EventParamName is not used on this path.
		/// </summary>
		public Flowable RunAlternateBody ( Environment env , Globals globals ) { 
	Sexp tmplist = env.lookupVariable(SymbolTable2.Args).getHead();
	Flowable tmpres = null;
	Frame dframe = PairFrame.nil;
	if ((tmpres = EvalAltSegment ( tmplist , dframe , env , globals )) != KStream.theEmptyStream) {
		env = env.adjoin ( (Frame) tmpres.getHead ( )  ) ;
		// On a match the result declares the flag as a Boolean set to FALSE, then runs Body, then
		// throws a new Exception carrying RowDeletingCancelName if the flag is set. The
		// declaration precedes Body so Body can assign the flag, and the If follows Body so it
		// reads the final value.
		return env.lookupVariable(SymbolTable2.Segment)
	.apply(env.lookupVariable(SymbolTable2.DefKeyword)
	.apply(env.lookupVariable(SymbolTable2.ValueCancel)
	.crossCons(env.lookupVariable(SymbolTable2.BooleanKeyword)
	.apply(Compound.nil,
	 null, globals)
	.crossCons(((Sexp) Globals.FALSE)
	.crossCons(Compound.nil))),
 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.Body)
	.crossCons(env.lookupVariable(SymbolTable2.IfKeyword)
	.apply(env.lookupVariable(SymbolTable2.IdKeyword)
	.apply(env.lookupVariable(SymbolTable2.ValueCancel)
	.crossCons(Compound.nil),
 null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.ThrowKeyword)
	.apply(env.lookupVariable(SymbolTable2.ExceptionInstanceKeyword)
	.apply(env.lookupVariable(SymbolTable2.NewKeyword)
	.apply(env.lookupVariable(SymbolTable2.ConstructorKeyword)
	.apply( (CachedCompounds.EventCompoundSlot21 == null ? CachedCompounds.EventCompoundSlot21 = new Compound ( CachedCompounds.ExceptionTypeName , Compound.nil ) : CachedCompounds.EventCompoundSlot21 )
	, null, globals)
	.crossCons(env.lookupVariable(SymbolTable2.ParamKeyword)
	.apply( (CachedCompounds.EventCompoundSlot16 == null ? CachedCompounds.EventCompoundSlot16 = new Compound ( CachedCompounds.RowDeletingCancelName , Compound.nil ) : CachedCompounds.EventCompoundSlot16 )
	, null, globals)
	.crossCons(Compound.nil)),
 null, globals)
	.crossCons(Compound.nil),
 null, globals)
	.crossCons(Compound.nil),
 null, globals)
	.crossCons(Compound.nil)),
 null, globals)
	.crossCons(Compound.nil))),
 null, globals);
	}
	else {
		// No match: Body alone is wrapped in a Segment, with an empty frame adjoined as in
		// RunWithFrames.
		tmpres = PairFrame.nil;
		env = env.adjoin ( (Frame) tmpres.getHead ( )  ) ;
		return env.lookupVariable(SymbolTable2.Segment)
	.apply(env.lookupVariable(SymbolTable2.Body)
	.crossCons(Compound.nil),
 null, globals);
	}
		}
		public Flowable EvalAltSegment ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
	if (exp is SegmentAtom) {
		return EvalAltItems ( ((SegmentAtom) exp).segmentValue ( )  , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}
		public Flowable EvalAltItems ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	// Unlike the three-item path, this segment must hold exactly one item.
	if ((exp == Compound.nil || exp.cdr != Compound.nil)) {
		return KStream.theEmptyStream;
	}
	else {
		return EvalAltFunctor ( exp.car , cframe , env , globals) ;
	}
		}
		public Flowable EvalAltFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals ) { 
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.VbArgKeyword)) != null ) {
		return BindAltFrame ( ((Compound) exp).cdr , cframe , env , globals) ;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}
		/// <summary>
		/// Binds F1, Type1 and ValueCancel; a VbArg of any other arity fails.
		/// </summary>
		public Flowable BindAltFrame ( Compound exp , Frame cframe , Environment env , Globals globals ) { 
	if (exp.Length() == ( 3 )) {
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.F1 , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.Type1 , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		cframe = cframe.addBinding ( new Binding ( SymbolTable2.ValueCancel , ( Flowable ) exp.car ) ) ;
		exp = exp.cdr;
		return cframe;
	}
	else {
		return KStream.theEmptyStream ;
	}
		}

	/// <summary>
	/// Continuation dispatcher for GenericInternalFunction. Label 3 continues a segment after its
	/// first VbArg, label 2 after its second, and label 1 finishes the first VbArg's ColIndex.
	/// Label 0 runs EvaluateSeven for one frame of rule 1's CallXOperator stream. state holds the
	/// remaining list, environment and globals, except under label 0, where it holds only globals;
	/// arg is the frame produced so far.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch(label) {
			case 3:
				result = EvalPairItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 2:
				result = EvalSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1:
				result = BindSingleValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0:
				// Label 0 adjoins onto this closure's own env field, not an environment from
				// state, and keeps the result in InternalFunction.addjoinresult before using it.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = EvaluateSeven(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
		}
		return result;
	}

	/// <summary>
	/// 3 and 0 rewrite an event parameter, argument segment and body; 2 rewrites one expression; 1
	/// rewrites one VbSubDecl.
	/// </summary>
	public int closureid=0;
	/// <summary>
	/// The globals argument is not stored; only env goes to the base class.
	/// </summary>
	public QueryClosure3(int cid, Environment env, Globals globals) : base(env) {
		this.closureid=cid;
	}

	/// <summary>
	/// Each case first matches args into a frame. Only a result other than the empty stream is
	/// adjoined to env and passed to that rule's builder, and the fallback after the switch handles
	/// a failed match.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable interim_result = null;
		switch(closureid) {
			case 3: {
		interim_result = BindTriple((Compound) args, env, globals); 
	if (( interim_result != KStream.theEmptyStream)) {
		result = Run((Environment) env.adjoin((Frame) interim_result.getHead()), globals);
	}
	break; 
	}

			case 2: {
		interim_result = BindSingleFrame((Compound) args, env, globals); 
	if (( interim_result != KStream.theEmptyStream)) {
		result = DefineAndForce((Environment) env.adjoin((Frame) interim_result.getHead()), globals);
	}
	break; 
	}

			case 1: {
		interim_result = EvalSingleArgs((Compound) args, env, globals); 
	if (( interim_result != KStream.theEmptyStream)) {
		// For a caller other than CallXOperator only the first frame is used; for CallXOperator
		// every frame of the match stream is rewritten through call label 0.
		if (exp != SymbolTable2.CallXOperator) {
			result = EvaluateSeven(env.adjoin((Frame) interim_result.getHead()), globals);
		}
		else {
			result = interim_result.flatmap(new GenericInternalFunction (this, 0, new object[] { globals }));
		}
	}
	break; 
	}

			case 0: {
		interim_result = BindTripleList((Compound) args, env, globals); 
	if (( interim_result != KStream.theEmptyStream)) {
		result = RunAlternate((Environment) env.adjoin((Frame) interim_result.getHead()), globals);
	}
	break; 
	}

		}
		// On a failed match, CallXOperator gets the empty stream, a symbol exp is returned as is,
		// and any other exp raises OutOfTheLanguageException. For example, rule 2 called with two
		// arguments and a symbol exp returns that symbol.
		if (( interim_result == KStream.theEmptyStream)) {
			if (exp == SymbolTable2.CallXOperator) {
				result = KStream.theEmptyStream;
			}
			else {
				if((exp is SymbolAtom)) {
					result = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
	return result;
	}

		/// <summary>
		/// Builds a closure with the same closureid bound to the given environment; globals is
		/// passed as null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { 
		return new QueryClosure3(this.closureid, env, null);
	}
}
}
