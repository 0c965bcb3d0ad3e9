/*
 * Pattern-matching steps for FormulaClosure that test s-expressions, and the character lists of
 * string atoms, against fixed shapes and produce streams of frames. A failed step returns
 * KStream.theEmptyStream. A successful step returns the frame, sometimes extended with segment
 * bindings such as Prop, Value, S1, Rest, Props2 or Type. Functor forms are checked with WfeHelper
 * and their argument lists are walked head first, flatmapping each head's results into a numbered
 * continuation called back through this object with the remaining tail. Other methods query a
 * feature manager held in the environment and reduce constant conditions, throwing when a
 * condition is still symbolic.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Matcher = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
using BooleanAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using IntegerAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
namespace Zenletia.VBUpgrade.PatternMatching3 {
	[System.Serializable]
	public partial class FormulaClosure : ClosureAtom {
		/// <summary>
		/// Binds Props2 to the whole list from exp to the end and returns the extended frame as the
		/// single match result; iseg plays no part here.
		/// </summary>
		public Flowable BindWholeSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return (cframe = cframe.addBinding( new Binding( ParserSymbols.Props2, new SegmentAtom( exp , Compound.nil ) as Flowable ) ));
		}
		/// <summary>
		/// Succeeds only when exp is a functor form headed by VbProp; its argument list, the cdr
		/// after the functor, is then matched element by element.
		/// </summary>
		public Flowable ExpandFunctorTail( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(( exp = Matcher.wfeFunctorCheckExpression( exp , ParserSymbols.VbProp ) ) != null) {return ExpandSequence( ( exp as Compound ).cdr , cframe , env , globals );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Matches the head element with ExpandStringSymbols and feeds every frame it yields,
		/// together with the tail, into continuation 53. An empty argument list yields no frames
		/// rather than the incoming frame.
		/// </summary>
		public Flowable ExpandSequence( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if(! ( exp==Compound.nil )) {return ExpandStringSymbols( exp.car , cframe , env , globals )
			.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,53,exp.cdr,env, globals) );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Same head-then-tail walk as ExpandSequence, but the head is matched by ExpandStringAtom
		/// and the tail goes to continuation 52.
		/// </summary>
		public Flowable ExpandLeadingAtom( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if(! ( exp==Compound.nil )) {return ExpandStringAtom( exp.car , cframe , env , globals )
			.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,52,exp.cdr,env, globals) );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Passes exp as both the segment start and the list, so Rest covers the whole expression.
		/// </summary>
		public Flowable ExpandWholeExpression( Compound exp , Frame cframe , Environment env , Globals globals ) {
			return BindExpressionSegment( exp, exp , cframe , env , globals ); 
		}
		public Flowable BindExpressionSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return (cframe = cframe.addBinding( new Binding( ParserSymbols.Rest, new SegmentAtom( exp , Compound.nil ) as Flowable ) ));
		}
		/// <summary>
		/// Only string atoms can match; any other atom or compound yields the empty stream.
		/// </summary>
		public Flowable ExpandStringAtom( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(exp is StringAtom) {return MatchKeywordPrefix( (exp as StringAtom).toCharList() , cframe , env , globals );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Consumes seven fixed character atoms in order, the last being an open parenthesis. A
		/// mismatch or an early end of the list at any step cancels the match. The remainder after
		/// the parenthesis is split by InterleaveSegments2.
		/// </summary>
		public Flowable MatchKeywordPrefix( Compound exp , Frame cframe , Environment env , Globals globals ) {
			bool blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharC2));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharO));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharL2));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharU));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharM));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharN2));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			// exp is passed twice so the Prop segment starts empty at the first character after
			// the parenthesis.
			return InterleaveSegments2( exp, exp , cframe , env , globals ); 
		}
		/// <summary>
		/// Scans left to right for an equals sign, growing the Prop segment one character per miss.
		/// Example: for the remainder [a, b, =, c], positions a and b fail, the segment grows to
		/// [a, b], and at '=' Value is bound to [c].
		/// </summary>
		public Flowable InterleaveSegments2( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			// The promise is given the frame from before Prop was bound, so its own matching
			// starts without this binding.
			Frame oldcframe=cframe;
			Flowable vs1=null;
			// sseg is the same object stored in the binding, so setEnd below changes what Prop
			// covers in cframe.
			SegmentAtom sseg = new SegmentAtom( iseg , exp ) ;
			cframe = cframe.addBinding( new Binding( ParserSymbols.Prop, sseg as Flowable ) );
			// On the first hit, the hit's frames come first and are interleaved with a lazily
			// forced promise that holds the current position and the segment start.
			while( !( ( exp==Compound.nil ) ) ) {{if(! (  (vs1 = SkipLeadingKeyword( exp , cframe , env , globals )) == KStream.theEmptyStream )) {return vs1
			.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,51,exp, iseg, oldcframe , env, globals) as Forzable );}
			
			exp = exp.cdr;
			// Extends Prop to cover the character just skipped.
			sseg.setEnd( exp );
			}}
			// Reached only when no equals sign was found; exp is nil here, so this yields the
			// empty stream.
			return SkipLeadingKeyword( exp , cframe , env , globals );
		}
		/// <summary>
		/// Requires the current character to be an equals sign; Value then receives everything
		/// after it.
		/// </summary>
		public Flowable SkipLeadingKeyword( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( !( ( exp==Compound.nil  || !exp.car.equalp(SexpressionAtomTable.CharEquals)) ) ) {exp = exp.cdr ;}
			else {return KStream.theEmptyStream;}
			return BindTailSegment( exp, exp , cframe , env , globals ); 
		}
		/// <summary>
		/// Binds Value to the rest of the list through its end; iseg plays no part here.
		/// </summary>
		public Flowable BindTailSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return (cframe = cframe.addBinding( new Binding( ParserSymbols.Value, new SegmentAtom( exp , Compound.nil ) as Flowable ) ));
		}
		public Flowable ExpandStringSymbols( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(exp is StringAtom) {return MatchKeywordSequence2( (exp as StringAtom).toCharList() , cframe , env , globals );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Like MatchKeywordPrefix but with a different seven-character prefix, also ending in an
		/// open parenthesis. There is no split at an equals sign: everything after the parenthesis,
		/// including any trailing characters, is bound to S1.
		/// </summary>
		public Flowable MatchKeywordSequence2( Compound exp , Frame cframe , Environment env , Globals globals ) {
			bool blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharP));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharL2));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharI));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			blnCancel=( exp==Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen));
			if(!blnCancel) {exp = exp.cdr;
			}else {return KStream.theEmptyStream;}
			return BindKeywordRemainder( exp, exp , cframe , env , globals ); 
		}
		public Flowable BindKeywordRemainder( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			return (cframe = cframe.addBinding( new Binding( ParserSymbols.S1, new SegmentAtom( exp , Compound.nil ) as Flowable ) ));
		}
		/// <summary>
		/// Looks up the feature manager and calls IsFeatureOn with a one-element argument list
		/// holding the SwFeatureTrueDbGridLib value. Each result is passed to continuation 48.
		/// </summary>
		public Flowable ExecuteWithEnvironment( Environment env , Globals globals ) {
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( ParserSymbols.IsFeatureOn,env.lookupVariable(ParserSymbols.SwitchableFeatureManager))
			.apply((env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLib) as Flowable).crossCons( Compound.nil as Flowable ), (Flowable) null, globals )
			.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,48,env, globals) );
		}
		public Flowable ExpandExpression( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			return ExpandThenFlatten( exp , cframe , env , globals ); 
		}
		/// <summary>
		/// A symbolic condition throws. A constant other than FALSE is returned as is. FALSE falls
		/// through to a second IsFeatureOn query, this time for SwFeatureTrueDbGridLibDb, whose
		/// results go to continuation 47, so the two feature checks combine like an or.
		/// </summary>
		public Flowable ReduceConditional( Sexp arg, Environment env , Globals globals ) {
			bool blnCancel=! ( arg.symbolicP() );
			if(!blnCancel) {throw new UnknownErrorException("Condition not reducible to constant");}
			blnCancel=! ( arg==Globals.FALSE );
			if(!blnCancel) {return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( ParserSymbols.IsFeatureOn,env.lookupVariable(ParserSymbols.SwitchableFeatureManager))
			.apply((env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLibDb) as Flowable).crossCons( Compound.nil as Flowable ), (Flowable) null, globals )
			.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,47,env, globals) );
			}
			else {return arg;}
		}
		/// <summary>
		/// Applies the same symbolic check as ReduceConditional, then returns the constant
		/// unchanged; FALSE comes back as Globals.FALSE.
		/// </summary>
		public Flowable ReduceConditionalConstant( Sexp arg, Environment env , Globals globals ) {
			bool blnCancel=! ( arg.symbolicP() );
			if(!blnCancel) {throw new UnknownErrorException("Condition not reducible to constant");}
			blnCancel=! ( arg==Globals.FALSE );
			if(!blnCancel) {return Globals.FALSE;}
			else {return arg;}
		}
		/// <summary>
		/// Matches the TypeDotMarker form, then passes each resulting frame, along with the
		/// original exp, to continuation 46.
		/// </summary>
		public Flowable ExpandThenFlatten( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			Flowable id = null;
			id = ExpandFunctorArguments( exp , cframe , env , globals );
					return id
						.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,46,exp,env, globals) );
		}
		/// <summary>
		/// Unlike the segment binders, this binds Type to the expression itself rather than to a
		/// SegmentAtom.
		/// </summary>
		public Flowable BindSingleExpression( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			cframe = cframe.addBinding( new Binding( ParserSymbols.Type, exp ) );
					return cframe;
		}
		public Flowable ExpandFunctorArguments( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(( exp = Matcher.wfeFunctorCheckExpression( exp , ParserSymbols.TypeDotMarker ) ) != null) {return ExpandArgumentList( ( exp as Compound ).cdr , cframe , env , globals );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Each argument must match the IdMarker form checked by ExpandFunctorOperands; the
		/// remaining arguments are handled in continuation 45. An empty list yields nothing.
		/// </summary>
		public Flowable ExpandArgumentList( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if(! ( exp==Compound.nil )) {return ExpandFunctorOperands( exp.car , cframe , env , globals )
			.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this,45,exp.cdr,env, globals) );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Accepts only a list of exactly one element; both an empty list and a list of two or more
		/// yield the empty stream.
		/// </summary>
		public Flowable ExpandSingleArgument( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( !( ( exp==Compound.nil  || ! ( exp.cdr==Compound.nil ) ) ) ) {return ExpandUnaryFunctor( exp.car , cframe , env , globals );}
			else {return KStream.theEmptyStream;}
		}
		public Flowable ExpandUnaryFunctor( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(( exp = Matcher.wfeFunctorCheckExpression( exp , ParserSymbols.IdMarker ) ) != null) {return CheckEmptyKeyword( ( exp as Compound ).cdr , cframe , env , globals );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Succeeds only for exactly one operand equal to TDBGridName, and then returns the frame
		/// without adding a binding.
		/// </summary>
		public Flowable CheckEmptyKeyword( Compound exp , Frame cframe , Environment env , Globals globals ) {
			if ( !( ( exp==Compound.nil  || exp.cdr!=Compound.nil || !exp.car.equalp(SexpressionAtomTable.TDBGridName)) ) ) {return cframe ;}
			else {return KStream.theEmptyStream;}
		}
		public Flowable ExpandFunctorOperands( Sexp exp , Frame cframe , Environment env , Globals globals ) {
			if(( exp = Matcher.wfeFunctorCheckExpression( exp , ParserSymbols.IdMarker ) ) != null) {return CheckTypeOperand( ( exp as Compound ).cdr , cframe , env , globals );}
			else {return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Exactly one operand is required. blnCancel is reused to hold the isType result, so the
		/// match fails when the operand is not of type TrueDbGridLibrary. On success the frame is
		/// returned without a new binding.
		/// </summary>
		public Flowable CheckTypeOperand( Compound exp , Frame cframe , Environment env , Globals globals ) {
			bool blnCancel=( exp==Compound.nil || exp.cdr!=Compound.nil);
			if(!blnCancel) {blnCancel=Zenletia.Kablok.Runtime.matcher.AMHelper.isType( ParserSymbols.TrueDbGridLibrary , exp.car , env, globals );
			if(!blnCancel) {return KStream.theEmptyStream;}
			
			return cframe;
			}
			else {return KStream.theEmptyStream;}
		}
	}
}
