/*
 * Defines two type constructors, one for a Visual Basic parameter list and one for a single
 * parameter, along with the closures that act as their methods. Each closure stores a numeric id
 * when a type's execbody installs it, and its apply switches on that id. It matches the arguments
 * into a frame, adjoins that frame to the closure's environment and runs the matching body. Bodies
 * read and write the instance variables that VbParamType.execbody defines, or the ExpressionList
 * binding made by ParamListType.match.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    namespace Zenletia.VBUpgrade.Closures22 {
    /// <summary>
    /// Method closure for ParamListType: id 0 serves GetStr and id 1 serves ToRes, as installed by
    /// ParamListType.execbody.
    /// </summary>
    [Serializable]
    public class ParamListClosure : ClosureAtom {
                /// <summary>
                /// Applies ArrowRes to a one-element list holding the ExpressionList value. It then
                /// appends that result onto nil and passes it as the argument list to the
                /// ParamKeyword function, whose result is returned.
                /// </summary>
                public Flowable ToResBody ( Environment env , Globals globals ) {
                    return env.lookupVariable ( VbSymbolCatalog.ParamKeyword ).apply ( env.lookupVariable ( VbSymbolCatalog.ArrowRes ).apply ( env.lookupVariable ( VbSymbolCatalog.ExpressionList ).crossCons ( Compound.nil ) , null , globals ).crossAppend ( Compound.nil ) , null , globals );;
                }public Flowable GetStrBody ( Environment env , Globals globals ) {
                    // Returns a cached compound without reading the environment, so the result is
                    // the same for every instance.
                    return CompoundCache.m71004;;
                }public int closureid = 0;
                
        /// <summary>
        /// Only the id is stored; the environment goes to the base class and globals is dropped,
        /// which is why getcopy can pass null.
        /// </summary>
        public ParamListClosure ( int cid , Environment env , Globals globals )  : base ( env ) {
            closureid = cid;
        }
        public override Flowable apply ( Compound args , Flowable exp , Globals globals ) {
            // b holds the match outcome, either a frame or the empty stream when the arguments are
            // rejected; a holds the body's result.
            bool d; Flowable a = null; Flowable b = null;
            switch ( closureid ) {
                // Both methods take no arguments, so only the nil list matches. An empty frame is
                // adjoined so the body runs in a fresh scope over the instance environment.
                case 1 : d=( System.Object.ReferenceEquals ( args , Compound.nil ) ); if ( d ) { b = PairFrame.nil ; a = ToResBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals );} else { b = KStream.theEmptyStream ;}
                     break ;
                case 0 : d=( System.Object.ReferenceEquals ( args , Compound.nil ) ); if ( d ) { b = PairFrame.nil ; a = GetStrBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals );} else { b = KStream.theEmptyStream ;}
                     break ;
            }
            // On a failed match, a CallXOperator expression gets the empty stream and a symbol
            // expression is returned unchanged. Any other expression raises
            // OutOfTheLanguageException.
            d=(b==KStream.theEmptyStream); if (d) {d=(System.Object.ReferenceEquals ( exp , VbSymbolCatalog.CallXOperator )); if (d) { a = KStream.theEmptyStream ;} else {d=(exp is SymbolAtom); if (d) { a = exp;} else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp ) ;}
}
}
            return a;
        }
        /// <summary>
        /// Rebinds the same method id to another environment, so the new closure's bodies look up
        /// variables there.
        /// </summary>
        public override ClosureAtom getcopy ( Environment env ) {
            return new ParamListClosure ( closureid, env , null ) ;
        }
    }

    /// <summary>
    /// Type constructor for parameter lists; its match captures the whole argument list for the
    /// ToRes method.
    /// </summary>
    [Serializable]
    public class ParamListType : TypeConstructor {
                 public static Flowable Define ( SymbolAtom functor , Environment env , Globals globals ) {
                     // Binds the functor to a new instance. The constructor also registers that
                     // instance under VbParameterList.
                     return env.defineVariable ( functor , new ParamListType ( env , globals ) );
                 }public override void execbody ( Environment env , Globals globals ) {
                     // Methods are added only while the environment is not yet initialized, so
                     // repeated runs keep the existing closures.
                     if ( env.IsInitialized ( ) != true ) {
                        env.defineMethod ( VbSymbolCatalog.GetStr , new ParamListClosure ( 0 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.ToRes , new ParamListClosure ( 1 , env , globals ) ) ;
}

                 }public override Flowable match ( Compound exp , Environment env , Globals globals ) {
                     // Accepts any argument list. For the arguments (a b), the frame binds
                     // ExpressionList to a segment holding a and b.
                     Frame a = PairFrame.nil ; return MatchSegment ( exp , exp , a , env , globals ) ;
                 }public Flowable MatchSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
                     // iseg and env are not used; the binding is added to cframe and the extended
                     // frame is returned.
                     return cframe = cframe.addBinding ( new Binding ( VbSymbolCatalog.ExpressionList , new SegmentAtom ( exp , Compound.nil ) ) ) ;
                 }
        /// <summary>
        /// The instance is stored in its own env field and also defined under VbParameterList in
        /// the given environment.
        /// </summary>
        public ParamListType ( Environment e , Globals g ) : base ( VbSymbolCatalog.ParamList ) {
            env = e;
            globals = g;
            type = VbSymbolCatalog.VbParameterList;
            e.defineVariable ( VbSymbolCatalog.VbParameterList , this ) ;
      }
    }

    /// <summary>
    /// Method closure for VbParamType: ids 0 to 3 serve SetType, SetToActivex, GetToActivex and
    /// ToRes.
    /// </summary>
    [Serializable]
    public class VbParamClosure : ClosureAtom {
                public Flowable ToResBody ( Environment env , Globals globals ) {
                    // Inverts the head of IsNull applied to the expression, so notNull is TRUE
                    // exactly when IsNull reported FALSE.
                    Flowable notNull = System.Object.ReferenceEquals ( env.lookupVariable ( VbSymbolCatalog.IsNull ).apply ( env.lookupVariable ( VbSymbolCatalog.ExprSymbol ).crossCons ( Compound.nil ) , null , globals ).getHead ( ) , Globals.FALSE ) ? Globals.TRUE : Globals.FALSE;
                    Flowable result;
                    if ( ! System.Object.ReferenceEquals ( notNull.getHead ( ) , Globals.FALSE ) ) {
                        // Short-circuits to FALSE unless the ActiveX flag is set and the type
                        // equals a fresh Variant value. Only then does it compare the expression
                        // with a cached compound. For example, with the flag FALSE the comparisons
                        // are never evaluated.
                        Flowable sameAsVariant = System.Object.ReferenceEquals ( env.lookupVariable ( VbSymbolCatalog.IsToActivex ).getHead ( ) , Globals.FALSE ) ? Globals.FALSE : ( System.Object.ReferenceEquals ( env.lookupVariable ( VbSymbolCatalog.IsEqual ).apply ( env.lookupVariable ( VbSymbolCatalog.TypeSymbol ).crossCons ( env.lookupVariable ( VbSymbolCatalog.Variant ).apply ( Compound.nil , null , globals ).crossCons ( Compound.nil ) ) , null , globals ).getHead ( ) , Globals.FALSE ) ? Globals.FALSE : env.lookupVariable ( VbSymbolCatalog.IsEqual ).apply ( env.lookupVariable ( VbSymbolCatalog.ExprSymbol ).crossCons ( ( ( Sexp ) CompoundCache.m71244 ).crossCons ( Compound.nil ) ) , null , globals ) );
                        // When that chain gives FALSE, ForceType is applied to the type and the
                        // expression; otherwise the result comes from NothingKeyword called with
                        // no arguments.
                        result = System.Object.ReferenceEquals ( sameAsVariant.getHead ( ) , Globals.FALSE ) ? env.lookupVariable ( VbSymbolCatalog.ForceType ).apply ( env.lookupVariable ( VbSymbolCatalog.TypeSymbol ).crossCons ( env.lookupVariable ( VbSymbolCatalog.ExprSymbol ).crossCons ( Compound.nil ) ) , null , globals ) : env.lookupVariable ( VbSymbolCatalog.NothingKeyword ).apply ( Compound.nil , null , globals );
                    } else if ( ! System.Object.ReferenceEquals ( ( ( Sexp ) Globals.TRUE ).getHead ( ) , Globals.FALSE ) ) {
                        // With no expression, this checks whether the ActiveX flag is set and the
                        // type equals Variant, again short-circuiting on a FALSE flag.
                        Flowable isVariant = System.Object.ReferenceEquals ( env.lookupVariable ( VbSymbolCatalog.IsToActivex ).getHead ( ) , Globals.FALSE ) ? Globals.FALSE : env.lookupVariable ( VbSymbolCatalog.IsEqual ).apply ( env.lookupVariable ( VbSymbolCatalog.TypeSymbol ).crossCons ( env.lookupVariable ( VbSymbolCatalog.Variant ).apply ( Compound.nil , null , globals ).crossCons ( Compound.nil ) ) , null , globals );
                        if ( ! System.Object.ReferenceEquals ( isVariant.getHead ( ) , Globals.FALSE ) ) {
                            // The argument list is built on first use and kept in CompoundCache,
                            // so later calls reuse that compound.
                            result = env.lookupVariable ( VbSymbolCatalog.IdKeyword ).apply ( CompoundCache.m71914 != null ? CompoundCache.m71914 : ( CompoundCache.m71914 = new Compound ( ( Sexp ) CompoundCache.z171913 , Compound.nil ) ) , null , globals );
                        } else {
                            // A non-Variant parameter, or one without the ActiveX flag, gets the
                            // default value for its type.
                            result = env.lookupVariable ( VbSymbolCatalog.GetDefaultValue ).apply ( env.lookupVariable ( VbSymbolCatalog.TypeSymbol ).crossCons ( Compound.nil ) , null , globals );
                        }
                    } else {
                        result = Globals.FALSE;
                    }
                    return result;
                }public Flowable GetToActivexBody ( Environment env , Globals globals ) {
                    // Returns the ActiveX flag as stored. It starts as FALSE after execbody.
                    return env.lookupVariable ( VbSymbolCatalog.IsToActivex );
                }public Flowable MatchSetToActivex ( Compound exp , Environment env , Globals globals ) {
                    // Accepts exactly one argument. For the arguments (x), NewToActivex is bound
                    // to x; both () and (x y) yield the empty stream, so apply takes its fallback
                    // path.
                    Frame a = PairFrame.nil ; if ( exp != Compound.nil && exp.cdr == Compound.nil ) { a = a.addBinding ( new Binding ( VbSymbolCatalog.NewToActivex , exp.car ) ) ;
                        return a;
                    } else {
                        return KStream.theEmptyStream;
}
                }public Flowable SetToActivexBody ( Environment env , Globals globals ) {
                    // Reads NewToActivex from the frame that apply adjoins, so it relies on
                    // MatchSetToActivex having bound it first.
                    return env.setVariable ( VbSymbolCatalog.IsToActivex , env.lookupVariable ( VbSymbolCatalog.NewToActivex ) );
                }public Flowable MatchSetType ( Compound exp , Environment env , Globals globals ) {
                    // Same one-argument rule as MatchSetToActivex, binding NewType instead.
                    Frame a = PairFrame.nil ; if ( exp != Compound.nil && exp.cdr == Compound.nil ) { a = a.addBinding ( new Binding ( VbSymbolCatalog.NewType , exp.car ) ) ;
                        return a;
                    } else {
                        return KStream.theEmptyStream;
}
                }public Flowable SetTypeBody ( Environment env , Globals globals ) {
                    // Replaces the stored type with the value bound by MatchSetType. ToRes later
                    // reads that type for its Variant comparison and its conversion.
                    return env.setVariable ( VbSymbolCatalog.TypeSymbol , env.lookupVariable ( VbSymbolCatalog.NewType ) );
                }public int closureid = 0;
                
        public VbParamClosure ( int cid , Environment env , Globals globals )  : base ( env ) {
            closureid = cid;
        }
        public override Flowable apply ( Compound args , Flowable exp , Globals globals ) {
            bool d; Flowable a = null; Flowable b = null;
            switch ( closureid ) {
                // ToRes and GetToActivex take no arguments and run only on the nil list.
                case 3 : d=( System.Object.ReferenceEquals ( args , Compound.nil ) ); if ( d ) { b = PairFrame.nil ; a = ToResBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals );} else { b = KStream.theEmptyStream ;}
                     break ;
                case 2 : d=( System.Object.ReferenceEquals ( args , Compound.nil ) ); if ( d ) { b = PairFrame.nil ; a = GetToActivexBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals );} else { b = KStream.theEmptyStream ;}
                     break ;
                // Setters run their body only when the matcher produced a frame; otherwise b stays
                // the empty stream for the fallback below.
                case 1 : b = MatchSetToActivex ( args , env , globals );d=(b==KStream.theEmptyStream); if (!d) {a = SetToActivexBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals ) ;
                }
                     break ;
                case 0 : b = MatchSetType ( args , env , globals );d=(b==KStream.theEmptyStream); if (!d) {a = SetTypeBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals ) ;
                }
                     break ;
            }
            d=(b==KStream.theEmptyStream); if (d) {d=(System.Object.ReferenceEquals ( exp , VbSymbolCatalog.CallXOperator )); if (d) { a = KStream.theEmptyStream ;} else {d=(exp is SymbolAtom); if (d) { a = exp;} else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp ) ;}
}
}
            return a;
        }
        public override ClosureAtom getcopy ( Environment env ) {
            // The copy keeps the method id and reads instance variables from the environment it is
            // given.
            return new VbParamClosure ( closureid, env , null ) ;
        }
    }

    /// <summary>
    /// Accessor closure for VbParamType: ids 0 to 3 serve GetStr, GetExpression, SetExpression and
    /// GetTypeSymbol.
    /// </summary>
    [Serializable]
    public class VbParamAccessorClosure : ClosureAtom {
                public Flowable GetTypeSymbolBody ( Environment env , Globals globals ) {
                    return env.lookupVariable ( VbSymbolCatalog.TypeSymbol );
                }public Flowable MatchSetExpression ( Compound exp , Environment env , Globals globals ) {
                    // Takes exactly one argument and binds it to NewExpr. An empty or longer list
                    // is rejected.
                    Frame a = PairFrame.nil ; if ( exp != Compound.nil && exp.cdr == Compound.nil ) { a = a.addBinding ( new Binding ( VbSymbolCatalog.NewExpr , exp.car ) ) ;
                        return a;
                    } else {
                        return KStream.theEmptyStream;
}
                }public Flowable SetExpressionBody ( Environment env , Globals globals ) {
                    // Overwrites the expression with the value matched into NewExpr. The ToRes
                    // method reads this value in its IsNull check.
                    return env.setVariable ( VbSymbolCatalog.ExprSymbol , env.lookupVariable ( VbSymbolCatalog.NewExpr ) );
                }public Flowable GetExpressionBody ( Environment env , Globals globals ) {
                    return env.lookupVariable ( VbSymbolCatalog.ExprSymbol );
                }public Flowable GetStrBody ( Environment env , Globals globals ) {
                    // Returns a cached compound regardless of the instance's state.
                    return CompoundCache.m71884;
                }public int closureid = 0;
                
        public VbParamAccessorClosure ( int cid , Environment env , Globals globals )  : base ( env ) {
            closureid = cid;
        }
        public override Flowable apply ( Compound args , Flowable exp , Globals globals ) {
            bool d; Flowable a = null; Flowable b = null;
            switch ( closureid ) {
                // Getters run only on an empty argument list; any argument sends control to the
                // fallback.
                case 3 : d=( System.Object.ReferenceEquals ( args , Compound.nil ) ); if ( d ) { b = PairFrame.nil ; a = GetTypeSymbolBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals );} else { b = KStream.theEmptyStream ;}
                     break ;
                case 2 : b = MatchSetExpression ( args , env , globals );d=(b==KStream.theEmptyStream); if (!d) {a = SetExpressionBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals ) ;
                }
                     break ;
                case 1 : d=( System.Object.ReferenceEquals ( args , Compound.nil ) ); if ( d ) { b = PairFrame.nil ; a = GetExpressionBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals );} else { b = KStream.theEmptyStream ;}
                     break ;
                case 0 : d=( System.Object.ReferenceEquals ( args , Compound.nil ) ); if ( d ) { b = PairFrame.nil ; a = GetStrBody ( env.adjoin ( ( Frame ) b.getHead ( ) ) , globals );} else { b = KStream.theEmptyStream ;}
                     break ;
            }
            d=(b==KStream.theEmptyStream); if (d) {d=(System.Object.ReferenceEquals ( exp , VbSymbolCatalog.CallXOperator )); if (d) { a = KStream.theEmptyStream ;} else {d=(exp is SymbolAtom); if (d) { a = exp;} else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp ) ;}
}
}
            return a;
        }
        public override ClosureAtom getcopy ( Environment env ) {
            return new VbParamAccessorClosure ( closureid, env , null ) ;
        }
    }

    /// <summary>
    /// Type constructor for a single parameter, holding its type, expression and ActiveX flag as
    /// instance variables.
    /// </summary>
    [Serializable]
    public class VbParamType : TypeConstructor {
                 public static Flowable Define ( SymbolAtom functor , Environment env , Globals globals ) {
                     return env.defineVariable ( functor , new VbParamType ( env , globals ) );
                 }public override void execbody ( Environment env , Globals globals ) {
                     // The eight methods are installed once per uninitialized environment, split
                     // between the accessor and parameter closures by id.
                     if ( env.IsInitialized ( ) != true ) {
                        env.defineMethod ( VbSymbolCatalog.GetStr , new VbParamAccessorClosure ( 0 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.GetExpression , new VbParamAccessorClosure ( 1 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.SetExpression , new VbParamAccessorClosure ( 2 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.GetTypeSymbol , new VbParamAccessorClosure ( 3 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.SetType , new VbParamClosure ( 0 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.SetToActivex , new VbParamClosure ( 1 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.GetToActivex , new VbParamClosure ( 2 , env , globals ) ) ;
                        env.defineMethod ( VbSymbolCatalog.ToRes , new VbParamClosure ( 3 , env , globals ) ) ;
}
                     // These defaults are set on every execbody call, outside the initialization
                     // check. The type starts as a Variant value, the expression as nil and the
                     // ActiveX flag as FALSE.
                     env.defineVariable ( VbSymbolCatalog.TypeSymbol , env.lookupVariable ( VbSymbolCatalog.Variant ).apply ( Compound.nil , null , globals ) ) ; env.defineVariable ( VbSymbolCatalog.ExprSymbol , Compound.nil ) ; env.defineVariable ( VbSymbolCatalog.IsToActivex , Globals.FALSE ) ;
                 }public override Flowable match ( Compound exp , Environment env , Globals globals ) {
                     // A parameter is created only from an empty argument list; any argument
                     // yields the empty stream.
                     Frame a = PairFrame.nil ; if ( exp == Compound.nil ) {
                        return a;
                    } else {
                        return KStream.theEmptyStream;
}
                 }
        /// <summary>
        /// The instance is stored in its own env field and also defined under VbParam in the given
        /// environment, in the same way as ParamListType.
        /// </summary>
        public VbParamType ( Environment e , Globals g ) : base ( VbSymbolCatalog.DefaultValue ) {
            env = e;
            globals = g;
            type = VbSymbolCatalog.VbParam;
            e.defineVariable ( VbSymbolCatalog.VbParam , this ) ;
      }
    }
}
