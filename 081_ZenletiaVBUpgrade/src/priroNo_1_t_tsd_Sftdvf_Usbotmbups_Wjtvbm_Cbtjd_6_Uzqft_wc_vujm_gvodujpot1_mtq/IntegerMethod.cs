/*
 * Turns parsed expression trees and lists into display strings inside a single closure class,
 * where closureid picks one of five behaviours in apply. Each behaviour first matches its argument
 * list into a frame of bindings, returning KStream.theEmptyStream on a mismatch. It then runs its
 * body in env adjoined with that frame, reading and writing named variables through
 * lookupVariable, defineVariable and setVariable. Ids 0 and 3 build a new IntegerMethod with id 1
 * or 4 over their own environment and pass it to MapSegment, so the per-element closure shares the
 * First or Counter variable its parent defined. Id 2 converts booleans, numbers and strings
 * directly and pattern-matches %id, %dot, %valinarray and %call forms otherwise, holding PvStage
 * TRUE while it works.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
    /// <summary>
    /// Closure atom whose behaviour is chosen by the closureid field rather than by subclassing;
    /// getcopy keeps the id, so a copied closure runs the same case over a different environment.
    /// </summary>
    [Serializable]
    public class IntegerMethod : ClosureAtom {

            /// <summary>
            /// Case 3 matcher: accepts exactly two arguments, binding the first to Operator and the
            /// second to Params in a fresh frame. Any other count yields theEmptyStream, which
            /// apply treats as no match.
            /// </summary>
            public Flowable MatchOperatorParams(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            Frame bindFrame1 = PairFrame.nil;
            if (exp.Length() == 2)
            {
                bindFrame1= bindFrame1.addBinding(new Binding(SymbolAtoms.Operator, 
                    	(Flowable)exp.car));
                exp = exp.cdr;
                
                bindFrame1= bindFrame1.addBinding(new Binding(SymbolAtoms.Params, 
                    	(Flowable)exp.car));
                exp = exp.cdr;
                return bindFrame1;
            }else
                return KStream.theEmptyStream;

            }

            /// <summary>
            /// Defines ParamsLength as SegmentLength of Params and Counter as OneValue, then maps a
            /// new id-4 closure over Params. AppendParam reads both names and advances Counter
            /// through setVariable, so each mapped call sees the count left by the one before. The
            /// definitions must come before the MapSegment call, or the first AppendParam would
            /// look up names that do not exist yet.
            /// </summary>
            public Flowable JoinParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolAtoms.ParamsLength, 
                env.lookupVariable(SymbolAtoms.SegmentLength).     
                    apply(
                        env.lookupVariable(SymbolAtoms.Params).crossCons(
                    	Compound.nil), 
                        null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.Counter, 
                 (Flowable)KnownNameAtoms.OneValue)).forceAllSolutions();

            // The id-4 closure captures env, which now holds Operator, Params, ParamsLength and
            // Counter; apply adjoins its own X frame on top, so those names stay visible for every
            // element.
            return 
                        	env.lookupVariable(SymbolAtoms.MapSegment).     
                    apply(
			(new IntegerMethod(4, env, globals)).    
			    crossCons(
				env.lookupVariable(SymbolAtoms.Params).
				    crossCons(
					Compound.nil)), 
                        null, globals);
            }

            /// <summary>
            /// Case 4 matcher: exactly one argument, bound to X; an empty list or two or more
            /// arguments give theEmptyStream.
            /// </summary>
            public Flowable MatchX(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            Frame bindFrame3 = PairFrame.nil;
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                bindFrame3= bindFrame3.addBinding(new Binding(SymbolAtoms.X, 
                    	(Flowable)exp.car));
                return bindFrame3;
            }else
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Per-element body for JoinParams: the element's GetExprRes text is followed by
            /// Operator unless Counter equals ParamsLength, in which case EmptyString is used. With
            /// three params a, b, c and operator "+", Counter runs 1, 2, 3 and the pieces are "a+",
            /// "b+", "c". Only this element's piece is returned, via Res.
            /// </summary>
            public Flowable AppendParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolAtoms.Res, 
                env.lookupVariable(SymbolAtoms.StringAppend).     
                    apply(
                        env.lookupVariable(SymbolAtoms.GetExprRes).     
                    apply(
                	env.lookupVariable(SymbolAtoms.X).
                        crossCons(
                    Compound.nil), 
                        null, globals).
                    crossCons(
                	(env.lookupVariable(SymbolAtoms.EqualQuery).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Counter).
                        crossCons(
                    env.lookupVariable(SymbolAtoms.ParamsLength).
                        crossCons(
                    Compound.nil)), 
                        null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Operator) : KnownNameAtoms.EmptyString).
                        crossCons(
                    Compound.nil)), 
                        null, globals))).forceAllSolutions();
            // Counter is changed with setVariable, not defined, so the increment lands on the
            // binding JoinParams created and carries over to the next element instead of living
            // only in this call's X frame.
            env.setVariable(SymbolAtoms.Counter, 
                env.lookupVariable(SymbolAtoms.Plus).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Counter).
                        crossCons(
                    ((Sexp)KnownNameAtoms.OneValue).
                        crossCons(
                    Compound.nil)), 
                        null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.Res);
            }

            /// <summary>
            /// Binds Params to a SegmentAtom running from exp up to Compound.nil, covering every
            /// remaining argument of the %param form. (%param a b) gives a segment over a and b,
            /// and (%param) gives an empty one. The frame is extended, so bindings made earlier in
            /// the match, such as Ref, are kept.
            /// </summary>
            public Flowable BindParamsSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, 
                         (Flowable)(new SegmentAtom(exp, 
                          (Compound)Compound.nil))));
            return cframe; }
            /// <summary>
            /// Hands the whole %param argument list to BindParamsSegment with no count check, so
            /// any number of parameters matches.
            /// </summary>
            public Flowable MatchParamArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            return BindParamsSegment
                (exp, exp, cframe, 
                    env, globals);
            }

            /// <summary>
            /// When wfeFunctorCheckExpression returns non-null, exp is cast to Compound and its
            /// cdr, the arguments after the functor, is matched; otherwise the match fails with
            /// theEmptyStream.
            /// </summary>
            public Flowable MatchParam(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                    		SymbolAtoms.PercentParam)) != null)
                return MatchParamArgs(((Compound)exp).cdr, 
                    cframe, env, globals);
            
            return KStream.theEmptyStream;}

            /// <summary>
            /// The first %valinarray argument is bound to Ar and all the rest become the Ind
            /// segment. (%valinarray arr) matches with an empty Ind, while (%valinarray) with no
            /// arguments fails.
            /// </summary>
            public Flowable MatchValInArrayArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            
            if (!(exp == Compound.nil))
            {
                cframe= cframe.addBinding(new Binding(SymbolAtoms.Ar, 
                    	(Flowable)exp.car));
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            return 
                BindIndexSegment(exp, exp, cframe, 
                    env, globals);
            }

            /// <summary>
            /// Same shape as BindParamsSegment but binds Ind: the segment spans exp through
            /// Compound.nil, carrying the remaining index arguments.
            /// </summary>
            public Flowable BindIndexSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Ind, 
                         (Flowable)(new SegmentAtom(exp, 
                          (Compound)Compound.nil))));
            return cframe; }
            /// <summary>
            /// Entry for %dot forms; the argument list goes to MatchDotArgs along with the frame
            /// passed in, which TransformExpression starts as PairFrame.nil.
            /// </summary>
            public Flowable MatchDot(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                    		SymbolAtoms.PercentDot)) != null)
                return MatchDotArgs(((Compound)exp).cdr, 
                    cframe, env, globals);
            
            return KStream.theEmptyStream;}

            /// <summary>
            /// Expects exactly two arguments. The first is bound to Left, and the second must
            /// itself be an %id form, which MatchDotId checks. (%dot obj (%id name)) binds Left=obj
            /// and S=name; (%dot obj name) or (%dot obj (%id a) x) fails.
            /// </summary>
            public Flowable MatchDotArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Left, 
                    	(Flowable)exp.car));
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            // After Left is taken, exactly one argument must remain.
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                return 
                MatchDotId(exp.car, cframe, 
                    env, globals);}else
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Nested %id check inside a %dot; on success S is added to the same frame that already
            /// holds Left.
            /// </summary>
            public Flowable MatchDotId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                    		SymbolAtoms.PercentId)) != null)
                return MatchDotIdArgs(((Compound)exp).cdr, 
                    cframe, env, globals);
            return KStream.theEmptyStream;
            }

            /// <summary>
            /// Exactly one argument, bound to S; same body as MatchIdArgs, reached through
            /// MatchDotId.
            /// </summary>
            public Flowable MatchDotIdArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.S,            	(Flowable)exp.car));}else
                return KStream.theEmptyStream;
            return cframe;
            }
            /// <summary>
            /// Argument matcher for a top-level %id: exactly one argument, bound to S; (%id) or
            /// (%id a b) fails.
            /// </summary>
            public Flowable MatchIdArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.S,            	(Flowable)exp.car));}else
                return KStream.theEmptyStream;
            return cframe;
            }

            /// <summary>
            /// Tried first by TransformExpression; a match makes the expression's text simply the
            /// bound S value.
            /// </summary>
            public Flowable MatchId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                    		SymbolAtoms.PercentId)) != null)
                return MatchIdArgs(((Compound)exp).cdr, 
                    cframe, env, globals);
            return KStream.theEmptyStream;
            }

            /// <summary>
            /// Matches %valinarray and delegates to MatchValInArrayArgs for the Ar and Ind
            /// bindings.
            /// </summary>
            public Flowable MatchValInArray(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                    		SymbolAtoms.PercentValinarray)) != null)
                return MatchValInArrayArgs(((Compound)exp).cdr, 
                    cframe, env, globals);
            return KStream.theEmptyStream;
            }

            public Flowable MatchCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
                    		SymbolAtoms.PercentCall)) != null)
                return MatchCallArgs(((Compound)exp).cdr, 
                    cframe, env, globals);
            return KStream.theEmptyStream;
            }
            
            
            /// <summary>
            /// Expects exactly two arguments: the callee, bound to Ref, and one %param form, which
            /// MatchParam turns into the Params segment. (%call f (%param a b)) binds Ref=f and
            /// Params over a and b. A second argument that is not %param, or any extra argument,
            /// fails the whole match.
            /// </summary>
            public Flowable MatchCallArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Ref, 
                    	(Flowable)exp.car));
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                return 
                MatchParam(exp.car, cframe, 
                    env, globals);}else
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Case 2 matcher: exactly one argument, bound to Expression.
            /// </summary>
            public Flowable MatchExpression(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            Frame bindFrame2 = PairFrame.nil;
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                bindFrame2= bindFrame2.addBinding(new Binding(SymbolAtoms.Expression, 
                    	(Flowable)exp.car));
                return bindFrame2;
            }else
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Converts Expression to text by checking, in order, for a boolean, a number, a
            /// string, then the structural forms in TransformExpression. PvStage is saved into
            /// TempPvStage, set TRUE, and restored from it before returning, so code after this
            /// call sees the value PvStage had before. TempPvStage is defined in this call's own
            /// adjoined frame, keeping each call's saved value separate.
            /// </summary>
            public Flowable ExpressionToString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolAtoms.TempPvStage, 
                env.lookupVariable(SymbolAtoms.PvStage))).forceAllSolutions();
            env.setVariable(SymbolAtoms.PvStage, 
                (Flowable)Globals.TRUE).forceAllSolutions();
            Flowable result;
            // Predicate results are tested by comparing their head with Globals.FALSE; any other
            // head counts as true.
            if (env.lookupVariable(SymbolAtoms.BooleanQuery).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Expression).
                        crossCons(
                    Compound.nil), 
                        null, globals).getHead() != Globals.FALSE)
            {
                // A boolean equal to FALSE becomes FalseName and any other boolean becomes
                // TrueName; numbers go through NumberToString and strings are returned unchanged.
                if (env.lookupVariable(SymbolAtoms.EqualQuery).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Expression).
                        crossCons(
                    ((Sexp)Globals.FALSE).
                        crossCons(
                    Compound.nil)), 
                        null, globals).getHead() != Globals.FALSE)
                    result = KnownNameAtoms.FalseName;
                else
                    result = KnownNameAtoms.TrueName;
            }else
                if (env.lookupVariable(SymbolAtoms.NumberQuery).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Expression).
                        crossCons(
                    Compound.nil), 
                        null, globals).getHead() != Globals.FALSE)
                    result = env.lookupVariable(SymbolAtoms.NumberToString).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Expression).
                        crossCons(
                    Compound.nil), 
                        null, globals);
                else if (env.lookupVariable(SymbolAtoms.StringQuery).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Expression).
                        crossCons(
                    Compound.nil), 
                        null, globals).getHead() != Globals.FALSE)
                    result = env.lookupVariable(SymbolAtoms.Expression);
                else
                    result = TransformExpression(env, globals);
            ((Sexp)env.defineVariable(SymbolAtoms.Result, 
                result)).forceAllSolutions();
            // The restore comes after Result is defined, so all the conversion above, including
            // any TransformExpression work, runs with PvStage TRUE.
            env.setVariable(SymbolAtoms.PvStage, 
                env.lookupVariable(SymbolAtoms.TempPvStage)).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.Result);
            }
      
            /// <summary>
            /// Tries four structural patterns in order, %id, %dot, %valinarray and %call, and
            /// formats the first that matches. An expression matching none yields EmptyString.
            /// Subexpressions bound to Left, Ar and Ref are rendered with GetExprPv, while S from
            /// %id and %dot is used as stored.
            /// </summary>
            public Flowable TransformExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            {
            bool noMatch=false;
            // Only the head of the Expression lookup is matched. Matchers signal failure by
            // returning the shared theEmptyStream, compared by reference.
            Sexp exp = env.lookupVariable(SymbolAtoms.Expression).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            // cframe is never reassigned here, so every attempted pattern starts from
            // PairFrame.nil and a failed match leaves no bindings behind for the next one.
            Frame cframe = PairFrame.nil;
            noMatch= ((matchResult = MatchId(exp, cframe, 
                env, globals)) == 
                KStream.theEmptyStream);
            
            if (!noMatch)
            {
                // A successful match's head is the bindings frame; adjoining it to env makes S,
                // Left, Ar, Ind, Ref or Params visible to the lookups that follow.
                env = env.adjoin((Frame)matchResult.getHead());
                return env.lookupVariable(SymbolAtoms.S);}else
                if (!(noMatch= ((matchResult = MatchDot(exp, cframe, 
                    env, globals)) == 
                KStream.theEmptyStream)))
                {
                env = env.adjoin((Frame)matchResult.getHead());
                // (%dot obj (%id name)) becomes GetExprPv of obj, then DotString, then name,
                // joined by StringAppend.
                return 
                env.lookupVariable(SymbolAtoms.StringAppend).     
                    apply(
                        env.lookupVariable(SymbolAtoms.GetExprPv).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Left).
                        crossCons(
                    Compound.nil), 
                        null, globals).
                    crossCons(
                    ((Sexp)KnownNameAtoms.DotString).
                        crossCons(
                    env.lookupVariable(SymbolAtoms.S).
                        crossCons(
                    Compound.nil))), 
                        null, globals);}else
                if (!(noMatch= ((matchResult = MatchValInArray(exp, cframe, 
                    env, globals)) == 
                KStream.theEmptyStream)))
                {
                env = env.adjoin((Frame)matchResult.getHead());
                // StringAppend receives the array text, OpeningParenthesis, and the PrintList
                // result for the Ind segment with CommaSeparator; crossAppend places
                // ClosingParenthesis after that result in the argument list.
                return 
                env.lookupVariable(SymbolAtoms.StringAppend).     
                    apply(
                        env.lookupVariable(SymbolAtoms.GetExprPv).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Ar).
                        crossCons(
                    Compound.nil), 
                        null, globals).
                    crossCons(
                    ((Sexp)KnownNameAtoms.OpeningParenthesis).
                        crossCons(
                    env.lookupVariable(SymbolAtoms.PrintList).     
                    apply(
                    ((Sexp)KnownNameAtoms.CommaSeparator).
                        crossCons(
                    env.lookupVariable(SymbolAtoms.Ind).
                        crossCons(
                    Compound.nil)), 
                        null, globals).
                    crossAppend(
                    ((Sexp)KnownNameAtoms.ClosingParenthesis).
                        crossCons(
                    Compound.nil)))), 
                        null, globals);}else
                if (!(noMatch= ((matchResult = MatchCall(exp, cframe, 
                    env, globals)) == 
                KStream.theEmptyStream)))
                {
                env = env.adjoin((Frame)matchResult.getHead());
                // Built the same way as the %valinarray case, with Ref as the callee and Params as
                // the list printed between the parentheses.
                return 
                env.lookupVariable(SymbolAtoms.StringAppend).     
                    apply(
                        env.lookupVariable(SymbolAtoms.GetExprPv).     
                    apply(
                	env.lookupVariable(SymbolAtoms.Ref).
                        crossCons(
                    Compound.nil), 
                        null, globals).
                    crossCons(
                    ((Sexp)KnownNameAtoms.OpeningParenthesis).
                        crossCons(
                    env.lookupVariable(SymbolAtoms.PrintList).     
                    apply(
                    ((Sexp)KnownNameAtoms.CommaSeparator).
                        crossCons(
                    env.lookupVariable(SymbolAtoms.Params).
                        crossCons(
                    Compound.nil)), 
                        null, globals).
                    crossAppend(
                    ((Sexp)KnownNameAtoms.ClosingParenthesis).
                        crossCons(
                    Compound.nil)))), 
                        null, globals);}else
                {
                    return KnownNameAtoms.EmptyString;
                }
            }

            /// <summary>
            /// Case 0 matcher: exactly two arguments, bound to Delim and Lst; (d) or (d l x) fails.
            /// </summary>
            public Flowable MatchDelimList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            Frame bindFrame31 = PairFrame.nil;
            if (exp.Length() == 2)
            {
                bindFrame31= bindFrame31.addBinding(new Binding(SymbolAtoms.Delim, 
                    	(Flowable)exp.car));
                exp = exp.cdr;
                
                bindFrame31= bindFrame31.addBinding(new Binding(SymbolAtoms.Lst, 
                    	(Flowable)exp.car));
                exp = exp.cdr;
                
                return bindFrame31;
            }else
                return KStream.theEmptyStream;

            }

            /// <summary>
            /// First is defined as TRUE before mapping; AppendElement uses it to choose between the
            /// delimiter and EmptyString, and sets it to FALSE after each element.
            /// </summary>
            public Flowable PrintDelimitedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolAtoms.First, 
                (Flowable)Globals.TRUE)).forceAllSolutions();

            // The id-1 closure's env is this adjoined environment, so every element call sees
            // Delim and the First binding defined just above.
            return 
                env.lookupVariable(SymbolAtoms.MapSegment).     
                    apply(
                        (new IntegerMethod(1, 
			env, 
		globals)).    
			crossCons(
				env.lookupVariable(SymbolAtoms.Lst).
				    crossCons(
					Compound.nil)), 
                        null, globals);
            }
            
            
            /// <summary>
            /// Case 1 matcher: exactly one argument, bound to El.
            /// </summary>
            public Flowable MatchElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            Frame bindFrame33 = PairFrame.nil;
            if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
            {
                bindFrame33= bindFrame33.addBinding(new Binding(SymbolAtoms.El, 
                    	(Flowable)exp.car));
                return bindFrame33;
            }else
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// The element is printed with GetExprRes when PvStage is FALSE and with GetExprPv
            /// otherwise, so the output depends on whether this runs inside ExpressionToString. The
            /// delimiter is placed before the element text, except for the first element.
            /// </summary>
            public Flowable AppendElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) 
            {
            ((Sexp)env.defineVariable(SymbolAtoms.Res, 
                env.lookupVariable(SymbolAtoms.StringAppend).     
                    apply(
                	(env.lookupVariable(SymbolAtoms.First).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Delim) : KnownNameAtoms.EmptyString).
                        crossCons(
                        (env.lookupVariable(SymbolAtoms.PvStage).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.GetExprRes).     
                    apply(
                	env.lookupVariable(SymbolAtoms.El).
                        crossCons(
                    Compound.nil), 
                        null, globals) : env.lookupVariable(SymbolAtoms.GetExprPv).     
                    apply(
                	env.lookupVariable(SymbolAtoms.El).
                        crossCons(
                    Compound.nil), 
                        null, globals)).     
                        crossCons(
                    Compound.nil)), 
                        null, globals))).forceAllSolutions();
            // Set rather than defined, so the change reaches the First binding PrintDelimitedList
            // created. For elements x, y, z the pieces are x's text, then Delim plus y's text,
            // then Delim plus z's text.
            env.setVariable(SymbolAtoms.First, 
                (Flowable)Globals.FALSE).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.Res);
            }

        /// <summary>
        /// Selects the behaviour in apply: 0 delimited list, 1 list element, 2 expression to text,
        /// 3 operator-joined parameters, 4 one parameter. Ids 1 and 4 are created by cases 0 and 3
        /// for their per-element calls.
        /// </summary>
        public int closureid = 0;
        public IntegerMethod(int cid, 
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
            base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for closureid against args and, on a match, runs the body in env
        /// adjoined with the match frame. On a failed match the result depends on exp: the
        /// Callxoperator symbol yields theEmptyStream, any other SymbolAtom is returned unchanged,
        /// and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable matchResult = null;
            switch (closureid) {
            case 4:
            {
                matchResult = MatchX(args, env, globals);
                if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    result = AppendParam(env.adjoin((Frame)matchResult.getHead()), globals); 
                }
                break;
            }
            case 1:
            {
                matchResult = MatchElement(args, env, globals);
                if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    result = AppendElement(env.adjoin((Frame)matchResult.getHead()), globals); 
                }
                break;
            }
            case 3:
            {
                matchResult = MatchOperatorParams(args, env, globals);
                if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    result = JoinParams(env.adjoin((Frame)matchResult.getHead()), globals); 
                }
                break;
            }
            case 2:
            {
                matchResult = MatchExpression(args, env, globals);
                if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    result = ExpressionToString(env.adjoin((Frame)matchResult.getHead()), globals); 
                }
                break;
            }
            case 0:
            {
                matchResult = MatchDelimList(args, env, globals);
                if (!(matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    result = PrintDelimitedList(env.adjoin((Frame)matchResult.getHead()), globals); 
                }
                break;
            }
            }
            // This branch runs only when the case's matcher failed; a successful match returns the
            // body's result as is.
            if (matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Reference comparison against the Callxoperator symbol atom.
                if (exp == SymbolAtoms.Callxoperator)
                {
                    result = KStream.theEmptyStream; 
                }else if (exp is SymbolAtom)
                {
                result=exp;}
                else
                throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        
        /// <summary>
        /// Rebuilds the closure with the same closureid over the given environment, so the copy
        /// runs the same case against that environment's bindings.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new IntegerMethod(closureid, env, (Globals)null);
        }
       
    }
}
