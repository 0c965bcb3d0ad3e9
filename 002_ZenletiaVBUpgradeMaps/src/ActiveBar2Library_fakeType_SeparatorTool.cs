/*
 * Implements a closure that takes exactly one argument, binds it as `type` in a new frame over its
 * captured environment, and then calls the `extend`, `epair` and `:constructor` functions found
 * there to build its result. apply checks and binds the argument through BindTypeArgument. It then
 * builds two argument lists from compounds cached on BarItemMappings2, pairs each with epair, and
 * passes both pairs to extend as a two-element list. KeywordSymbols holds the interned symbols
 * used as lookup keys and binding names.
 */
#region Imports directives
using System;

using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using S = Zenletia.Kablok.Runtime.parser.sexpressions ;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
#endregion Imports directives

namespace Zenletia.VBUpgrade.Maps
{
    #region ActiveBar2Library_fakeType_SeparatorTool

    /// <summary>
    /// A closure atom whose base(env) stores the environment that apply later extends with the
    /// argument frame.
    /// </summary>
    [Serializable]
    public class ActiveBar2Library_fakeType_SeparatorTool : atoms.ClosureAtom
    {
        public ActiveBar2Library_fakeType_SeparatorTool( Environment env )
            :
                base( env )
        {
        }


        /// <summary>
        /// Throws when args does not hold exactly one item; otherwise returns what extend yields
        /// for the list (epair of (ActiveXIntrinsicKeyword SeparatorToolTypeName), epair of
        /// (TypeMapsKeyword constructorResult)).
        /// </summary>
        public override streams.Flowable apply( S.compounds.Compound args
            , streams.Flowable exp
            , Globals globals )
        {


            // Assigned only after the argument frame exists, so BindTypeArgument receives null
            // here.
            Environment lenv = null;


            streams.Flowable _attr0 = BindTypeArgument( args
          , lenv
          , globals );


            // The empty stream marks a wrong argument count, for example none or two, and nothing
            // further is evaluated.
            if (_attr0 == streams.KStream.theEmptyStream) {


                throw new System.Exception( "Map out the language" );
            }
            // All function lookups below go through this extended environment rather than the
            // captured one.
            lenv = env.adjoin( (Frame) _attr0.getHead() );


            streams.Flowable extendf = lenv.lookupVariable( BarItems.KeywordSymbols.Extend );


            streams.Flowable delegatef = lenv.lookupVariable( BarItems.KeywordSymbols.EPair );


            // Built on first use and stored in CompoundSlot002, so later calls reuse the same list
            // (ActiveXIntrinsicKeyword SeparatorToolTypeName).
            S.compounds.Compound segmentas =

                    BarItems.BarItemMappings2.CompoundSlot002 != null?

                    BarItems.BarItemMappings2.CompoundSlot002:
                        BarItems.BarItemMappings2.CompoundSlot002 =
                    new compounds.Compound( BarItems.BarItemMappings2.ActiveXIntrinsicKeyword, new compounds.Compound(
                       BarItems.BarItemMappings2.SeparatorToolTypeName

                    , compounds.Compound.nil));

            // Applies the function: epair
            streams.Flowable myRestparen = delegatef.apply( segmentas, null, globals );


            // Looked up again under the same symbol as delegatef, this time for the second pair.
            streams.Flowable restTypeF = lenv.lookupVariable( BarItems.KeywordSymbols.EPair );


            atoms.StringAtom typeMapsKeyword = BarItems.BarItemMappings2.TypeMapsKeyword;


            streams.Flowable constructorF = lenv.lookupVariable( BarItems.KeywordSymbols.Constructor );


            // Cached in CompoundSlot001 the same way, holding the one-element list
            // (SeparatorToolTypeName).
            S.compounds.Compound _attr198 =

                        BarItems.BarItemMappings2.CompoundSlot001 != null?

                        BarItems.BarItemMappings2.CompoundSlot001:
                            BarItems.BarItemMappings2.CompoundSlot001 =
                        new compounds.Compound(
                           BarItems.BarItemMappings2.SeparatorToolTypeName
                    , compounds.Compound.nil);

            // Applies the function: :constructor
            streams.Flowable constructorCall = constructorF.apply( _attr198, null, globals );


            // With the next line this conses from the back onto nil, giving the two-element list
            // (TypeMapsKeyword constructorCall).
            streams.Flowable _attr25 = constructorCall.crossCons(compounds.Compound.nil);


            S.compounds.Compound _attr26 = ((S.Sexp) typeMapsKeyword).crossCons( _attr25 );

            // Applies the function: epair
            streams.Flowable restType = restTypeF.apply( _attr26, null, globals );

            // Applies the function: extend
            return extendf
        .apply( myRestparen.crossCons( restType.crossCons( compounds.Compound.nil ) )
        , null, globals );
        }
        /// <summary>
        /// Returns a frame binding `type` to the sole element of exp when exp holds exactly one
        /// item, else the empty stream; the caller takes the head of the returned value as that
        /// frame.
        /// </summary>
        public streams.Flowable BindTypeArgument( S.compounds.Compound exp, Environment env, Globals globals )
        {
            Frame result = PairFrame.nil;

            // Worked cases: nil fails, (a) passes because its cdr is nil, and (a b) fails because
            // its cdr is not nil.
            if (!(

                            exp == compounds.Compound.nil ||

                            exp.cdr != compounds.Compound.nil
                            )) {
                // The element is cast to Flowable, so a car of another type throws
                // InvalidCastException.
                result =
                        result.addBinding( new Binding( BarItems.KeywordSymbols.Type, ((streams.Flowable) exp.car)));

                return result;

            } else {
                return streams.KStream.theEmptyStream;

            }
        }
    }
    #endregion ActiveBar2Library_fakeType_SeparatorTool
}
namespace Zenletia.VBUpgrade.Maps.BarItems
{
    #region 
    /// <summary>
    /// Shared symbol keys for lookups and bindings, each interned through SymbolTable.getSymbol
    /// when the type is initialized, so equal names yield the symbols the evaluator matches on.
    /// </summary>
    [Serializable] public class KeywordSymbols
    {
        public KeywordSymbols(){}
        public static atoms.SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
        public static atoms.SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static atoms.SymbolAtom Extend = SymbolTable.getSymbol("extend");
        public static atoms.SymbolAtom Type = SymbolTable.getSymbol("type");
        public static atoms.SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static atoms.SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static atoms.SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static atoms.SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static atoms.SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static atoms.SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static atoms.SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static atoms.SymbolAtom Variable = SymbolTable.getSymbol("x");
        public static atoms.SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static atoms.SymbolAtom Result = SymbolTable.getSymbol("result");
        public static atoms.SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static atoms.SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
    #endregion 
}
