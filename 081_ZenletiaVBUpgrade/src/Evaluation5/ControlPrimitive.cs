/*
 * Implements four pattern-matching primitives, and closureid picks which one apply runs. apply
 * matches the argument list to get a frame, then evaluates it in the closure's env extended by
 * that frame, using procedures looked up there such as StringAppend and FontAttrsToOcxString. Each
 * matcher returns a Frame or KStream.theEmptyStream. Where a match can bind in several ways, the
 * next step is deferred through flatmap or interleave, and call later resumes it by numeric label
 * with the values packed into state. When exp is CallXOperator every match is evaluated as a
 * stream; otherwise only the first match is used.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5{
[System.Serializable]
    public class ControlPrimitive : ClosureAtom {
         /// <summary>
         /// Closure 3 entry: args must hold exactly one element, and that element must be a
         /// SegmentAtom; any other shape gives the empty stream.
         /// </summary>
         public Flowable MatchFontArgs(Compound exp, Environment env, Globals globals){
        Frame cframe=PairFrame.nil;
						if(exp!=Compound.nil && exp.cdr==Compound.nil){
return MatchFontSegmentAtom(exp.car, cframe, env, globals);
						}
						return KStream.theEmptyStream;
						}



public Flowable MatchFontSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals){


		if(exp is SegmentAtom) {
return MatchFontSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
	}
			return KStream.theEmptyStream;
		}




/// <summary>
/// Binds Name to the first element and matches the second through MatchSngValue, then resumes at
/// label 5 with the remaining elements for each frame produced; fewer than two elements fails.
/// </summary>
public Flowable MatchFontSegment(Compound exp, Frame cframe, Environment env, Globals globals){



		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, (Flowable) exp.car));
			exp=exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil) {
return MatchSngValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
		}



/// <summary>
/// Label 5 continuation: Attrs takes the next element and Rest takes all the others as a segment.
/// Example: the segment (n (sng 10) a x y) binds Name n, Size 10, Attrs a and Rest (x y); with only
/// two elements this step fails.
/// </summary>
public Flowable MatchFontAttrs(Compound exp, Frame cframe, Environment env, Globals globals){



			if(! (exp == Compound.nil)){
				cframe=cframe.addBinding(new Binding(MigrationSymbols.Attrs, (Flowable)exp.car));
				exp=exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			
return BindFontRest(exp, exp, cframe, env, globals);
			}



public Flowable BindFontRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){

			// Rest runs from exp to nil, so it covers every element left, possibly none.
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
return cframe;
}



public Flowable MatchSngValue(Sexp exp, Frame cframe, Environment env, Globals globals){
				// WfeHelper returns null unless exp is a form headed by SngValueKeyword; on
				// success its argument list goes on.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.SngValueKeyword)) != null) {
return MatchSngValueArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



public Flowable MatchSngValueArgs(Compound exp, Frame cframe, Environment env, Globals globals){



		// Exactly one argument is allowed, and it becomes Size.
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Size, (Flowable) exp.car));
return cframe;
		}
		return KStream.theEmptyStream;
		}



public Flowable EvalFont(Environment env, Globals globals){
// Applies StringAppend to FontBlockStart, Name, CommaText, Size, the Attrs value converted by
// FontAttrsToOcxString, and ClosingBrace, in that order.
return env.lookupVariable(MigrationSymbols.StringAppend).apply(SExpressionAtoms.FontBlockStart.crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(SExpressionAtoms.CommaText.crossCons(env.lookupVariable(MigrationSymbols.Size).crossCons(env.lookupVariable(MigrationSymbols.FontAttrsToOcxString).apply(env.lookupVariable(MigrationSymbols.Attrs).crossCons(Compound.nil), null, globals).crossCons(SExpressionAtoms.ClosingBrace.crossCons(Compound.nil)))))), null, globals);
		}



/// <summary>
/// Closure 2 entry: any single argument is accepted and bound to Font; EvalEmpty ignores it and
/// returns EmptyAtom.
/// </summary>
public Flowable MatchFontOnlyArgs(Compound exp, Environment env, Globals globals){
				Frame cframe=PairFrame.nil;
						if(exp!=Compound.nil && exp.cdr==Compound.nil){
							cframe=cframe.addBinding(new Binding(MigrationSymbols.Font, (Flowable)exp.car));
return cframe;
						}
						return KStream.theEmptyStream;
						}



public Flowable EvalEmpty(Environment env, Globals globals){
return SExpressionAtoms.EmptyAtom;
		}



/// <summary>
/// Closure 1 entry: the single argument must be an OrKeyword form, and all its arguments, including
/// none, become the Attrs segment.
/// </summary>
public Flowable MatchOrArgs(Compound exp, Environment env, Globals globals){
				Frame cframe=PairFrame.nil;
						if(exp!=Compound.nil && exp.cdr==Compound.nil){
return MatchOrExpression(exp.car, cframe, env, globals);
						}
						return KStream.theEmptyStream;
						}



public Flowable MatchOrExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.OrKeyword)) != null) {
return MatchOrSegment(((Compound) exp).cdr, cframe, env, globals);
		}
				return KStream.theEmptyStream;
				}



public Flowable MatchOrSegment(Compound exp, Frame cframe, Environment env, Globals globals){

return BindOrAttrs(exp, exp, cframe, env, globals);
			}



public Flowable BindOrAttrs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){

			cframe=cframe.addBinding(new Binding(MigrationSymbols.Attrs, (Flowable)new SegmentAtom(exp, Compound.nil)));
return cframe;
}



public Flowable EvalOrAttrs(Environment env, Globals globals){
// Passes the whole Attrs segment to FontAttrsToOcxString as its one argument.
return env.lookupVariable(MigrationSymbols.FontAttrsToOcxString).apply(env.lookupVariable(MigrationSymbols.Attrs).crossCons(Compound.nil), null, globals);
		}



/// <summary>
/// Closure 0 entry: the single argument must be a SegmentAtom whose first element is a
/// PretranslatedExp form wrapping an Id form with one string. That string is split at a dot into
/// Chars and Style, and the later elements become Rest.
/// </summary>
public Flowable MatchStyleArgs(Compound exp, Environment env, Globals globals){
				Frame cframe=PairFrame.nil;
						if(exp!=Compound.nil && exp.cdr==Compound.nil){
return MatchStyleSegmentAtom(exp.car, cframe, env, globals);
						}
						return KStream.theEmptyStream;
						}



public Flowable MatchStyleSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
		if(exp is SegmentAtom) {
return MatchStyleSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
	}
			return KStream.theEmptyStream;
		}



public Flowable MatchStyleSegment(Compound exp, Frame cframe, Environment env, Globals globals){

		if (exp != Compound.nil) {
// Each frame from matching the first element resumes at label 2, which binds Rest.
return MatchPretranslatedExp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
		}



public Flowable MatchStyleRest(Compound exp, Frame cframe, Environment env, Globals globals){

return BindStyleRest(exp, exp, cframe, env, globals);
			}



public Flowable BindStyleRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){

			cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
return cframe;
}



public Flowable MatchPretranslatedExp(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.PretranslatedExpKeyword)) != null) {
return MatchPretranslatedArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



public Flowable MatchPretranslatedArgs(Compound exp, Frame cframe, Environment env, Globals globals){
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
return MatchIdExpression(exp.car, cframe, env, globals);
		}
		return KStream.theEmptyStream;
		}



public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.IdKeyword)) != null) {
return MatchIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



public Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals){

		if (exp != Compound.nil && exp.cdr == Compound.nil) {
return MatchIdString(exp.car, cframe, env, globals);
		}
		return KStream.theEmptyStream;
		}



public Flowable MatchIdString(Sexp exp, Frame cframe, Environment env, Globals globals){

		if(exp is StringAtom) {
// Only a StringAtom passes; its characters are matched as a list, so Chars and Style can be bound
// as segments of it.
return MatchIdChars(((StringAtom)exp).toCharList(), cframe, env, globals);
	}
			return KStream.theEmptyStream;
		}



public Flowable MatchIdChars(Compound exp, Frame cframe, Environment env, Globals globals){

return MatchCharsSegment(exp, exp, cframe, env, globals);
			}




/// <summary>
/// Chars starts empty at iseg and grows by one character each pass, while MatchDotStyle tries the
/// current character as the dividing dot. The first success is interleaved with a label 1 promise
/// that resumes past this position with main_frame, which has no Chars binding, so later splits are
/// still offered. Example: for a.b.c the first dot fails because Style would contain a dot; the
/// second dot gives Chars a.b and Style c.
/// </summary>
public Flowable MatchCharsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){

						Frame main_frame=cframe;
						Flowable raux=null;
SegmentAtom segment=new SegmentAtom(iseg, exp);
						 
						cframe=cframe.addBinding(new Binding(MigrationSymbols.Chars, (Flowable)segment));
						while(exp!=Compound.nil) {
							if((raux=MatchDotStyle(exp, cframe, env, globals))!=KStream.theEmptyStream) {
return raux.interleave(new GenericPromise(this, 1, exp, iseg, main_frame, env, globals));
							}
							exp=exp.cdr;
							// Moves the end of the Chars segment built above, so Chars covers
							// every character before exp.
							segment.setEnd(exp);
						}
							// Here exp is nil and MatchDotStyle fails, so a string with no dot
							// matches nothing.
							return MatchDotStyle(exp, cframe, env, globals);
				
}




public Flowable MatchDotStyle(Compound exp, Frame cframe, Environment env, Globals globals){
				// Proceeds only when exp is non-empty and its first character is CharDot; Style
				// then starts right after it.
				if(! (exp == Compound.nil || !exp.car.equalp(SExpressionAtoms.CharDot))){
					exp=exp.cdr;
				}else{
					return KStream.theEmptyStream;
				}
				
return MatchStyleSegmentChars(exp, exp, cframe, env, globals);
			}



/// <summary>
/// Style grows over characters until a dot or the end. At a dot, MatchEnd fails because exp is not
/// nil, so Style can hold no dot and must reach the end of the string. MatchNonDot is tried on
/// main_frame, which lacks the Style binding; if it ever gave several frames, each would resume
/// here at label 0 from the next character.
/// </summary>
public Flowable MatchStyleSegmentChars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){

						Flowable raux=null;
						Frame main_frame=cframe;
						SegmentAtom segment=new SegmentAtom(iseg, exp);
						 
						cframe=cframe.addBinding(new Binding(MigrationSymbols.Style, (Flowable)segment));
						while(exp!=Compound.nil) {
							if((raux=MatchNonDot(exp.car, main_frame, env, globals))==KStream.theEmptyStream) {
return MatchEnd(exp, cframe, env, globals);
							}
							exp=exp.cdr;
							if(!raux.isSingletonStream()) {
return raux.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
							}
							// With a single frame, the loop simply carries it forward.
							main_frame=(Frame)raux.getHead();
							segment.setEnd(exp);
						}
						return MatchEnd(exp, cframe, env, globals);
				
}



public Flowable MatchNonDot(Sexp exp, Frame cframe, Environment env, Globals globals){
				// Inverts MatchDot: the frame passes unchanged for any element except CharDot.
				if(!(MatchDot(exp, cframe, env, globals) == KStream.theEmptyStream)){
					return KStream.theEmptyStream;
				}
				
return cframe;
		}




public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals){
				// Succeeds only when all characters are consumed.
				if(exp == Compound.nil){
return cframe;
}				
			return KStream.theEmptyStream;
			}





public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals){
				if(! exp.equalp(SExpressionAtoms.CharDot)){
					return KStream.theEmptyStream;
				}
				
return cframe;
		}



public Flowable EvalStyle(Environment env, Globals globals){
// Applies StringAppend to CommaText, StringType applied to Style, and FontAttrsToOcxString applied
// to Rest. Style is joined with crossAppend, not crossCons like the other values.
return env.lookupVariable(MigrationSymbols.StringAppend).apply(SExpressionAtoms.CommaText.crossCons(env.lookupVariable(MigrationSymbols.StringType).apply(env.lookupVariable(MigrationSymbols.Style).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.FontAttrsToOcxString).apply(env.lookupVariable(MigrationSymbols.Rest).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}

         /// <summary>
         /// Resumes a deferred step by label; state holds what was packed when the continuation was
         /// created. Labels 6, 4 and 3 evaluate closures 3, 1 and 0 by adjoining the head frame of
         /// arg to this closure's env. Labels 5 and 2 continue the font and style matches with arg
         /// as the frame; label 1 retries the dot split; label 0 continues Style. An unknown label
         /// returns null.
         /// </summary>
         public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable ret = null;
switch(label)
{
case 6:
InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
ret=EvalFont(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 5:
ret=MatchFontAttrs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
ret=EvalOrAttrs(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 3:
InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
ret=EvalStyle(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 2:
ret=MatchStyleRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 1:
// state[0] is the position of the last tried dot, so its cdr restarts the search one character
// later with the frame saved before Chars was bound.
ret=MatchCharsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 0:
ret=MatchStyleSegmentChars((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
return ret;
}

         /// <summary>
         /// Chooses the primitive in apply and is carried over by getcopy.
         /// </summary>
         public int closureid = 0;

         /// <summary>
         /// globals is not stored; env goes to the ClosureAtom base and is what apply and call
         /// extend.
         /// </summary>
         public ControlPrimitive(int cid, Environment env, Globals globals):base(env)
          {
             closureid = cid;
          }
      
          /// <summary>
          /// args is the argument list. exp is either CallXOperator, which asks for a stream of
          /// results, or the form returned or rejected when matching fails. An unknown closureid
          /// leaves argsexp null and returns null.
          /// </summary>
          public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable ret=null;
Flowable argsexp = null;
 switch(closureid){
case 3:
argsexp= MatchFontArgs(args, env, globals);
if (! (argsexp==KStream.theEmptyStream))
{
if(!(exp==MigrationSymbols.CallXOperator)){
		// Direct use: only the first matched frame is evaluated.
		ret=EvalFont(env.adjoin((Frame)argsexp.getHead()), globals);
		}else{
			// Each matched frame is evaluated later through label 6.
			ret=argsexp.flatmap(new GenericInternalFunction(this, 6, globals));
		}
}
break;
case 2:
argsexp= MatchFontOnlyArgs(args, env, globals);
if (! (argsexp==KStream.theEmptyStream))
{
// Closure 2 has no CallXOperator branch and gives one result either way.
ret=EvalEmpty(env.adjoin((Frame)argsexp.getHead()), globals);
}
break;
case 1:
argsexp= MatchOrArgs(args, env, globals);
if (! (argsexp==KStream.theEmptyStream))
{
if(!(exp==MigrationSymbols.CallXOperator)){
		ret=EvalOrAttrs(env.adjoin((Frame)argsexp.getHead()), globals);
		}else{
			ret=argsexp.flatmap(new GenericInternalFunction(this, 4, globals));
		}
}
break;
case 0:
argsexp= MatchStyleArgs(args, env, globals);
if (! (argsexp==KStream.theEmptyStream))
{
if(!(exp==MigrationSymbols.CallXOperator)){
		ret=EvalStyle(env.adjoin((Frame)argsexp.getHead()), globals);
		}else{
			ret=argsexp.flatmap(new GenericInternalFunction(this, 3, globals));
		}
}
break;
}
// On a failed match, CallXOperator yields no results, a symbol exp is returned as is, and anything
// else throws OutOfTheLanguageException.
if (argsexp==KStream.theEmptyStream)
{
if(exp==MigrationSymbols.CallXOperator){
		ret = KStream.theEmptyStream;
	}else if(exp is SymbolAtom){
		ret = exp;
	}else{
		throw new OutOfTheLanguageException(exp);
	}
}
return ret;
}

          public override ClosureAtom getcopy(Environment env)
          {
              // Rebinds the same primitive to another environment; globals is passed as null
              // because the constructor does not keep it.
              return new ControlPrimitive(closureid, env, null);
          }

}
}
