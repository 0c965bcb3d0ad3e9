/*
 * Recognises a funcall expression with exactly one argument whose callee takes one of four forms,
 * and yields the incoming frame unchanged for each form that matches. smatch starts from an empty
 * PairFrame, and MatchAlternatives merges the four alternatives with interleave: an id of
 * QualifiedChrName, then an id of StringsChrName, then a dot operator joining the StringsName id
 * to the ChrName id, then a bare ChrName id. Each alternative checks the FuncallSymbol functor and
 * matches the head. It then continues through flatmap into call, where a numeric label checks the
 * argument count. The later alternatives are also reached through call, so the labels passed to
 * GenericPromise and GenericInternalFunction must stay in step with the switch in call.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
    [System.Serializable]  public class PropChrFuncall : Property
    {
        /// <summary>
        /// The constructor registers this instance in the environment under its own symbol, so each
        /// construction replaces any earlier non-property binding for that name.
        /// </summary>
        public PropChrFuncall(Environment e,Globals g) { env=e; globals=g; type = TranslationSymbols.PropChrFuncallSymbol; env.defineVariable(TranslationSymbols.PropChrFuncallSymbol,this); }
        /// <summary>
        /// The env and globals parameters shadow the fields of the same names, and the matchers
        /// below receive only these parameters.
        /// </summary>
        public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
            Flowable result = null;
            // Nothing in this class binds variables, so every frame in the result stream is this
            // empty starting frame.
            Frame cframe = PairFrame.nil;
            result=MatchAlternatives(exp,cframe,env,globals);
            return result;
        }
        
        /// <summary>
        /// The qualified form is matched eagerly. The other three forms are packed with the same
        /// expression, frame, env and globals under label 7, and are built only when call runs that
        /// label.
        /// </summary>
        public Flowable MatchAlternatives ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { Frame   main_frame = cframe ; Flowable   res_flow = null; { res_flow = MatchQualifiedChrCall ( exp , cframe,env,globals ) ;
Flowable  s = res_flow ; PropChrFuncall thisp = this; return s.interleave(new GenericPromise(thisp,7,new object[] { exp, main_frame,env,globals })); } }
public Flowable MatchChrAlternative ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return MatchChrCall(exp,cframe,env,globals); }
public Flowable MatchDotChrAlternative ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return MatchDotChrCall(exp,cframe,env,globals); }
public Flowable MatchStringsChrAlternative ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return MatchStringsChrCall(exp,cframe,env,globals); }
/// <summary>
/// When the functor check returns non-null, the expression is treated as a Compound, and its cdr,
/// meaning the head followed by the arguments, goes to the argument matcher. Any other functor
/// yields the empty stream.
/// </summary>
public Flowable MatchChrCall ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.FuncallSymbol)) != null ? MatchChrCallArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
/// <summary>
/// The head must be the ChrName id. Each frame it yields is handed to label 4 in call together with
/// the remaining argument list, so the argument count is checked once per head match.
/// </summary>
public Flowable MatchChrCallArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return exp != Compound.nil ? MatchChrId( exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new object[] { exp.cdr,env,globals })) : KStream.theEmptyStream; }
/// <summary>
/// The check succeeds only for a list of exactly one element. For example, the arguments (x) pass,
/// while () and (x y) give the empty stream. The argument itself is neither inspected nor bound,
/// and the frame is returned as a one-frame Flowable.
/// </summary>
public Flowable CheckChrArgCount ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil) ? (Flowable) cframe : KStream.theEmptyStream; }
public Flowable MatchChrId ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.IdSymbol)) != null ? MatchChrIdArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
/// <summary>
/// The id must have exactly one component, and that component must be equalp to ChrName. An id with
/// extra components fails even if its first component matches.
/// </summary>
public Flowable MatchChrIdArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car . equalp((Sexp) ConversionSymbols.ChrName)) ? (Flowable) cframe : KStream.theEmptyStream; }
public Flowable MatchDotChrCall ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.FuncallSymbol)) != null ? MatchDotChrCallArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
/// <summary>
/// Here the head is itself a dot expression rather than an id. Label 3 applies the same
/// one-argument check to what follows it.
/// </summary>
public Flowable MatchDotChrCallArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return exp != Compound.nil ? MatchStringsDotChr( exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[] { exp.cdr,env,globals })) : KStream.theEmptyStream; }
public Flowable CheckDotChrArgCount ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil) ? (Flowable) cframe : KStream.theEmptyStream; }
/// <summary>
/// The dot operator's cdr holds its operands in the order left operand, then right operand.
/// </summary>
public Flowable MatchStringsDotChr ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.DotOpSymbol)) != null ? MatchStringsDotChrArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
public Flowable MatchStringsDotChrArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return exp != Compound.nil ? MatchStringsId( exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object[] { exp.cdr,env,globals })) : KStream.theEmptyStream; }
/// <summary>
/// After the left operand, exactly one operand must remain, and it must be the ChrName id. A dot
/// with three operands therefore fails here.
/// </summary>
public Flowable MatchDotRightOperand ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil) ? MatchChrIdInDot(exp.car,cframe,env,globals) : KStream.theEmptyStream; }
public Flowable MatchChrIdInDot ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.IdSymbol)) != null ? MatchChrIdInDotArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
public Flowable MatchChrIdInDotArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car . equalp((Sexp) ConversionSymbols.ChrName)) ? (Flowable) cframe : KStream.theEmptyStream; }
public Flowable MatchStringsId ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.IdSymbol)) != null ? MatchStringsIdArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
/// <summary>
/// The left side of the dot must be an id consisting only of StringsName.
/// </summary>
public Flowable MatchStringsIdArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car . equalp((Sexp) ConversionSymbols.StringsName)) ? (Flowable) cframe : KStream.theEmptyStream; }
public Flowable MatchStringsChrCall ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.FuncallSymbol)) != null ? MatchStringsChrCallArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
public Flowable MatchStringsChrCallArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return exp != Compound.nil ? MatchStringsChrId( exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[] { exp.cdr,env,globals })) : KStream.theEmptyStream; }
public Flowable CheckStringsChrArgCount ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil) ? (Flowable) cframe : KStream.theEmptyStream; }
public Flowable MatchStringsChrId ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.IdSymbol)) != null ? MatchStringsChrIdArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
public Flowable MatchStringsChrIdArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car . equalp((Sexp) ConversionSymbols.StringsChrName)) ? (Flowable) cframe : KStream.theEmptyStream; }
public Flowable MatchQualifiedChrCall ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.FuncallSymbol)) != null ? MatchQualifiedChrCallArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
/// <summary>
/// The flow mirrors the other alternatives, with QualifiedChrName as the head and label 0 as the
/// continuation.
/// </summary>
public Flowable MatchQualifiedChrCallArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return exp != Compound.nil ? MatchQualifiedChrId( exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[] { exp.cdr,env,globals })) : KStream.theEmptyStream; }
public Flowable CheckQualifiedChrArgCount ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil) ? (Flowable) cframe : KStream.theEmptyStream; }
public Flowable MatchQualifiedChrId ( Sexp   exp , Frame   cframe, Environment   env,Globals   globals ) { return (exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) TranslationSymbols.IdSymbol)) != null ? MatchQualifiedChrIdArgs(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream; }
public Flowable MatchQualifiedChrIdArgs ( Compound   exp , Frame   cframe, Environment   env,Globals   globals ) { return !(exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car . equalp((Sexp) ConversionSymbols.QualifiedChrName)) ? (Flowable) cframe : KStream.theEmptyStream; }
 #pragma warning disable 0162
/// <summary>
/// Labels 7 to 5 run deferred alternatives: their state holds the expression, the frame, env and
/// globals, and they ignore arg. Labels 4 to 0 are flatmap continuations: arg is the frame produced
/// by the head match, and state holds the remaining list, env and globals.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) { Flowable   ret__val = null; switch(label) {
// Label 7 builds the StringsChrName alternative and chains the dot form after it as label 6. The
// result is that the four alternatives form one nested interleave.
case  7 : { ret__val = MatchStringsChrAlternative ( (Sexp) state[0] , (Frame) state[1],(Environment) state[2],(Globals) state[3] ); 
Flowable   frm_val_  = ret__val;
  PropChrFuncall thise = this; 
// The state array is copied by element so that label 6 sees the same expression and frame that
// label 7 received.
ret__val = frm_val_.interleave(new GenericPromise(thise,6,new object[] { state[0] , state[1],state[2],state[3] })); break; }
case  6 : { ret__val = MatchDotChrAlternative ( (Sexp) state[0] , (Frame) state[1],(Environment) state[2],(Globals) state[3] ); 
Flowable   frm_val_  = ret__val;
  PropChrFuncall thise = this; 
ret__val = frm_val_.interleave(new GenericPromise(thise,5,new object[] { state[0] , state[1],state[2],state[3] })); break; }
// Label 5, the bare ChrName form, is the last alternative, so it does not chain any further
// promise.
case  5 : { ret__val = MatchChrAlternative ( (Sexp) state[0] , (Frame) state[1],(Environment) state[2],(Globals) state[3] ); break; }
// Labels 4, 3, 1 and 0 each run the one-argument check for their alternative, using the frame
// passed in as arg.
case  4 : { ret__val = CheckChrArgCount ( (Compound) state[0] , (Frame) arg,(Environment) state[1],(Globals) state[2] ); break; }
case  3 : { ret__val = CheckDotChrArgCount ( (Compound) state[0] , (Frame) arg,(Environment) state[1],(Globals) state[2] ); break; }
// Label 2 is the exception: for the dot form, it continues with the right operand instead of the
// argument count. The count check for the dot form runs later, as label 3.
case  2 : { ret__val = MatchDotRightOperand ( (Compound) state[0] , (Frame) arg,(Environment) state[1],(Globals) state[2] ); break; }
case  1 : { ret__val = CheckStringsChrArgCount ( (Compound) state[0] , (Frame) arg,(Environment) state[1],(Globals) state[2] ); break; }
// Any label outside 0 to 7 leaves the return value null.
case  0 : { ret__val = CheckQualifiedChrArgCount ( (Compound) state[0] , (Frame) arg,(Environment) state[1],(Globals) state[2] ); break; } }
return ret__val; }
 #pragma warning restore 0162
  
    }
}
