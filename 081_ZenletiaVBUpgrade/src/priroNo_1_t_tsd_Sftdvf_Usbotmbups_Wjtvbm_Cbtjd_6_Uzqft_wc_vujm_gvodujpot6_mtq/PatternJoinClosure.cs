/*
 * Implements four pattern-rewrite rules in one closure type, chosen by closureid. apply matches
 * its argument list against a term that passes the MinusMarker functor check and collects bindings
 * in a Frame. It then evaluates a rule body in the closure environment adjoined with that frame.
 * Rules 2 and 1 also test bound values with the procedure bound to IsNumber before accepting a
 * match. For lazy consumption, apply and the guard steps give flatmap GenericInternalFunction
 * objects that carry this closure, a label and a state array, matching the parameters of call,
 * whose switch handles exactly those labels. The bodies run under labels 7, 6, 2 and 0 write their
 * adjoined environment to the static InternalFunction.addjoinresult before using it.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {
    /// <summary>
    /// Serializable closure whose behaviour is fixed by closureid; the env field read throughout
    /// comes from the ClosureAtom base.
    /// </summary>
    [System.Serializable()]
    public class PatternJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction callbacks built in this class.
        /// label picks the step, state is the array given when the callback was built, and arg is
        /// the element flowing through flatmap. Labels 0, 2, 6 and 7 run a rule body for one match,
        /// labels 1, 3 and 4 are guard filters, and label 5 continues matching in rule 2. An
        /// unlisted label leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch ( label ) {
                case 7:
                    // Body of rule 3 for one match: the head of arg is the match Frame, adjoined
                    // to env. The result is stored in the shared static field, overwriting
                    // whatever an earlier call left there, and then passed on.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()) );
                    result = ApplyVariableToNil( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
                break;
                case 6:
                    // Body of rule 2 for one match, with the same adjoin step as label 7; state[0]
                    // is the Globals captured in apply.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()) );
                    result = ApplyNestedPairs( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
                break;
                case 5:
                    // Resumes rule 2 after C1 passed its guard: state holds the remaining argument
                    // list, the original environment and globals. arg is the frame carrying C1,
                    // which MatchSingleArg extends with C2.
                    result = MatchSingleArg( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2] );
                break;
                case 4:
                    // Guard filter for ResolveSingleMatch, compared by reference through the
                    // object casts. Any element other than the FALSE object keeps the match frame
                    // from state[0]; a FALSE element drops it by returning the empty stream.
                    if ( ((object) (arg) != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ) {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                break;
                case 3:
                    // Same filter, used for the C1 guard in ResolveMatchResult.
                    if ( ((object) (arg) != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ) {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                break;
                case 2:
                    // Body of rule 1 for one match, adjoining the frame from the head of arg.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()) );
                    result = ApplyPairedEnv( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
                break;
                case 1:
                    // Same filter, used for the CSymbol guard in ResolveThirdMatch.
                    if ( ((object) (arg) != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ) {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                break;
                case 0:
                    // Body of rule 0 for one match, adjoining the frame from the head of arg.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()) );
                    result = ApplyFourthEnv( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
                break;
            }
            return result;
        }
        /// <summary>
        /// Entry to rule 3 matching. Matching starts from the empty PairFrame.nil, so each attempt
        /// begins with no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test reads as not (empty or longer than one), which means exactly one element.
            // For (t) it passes; for () or (t u) the empty stream is returned.
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                return MatchFunctorHead( exp.car, cframe, env, globals );
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continues only if wfeFunctorCheckExpression with MinusMarker returns non-null. That
        /// returned value is cast to Compound, and its cdr is passed on as the functor's argument
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker )) != null) {
                return MatchEqualPair( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments and binds XSymbol to the first. It succeeds only if the
        /// second argument is equalp to the value just bound, so a term whose two arguments are
        /// equalp matches and any other term does not. On success the frame itself is returned as
        /// the single match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualPair( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( exp.Length() == 2 ) {
                // The first argument is cast to Flowable to serve as the binding value; the cast
                // throws if the element is not a Flowable.
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) ); //ExtendFrame
                exp = exp.cdr;
                // The comparison goes through the stored binding's firstValue and uses equalp, not
                // reference identity.
                if ( !(cframe.getBinding(SymbolCatalog.XSymbol).firstValue().equalp( exp.car)) ) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 3: calls the procedure bound to SimplifyArithmeticExpression in env with
        /// the one-element list that holds QuoteSymbol. No matched binding is read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyVariableToNil( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            // The list is built once and cached in the static VisualBasicNameTable.CachedNilList.
            // Later calls from any instance reuse that same Compound.
            if ( ((object) VisualBasicNameTable.CachedNilList == null) ) {
                VisualBasicNameTable.CachedNilList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicNameTable.QuoteSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
            }
            // The procedure is looked up in env on every call, so a rebinding of
            // SimplifyArithmeticExpression in that environment takes effect.
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression ).apply( VisualBasicNameTable.CachedNilList, null, globals );
        }
        /// <summary>
        /// Entry to rule 2 matching. It makes the same exactly-one-element check as MatchFirstArg
        /// and starts from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                return MatchFunctorTail( exp.car, cframe, env, globals );
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Makes the same MinusMarker functor test as MatchFunctorHead, but continues into
        /// MatchArgsList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker )) != null) {
                return MatchArgsList( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds C1 to the first argument, filters the frame through the C1 guard, then flatmaps
        /// each surviving frame into label 5 to match the rest. An empty argument list fails at
        /// once. Example: for arguments (p q), C1 is bound to p. If the guard keeps it, label 5
        /// calls MatchSingleArg with (q). Three arguments would fail there, because exactly one
        /// must remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
                return ResolveMatchResult( BindSecondSymbol( exp.car, cframe, env, globals ), env, globals ).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 5, new object[]{ exp.cdr, env, globals } ) );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second half of rule 2 matching. The remaining list must hold exactly one element, which
        /// is bound to C2 on top of the frame carrying C1 and then checked by the C2 guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                return ResolveSingleMatch( BindFirstSymbol( exp.car, cframe, env, globals ), env, globals );
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard for C2. The candidate frame is adjoined to env only for the check, and IsNumber is
        /// applied to the value of C2. An empty check result rejects the match. A singleton keeps
        /// the frame unless it is the FALSE object itself. A longer result is flatmapped through
        /// label 4, keeping the frame once per non-FALSE element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleMatch( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedurecheck = null;
                procedurecheck = ApplyAdjoinedEnv( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult ), globals );
                if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false) {
                    procedurecheck = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Singletons are decided here without a callback; only longer streams need the
                    // label 4 filter.
                    if ( (procedurecheck.isSingletonStream()) ) {
                        if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ) {
                            procedurecheck = matchresult;
                        }
                        else {
                            procedurecheck = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        procedurecheck = procedurecheck.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 4, new object[]{ matchresult } ) );
                    }
                }
                return procedurecheck;
            }
        }
        /// <summary>
        /// Applies IsNumber to the one-element argument list holding the value of C2, looked up in
        /// the adjoined environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAdjoinedEnv( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(SymbolCatalog.IsNumber ).apply( env.lookupVariable(SymbolCatalog.C2 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals );
        }
        /// <summary>
        /// Binds C2 to the raw argument expression. The frame returned by addBinding is what
        /// becomes the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.C2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp)) ); //ExtendFrame
            return cframe;
        }
        /// <summary>
        /// Guard for C1. It follows the same decision rules as ResolveSingleMatch, but calls
        /// ApplyOuterEnv and filters longer streams through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedurecheck = null;
                procedurecheck = ApplyOuterEnv( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult ), globals );
                if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false) {
                    procedurecheck = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ( (procedurecheck.isSingletonStream()) ) {
                        if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ) {
                            procedurecheck = matchresult;
                        }
                        else {
                            procedurecheck = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        procedurecheck = procedurecheck.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, new object[]{ matchresult } ) );
                    }
                }
                return procedurecheck;
            }
        }
        /// <summary>
        /// Applies IsNumber to the one-element list holding the value of C1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOuterEnv( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(SymbolCatalog.IsNumber ).apply( env.lookupVariable(SymbolCatalog.C1 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals );
        }
        /// <summary>
        /// Binds C1 to the first argument, on the empty frame passed down from MatchSecondArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSymbol( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.C1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp)) ); //ExtendFrame
            return cframe;
        }
        /// <summary>
        /// Body of rule 2: applies the procedure bound to MinusOp to the list of the C1 and C2
        /// values. That result is wrapped in a one-element list and passed to
        /// SimplifyArithmeticExpression. With C1 bound to p and C2 to q, the MinusOp call receives
        /// (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedPairs( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression ).apply( env.lookupVariable(SymbolCatalog.MinusOp ).apply( env.lookupVariable(SymbolCatalog.C1 ).crossCons( env.lookupVariable(SymbolCatalog.C2 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
        }
        /// <summary>
        /// Entry to rule 1 matching; the argument list must hold exactly one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                return MatchThirdFunctor( exp.car, cframe, env, globals );
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// MinusMarker functor test for rule 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker )) != null) {
                return MatchThirdList( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1 accepts a functor with exactly one argument, binds it to CSymbol and checks it
        /// with the CSymbol guard. Zero or two arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                return ResolveThirdMatch( BindThirdSymbol( exp.car, cframe, env, globals ), env, globals );
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard for CSymbol. It makes the same decisions as the other guards and uses label 1 for
        /// results with more than one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdMatch( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( ((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedurecheck = null;
                procedurecheck = ApplyThirdEnv( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult ), globals );
                if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false) {
                    procedurecheck = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ( (procedurecheck.isSingletonStream()) ) {
                        if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ) {
                            procedurecheck = matchresult;
                        }
                        else {
                            procedurecheck = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        procedurecheck = procedurecheck.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[]{ matchresult } ) );
                    }
                }
                return procedurecheck;
            }
        }
        /// <summary>
        /// Applies IsNumber to the one-element list holding the value of CSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdEnv( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(SymbolCatalog.IsNumber ).apply( env.lookupVariable(SymbolCatalog.CSymbol ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals );
        }
        /// <summary>
        /// Binds CSymbol to the single functor argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSymbol( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.CSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp)) ); //ExtendFrame
            return cframe;
        }
        /// <summary>
        /// Body of rule 1: MinusOp is applied to the one-element list of the CSymbol value.
        /// SimplifyArithmeticExpression is then applied to a list holding that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairedEnv( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression ).apply( env.lookupVariable(SymbolCatalog.MinusOp ).apply( env.lookupVariable(SymbolCatalog.CSymbol ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
        }
        /// <summary>
        /// Entry to rule 0 matching; the argument list must hold exactly one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                return MatchFourthFunctor( exp.car, cframe, env, globals );
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Outer MinusMarker functor test for rule 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker )) != null) {
                return MatchFourthList( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Exp1 to the first functor argument, then requires exactly one more argument, which
        /// must itself pass the MinusMarker check. No IsNumber guard is applied in rule 0, so Exp1
        /// and Exp2 may be any expressions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Exp1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After Exp1 is taken, exp is the remaining list, and it must hold exactly one
            // element.
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                return MatchFourthTail( exp.car, cframe, env, globals );
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner functor test: the second argument must also pass the MinusMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTail( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker )) != null) {
                return BindFourthSymbol( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals );
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inner term must have exactly one argument, bound to Exp2. The returned frame then
        /// carries both Exp1 and Exp2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSymbol( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ) {
                cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Exp2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ); //ExtendFrame
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 0: the procedure bound to PlusMarker is applied to the list of the Exp1 and
        /// Exp2 values. SimplifyArithmeticExpression is then applied to a list holding that result.
        /// With Exp1 bound to e1 and Exp2 to e2, the PlusMarker call receives (e1 e2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthEnv( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression ).apply( env.lookupVariable(SymbolCatalog.PlusMarker ).apply( env.lookupVariable(SymbolCatalog.Exp1 ).crossCons( env.lookupVariable(SymbolCatalog.Exp2 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
        }
        /// <summary>
        /// Selects the rule that apply runs: 3, 2, 1 or 0. The constructor sets it and getcopy
        /// carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom base, which supplies the env field used for matching and
        /// evaluation.
        /// </summary>
        public PatternJoinClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
        : base( env )
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the selected rule on args, with exp choosing the mode. When exp is CallXOperator,
        /// every match in the stream goes through the body by flatmap. Otherwise only the head
        /// match is used and the body is evaluated directly. When nothing matches, exp also decides
        /// between the empty stream, returning exp itself, and an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedurecheck = null;
            // An id outside 0 to 3 runs no case. procedurecheck then stays null, which is not the
            // empty stream, so the fallback below is skipped and null is returned.
            switch( closureid ) {
                case 3: 
                    procedurecheck = MatchFirstArg( args, env, globals );
                    if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) ) {
                        // Direct path: only the first frame of the match stream is adjoined, and
                        // any further matches are not evaluated.
                        if ( ((exp != SymbolCatalog.CallXOperator)) ) {
                            result = ApplyVariableToNil( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (procedurecheck.getHead()) ), globals );
                        } else {
                            // Lazy path: flatmap hands each match to call with label 7, so each
                            // frame gives its own evaluation of the body.
                            result = procedurecheck.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 7, new object[]{globals} ) );
                        }
                    }
                    break;
                case 2: 
                    procedurecheck = MatchSecondArgs( args, env, globals );
                    if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) ) {
                        if ( ((exp != SymbolCatalog.CallXOperator)) ) {
                            result = ApplyNestedPairs( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (procedurecheck.getHead()) ), globals );
                        } else {
                            result = procedurecheck.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 6, new object[]{globals} ) );
                        }
                    }
                    break;
                case 1: 
                    procedurecheck = MatchThirdArg( args, env, globals );
                    if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) ) {
                        if ( ((exp != SymbolCatalog.CallXOperator)) ) {
                            result = ApplyPairedEnv( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (procedurecheck.getHead()) ), globals );
                        } else {
                            result = procedurecheck.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 2, new object[]{globals} ) );
                        }
                    }
                    break;
                case 0: 
                    procedurecheck = MatchFourthArg( args, env, globals );
                    if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) ) {
                        if ( ((exp != SymbolCatalog.CallXOperator)) ) {
                            result = ApplyFourthEnv( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (procedurecheck.getHead()) ), globals );
                        } else {
                            result = procedurecheck.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, new object[]{globals} ) );
                        }
                    }
                    break;
            }
            // Fallback when nothing matched. If exp is CallXOperator, the empty stream is
            // returned.
            if ( ((procedurecheck != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == false) {
                if ( ((exp != SymbolCatalog.CallXOperator)) == false) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Otherwise a SymbolAtom exp is returned unchanged as the result, and any
                    // other exp raises OutOfTheLanguageException carrying exp.
                    if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) ) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a new closure with the same closureid, bound to the given environment instead of
        /// this one's.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(  Zenletia.Kablok.Runtime.evaluator.environments.Environment env ){
            return new PatternJoinClosure( closureid, env, null);
        }
    }
}
