/*
 * Runs one of five pattern-matching rules over s-expressions. The integer id chosen at
 * construction picks the rule: id 0 answers FALSE for any single argument, id 1 answers TRUE when
 * a segment holds an optional-argument form flagged TRUE, id 2 returns its single argument, id 3
 * rebuilds a sub-declaration with each argument passed through id 4, and id 4 rewrites one
 * optional-argument form. apply runs a chain of matcher methods that yields either a Frame of
 * bindings or KStream.theEmptyStream, adjoins that frame to the closure environment and evaluates
 * the rule body. Where a match can have several solutions, the chain hands a label and saved state
 * to GenericInternalFunction or GenericPromise, and call later resumes the matching method from
 * that label. A failed match ends in the empty stream, the expression itself, or an exception.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid. Rule 3 itself builds rule-4 instances of this
    /// class to map over argument lists.
    /// </summary>
    [System.Serializable]
    public class MatchClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the rule that apply runs. Only values 0 to 4 have a case there, and getcopy
        /// carries the value over to the copy.
        /// </summary>
        public int closureid = (0);
        /// <summary>
        /// Stores the rule id and hands env to the base ClosureAtom, which apply later reads as
        /// this.env. The globals argument is not kept, so getcopy can pass null for it.
        /// </summary>
        public MatchClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
            closureid = cid;
        }
        /// <summary>
        /// Entry point for calling the closure with an argument list. Each case first matches args
        /// into a Frame; on success it adjoins the head solution frame to this.env and runs the
        /// rule body. When exp is SymbolCallXOperator, rules 1 and 3 instead flatmap every solution
        /// through call labels 2 and 6, so a caller asking for all solutions gets one result per
        /// match rather than only the first.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inter  = null;
            // The id chooses both the matcher and the body. Each matcher returns either a Frame or
            // the shared empty stream, and the empty stream is recognised by reference comparison.
            switch(closureid){
                case 4: 
                    // Rule 4 accepts exactly one argument and binds it to SymbolArg. Its body
                    // either rewrites an optional-argument form or returns the argument as it is.
                    inter  = this.BindSingleExpression(args,this.env, globals);
                    if(inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                        // The head of a successful match is cast to Frame, because every matcher
                        // here builds its result by extending PairFrame.nil.
                        result =  this.ApplyRuleEntry(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inter.getHead()), globals);
                    }
                    break;
                case 3: 
                    // Rule 3 accepts one argument that must be a sub-declaration form with at
                    // least five operands. For operands (m t n a A1 impl r1 r2), where A1 is an
                    // attribute list, the match binds Attributes to (A1), Implements to impl and
                    // Rest to (r1 r2).
                    inter  = this.MatchHead(args,this.env, globals);
                    if(inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                        // Outside an all-solutions call, only the head frame of the match is used.
                        // Otherwise, label 6 rebuilds the declaration once for every alternative
                        // solution.
                        if(exp != SymbolCatalog.SymbolCallXOperator){
                            result =  this.ApplyRuleTemplate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inter.getHead()), globals);
                        } else
                            result =  inter.flatmap(new GenericInternalFunction(this, 6,new object[]{globals}));
                    }
                    break;
                case 2: 
                    // Rule 2 takes one argument and returns it unchanged through the SubDecl
                    // binding.
                    inter  = this.BindSingleItem(args,this.env, globals);
                    if(inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                        result =  this.ReturnSubDeclaration(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inter.getHead()), globals);
                    }
                    break;
                case 1: 
                    // Rule 1 takes one segment argument. It succeeds if any element of the
                    // segment's value is an optional-argument form whose first operand equals
                    // Globals.TRUE.
                    inter  = this.MatchSegmentForm(args,this.env, globals);
                    if(inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                        // As in rule 3, only an all-solutions call keeps every match, and each
                        // match is turned into TRUE through label 2.
                        if(exp != SymbolCatalog.SymbolCallXOperator){
                            result =  this.ReturnTrue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inter.getHead()), globals);
                        } else
                            result =  inter.flatmap(new GenericInternalFunction(this, 2,new object[]{globals}));
                    }
                    break;
                case 0: 
                    // Rule 0 matches any single argument and answers FALSE. An empty list, or a
                    // list of two or more arguments, fails.
                    inter  = this.BindFirstValue(args,this.env, globals);
                    if(inter != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                        result =  this.ReturnFalse(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inter.getHead()), globals);
                    }
                    break;
            }
            // Failure handling shared by every rule: an all-solutions call gets the empty stream,
            // a symbol expression is returned unchanged, and any other expression raises
            // OutOfTheLanguageException.
            if(inter == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                if(exp == SymbolCatalog.SymbolCallXOperator){
                    result =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                    result =  exp;
                } else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }

            return result;
        }
        /// <summary>
        /// Requires args to be a one-element list. Matching starts from the empty PairFrame.nil, so
        /// every binding made below lives in a fresh frame chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resultFrame =   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
            if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                return  this.MatchFunctorCall(exp.car, resultFrame, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression gives a non-null result only for a form headed by
            // SymbolVbSubDeclKeyword. That result is reassigned to exp, cast to Compound, and its
            // cdr (the operand list) is passed on.
            if((  (   exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbSubDeclKeyword)) != null)){
                return  this.BindFourArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ) . cdr, cframe, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Binds the first four operands, in order, to Modifiers, Type, Name and Args; each step
        /// fails with the empty stream if the list runs out. For operands (m t n a x y) the
        /// bindings are Modifiers=m, Type=t, Name=n and Args=a, and (x y) goes on to
        /// MatchSegmentTail. Each addBinding result is reassigned to cframe so the frame chain
        /// keeps growing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isalmostcompiled = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!isalmostcompiled){
                cframe =cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolModifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isalmostcompiled = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!isalmostcompiled){
                cframe =cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isalmostcompiled = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!isalmostcompiled){
                cframe =cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isalmostcompiled = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!isalmostcompiled){
                cframe =cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The remaining list is passed twice: once as the cursor and once as the fixed start
            // of the Attributes segment.
            return  this.MatchSegmentTail(exp, exp,  cframe, env, globals) ;
        }
        /// <summary>
        /// Collects a leading run of attribute-list elements into the Attributes segment, then
        /// hands the first element that does not match to MatchBoundSegment. Attributes is a
        /// SegmentAtom from iseg to a moving end; the frame holds that same object, so each setEnd
        /// widens the bound segment in place. holderFrame carries the bindings from earlier
        /// attribute matches, such as SymbolX, so later attribute lists are checked against the
        /// first one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            
                // holderFrame starts without the Attributes binding, and each element is matched
                // in it.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame holderFrame = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom array = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolAttributes, array));
                while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                    // A match with one solution advances the cursor and adopts that solution's
                    // frame. A match with several solutions branches through label 5, which
                    // restarts this method from the next element for each solution frame and
                    // rebinds Attributes to a new segment from iseg, so the elements already
                    // matched stay inside it.
                    if((result = MatchExpression(exp.car,holderFrame, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
                        exp = exp.cdr;
                        if(result.isSingletonStream()){
                            holderFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                        } else {
                            return result.flatmap(new GenericInternalFunction(this, 5,new object[]{exp, iseg, env, globals}));
                        }
                    }
                    else
                        return this.MatchBoundSegment(exp,cframe, env, globals);
                    // Moves the segment end past the element just matched. For (A1 A2 impl),
                    // Attributes covers (A1) after the first pass and (A1 A2) after the second.
                    array.setEnd(exp);
                }
            
            // Reached only when every remaining element matched as an attribute list.
            // MatchBoundSegment then finds nil and fails, because an Implements element is
            // required.
            return this.MatchBoundSegment(exp,cframe, env, globals);
        }
        /// <summary>
        /// Single-element matcher used by MatchSegmentTail; it only delegates to the attribute-list
        /// check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  this.MatchCompoundForm(exp,cframe, env, globals) ;
        }
        /// <summary>
        /// Binds the next element to Implements and everything after it to Rest. An empty list
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolImplements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp =  exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Rest to a SegmentAtom running from exp to nil, so the segment spans the whole
            // remaining list. The returned frame is the final match result for rule 3.
            return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolRest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only forms headed by SymbolAttributeListKeyword and passes their operand
            // list on.
            if((  (   exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolAttributeListKeyword)) != null)){
                return  this.MatchSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ) . cdr, cframe, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// The first attribute list reached with no SymbolX binding fixes X to its full operand
        /// list. Every later attribute list must repeat exactly those operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((  cframe.getValue(SymbolCatalog.SymbolX) != null)){
                return  this.MatchBoundSegmentValues(exp, cframe, env, globals) ;
            }
            else{
                return this.MatchSegmentInterleave(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds X to a segment from iseg whose end moves with the cursor. Inside the loop the
        /// cursor is never nil, so ConcludeMatch returns the empty stream each time and the loop
        /// walks to the end. X is then bound to the whole list, and the final ConcludeMatch returns
        /// that frame; for operands (a b), X covers (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame holderFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom array = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, array));
            
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
                if((result = ConcludeMatch(exp,cframe, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
                    // Label 4 resumes this loop one element further on, from holderFrame (the
                    // frame before X was bound), once the interleaved stream is pulled past its
                    // first part.
                    return result.interleave(new GenericPromise(this, 4,new object[]{exp, iseg, holderFrame, env, globals}));
                }
                
                exp = exp.cdr;
                array.setEnd(exp);
            }
            
            return this.ConcludeMatch(exp,cframe, env, globals);
        }
        /// <summary>
        /// Compares the operands with equalp, element by element, against the segment already bound
        /// to X. The walk runs from the segment's start until it reaches the segment's end by
        /// reference; a shorter list or any differing element fails. FinishMatch then requires the
        /// operands to be used up, so (a b) matches a bound (a b) but not (a b c) or (a).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentStart = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            
            // firstValue reads the value of the X binding, which MatchSegmentInterleave stored as
            // a SegmentAtom.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segmentInFrame =cframe.getBinding(SymbolCatalog.SymbolX).firstValue();
            
            if(segmentInFrame is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom){
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentInFrame_ = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segmentInFrame;
                
                segmentEnd = segmentInFrame_.getEnd();
                segmentStart = segmentInFrame_.getStart();
            } else {
                // An X binding that is not a segment is reported as an error rather than as a
                // failed match.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The stop test compares references: the loop halts at the exact Compound recorded as
            // the segment's end. That end is nil for a segment closed at the end of the list.
            while(!(segmentStart == segmentEnd)){
                    if( !((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(segmentStart.car))) )
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    
                    segmentStart = segmentStart.cdr;
                    exp = exp.cdr;
            }
            return  this.FinishMatch(exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Succeeds with the current frame only when no operands remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                return  cframe ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Same nil test as FinishMatch; it is the closing step of MatchSegmentInterleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConcludeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                return  cframe ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Rebuilds the sub-declaration from the bindings left by rule 3's match. It first defines
        /// NewArgs as the result of applying the environment's MapSegment value to a fresh rule-4
        /// closure and the Args value, then calls forceAllSolutions on what defineVariable returns.
        /// The definition must come first because the rebuild looks NewArgs up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.defineVariable(SymbolCatalog.SymbolNewArgs, env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply( new MatchClosure3(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolArgs).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Applies the value bound to SymbolVbSubDeclKeyword to (Modifiers Type Name NewArgs
            // Attributes... Implements Rest...). crossAppend splices the two segment values while
            // crossCons adds single items, so for Attributes (A1 A2) and Rest (r) the list is (m t
            // n newargs A1 A2 impl r).
            return env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply( env.lookupVariable(SymbolCatalog.SymbolModifiers).crossCons(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(env.lookupVariable(SymbolCatalog.SymbolName).crossCons(env.lookupVariable(SymbolCatalog.SymbolNewArgs).crossCons(env.lookupVariable(SymbolCatalog.SymbolAttributes).crossAppend(env.lookupVariable(SymbolCatalog.SymbolImplements).crossCons(env.lookupVariable(SymbolCatalog.SymbolRest).crossAppend(Compound.nil))))))), null, globals) ;
        }
        /// <summary>
        /// Rule 4 matcher: a one-element argument list yields a fresh frame binding SymbolArg to
        /// that element. Any other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resultFrame =   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
            if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                
                    resultFrame = resultFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArg, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return resultFrame;
            }
            else{
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
            } 
        }

        /// <summary>
        /// Rule 4 body; it delegates to ApplyRuleBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  this.ApplyRuleBody(env, globals) ;
        }
        /// <summary>
        /// Tries two alternatives, in order, on the head of the SymbolArg value. The first applies
        /// to a VbArgOptionalKeyword form with operands (byRef (date) argName default) whose
        /// default fails the constant-expression check; that form is rebuilt with a funcall in the
        /// default slot. Otherwise the argument comes back unchanged through SymbolX.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp isHEad = env.lookupVariable(SymbolCatalog.SymbolArg).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resultFrame =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each alternative starts from an empty PairFrame, so bindings from one attempt never
            // reach the other.
            if((result = this.MatchTemplateForm(isHEad, resultFrame,env , globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                
                    // Only the head solution frame is used here, even if the template match
                    // produced several.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionalKeyword = env.lookupVariable(SymbolCatalog.SymbolVbArgOptionalKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable byRef = env.lookupVariable(SymbolCatalog.SymbolByRefQ);
                    // The type slot is built by calling the date keyword value with no arguments;
                    // the matched date form itself is not bound.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dateType = env.lookupVariable(SymbolCatalog.SymbolDateKeyword).apply(Compound.nil, null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable argName = env.lookupVariable(SymbolCatalog.SymbolArgName);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstId = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                    // The one-element argument lists for the two Id calls are built on first use
                    // and kept in static AtomLiterals slots, so later calls reuse the same
                    // Compound objects.
                    Compound defaultArgs = AtomLiterals.CompoundSlot10;
                    if(defaultArgs == null){
                        defaultArgs = new Compound(AtomLiterals.DefaultAtom, Compound.nil);
                        AtomLiterals.CompoundSlot10 = defaultArgs;
                    }
                    // defaultId is the Id value applied to (DefaultAtom); secondId below is the
                    // same lookup, later applied to (DateTimeAtom).
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable defaultId = firstId.apply(defaultArgs, null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondId = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                    Compound dateTimeArgs = AtomLiterals.CompoundSlot09;
                    if(dateTimeArgs == null){
                        dateTimeArgs = new Compound(AtomLiterals.DateTimeAtom, Compound.nil);
                        AtomLiterals.CompoundSlot09 = dateTimeArgs;
                    }
                    // Builds (byRef dateType argName F) and applies the optional keyword value to
                    // it. F is the funcall value applied to (defaultId id-of-DateTime).
                    return optionalKeyword.apply(byRef.crossCons(dateType.crossCons(argName.crossCons(funcall.apply(defaultId.crossCons(secondId.apply(dateTimeArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals) ;

            }
            else if((result = this.BindExpression(isHEad, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                    return  env.lookupVariable(SymbolCatalog.SymbolX) ;
            } else
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)AtomLiterals.MatchCaseAtom);
        }
        /// <summary>
        /// Binds SymbolX to expr in the given frame and returns the extended frame as the match
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr)) ;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts forms headed by SymbolVbArgOptionalKeyword and matches their operands.
            if((  (   exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbArgOptionalKeyword)) != null)){
                return  this.BindPatternArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ) . cdr, cframe, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Binds the first operand to ByRefQ, then requires the second to be a date-keyword form
        /// with no operands. That match is flatmapped through call label 3, so BindTypedArgument
        /// sees the last operands with each solution frame. For operands (br (date) x d), ByRefQ is
        /// br and label 3 receives (x d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isalmostcompiled = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!isalmostcompiled){
                cframe =cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolByRefQ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isalmostcompiled = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if(!isalmostcompiled){
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.MatchBindingForm(exp.car, cframe, env, globals);
                return  stream.flatmap(new GenericInternalFunction(this, 3,new object[]{exp.cdr, env, globals}));
            
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two remaining operands: the first is bound to ArgName and the second to
        /// DefaultValue. The match is rejected when the second passes the RConstantExpression type
        /// check, so only defaults that fail that check reach the rewrite in ApplyRuleBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(  exp.Length() == 2  ){
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));//bind
                
                exp = exp.cdr;
                
                // CheckArgumentType yields a frame for a constant expression, so a frame here
                // means the match fails.
                if(   this.CheckArgumentType(exp.car, cframe, env, globals ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
                }
                else{
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDefaultValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));//bind
                    
                    exp = exp.cdr;
                    
                }
                
                return  cframe ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Asks AMHelper.isType whether exp has the RConstantExpression type in this
            // environment. It returns cframe for yes and the empty stream for no.
            if(  !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.SymbolRConstantExpression, exp, env, globals)  ){
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
            }
            else return cframe ;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only forms headed by SymbolDateKeyword. ExpectEmptyTail then requires them
            // to have no operands, so only the bare date form matches.
            if((  (   exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolDateKeyword)) != null)){
                return  this.ExpectEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ) . cdr, cframe, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Succeeds with cframe only when the operand list is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                return  cframe ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Rule 2 matcher: binds SubDecl to the only argument and fails for any other argument
        /// count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resultFrame =   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
            if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                
                    resultFrame = resultFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolSubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return resultFrame;
            }
            else{
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
            } 
        }
        /// <summary>
        /// Rule 2 body: returns the value bound by BindSingleItem unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSubDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  env.lookupVariable(SymbolCatalog.SymbolSubDecl) ;
        }
        /// <summary>
        /// Rule 1 matcher: needs exactly one argument, which ExtractSegmentValue must find to be a
        /// SegmentAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resultFrame =   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
            if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                return  this.ExtractSegmentValue(exp.car, resultFrame, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Unwraps the segment to the list it spans, through segmentValue, and searches that list.
        /// Any argument that is not a segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(  exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  ){
                return  this.MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp ) . segmentValue(), cframe, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Starts the search with the list as both the cursor and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the element at the cursor with MatchListForm; on success, label 0 binds Args1 to
        /// the elements after it for each solution frame. An empty cursor fails, which is how the
        /// search in MatchSegmentLoop ends.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.MatchListForm(exp.car, cframe, env, globals);
                return  stream.flatmap(new GenericInternalFunction(this, 0,new object[]{exp.cdr, env, globals}));
            
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Forwards the list as both start and cursor to BindArgsSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  this.BindArgsSegment(exp, exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Binds Args1 to a segment from exp to nil, which is the whole rest of the list after the
        /// matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgs1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
        }
        /// <summary>
        /// Accepts forms headed by SymbolVbArgOptionalKeyword, the same keyword that rule 4
        /// rewrites.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((  (   exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolVbArgOptionalKeyword)) != null)){
                return  this.MatchTrueLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp ) . cdr, cframe, env, globals) ;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        /// <summary>
        /// Requires the first operand to be equalp to Globals.TRUE, then binds ByRefArgRest to the
        /// operands after it. Operands (TRUE (date) x d) match with ByRefArgRest covering ((date) x
        /// d); a first operand of FALSE, or no operands at all, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)  ){
                exp = exp.cdr;
            }
            else{
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return  this.BindRemainingSegment(exp, exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Binds ByRefArgRest to a segment running from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolByRefArgRest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
        }
        /// <summary>
        /// Rule 1 body: any successful match answers Globals.TRUE and does not read the bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ;
        }
        /// <summary>
        /// Rule 0 matcher: binds Args to the only argument and fails for any other argument count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame resultFrame =   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
            if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){
                
                    resultFrame = resultFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return resultFrame;
            }
            else{
                return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;
            } 
        }
        /// <summary>
        /// Rule 0 body: returns Globals.FALSE whenever the single-argument match succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
        }
        
        /// <summary>
        /// Resumes a suspended match or body from a stored label. GenericInternalFunction (flatmap)
        /// calls it once per solution with that solution as arg; GenericPromise (interleave) calls
        /// it with arg unused. state holds the values captured when the label was created, in the
        /// order of the array built there, so these casts must stay in step with those arrays. A
        /// label with no case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres = null;
            switch(label){
                case 6:
                    // Labels 6 and 2 adjoin the solution's head frame to this.env and store the
                    // result in the static InternalFunction.addjoinresult before passing it on.
                    // They then run the rule body for that single solution.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    return this.ApplyRuleTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                // Label 5 continues MatchSegmentTail from the saved cursor, using this solution
                // frame as the new base frame.
                case 5:
                    return this.MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                // Label 4 retries MatchSegmentInterleave one element past the saved cursor,
                // starting again from the frame saved before X was bound.
                case 4:
                    return  this.MatchSegmentInterleave(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]) ;
                // Label 3 matches the saved argName and default pair inside each date-form
                // solution frame.
                case 3:
                    return  this.BindTypedArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) ;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    return this.ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                // Label 1 resumes the rule 1 search one element past the position that already
                // matched, from the frame saved before Args0 was bound, so later optional forms
                // can yield further solutions.
                case 1:
                    return this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                // Label 0 binds the remaining list after a matched element to Args1 in each
                // solution frame.
                case 0:
                    return this.BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            }
            return tmpres;
        }
        /// <summary>
        /// Scans the list for the first position where MatchSegmentRest succeeds, binding Args0 to
        /// the segment of elements before that position; the shared SegmentAtom grows with each
        /// setEnd. On a hit it returns the result interleaved with a label 1 promise, so further
        /// hits are searched only when the stream is pulled. For (p q r) with only q matching,
        /// Args0 covers (p) and Args1 covers (r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame holderFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom array = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgs0, array));
            while(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                if((result = this.MatchSegmentRest(exp,cframe, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ){
                    return result.interleave(new GenericPromise(this, 1,new object[]{exp, iseg, holderFrame, env, globals}));
                }
                
                exp = exp.cdr;
                array.setEnd(exp);
            }
            // After the loop the cursor is nil, so this final call always yields the empty stream.
            return this.MatchSegmentRest(exp,cframe, env, globals);
        }
        /// <summary>
        /// Copies the closure onto another environment and keeps the rule id. Globals is passed as
        /// null, which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure3(closureid, env, null);
        }
    }
}
