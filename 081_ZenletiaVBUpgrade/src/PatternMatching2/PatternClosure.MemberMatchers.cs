/*
 * Matches nested s-expression forms for calls, member accesses and indexed items by walking each
 * form from the outside in and collecting bindings in a Frame. Each matcher either passes a
 * smaller piece of the expression to the next matcher or returns KStream.theEmptyStream to report
 * no match. A leaf that succeeds returns the Frame itself as its result. The *Parts matchers match
 * only the first argument directly; flatmap then hands each resulting frame, with the remaining
 * arguments, to a GenericInternalFunction tagged 0 to 4. MatchSeriesMemberParts binds ChartSymbol
 * and MatchAxesMemberParts reads it, so that binding must already be in the frame when the axes
 * matcher runs.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching2
{
    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Expects a list of exactly two elements. The first element, of any kind, is bound to
        /// VarSymbol, and the second must be a funcall form. For (x y), x is bound and y goes to
        /// MatchAddCall; (x), (x y z) and nil all yield the empty stream.
        /// </summary>
        public Flowable MatchAssignment( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil)
            {
                // The binding is added before the length check, but a failed check returns only
                // the empty stream, so the extended frame is dropped.
                cframe = cframe.addBinding(new Binding(CommonSymbols.VarSymbol, exp.car));
                exp=exp.cdr;
            }
            else return KStream.theEmptyStream;
            if ( exp!=Compound.nil && exp.cdr==Compound.nil)
            {
                return MatchAddCall(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchAddCall( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp is not headed by the given symbol.
            // Otherwise the result is cast to Compound and its cdr is used as the argument list,
            // the same way the other functor matchers below use it.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.FuncallSymbol);
            if (exp!=null)
            {
                return MatchAddCallParts(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument as a member access. flatmap then runs the tag-4 function on
        /// every frame that match yields, passing the rest of the arguments. An empty argument list
        /// fails at once.
        /// </summary>
        public Flowable MatchAddCallParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil)
            {
            return MatchAddMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining element, which must be an Id form; its single argument
        /// becomes the ParamAxis binding.
        /// </summary>
        public Flowable MatchAddArgument( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil)
            {
                return MatchParamId(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchParamId( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol);
            if (exp!=null)
            {
                return BindParamAxis(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable BindParamAxis( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            // The lone element is bound as it stands, with no check on its kind; zero elements or
            // two or more fail.
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(CommonSymbols.ParamAxisSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same Dot-then-Parts layering as MatchCustomMember, MatchAxesMember,
        /// MatchVerticalAxisCustomMember and MatchSeriesMember. Only the matcher chosen for the
        /// first argument and the flatmap tag differ.
        /// </summary>
        public Flowable MatchAddMember( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol);
            if (exp!=null)
            {
                return MatchAddMemberParts(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchAddMemberParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil)
            {
            // Each frame from the custom-member match is continued by the tag-3 function with the
            // remaining Dot arguments.
            return MatchCustomMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one element: an Id form whose argument equals
        /// TeeChartMappingNames.AddName.
        /// </summary>
        public Flowable MatchAddName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil)
            {
                return MatchAddId(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchAddId( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol);
            if (exp!=null)
            {
                return CheckAddName(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable CheckAddName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            // Succeeds only for a one-element list matching AddName and returns the frame it
            // received unchanged; like every Check* method, it adds no binding.
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil && exp.car.equalp(TeeChartMappingNames.AddName))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchCustomMember( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol);
            if (exp!=null)
            {
                return MatchCustomMemberParts(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchCustomMemberParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil)
            {
            // The first Dot argument must be the axes member access; the tag-2 function continues
            // with the rest.
            return MatchAxesMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one element: an Id form whose argument equals
        /// TeeChartMappingNames.CustomName.
        /// </summary>
        public Flowable MatchCustomName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil)
            {
                return MatchCustomId(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchCustomId( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol);
            if (exp!=null)
            {
                return CheckCustomName(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable CheckCustomName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil && exp.car.equalp(TeeChartMappingNames.CustomName))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchAxesMember( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol);
            if (exp!=null)
            {
                return MatchAxesMemberParts(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The receiver is compared with the ChartSymbol value already in the frame rather than
        /// bound here. With ChartSymbol bound to c, (c (id A)) passes the first test and (id A)
        /// goes to MatchAxesId, while (d (id A)) and (c) fail.
        /// </summary>
        public Flowable MatchAxesMemberParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            // Reads the first value of the ChartSymbol binding, so the frame must carry that
            // binding when this method runs.
            if (exp!=Compound.nil && cframe.getBinding(CommonSymbols.ChartSymbol).firstValue().equalp(exp.car))
            {
                exp=exp.cdr;
            }
            else return KStream.theEmptyStream;
            // After the receiver there must be exactly one more element, the Id form checked
            // against AxesName.
            if ( exp!=Compound.nil && exp.cdr==Compound.nil)
            {
                return MatchAxesId(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchAxesId( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol);
            if (exp!=null)
            {
                return CheckAxesName(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable CheckAxesName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil && exp.car.equalp(TeeChartMappingNames.AxesName))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a Dot form whose first argument is an indexed series item; the tag-1 function
        /// continues with the rest of the arguments.
        /// </summary>
        public Flowable MatchVerticalAxisCustomMember( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol);
            if (exp!=null)
            {
                return MatchVerticalAxisCustomMemberParts(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchVerticalAxisCustomMemberParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil)
            {
            return MatchSeriesItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one element: an Id form whose argument equals
        /// TeeChartMappingNames.VerticalAxisCustomName.
        /// </summary>
        public Flowable MatchVerticalAxisCustomName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil)
            {
                return MatchVerticalAxisCustomId(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchVerticalAxisCustomId( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol);
            if (exp!=null)
            {
                return CheckVerticalAxisCustomName(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable CheckVerticalAxisCustomName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil && exp.car.equalp(TeeChartMappingNames.VerticalAxisCustomName))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a ValInArray form. Its first argument must be a series member access, and each
        /// resulting frame goes with the remaining arguments to the tag-0 function.
        /// </summary>
        public Flowable MatchSeriesItem( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.ValInArraySymbol);
            if (exp!=null)
            {
                return MatchSeriesItemParts(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSeriesItemParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil)
            {
            return MatchSeriesMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the single remaining element as IndexSymbol; an empty list or one with two or more
        /// elements fails.
        /// </summary>
        public Flowable BindSeriesIndex( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(CommonSymbols.IndexSymbol, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSeriesMember( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol);
            if (exp!=null)
            {
                return MatchSeriesMemberParts(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument becomes the ChartSymbol binding that MatchAxesMemberParts compares
        /// against. The list must then hold exactly one more element, an Id form naming the series.
        /// For example, (s (id N)) binds ChartSymbol to s and passes (id N) on.
        /// </summary>
        public Flowable MatchSeriesMemberParts( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil)
            {
                // The binding is made before the second check, so a failure after this point
                // discards the extended frame along with the match.
                cframe = cframe.addBinding(new Binding(CommonSymbols.ChartSymbol, exp.car));
                exp=exp.cdr;
            }
            else return KStream.theEmptyStream;
            if ( exp!=Compound.nil && exp.cdr==Compound.nil)
            {
                return MatchSeriesId(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSeriesId( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol);
            if (exp!=null)
            {
                return CheckSeriesName(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The leaf test compares the Id argument with TeeChartMappingNames.SeriesName.
        /// </summary>
        public Flowable CheckSeriesName( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if ( exp!=Compound.nil &&  exp.cdr==Compound.nil && exp.car.equalp(TeeChartMappingNames.SeriesName))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
