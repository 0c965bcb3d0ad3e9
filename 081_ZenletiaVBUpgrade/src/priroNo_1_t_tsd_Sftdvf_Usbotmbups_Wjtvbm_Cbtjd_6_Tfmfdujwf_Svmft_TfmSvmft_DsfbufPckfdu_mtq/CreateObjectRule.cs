/*
 * Decides whether an expression belongs to the type bound to the symbol
 * expressionthatcanbeconvertedtoliteral, and returns a lazy stream of binding frames, one for each
 * way it matches. The entry point smatch starts from an empty frame and tries two alternatives,
 * interleaving their results. In the first, x is bound to the expression, and the frame is kept
 * when the function bound to is-const?, or failing that the one bound to string?, returns a value
 * other than FALSE. In the second, the expression must be a compound headed by &concat or &+ with
 * exactly two operands, and each operand must itself pass the same type check. Deferred steps are
 * resumed through call, using an integer label and the state array captured when each
 * GenericPromise or GenericInternalFunction was created; SymbolNames and ConstantAtoms supply the
 * interned symbols and atoms these steps compare against.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// A Property whose continuations are resumed by the runtime through call. Each label number
    /// used here must match the case in call that unpacks its state array in the same order it was
    /// packed.
    /// </summary>
    [Serializable()]
    public class CreateObjectRule : Property
    {
        /// <summary>
        /// Dispatches a resumed continuation by label. 5 runs the compound alternative with (exp,
        /// frame, env, globals). 4 checks operands after an operator matched; arg is the matched
        /// frame. 3 tries the &amp;+ operator. 2 filters one condition value. 1 continues after
        /// is-const?, and 0 continues after string?; both receive the function's result in arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
        	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        
        
            switch (label)
            {
                // Label 5 comes from the promise built in MatchDisjuncts, so state[1] is the frame
                // from before x was bound.
                case 5: result = MatchCompoundAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // The flatmap in MatchOperatorAndOperands passes each frame produced by the
                // operator match as arg, which is why arg, not state, supplies the frame here.
                case 4: result = CheckOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3: result = CheckPlusOperator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Any value other than FALSE counts as true: the stored match frame in state[0] is
                // then yielded, while FALSE ends this branch with the empty stream.
                case 2:  if( (( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ){result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }else{
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }break;
                // arg is the value returned by the is-const? function for the current binding of
                // x.
                case 1: result = ContinueAfterIsConst(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // arg is the value returned by the string? function, which is reached only when
                // is-const? gave FALSE.
                case 0: result = ContinueAfterIsString(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
            }
            // An unknown label leaves result null.
            return result;
        }
        /// <summary>
        /// Constructs the type and defines it as a variable in the given environment.
        /// </summary>
        public CreateObjectRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            // env and globals are stored on the instance, and type records the type symbol this
            // rule answers for.
            this.env = e;
            this.globals = g;
            this.type = SymbolNames.ExpressionThatCanBeConvertedToLiteral;
            
            // Binds this rule under the type symbol in the given environment. CheckOperands passes
            // the same symbol to AMHelper.isType for each operand, which is how nested operands
            // are checked against this type.
            this.env.defineVariable(SymbolNames.ExpressionThatCanBeConvertedToLiteral,this);
        
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fm;
            // Matching starts from the empty frame, so the only bindings in a result are the ones
            // this rule adds.
            fm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The caller receives the interleaved stream from both alternatives.
            result =  MatchDisjuncts(exp,fm,env,globals);
                        
            return result;
        }///<summary>
        ///This is the match (Pattern -> disjuncts) function.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisjuncts(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the incoming frame for the second alternative, so the x binding made for the
            // first alternative is not passed to it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe=cframe ;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mres = null;
            mres=null;      
                // Produces a frame that extends cframe with x bound to exp; FilterByCondition then
                // evaluates the condition against it.
                mres = BindExpression(exp, cframe, env, globals);
                

            
            // The compound alternative is wrapped in a promise, so it runs only when the stream is
            // consumed past the first alternative's results. Interleave merges the two result
            // streams. If the condition yields nothing for exp, only frames from the compound
            // alternative appear.
            return FilterByCondition(mres, env, globals).interleave(new GenericPromise(this, 5, new object[] {exp, aframe, env, globals}));
        
        }///<summary>
        ///This is the and  predicate function.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	// Forwards to CheckCompoundExpression unchanged; this is the target of label 5.
        	return CheckCompoundExpression (exp, cframe, env, globals);
        }
        ///<summary>
        ///This is the implementation of the AM type check  predicate function.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCompoundExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	//Coerce expression into a compound expression
        	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchOperatorAndOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            
            
            // Reached when WfeHelper.wfeCheckExpression returns null, so an expression that cannot
            // be treated as a compound gives no match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }///<summary>
        ///This is the implementation of the AM matching a disjunct to the and  function.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorAndOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Take care of the empty list
            if (exp !=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
             return MatchOperator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals}));
            
            // An empty list has no operator to test, so it gives no match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }///<summary>
        ///Checks that both operands can be converted to literals.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Counts only the operands, because the caller passed the cdr after the operator. For
            // example, (&+ a b) leaves (a b) with length 2 and goes on, while (&+ a b c) leaves
            // length 3 and falls to the empty stream.
            if(exp.Length() == 2)
            {
                // test is it is expressionthatcanbeconvertedtoliteral
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.ExpressionThatCanBeConvertedToLiteral,exp.car,env,globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Moves to the second operand; the length check above guarantees it exists.
                exp = exp.cdr;
                
                // Both operands must pass the same type check in turn; the first failure ends the
                // match with no frames.
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.ExpressionThatCanBeConvertedToLiteral,exp.car,env,globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
                
                                    
            // return the given frame
                return cframe;
            }
            // Any operand count other than two yields no match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        ///<summary>
        ///Matches the operator, trying '&amp;concat' and then '&amp;+'.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Holds the incoming frame for the deferred &+ check, so both operator alternatives
            // start from the same bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe=cframe ;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mres = null;
            // &concat is tried first. A symbol can equal at most one of the two operators, so at
            // most one alternative yields a frame for a given exp.
            mres = CheckConcatOperator(exp, cframe, env, globals);

            // The &+ check is deferred behind a promise with label 3 and interleaved after the
            // &concat result.
            return mres.interleave(new GenericPromise(this, 3, new object[] {exp, aframe, env, globals}));
        }
        // The check function
        ///<summary>
        ///This is the check for the '&amp;+' operator.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPlusOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	//Check function from disjuncts
        	if (!(exp.equalp(SymbolNames.PlusOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp(SymbolNames.PlusOperator)))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Matches either the bare &+ symbol or a typed expression whose inner expression
                // equals it. The frame is passed on unchanged as the result, because matching the
                // operator adds no bindings.
                return cframe;
        }
        ///<summary>
        ///This is the check for the '&amp;concat' operator.
        ///</summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConcatOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	//Check function from disjuncts
        	if (!(exp.equalp(SymbolNames.ConcatOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp(SymbolNames.ConcatOperator)))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                // Works like CheckPlusOperator but for &concat: it accepts the bare symbol or a
                // typed expression wrapping it, and returns the frame unchanged.
                return cframe;
        }
        /// <summary>
        /// Keeps the match frame only where the condition evaluates to something other than FALSE.
        /// An empty match passes through as empty. A single condition value is tested directly, and
        /// a stream of values is filtered one value at a time through label 2, so one frame may be
        /// yielded once for each true value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalResult;

            // Checked before the cast below, because the empty stream is not a frame.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            evalResult = null;
            // matchresult is the frame from BindExpression, and adjoining it to env makes the x
            // binding visible to the lookups in EvaluateCondition.
            evalResult = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            

            //Coerce expression result into an atom

            if (evalResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                evalResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                if (evalResult.isSingletonStream())
                    evalResult = ( evalResult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    evalResult = evalResult.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));

            // Either the empty stream or a stream made of the match frame.
            return evalResult;
        }
        /// <summary>
        /// Evaluates is-const? on x and, when that gives FALSE, string? on x, so the condition
        /// holds if either function returns a value other than FALSE. crossCons onto nil builds the
        /// one-element argument list (x). The null argument is passed as-is to apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolNames.IsConst).apply(env.lookupVariable(SymbolNames.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env,  globals}));
        }
        /// <summary>
        /// Binds x to the candidate expression. The frame returned by addBinding is the one kept
        /// and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, exp));
            return cframe;
        }
        /// <summary>
        /// Handles one result of is-const? and acts as the first half of an or.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterIsConst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                // A symbolic result means the condition could not be reduced to a constant, so
                // evaluation stops with an exception instead of producing a frame.
                if (( arg.symbolicP() ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                // Only FALSE falls through to the string? test. Its results are resumed through
                // label 0 with the same env and globals.
                if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
                return env.lookupVariable(SymbolNames.IsString).apply(env.lookupVariable(SymbolNames.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env,  globals}));
                
                // Any other value is passed on unchanged, and FilterByCondition treats it as true.
                return arg;
        }
        /// <summary>
        /// Handles one result of string?, the last test in the condition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterIsString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
                // A symbolic value raises the same exception as in ContinueAfterIsConst, rather
                // than being treated as true or false.
                if (( arg.symbolicP() ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
                // Returning false always leads the computation to fail
                if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                // Any other value is returned, and FilterByCondition keeps the frame.
                return arg;
        }
                        }
	[Serializable()]
	public partial class SymbolNames {
	/// <summary>
	/// Each field holds the symbol atom that SymbolTable.getSymbol returns for its name. The class
	/// is partial and static-initialised, so the rule code can compare symbols with equalp and look
	/// them up in environments.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionToString= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expressiontostring");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryToDetermineGuidFromExpression= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-to-determine-guid-from-expression");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryToConvertExpressionToString= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-to-convert-expression-to-string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantValue= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constant-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertExpressionToString= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-expression-to-string");
	/// <summary>
	/// Used both as the name this rule is defined under and as the type every operand is checked
	/// against.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionThatCanBeConvertedToLiteral= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expressionthatcanbeconvertedtoliteral");
	/// <summary>
	/// Operator symbol matched by CheckPlusOperator, either bare or inside a typed expression.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusOperator= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&+");
	/// <summary>
	/// Operator symbol matched by CheckConcatOperator, and tried before &amp;+.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatOperator= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&concat");
	/// <summary>
	/// Looked up in the environment to find the first condition function applied to x.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConst= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedType= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewOperator= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResult= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneralCaseCreateObject= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("general-case-create-object");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmProgIdNotFound= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-progid-not-found");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Resolved= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resolved");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToTypeDot= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typename= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
	/// <summary>
	/// Looked up in the environment to find the condition function tried when is-const? returns
	/// FALSE.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewClassName= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-class-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCreateObjectGenerateNew= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-create-object-generate-new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Server= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("server");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCreateObject= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-create-object");
	/// <summary>
	/// The variable that BindExpression binds to the candidate expression and that
	/// EvaluateCondition reads back through env.lookupVariable.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRule= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentStatement= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def2= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def1= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefListKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentStatements= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-statements");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Block= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimPlusNewToDimNew= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim+new->dim-new");
	}
	[Serializable()]
	public partial class ConstantAtoms {
	/// <summary>
	/// These atoms are created with new and not obtained through SymbolTable, so each field holds
	/// its own instance, set when the class is initialised.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedConstant= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("unresolved-constant");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((Int64)(-1)));
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlockString= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("block");
	/// <summary>
	/// Held only as a string atom value; nothing here calls the named member.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeFromProgId= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type.GetTypeFromProgID");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateInstance= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Activator.CreateInstance");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateObjectToDimNew= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateObject -> Dim New");
	/// <summary>
	/// These compound fields start as null here.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList1= null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList2= null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QuotedList3= null;
	}
}
