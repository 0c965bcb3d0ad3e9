using System;
using System.Linq;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    public partial class AmbClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply; only 0 to 3 have a case, and any other value binds nothing.
        /// </summary>
        public int closureid = 0;
        
       /* SICAS
        * Description
        * Creates a closure atom that evaluates the rule selected by its id.
        * 
        * Params
        * - cid: The id of the closure. It selects the rule to evaluate.
        * - env: The environment instance for this closure.
        * - globals: Not used.
        * 
        * Return
        * - N/A
        */
        public AmbClosureAtom( int cid , Environment env , Globals globals )
        : base( env ) 
        {@closureid = cid;}

       /* SICAS
        * Description
        * Apply the closure: binds the arguments and evaluates the rule selected by the closure id.
        * 
        * Params
        * - args: The arguments passed into the closure.
        * - exp: The original expression from which the apply operation come from.
        * - globals: The evaluator globals.
        * 
        * Return
        * - A new flow.
        */
        override public Flowable apply( Compound args , Flowable exp, Globals globals )
        {
            // Stays null unless a rule runs or the empty-stream handling below sets it.
            Flowable ret = null;
            Flowable f = null;
            
            // Each case pairs one binder with the rule it guards; the rule runs only when its
            // binder produced at least one frame.
            switch( closureid )
            {
                case 3:
                f = BindTwoArguments( args , env , globals );
                // Reference comparison, so this relies on the empty stream being a single shared
                // instance.
                if( !( f == KStream.theEmptyStream ) )
                {
                    // Only the head of the binding stream is used: the first frame extends the
                    // closure environment and any further bindings are ignored.
                    ret = EvaluateChain( env.adjoin( (Frame)f.getHead() ) , globals );
                }
                break;
                case 2:
                f = BindSingleOperand( args , env , globals );
                if( !( f == KStream.theEmptyStream ) )
                {
                    ret = EvaluateSingle( env.adjoin( (Frame)f.getHead() ) , globals );
                }
                break;
                case 1:
                f = BindUnaryOperand( args , env , globals );
                if( !( f == KStream.theEmptyStream ) )
                {
                    ret = InvokeEntry( env.adjoin( (Frame)f.getHead() ) , globals );
                }
                break;
                case 0:
                f = BindFirstOperandFrame( args , env , globals );
                if( !( f == KStream.theEmptyStream ) )
                {
                    ret = EvaluateAmbEntry( env.adjoin( (Frame)f.getHead() ) , globals );
                }
                break;
            }
            
            //If the predefined stream was empty, then:
            if( f == KStream.theEmptyStream )
            {
                // If the expression is the call operator symbol.
                if( (object)exp == (object)RuleSymbols.CallXOperatorSymbol )
                {
                    //There are no more arguments for this expression to execute.
                    ret = KStream.theEmptyStream;
                }
                // The expression is a symbol atom.
                else if( exp is SymbolAtom )
                {
                    //Return the symbol itself.
                    ret = exp;
                }
                //The expression can not be executed because it is neither an expression, nor and streamed closure result.
                else
                {
                    //Throw an exception.
                    throw new OutOfTheLanguageException( exp );
                }
            }
            //Return whatever flow came out of the apply.
            return ret;
        }
        
        /* SICAS
        * Description
        * Creates a copy of this closure with the same id.
        * 
        * Params
        * - env: The environment for the copy.
        * 
        * Return
        * - The new copy of the closure.
        */
        public override ClosureAtom getcopy( Environment env )
        {
            // Globals are passed as null because the constructor does not use them; only the id
            // carries over, so the copy picks the same rule.
            return new AmbClosureAtom( closureid  , env , null );
        }
    }
}
