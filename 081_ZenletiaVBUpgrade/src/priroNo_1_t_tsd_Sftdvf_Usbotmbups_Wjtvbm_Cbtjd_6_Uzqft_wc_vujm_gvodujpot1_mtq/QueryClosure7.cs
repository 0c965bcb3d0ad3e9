/*
 * Implements a closure whose closureid picks one of five one-argument rules for the Kablok runtime
 * evaluator, each made of a head matcher and a body. The matcher checks that the argument list
 * holds exactly one item, destructures it and returns a frame of bindings, or
 * KStream.theEmptyStream when the match fails. apply then either evaluates the body directly in
 * the environment extended by that frame, or, when exp is SymbolAtoms.Callxoperator, flatmaps the
 * frame stream through call. call maps its labels back onto the same bodies. Rule 3 builds a
 * rule-4 closure and hands it to MapSegment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
/// <summary>
/// Rules 0 to 4 share this class. Each apply call reads the closureid field to pick its matcher and
/// body.
/// </summary>
[Serializable]
public class QueryClosure7: ClosureAtom {

    /// <summary>
    /// Matcher for rule 3. It returns the empty stream unless args has exactly one element, and
    /// otherwise defers to EvaluateSegmentItem with an empty frame.
    /// </summary>
    public Flowable EvaluateHead ( Compound exp, Environment env, Globals globals ) 
    {
        Frame cframe = PairFrame.nil;
        // The single-argument test. For (x) the car is x and the cdr is nil, so it matches; () and
        // (x y) both fall through to the empty stream.
        if( !( ( ( exp==Compound.nil ) || ( exp.cdr!=Compound.nil ) ) ) ) {
            return EvaluateSegmentItem ( exp.car, cframe, env, globals );
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Only a SegmentAtom argument matches. Any other Sexp yields the empty stream, so apply takes
    /// its fallback path.
    /// </summary>
    public Flowable EvaluateSegmentItem ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
    {
        if( exp is SegmentAtom ) {
            return ProcessSegment ( ((SegmentAtom)exp).segmentValue(  ), cframe, env, globals );
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable ProcessSegment ( Compound exp, Frame cframe, Environment env, Globals globals ) 
    {
        // The segment's value is passed twice. BindSegment receives it as both exp and iseg.
        return BindSegment ( exp, exp, cframe, env, globals );
    }

    /// <summary>
    /// Binds P to a fresh SegmentAtom over the whole segment list, ended by nil. The returned frame
    /// is what apply later adjoins to the environment.
    /// </summary>
    public Flowable BindSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
    {
        return cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.P,(Flowable)new SegmentAtom ( exp, Compound.nil ) ));
    }
    /// <summary>
    /// Body of rule 3. It creates a rule-4 closure over the current env and passes it, together
    /// with the result of Segment applied to P, as the two arguments of MapSegment. The crossCons
    /// calls chain these into the argument list.
    /// </summary>
    public Flowable ExpandPairs ( Environment env, Globals globals ) 
    {
        return (Flowable)env.lookupVariable(SymbolAtoms.MapSegment).apply((new QueryClosure7(4,env, globals)).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.Segment).apply((Flowable)env.lookupVariable(SymbolAtoms.P).crossAppend((Flowable)Compound.nil),null,globals)).crossCons((Flowable)Compound.nil)),null,globals);
    }

    /// <summary>
    /// Matcher for rule 4. It binds C to the single argument without any type check, so any
    /// one-element list matches.
    /// </summary>
    public Flowable BindHead ( Compound exp, Environment env, Globals globals ) 
    {
        Frame cframe = PairFrame.nil;
        if( !( ( ( exp==Compound.nil ) || ( exp.cdr!=Compound.nil ) ) ) ) {
            cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.C,(Flowable)exp.car ) );
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ApplyHead ( Environment env, Globals globals ) 
    {
        // Body of rule 4. It applies CharDowncase to a one-element argument list holding C.
        return (Flowable)env.lookupVariable(SymbolAtoms.CharDowncase).apply(((Flowable)env.lookupVariable(SymbolAtoms.C).crossCons((Flowable)Compound.nil)),null,globals);
    }

    /// <summary>
    /// Matcher for rule 2, mirroring EvaluateHead. It passes the single argument on to
    /// EvaluateString.
    /// </summary>
    public Flowable EvaluateStringHead ( Compound exp, Environment env, Globals globals ) 
    {
        Frame cframe = PairFrame.nil;
        if( !( ( ( exp==Compound.nil ) || ( exp.cdr!=Compound.nil ) ) ) ) {
            return EvaluateString ( exp.car, cframe, env, globals );
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable EvaluateString ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
    {
        // Only a StringAtom matches. Its characters are turned into a list by toCharList before
        // binding.
        if( exp is StringAtom ) {
            return BindCharacters ( ((StringAtom)exp).toCharList(  ), cframe, env, globals );
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Binds FirstLetter to the first character and passes the rest on. For a three-character list
    /// (a b c), FirstLetter is a and (b c) goes to BindRestSegment.
    /// </summary>
    public Flowable BindCharacters ( Compound exp, Frame cframe, Environment env, Globals globals ) 
    {
        if( !( ( exp==Compound.nil ) ) ) {
            cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.FirstLetter,(Flowable)exp.car ) );
            exp = exp.cdr;
        } else {
            // An empty string has no first letter, so the match fails here.
            return KStream.theEmptyStream;
        }
        return BindRestSegment ( exp, exp, cframe, env, globals );
    }

    public Flowable BindRestSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
    {
        // RestLetters becomes a segment over the remaining characters. For a one-character string
        // that segment is over nil.
        return cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.RestLetters,(Flowable)new SegmentAtom ( exp, Compound.nil ) ));
    }
    public Flowable BuildStringRule ( Environment env, Globals globals ) 
    {
        // Body of rule 2. String is applied to FirstLetter wrapped by crossCons, and StringUpcase
        // is applied to that result. String is also applied to RestLetters combined through
        // crossAppend, and StringAppend receives both results in that order.
        return (Flowable)env.lookupVariable(SymbolAtoms.StringAppend).apply((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.StringUpcase).apply((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.String).apply((Flowable)env.lookupVariable(SymbolAtoms.FirstLetter).crossCons((Flowable)Compound.nil),null,globals)).crossCons((Flowable)Compound.nil),null,globals)).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.String).apply((Flowable)env.lookupVariable(SymbolAtoms.RestLetters).crossAppend((Flowable)Compound.nil),null,globals)).crossCons((Flowable)Compound.nil)),null,globals);
    }

    /// <summary>
    /// Matcher for rule 1. Like BindHead it accepts any single argument, binding it to Val.
    /// </summary>
    public Flowable BindFirstSymbol ( Compound exp, Environment env, Globals globals ) 
    {
        Frame cframe = PairFrame.nil;
        if( !( ( ( exp==Compound.nil ) || ( exp.cdr!=Compound.nil ) ) ) ) {
            cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.Val,(Flowable)exp.car ) );
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFirstSymbol ( Environment env, Globals globals ) 
    {
        // Body of rule 1. It returns the bound Val unchanged.
        return (Flowable)env.lookupVariable(SymbolAtoms.Val);
    }

    /// <summary>
    /// Matcher for rule 0. It takes the same path as rule 2, through EvaluateStringChars,
    /// BindCharHead and BindCharRest, and binds the same FirstLetter and RestLetters names.
    /// </summary>
    public Flowable EvaluateCharHead ( Compound exp, Environment env, Globals globals ) 
    {
        Frame cframe = PairFrame.nil;
        if( !( ( ( exp==Compound.nil ) || ( exp.cdr!=Compound.nil ) ) ) ) {
            return EvaluateStringChars ( exp.car, cframe, env, globals );
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable EvaluateStringChars ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
    {
        if( exp is StringAtom ) {
            return BindCharHead ( ((StringAtom)exp).toCharList(  ), cframe, env, globals );
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable BindCharHead ( Compound exp, Frame cframe, Environment env, Globals globals ) 
    {
        if( !( ( exp==Compound.nil ) ) ) {
            cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.FirstLetter,(Flowable)exp.car ) );
            exp = exp.cdr;
        } else {
            // An empty string fails the rule-0 match, just as in BindCharacters.
            return KStream.theEmptyStream;
        }
        return BindCharRest ( exp, exp, cframe, env, globals );
    }

    public Flowable BindCharRest ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
    {
        return cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.RestLetters,(Flowable)new SegmentAtom ( exp, Compound.nil ) ));
    }
    public Flowable BuildCharRule ( Environment env, Globals globals ) 
    {
        // Body of rule 0. It matches BuildStringRule except that the first letter goes through
        // StringDowncase instead of StringUpcase.
        return (Flowable)env.lookupVariable(SymbolAtoms.StringAppend).apply((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.StringDowncase).apply((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.String).apply((Flowable)env.lookupVariable(SymbolAtoms.FirstLetter).crossCons((Flowable)Compound.nil),null,globals)).crossCons((Flowable)Compound.nil),null,globals)).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.String).apply((Flowable)env.lookupVariable(SymbolAtoms.RestLetters).crossAppend((Flowable)Compound.nil),null,globals)).crossCons((Flowable)Compound.nil)),null,globals);
    }

    /// <summary>
    /// Target of the flatmap built in apply. Label 2 runs the rule-3 body, label 1 runs rule 2 and
    /// label 0 runs rule 0. state[0] carries the Globals captured at that point, and any other
    /// label returns null.
    /// </summary>
    public override Flowable call(Int32 label, Object[] state, Sexp arg)
    {
        Flowable result = null;
        switch (label)
        {
            case 2:
                // Each branch first stores the adjoined environment in the static
                // InternalFunction.addjoinresult, then evaluates the body in it. arg's head is the
                // frame produced by the matcher.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ExpandPairs(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildStringRule(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildCharRule(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
            default:
                break;
        };

        return result;
    }
		
    /// <summary>
    /// Selects the rule in apply. getcopy carries it over to copies.
    /// </summary>
    public Int32 closureid=0;
    /// <summary>
    /// Only cid and env are used. env goes to the ClosureAtom base, and globals is not stored.
    /// </summary>
    public QueryClosure7(Int32 cid, Environment env, Globals globals):base (env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Runs the matcher for closureid and, on success, its body. exp is compared against
    /// SymbolAtoms.Callxoperator to choose between immediate evaluation and a lazy flatmap. When
    /// the match fails it also serves as the fallback value. For a closureid outside 0 to 4,
    /// argResult stays null and the result is null.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
        Flowable argResult = null;
        bool flowBreaker = false;
        switch (closureid) 
        {
            case 4:
                argResult = BindHead(args,env,globals);
                // The empty stream is checked by reference identity, since the matchers return
                // KStream.theEmptyStream itself on failure.
                flowBreaker = (argResult == KStream.theEmptyStream);
                if (!flowBreaker) 
                {
                    result =  ApplyHead(env.adjoin((Frame)argResult.getHead()),globals);
                }
                break;
            case 3:
                argResult = EvaluateHead(args,env,globals);
                flowBreaker = (argResult == KStream.theEmptyStream);
                if (!flowBreaker) 
                {
                    // Rules 4 and 1 skip this check and always evaluate their body directly.
                    flowBreaker = (exp == SymbolAtoms.Callxoperator);
                    if (!flowBreaker) 
                    {
                        result =  ExpandPairs(env.adjoin((Frame)argResult.getHead()),globals);
                    }
                    else
                    {
                        // Labels are not the closureids. Rule 3 uses label 2, rule 2 uses label 1
                        // and rule 0 uses label 0, each matching the body that call runs.
                        result =  argResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                    }
                }
                break;
            case 2:
                argResult = EvaluateStringHead(args,env,globals);
                flowBreaker = (argResult == KStream.theEmptyStream);
                if (!flowBreaker) 
                {
                    flowBreaker = (exp == SymbolAtoms.Callxoperator);
                    if (!flowBreaker) 
                    {
                        result =  BuildStringRule(env.adjoin((Frame)argResult.getHead()),globals);
                    }
                    else
                    {
                        result =  argResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                }
                break;
            case 1:
                argResult = BindFirstSymbol(args,env,globals);
                flowBreaker = (argResult == KStream.theEmptyStream);
                if (!flowBreaker) 
                {
                    result =  ReturnFirstSymbol(env.adjoin((Frame)argResult.getHead()),globals);
                }
                break;
            case 0:
                argResult = EvaluateCharHead(args,env,globals);
                flowBreaker = (argResult == KStream.theEmptyStream);
                if (!flowBreaker) 
                {
                    flowBreaker = (exp == SymbolAtoms.Callxoperator);
                    if (!flowBreaker) 
                    {
                        result =  BuildCharRule(env.adjoin((Frame)argResult.getHead()),globals);
                    }
                    else
                    {
                        result =  argResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                }
                break;
            default:
                break;
        }
        // Reached after every case. The block below changes the result only when the match failed.
        flowBreaker = (argResult != KStream.theEmptyStream);
        if (!flowBreaker) 
        {
            flowBreaker = (exp != SymbolAtoms.Callxoperator);
            if (!flowBreaker) 
            {
                // Under the Callxoperator marker a failed match yields an empty stream rather than
                // an error.
                result =  KStream.theEmptyStream;
            }
            else
            {
                flowBreaker = !(exp is SymbolAtom);
                if (!flowBreaker) 
                {
                    // Otherwise a symbol exp is returned as the value of the failed application.
                    result =  exp;
                }
                else
                {
                    // A non-symbol exp after a failed match raises OutOfTheLanguageException
                    // carrying that exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return result;
    }

    public override ClosureAtom getcopy(Environment env)
    {
        // The copy keeps the rule but is bound to the given env. Passing null globals has no
        // effect because the constructor ignores that argument.
        return new  QueryClosure7(closureid,env,null);
    }
}
}
