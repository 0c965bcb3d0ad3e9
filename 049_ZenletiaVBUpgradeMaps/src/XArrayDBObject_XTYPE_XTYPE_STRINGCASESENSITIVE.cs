/*
 * Implements a one-argument closure that builds a string from the class reference for XTYPE plus
 * ".STRINGCASESENSITIVE" and passes it, wrapped in a list, to the :id function from its
 * environment. apply first calls CreateArgFrame and rejects any other argument count.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
    public class XArrayDBObject_XTYPE_XTYPE_STRINGCASESENSITIVE : ClosureAtom
    {
        public XArrayDBObject_XTYPE_XTYPE_STRINGCASESENSITIVE( Environment env ) : base ( env ) { }

        public override Flowable apply( Compound args , Flowable exp , Globals globals )
        {
            Environment new_env = null; 
            Flowable params_bindings = CreateArgFrame ( args , new_env , globals );
            // The empty stream means the argument count was not one, for example () or (a b); the
            // call then throws before the body runs.
            if ( params_bindings == KStream.theEmptyStream ) 
                throw new Exception ( "Map out the language" ); 
            new_env = env.adjoin ( ( Frame )params_bindings.getHead () );
            // Evaluated inside out: the cached (XTYPE) compound goes to the sc+class-ref-str
            // executor, and its result R is consed onto (".STRINGCASESENSITIVE"). string-append
            // joins that list, the string is wrapped in a one-element list, and :id is applied to
            // it.
            return new_env.lookupVariable ( KeywordSymbols.IdKeywordSymbol ).apply ( new_env.lookupVariable ( KeywordSymbols.StringAppendSymbol ).apply ( MUtils.the_sexecuting( KeywordSymbols.ScClassRefStrSymbol , new_env.lookupVariable ( KeywordSymbols.HelpersSymbol ) ).apply ( ( ConstantAtoms.XTypeCompound != null )?ConstantAtoms.XTypeCompound: ( ConstantAtoms.XTypeCompound = new Compound ( ConstantAtoms.XTypeName , Compound.nil ) ) , null , globals ).crossCons ( ( ConstantAtoms.StringCaseSensitiveSuffix ).crossCons ( Compound.nil ) ) , null , globals ).crossCons ( Compound.nil ) , null , globals );
        }

        public Flowable CreateArgFrame( Compound exp , Environment env , Globals globals )
        {
            // Starts from the empty frame and adds one binding only when the argument list has
            // exactly one element.
            Frame new_frame = PairFrame.nil;
            //Setting the parameters to the new env 
            if ( exp != Compound.nil && exp.cdr == Compound.nil )   
            {     
                new_frame = new_frame.addBinding ( new Binding ( KeywordSymbols.XSymbol , (Flowable)exp.car ) ); 
            } 
            
            else 
                return KStream.theEmptyStream;  

            return new_frame;
        }
}
}
