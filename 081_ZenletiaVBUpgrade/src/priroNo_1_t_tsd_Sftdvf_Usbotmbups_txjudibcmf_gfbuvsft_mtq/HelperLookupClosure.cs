/*
 * Runs a FeatureSymbols.IsFeatureOn call for one of four feature values, with the closure's
 * integer id choosing which: 0 uses ReflectionHelperFeature, 1 SharedFilesPrjFeature, 2
 * CodeRegionsSwitch and 3 OptionalParameterSwitch. apply dispatches on the id to the matching
 * InvokeStep method, which looks the feature value and SwitchableFeatureManagerGlobal up in the
 * environment and calls IsFeatureOn through MUtils.the_sexecuting. The query runs only when the
 * argument list is empty; with arguments, the result is decided from exp instead. getcopy rebuilds
 * the closure with the same id for another environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_txjudibcmf_gfbuvsft_mtq
{
    [System.Serializable()]
    public class HelperLookupClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Only the values 0 to 3 lead to an InvokeStep call; with any other value apply returns
        /// null whatever its arguments are.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Both names are looked up in env when the step runs, so it sees their current bindings;
        /// the switch value is combined with nil by crossCons and passed as the only argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeStep3( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( FeatureSymbols.IsFeatureOn, env.lookupVariable( FeatureSymbols.SwitchableFeatureManagerGlobal ) ).apply( env.lookupVariable( FeatureSymbols.OptionalParameterSwitch ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
        }

        /// <summary>
        /// Same shape as InvokeStep3, with the CodeRegionsSwitch value as the argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeStep2( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( FeatureSymbols.IsFeatureOn, env.lookupVariable( FeatureSymbols.SwitchableFeatureManagerGlobal ) ).apply( env.lookupVariable( FeatureSymbols.CodeRegionsSwitch ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
        }

        /// <summary>
        /// Same shape as InvokeStep3, with the SharedFilesPrjFeature value as the argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeStep1( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( FeatureSymbols.IsFeatureOn, env.lookupVariable( FeatureSymbols.SwitchableFeatureManagerGlobal ) ).apply( env.lookupVariable( FeatureSymbols.SharedFilesPrjFeature ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
        }

        /// <summary>
        /// Same shape as InvokeStep3, with the ReflectionHelperFeature value as the argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeStep0( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( FeatureSymbols.IsFeatureOn, env.lookupVariable( FeatureSymbols.SwitchableFeatureManagerGlobal ) ).apply( env.lookupVariable( FeatureSymbols.ReflectionHelperFeature ).crossCons( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
        }

        /// <summary>
        /// globals is accepted but not stored; env goes to the base class and cid to closureid.
        /// </summary>
        public HelperLookupClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env )
        {
            closureid = cid;
        }
        /// <summary>
        /// Example: with id 2 and args nil it returns what InvokeStep2 gives; with id 2 and one
        /// argument, an exp that is a SymbolAtom other than CallXOperator comes back unchanged,
        /// CallXOperator gives the empty stream, and any non-symbol exp throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            // result stays null when args are non-nil or the id is unknown, until the exp check
            // below sets it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // The negated tests read as closureid == 3, == 2, == 1 and == 0, checked in that
            // order.
            if ( !( closureid != 3 ) )
            {
                // Reads as args == nil; this closure takes no parameters, so only an empty list
                // runs the feature query.
                if ( !( args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
                {
                    // With no parameters to bind, the step runs in the closure's own env adjoined
                    // with the head of PairFrame.nil.
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = InvokeStep3( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object )frames.getHead() ), globals );
                }
                else
                {
                    // The empty stream serves as the marker that the check after the dispatch
                    // tests for.
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                if ( !( closureid != 2 ) )
                {
                    if ( !( args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
                    {
                        frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = InvokeStep2( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object )frames.getHead() ), globals );
                    }
                    else
                    {
                        frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    if ( !( closureid != 1 ) )
                    {
                        if ( !( args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
                        {
                            frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            result = InvokeStep1( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object )frames.getHead() ), globals );
                        }
                        else
                        {
                            frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        if ( !( closureid != 0 ) )
                        {
                            if ( !( args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
                            {
                                frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                result = InvokeStep0( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )( object )frames.getHead() ), globals );
                            }
                            else
                            {
                                frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                    }
                }
            }
            // True only when an id from 0 to 3 met non-empty args; for an unknown id, frames is
            // still null, so this is skipped and null is returned.
            if ( !( ( object )frames != ( object )Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
            {
                // Reads as exp == CallXOperator, compared by reference.
                if ( !( !( ( object )exp == ( object )FeatureSymbols.CallXOperator ) ) )
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Any exp that is neither CallXOperator nor a SymbolAtom is rejected with
                    // OutOfTheLanguageException carrying that exp.
                    if ( !( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) )
                    {
                        throw ( new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp ) );
                    }
                    else
                    {
                        // A symbol exp is passed back unchanged as the result.
                        result = exp;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid but is built with the given env rather than the current one.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
        {
            // Null is enough here because the constructor never stores globals.
            Zenletia.Kablok.Runtime.evaluator.Globals globals = null;
            return new HelperLookupClosure( closureid, env, globals );
        }
    }
}
