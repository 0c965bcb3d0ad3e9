/*
 * Type-mapping rules for the Kablok runtime, where the closureid field picks one of four rules
 * that apply runs on an argument list. Each rule first matches its arguments with a chain of Match
 * and Bind methods, which build a stream of frames holding pattern variables such as Expr, Type,
 * SymbolA and SymbolB. Steps that run once per frame of an inner stream go through
 * GenericInternalFunction or GenericPromise objects, which call back into call with a numeric
 * label and the values captured when they were created. A matched frame is adjoined to the
 * closure's environment, and a Body method then reads the bindings to build the result.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures18
{
/// <summary>
/// A closure whose behaviour depends only on closureid and the environment it was built with.
/// getcopy rebuilds one from these two values.
/// </summary>
[Serializable]
public class TypeMappingClosure : ClosureAtom
{
	/// <summary>
	/// The globals argument is not stored; each method receives globals as a parameter instead.
	/// </summary>
	public TypeMappingClosure (int cid, Environment env, Globals globals): base (env) {
		closureid = cid;
	}
public int closureid = 0;

		/// <summary>
		/// Matches args for the selected rule and evaluates that rule's body. When exp is not
		/// CallXOperator, only the head frame is used, giving one answer. When exp is
		/// CallXOperator, the body runs for every frame and the answers are flattened into one
		/// stream. If the match fails, the code after the switch decides what to return.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		Flowable answer = null;
		Flowable frames = null;
		switch (closureid) {
		case 3:
				// Rule 3 takes two arguments, an expression shape and a type. The resulting frames
				// bind Expr, Type, SymbolA, SymbolB and possibly Value or SymbolF.
				frames =  MatchTypeMappingArgs (args, env, globals);
				if( ! ( frames == KStream.theEmptyStream ) )
				{
				
				if( ! ( exp == MappingSymbols.CallXOperator ) )
				{
				
				answer = MapTypeBody( env.adjoin ((Frame)(object) frames.getHead() ),  globals);
			}else{
				// Label 11 is handled in call, which adjoins each frame to env and runs
				// MapTypeBody on it.
				answer = frames.flatmap( new GenericInternalFunction ( this, 11, globals) );
			}
			}
				
			break;
		case 2:
				// Rule 2 needs exactly two arguments and returns the second one through
				// ReturnTypeBody.
				frames =  MatchExprAndTypeArgs (args, env, globals);
				if( ! ( frames == KStream.theEmptyStream ) )
				{
				
				 // This rule has no CallXOperator branch, so it always produces a single answer
				 // from the head frame.
				 answer =   ReturnTypeBody ( env.adjoin ((Frame)(object) frames.getHead() ),  globals);
			
			}
				
			break;
		case 1:
				// Rule 1 matches a single argument that must be an empty (&paramlist) form.
				frames =  MatchParamListArg (args, env, globals);
				if( ! ( frames == KStream.theEmptyStream ) )
				{
				
				if( ! ( exp == MappingSymbols.CallXOperator ) )
				{
				
				answer = VariantBody( env.adjoin ((Frame)(object) frames.getHead() ),  globals);
			}else{
				answer = frames.flatmap( new GenericInternalFunction ( this, 1, globals) );
			}
			}
				
			break;
		case 0:
				// Rule 0 matches a single argument of the form (&= ref value).
				frames =  MatchEqualsArg (args, env, globals);
				if( ! ( frames == KStream.theEmptyStream ) )
				{
				
				if( ! ( exp == MappingSymbols.CallXOperator ) )
				{
				
				answer = GetTypeBody( env.adjoin ((Frame)(object) frames.getHead() ),  globals);
			}else{
				answer = frames.flatmap( new GenericInternalFunction ( this, 0, globals) );
			}
			}
				
			break;
		}
				// A failed match is handled the same way for every rule. Under CallXOperator it
				// yields an empty stream. A plain symbol is returned unchanged. Any other
				// expression raises OutOfTheLanguageException.
				if( ReferenceEquals( frames, KStream.theEmptyStream) )
				{
				
				if( exp == MappingSymbols.CallXOperator )
				{
				
				answer = KStream.theEmptyStream ;
			}else{
				
				if( exp is SymbolAtom )
				{
				
				answer = exp ;
			}else{
				 throw new OutOfTheLanguageException( exp );
			}
			}
			}
				return (Flowable) answer;
}
		/// <summary>
		/// Continuation dispatcher. state holds the values passed to GenericInternalFunction or
		/// GenericPromise after the label, in the same order. For the Match labels, arg is the
		/// frame produced by the preceding stream. For example, label 10 was created with (exp.cdr,
		/// env, globals), so state[0] is the remaining argument list.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg) {
		Flowable answer = null;
		switch (label) {
		case 11:
				// The adjoined environment goes through the shared static
				// InternalFunction.addjoinresult and is used at once, so the next label that
				// writes this field replaces it. The label takes the frame from arg's head.
				InternalFunction.addjoinresult = env.adjoin ((Frame)(object) arg.getHead());
				answer = MapTypeBody( InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 10:
				// Label 10: the second argument of rule 3 is matched as Type against each frame
				// produced for the expression.
				answer = MatchTypeArg( (Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 9:
				answer = MatchExprShapes( (Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 8:
				// Label 8: the call-shape alternative, interleaved with the assignment-shape
				// alternative, which is deferred as label 7. Together with label 9 this tries the
				// member, call and assignment shapes in that interleaved order.
				Flowable callShapes = MatchCallShapeEntry( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				answer = callShapes.interleave( new GenericPromise ( this, 7, state[0], state[1], state[2], state[3]) );
			break;
		case 7:
				answer = MatchAssignmentShapeEntry( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 6:
				// Label 6: the value that follows an assignment target.
				answer = MatchAssignmentValue( (Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 5:
				answer = MatchCallTargetEntry( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 4:
				// Label 4: the parameter list that follows a call target's member.
				answer = MatchCallTargetParams( (Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 3:
				// Label 3: the parameter list that follows a call's member, in the expression
				// shape.
				answer = MatchCallParams( (Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 2:
				// Label 2: whatever follows that parameter list, bound as a segment.
				answer = MatchCallRest( (Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 1:
				InternalFunction.addjoinresult = env.adjoin ((Frame)(object) arg.getHead());
				answer = VariantBody( InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 0:
				InternalFunction.addjoinresult = env.adjoin ((Frame)(object) arg.getHead());
				answer = GetTypeBody( InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		}
				return answer;
}
		/// <summary>
		/// Copies share closureid but use the given environment. Passing null for globals loses
		/// nothing, because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env) {
				return new TypeMappingClosure( closureid, env, null);
		}
		/// <summary>
		/// Rule 3 entry. The first argument is matched as an expression, and each resulting frame
		/// continues via label 10 with the remaining arguments. An empty argument list fails.
		/// </summary>
		public Flowable MatchTypeMappingArgs (Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
				if( ! ( exp == Compound.nil ) )
				{
				
				Flowable exprFrames =  MatchExprArg ( exp.car, cframe, env, globals);
				return exprFrames.flatmap( new GenericInternalFunction ( this, 10, exp.cdr, env, globals) );
			
			}
				
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// Succeeds only when exactly one element remains. For (T), exp is not nil and exp.cdr
			/// is nil, so the condition is true and Type is bound to T. For (T U), exp.cdr is not
			/// nil, so it fails.
			/// </summary>
			public Flowable MatchTypeArg (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ((ReferenceEquals( exp,Compound.nil )) || ! ((ReferenceEquals( exp.cdr,Compound.nil )))) )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.Type, (Flowable) exp.car)) ;
				

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// Expr is bound to the whole expression before its shape is checked, so later steps
			/// can pass it unchanged to GetMapType whichever shape matched.
			/// </summary>
			public Flowable MatchExprArg (Sexp exp, Frame cframe, Environment env, Globals globals) {
				cframe = cframe.addBinding (new Binding( MappingSymbols.Expr, (Flowable) exp)) ;
				Flowable frames = cframe;
				return frames.flatmap( new GenericInternalFunction ( this, 9, exp, env, globals) );
		}
			public Flowable MatchExprShapes (Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchExprShapesInterleaved( exp, cframe, env, globals);
				 }
		/// <summary>
		/// Three shapes are accepted: (&amp;dot A B), (&amp;call (&amp;dot A B) (&amp;paramlist)
		/// rest...) and (&amp;= target value). The first is matched here and the other two are
		/// reached lazily through label 8.
		/// </summary>
		public Flowable MatchExprShapesInterleaved (Sexp exp, Frame cframe, Environment env, Globals globals) {
				Frame rcframe = cframe;
				Flowable memberFrames =  MatchMemberShape ( exp, cframe, env, globals);
				return memberFrames.interleave( new GenericPromise ( this, 8, exp, rcframe, env, globals) );
			;
		}
		public Flowable MatchAssignmentShapeEntry (Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchAssignmentShape( exp, cframe, env, globals);
				 }
	public Flowable MatchCallShapeEntry (Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchCallShape( exp, cframe, env, globals);
				 }
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp does not have the &amp;= functor.
		/// Otherwise its cdr holds the operands that are matched next.
		/// </summary>
		public Flowable MatchAssignmentShape (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpEquals)) == null ) )
				{
				
				return MatchAssignmentArgs ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// The first operand is the assignment target, and the operands after it go to
			/// MatchAssignmentValue via label 6.
			/// </summary>
			public Flowable MatchAssignmentArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ( exp == Compound.nil ) )
				{
				
				Flowable targetFrames =  MatchAssignmentTarget ( exp.car, cframe, env, globals);
				return targetFrames.flatmap( new GenericInternalFunction ( this, 6, exp.cdr, env, globals) );
			
			}
				
				return KStream.theEmptyStream;
			;
		}
				/// <summary>
				/// Same exactly-one-element test as MatchTypeArg: the assignment must have a single
				/// value after the target, and it is bound to Value.
				/// </summary>
				public Flowable MatchAssignmentValue (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ( (ReferenceEquals( exp,Compound.nil )) || ! ((ReferenceEquals( exp.cdr,Compound.nil ))) ))
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.Value, (Flowable) exp.car)) ;
				

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// A target is either a plain member (&amp;dot A B) or a call on a member with an empty
			/// parameter list. The latter is tried through label 5.
			/// </summary>
			public Flowable MatchAssignmentTarget (Sexp exp, Frame cframe, Environment env, Globals globals) {
				Frame rcframe = cframe;
				Flowable memberFrames =  MatchTargetMember ( exp, cframe, env, globals);
				return memberFrames.interleave( new GenericPromise ( this, 5, exp, rcframe, env, globals) );
			;
		}
		public Flowable MatchCallTargetEntry (Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchCallTarget( exp, cframe, env, globals);
				 }
		/// <summary>
		/// Call targets inside assignments only allow (&amp;call (&amp;dot A B) (&amp;paramlist)).
		/// Unlike MatchCallShape, no trailing segment is accepted.
		/// </summary>
		public Flowable MatchCallTarget (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpCall)) == null ) )
				{
				
				return MatchCallTargetArgs ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			public Flowable MatchCallTargetArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ( exp == Compound.nil ) )
				{
				
				Flowable memberFrames =  MatchCallTargetMember ( exp.car, cframe, env, globals);
				return memberFrames.flatmap( new GenericInternalFunction ( this, 4, exp.cdr, env, globals) );
			
			}
				
				return KStream.theEmptyStream;
			;
		}
				/// <summary>
				/// Exactly one element must follow the member, and it must be the parameter-list
				/// form.
				/// </summary>
				public Flowable MatchCallTargetParams (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ((ReferenceEquals( exp,Compound.nil )) || ! ((ReferenceEquals( exp.cdr,Compound.nil )))) )
				{
				
				return MatchCallTargetParamList ( exp.car, cframe, env, globals);
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
			public Flowable MatchCallTargetParamList (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpParamList)) == null ) )
				{
				
				return MatchCallTargetParamListEnd ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// Only an empty parameter list is accepted. A (&amp;paramlist x) form fails here.
			/// </summary>
			public Flowable MatchCallTargetParamListEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ReferenceEquals( exp, Compound.nil ) )
				{
				
				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
					public Flowable MatchCallTargetMember (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpDot)) == null ) )
				{
				
				return BindCallTargetMember ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// The member form must have exactly two operands. The first is bound to SymbolA and
			/// the second to SymbolB. The same two-operand binding appears in BindTargetMember,
			/// BindCallMember and BindMember.
			/// </summary>
			public Flowable BindCallTargetMember (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( exp.Length ( ) == 2 )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolA, (Flowable) exp.car)) ;
				 exp = exp.cdr;cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolB, (Flowable) exp.car)) ;
				 exp = exp.cdr;

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
			public Flowable MatchTargetMember (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpDot)) == null ) )
				{
				
				return BindTargetMember ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
				public Flowable BindTargetMember (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( exp.Length ( ) == 2 )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolA, (Flowable) exp.car)) ;
				 exp = exp.cdr;cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolB, (Flowable) exp.car)) ;
				 exp = exp.cdr;

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
				public Flowable MatchCallShape (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpCall)) == null ) )
				{
				
				return MatchCallArgs ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// A call must start with a member, and the rest of its operands continue via label 3.
			/// </summary>
			public Flowable MatchCallArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ( exp == Compound.nil ) )
				{
				
				Flowable memberFrames =  MatchCallMember ( exp.car, cframe, env, globals);
				return memberFrames.flatmap( new GenericInternalFunction ( this, 3, exp.cdr, env, globals) );
			
			}
				
				return KStream.theEmptyStream;
			;
		}
		/// <summary>
		/// At least one operand must follow the member. Its first element must be an empty
		/// (&amp;paramlist), and anything after that goes to label 2.
		/// </summary>
		public Flowable MatchCallParams (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ( exp == Compound.nil ) )
				{
				
				Flowable paramFrames =  MatchCallParamList ( exp.car, cframe, env, globals);
				return paramFrames.flatmap( new GenericInternalFunction ( this, 2, exp.cdr, env, globals) );
			
			}
				
				return KStream.theEmptyStream;
			;
		}
	public Flowable MatchCallRest (Compound exp, Frame cframe, Environment env, Globals globals) {
				return BindCallRest( exp, exp, cframe, env, globals);
				 }
		/// <summary>
		/// SymbolF is bound to a segment holding every remaining operand, possibly none. For
		/// (&amp;call (&amp;dot A B) (&amp;paramlist) x y), SymbolF covers x y. The iseg parameter
		/// is not read.
		/// </summary>
		public Flowable BindCallRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolF, (Flowable) new SegmentAtom( exp, Compound.nil))) ;
				

				return cframe;
		}
					public Flowable MatchCallParamList (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpParamList)) == null ) )
				{
				
				return MatchCallParamListEnd ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			public Flowable MatchCallParamListEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ReferenceEquals( exp, Compound.nil ) )
				{
				
				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
					public Flowable MatchCallMember (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpDot)) == null ) )
				{
				
				return BindCallMember ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			public Flowable BindCallMember (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( exp.Length ( ) == 2 )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolA, (Flowable) exp.car)) ;
				 exp = exp.cdr;cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolB, (Flowable) exp.car)) ;
				 exp = exp.cdr;

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
		/// <summary>
		/// This is the plain-member alternative of the expression shapes, binding SymbolA and
		/// SymbolB from (&amp;dot A B).
		/// </summary>
		public Flowable MatchMemberShape (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpDot)) == null ) )
				{
				
				return BindMember ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
		public Flowable BindMember (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( exp.Length ( ) == 2 )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolA, (Flowable) exp.car)) ;
				 exp = exp.cdr;cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolB, (Flowable) exp.car)) ;
				 exp = exp.cdr;

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
	  	   /// <summary>
	  	   /// Defines ClassType by passing SymbolA to GetType through the SymbolTable value, then
	  	   /// passing that result to GetCompleteNameSafe. It also defines PmeName: if SymbolB is
	  	   /// not an (&amp;id N) form, PmeName is the atom z1107093; otherwise it is the value
	  	   /// the_sexecuting yields for IdName on SymbolB. forceAllSolutions forces each definition
	  	   /// before the next step reads it.
	  	   /// </summary>
	  	   public Flowable MapTypeBody  (Environment env, Globals globals) {
		
(((Sexp) env.defineVariable( MappingSymbols.ClassType, MUtils.the_sexecuting( MappingSymbols.GetCompleteNameSafe,  env.lookupVariable( MappingSymbols.SymbolTable) ).apply ( MUtils.the_sexecuting( MappingSymbols.GetType,  env.lookupVariable( MappingSymbols.SymbolTable) ).apply ( env.lookupVariable( MappingSymbols.SymbolA).crossCons(
				Compound.nil),null, globals).crossCons(
				Compound.nil),null, globals)))).forceAllSolutions( );

(((Sexp) env.defineVariable( MappingSymbols.PmeName, (ReferenceEquals( IsIdMember(env, globals).getHead() ,Globals.FALSE )) ? AtomTable.z1107093 : MUtils.the_sexecuting( MappingSymbols.IdName,  env.lookupVariable( MappingSymbols.SymbolB) )))).forceAllSolutions( );
// MemberHasExternalCorrection is called with the left and right sides of ClassType and then
// PmeName. Any head other than FALSE returns the bound Type unchanged. FALSE maps the whole Expr
// through GetMapType.
return 
		 	!ReferenceEquals( env.lookupVariable( MappingSymbols.MemberHasExternalCorrection).apply ( env.lookupVariable( MappingSymbols.GetLeftSide).apply ( env.lookupVariable( MappingSymbols.ClassType).crossCons(
				Compound.nil),null, globals).crossCons(
					env.lookupVariable( MappingSymbols.GetRightSide).apply ( env.lookupVariable( MappingSymbols.ClassType).crossCons(
					Compound.nil),null, globals).crossCons(
						env.lookupVariable( MappingSymbols.PmeName).crossCons(
						Compound.nil)))
				,null, globals).getHead() ,Globals.FALSE ) ? ( env.lookupVariable(
		MappingSymbols.Type
	)) : env.lookupVariable( MappingSymbols.GetMapType).apply ( env.lookupVariable( MappingSymbols.Expr).crossCons(
				Compound.nil), null, globals) ;

		}
	  	   /// <summary>
	  	   /// Reports whether SymbolB's head has the (&amp;id N) form. The match runs against an
	  	   /// empty frame and only its emptiness is checked, so the SymbolN binding is discarded.
	  	   /// </summary>
	  	   public Flowable IsIdMember  (Environment env, Globals globals) {
		Sexp member = env.lookupVariable( MappingSymbols.SymbolB).getHead() ;
		Flowable idFrames = null;;
		Frame emptyFrame = PairFrame.nil;;
if( ! ((( idFrames =  MatchIdMember ( member, emptyFrame, env, globals)) == KStream.theEmptyStream) ) )
{
return Globals.TRUE;
}else{
return Globals.FALSE;
}

		}
			public Flowable MatchIdMember (Sexp exp, Frame cframe, Environment env, Globals globals) {
					   if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpId)) == null ) )
				{
				
				return BindIdMember ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
					/// <summary>
					/// Requires exactly one operand after &amp;id and binds it to SymbolN.
					/// </summary>
					public Flowable BindIdMember (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ! ((ReferenceEquals( exp,Compound.nil )) || ! ((ReferenceEquals( exp.cdr,Compound.nil )))) )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.SymbolN, (Flowable) exp.car)) ;
				

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
		/// <summary>
		/// Length must be exactly 2: the first argument is bound to Expr and the second to Type.
		/// Any other count yields the empty stream.
		/// </summary>
		public Flowable MatchExprAndTypeArgs (Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
				if( exp.Length ( ) == 2 )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.Expr, (Flowable) exp.car)) ;
				 exp = exp.cdr;cframe = cframe.addBinding (new Binding( MappingSymbols.Type, (Flowable) exp.car)) ;
				 exp = exp.cdr;
				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
	  	   public Flowable ReturnTypeBody  (Environment env, Globals globals) {
		return env.lookupVariable( MappingSymbols.Type);
		}
		/// <summary>
		/// A single argument is required, and it is matched against the empty parameter-list form.
		/// </summary>
		public Flowable MatchParamListArg (Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
				if( ! ((ReferenceEquals( exp,Compound.nil )) || ! ((ReferenceEquals( exp.cdr,Compound.nil )))) )
				{
				
				return MatchParamList ( exp.car, cframe, env, globals);
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
			public Flowable MatchParamList (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpParamList)) == null ) )
				{
				
				return MatchParamListEnd ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			public Flowable MatchParamListEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( ReferenceEquals( exp, Compound.nil ) )
				{
				
				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
	  	   /// <summary>
	  	   /// The value bound to AmpVariant is applied to an empty argument list, so rule 1's
	  	   /// answer comes entirely from that binding.
	  	   /// </summary>
	  	   public Flowable VariantBody  (Environment env, Globals globals) {
		return  env.lookupVariable( MappingSymbols.AmpVariant).apply ( Compound.nil, null, globals);
		}
		/// <summary>
		/// Exactly one argument is required, and it must be an assignment form.
		/// </summary>
		public Flowable MatchEqualsArg (Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
				if( ! ((ReferenceEquals( exp,Compound.nil )) || ! ((ReferenceEquals( exp.cdr,Compound.nil )))) )
				{
				
				return MatchEquals ( exp.car, cframe, env, globals);
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
			public Flowable MatchEquals (Sexp exp, Frame cframe, Environment env, Globals globals) {
						if( ! ( (exp = WfeHelper.wfeFunctorCheckExpression( exp, MappingSymbols.AmpEquals)) == null ) )
				{
				
				return BindRefAndValue ((( Compound) exp).cdr, cframe, env, globals);
			
			}
						
				return KStream.theEmptyStream;
			;
		}
			/// <summary>
			/// An assignment with exactly two operands binds the left one to Ref and the right one
			/// to Value. Any other operand count fails the match.
			/// </summary>
			public Flowable BindRefAndValue (Compound exp, Frame cframe, Environment env, Globals globals) {
				if( exp.Length ( ) == 2 )
				{
				
				cframe = cframe.addBinding (new Binding( MappingSymbols.Ref, (Flowable) exp.car)) ;
				 exp = exp.cdr;cframe = cframe.addBinding (new Binding( MappingSymbols.Value, (Flowable) exp.car)) ;
				 exp = exp.cdr;

				return cframe;
				
			
			}
				
				return KStream.theEmptyStream;
			;
		}
	  	   /// <summary>
	  	   /// The result is GetType, invoked through the SymbolTable value on a one-element list
	  	   /// holding Ref. Value is bound but not read here.
	  	   /// </summary>
	  	   public Flowable GetTypeBody  (Environment env, Globals globals) {
		return MUtils.the_sexecuting( MappingSymbols.GetType,  env.lookupVariable( MappingSymbols.SymbolTable) ).apply ( env.lookupVariable( MappingSymbols.Ref).crossCons(
				Compound.nil),null, globals);
		}
}
}
