/*
 * Defines two closure atoms whose apply picks one of four clauses by the numeric id fixed at
 * construction. Each clause first matches the argument list: a list of exactly one element gives a
 * frame binding ClosureSymbols.z1238677 to that element, and anything else gives
 * KStream.theEmptyStream. On a match, the frame is adjoined to the captured environment, and the
 * value bound to ClosureSymbols.m238708 in that environment is applied to a one-element constant
 * list. That list is built once and kept in a static ClosureCache field that both classes share.
 * When the match fails, apply falls back to its exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
/// <summary>
/// Variant whose four clause bodies use the cached lists in ClosureCache.m238776, m238764 (shared
/// by ids 2 and 1) and m238754.
/// </summary>
[Serializable]
public class MappingClosure2 : ClosureAtom
{
    /// <summary>
    /// Selects the clause in apply; only 0 to 3 run a matcher, and getcopy carries this id over.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored, which is why getcopy can pass null for it.
    /// </summary>
    public MappingClosure2(int cid,Environment env, Globals globals) : base (env) { closureid = cid; } 
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable emit = null;
        Flowable res = null;
        // An id outside 0 to 3 runs no matcher, so res and emit both stay null and the fallback
        // test below compares null with the empty stream.
        switch (closureid)
        {
            case 3:
                // The matcher receives the argument list; the body then runs in env extended with
                // the matched frame, so the binding is visible to the lookup of m238708.
                res = this.Closure3(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    emit = this.Closure7(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            case 2:
                res = this.Closure2(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    emit = this.Closure5(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            case 1:
                res = this.Closure1(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    // Overload resolution picks Closure1(Environment, Globals) here because of the
                    // argument types, not the matcher of the same name.
                    emit = this.Closure1(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            case 0:
                res = this.Closure0(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    // Same overload split as id 1: this two-argument call is the body, not the
                    // matcher.
                    emit = this.Closure0(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            default:
                break;
        }
        // Reached only on a failed match; the outcome then depends on exp, not on the arguments.
        if(res == KStream.theEmptyStream)
        {
            // This is a reference comparison with one particular symbol, for which an empty stream
            // is returned instead of the symbol itself.
            if (exp == ClosureSymbols.z1238699)
            {
                emit = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                // Any other symbol is returned unchanged as the result of the call.
                emit = exp;
            }
            else
            { 
                // A non-symbol exp, including null, ends in this exception.
                throw new OutOfTheLanguageException(exp);		
            }
        }
        return emit;
    }
    public Flowable Closure3(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        // Example: the list (a) has cdr nil and matches, binding z1238677 to a, while both nil and
        // (a b) fail and give the empty stream.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure7(Environment env, Globals globals)
    {
        Flowable t_124 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_125;
        // Lazy cache: the first call builds the list and stores it in a static field, so later
        // calls and every instance reuse the same Compound object.
        if (ClosureCache.m238776 != null)
            t_125 = ClosureCache.m238776;
        else
        {
            t_125 = new Compound(ClosureCache.z1238775, (Compound)(Compound.nil));
            ClosureCache.m238776 = t_125;
        }
        // The looked-up value must itself be applicable; it gets the cached list as arguments and
        // null as exp, so a failed match inside it cannot fall back to a symbol.
        return t_124.apply(t_125, null, globals);
    }

    public Flowable Closure2(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure5(Environment env, Globals globals)
    {
        Flowable t_122 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_123;
        // ClosureCache.m238764 is also filled by the Closure1 body below, so whichever runs first
        // creates the list the other reuses.
        if (ClosureCache.m238764 != null)
            t_123 = ClosureCache.m238764;
        else
        {
            t_123 = new Compound(ClosureCache.z1238763, (Compound)(Compound.nil));
            ClosureCache.m238764 = t_123;
        }
        return t_122.apply(t_123, null, globals);
    }

    public Flowable Closure1(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure1(Environment env, Globals globals)
    {
        Flowable t_120 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_121;
        // Same cache slot and constant as Closure5, so ids 1 and 2 pass an identical argument
        // list.
        if (ClosureCache.m238764 != null)
            t_121 = ClosureCache.m238764;
        else
        {
            t_121 = new Compound(ClosureCache.z1238763, (Compound)(Compound.nil));
            ClosureCache.m238764 = t_121;
        }
        return t_120.apply(t_121, null, globals);
    }

    public Flowable Closure0(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure0(Environment env, Globals globals)
    {
        Flowable t_118 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_119;
        // ClosureCache.m238754 is also used by MappingClosure1.Closure7, so both classes share
        // this list.
        if (ClosureCache.m238754 != null)
            t_119 = ClosureCache.m238754;
        else
        {
            t_119 = new Compound(ClosureCache.z1238753, (Compound)(Compound.nil));
            ClosureCache.m238754 = t_119;
        }
        return t_118.apply(t_119, null, globals);
    }
    /// <summary>
    /// Yields a clause with the same id bound to a different environment; the cached argument lists
    /// are static and stay shared.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new MappingClosure2(closureid,env, null);
    }


}

/// <summary>
/// Same shape as MappingClosure2 but with other constants: its bodies use the cache slots m238754,
/// m238742 (shared by ids 2 and 1) and m238732.
/// </summary>
[Serializable]
public class MappingClosure1 : ClosureAtom
{
    public int closureid = 0;
    public MappingClosure1(int cid,Environment env, Globals globals) : base (env) { closureid = cid; } 
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable emit = null;
        Flowable res = null;
        // The dispatch, matching and fallback follow MappingClosure2.apply step for step; only the
        // body constants differ.
        switch (closureid)
        {
            case 3:
                res = this.Closure3(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    emit = this.Closure7(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            case 2:
                res = this.Closure2(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    emit = this.Closure5(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            case 1:
                res = this.Closure1(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    emit = this.Closure1(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            case 0:
                res = this.Closure0(args, env, globals);
                if(res != KStream.theEmptyStream)
                {
                    emit = this.Closure0(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
            default:
                break;
        }
        if(res == KStream.theEmptyStream)
        {
            // The same special symbol as in MappingClosure2 turns a failed match into the empty
            // stream.
            if (exp == ClosureSymbols.z1238699)
            {
                emit = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                emit = exp;
            }
            else
            { 
                // As in the other class, a failed match with a non-symbol exp throws.
                throw new OutOfTheLanguageException(exp);		
            }
        }
        return emit;
    }
    public Flowable Closure3(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        // Matches only a one-element argument list and binds its single element to z1238677.
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure7(Environment env, Globals globals)
    {
        Flowable t_132 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_133;
        // This slot is shared with MappingClosure2.Closure0, so both hold the same list built from
        // ClosureCache.z1238753.
        if (ClosureCache.m238754 != null)
            t_133 = ClosureCache.m238754;
        else
        {
            t_133 = new Compound(ClosureCache.z1238753, (Compound)(Compound.nil));
            ClosureCache.m238754 = t_133;
        }
        return t_132.apply(t_133, null, globals);
    }

    public Flowable Closure2(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure5(Environment env, Globals globals)
    {
        Flowable t_130 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_131;
        // The m238742 slot is filled by whichever of Closure5 or the Closure1 body runs first.
        if (ClosureCache.m238742 != null)
            t_131 = ClosureCache.m238742;
        else
        {
            t_131 = new Compound(ClosureCache.z1238741, (Compound)(Compound.nil));
            ClosureCache.m238742 = t_131;
        }
        return t_130.apply(t_131, null, globals);
    }

    public Flowable Closure1(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure1(Environment env, Globals globals)
    {
        Flowable t_128 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_129;
        // Same slot and constant as Closure5, so ids 1 and 2 pass an identical argument list.
        if (ClosureCache.m238742 != null)
            t_129 = ClosureCache.m238742;
        else
        {
            t_129 = new Compound(ClosureCache.z1238741, (Compound)(Compound.nil));
            ClosureCache.m238742 = t_129;
        }
        return t_128.apply(t_129, null, globals);
    }

    public Flowable Closure0(Compound exp, Environment env, Globals globals)
    {
        Frame result = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            result = result.addBinding(new Binding(ClosureSymbols.z1238677, (Flowable)(exp.car)));
            return result;
        }
        return KStream.theEmptyStream;
    }

    public Flowable Closure0(Environment env, Globals globals)
    {
        Flowable t_126 = env.lookupVariable(ClosureSymbols.m238708);
        Compound t_127;
        // The m238732 slot is used only by this body, of the two classes.
        if (ClosureCache.m238732 != null)
            t_127 = ClosureCache.m238732;
        else
        {
            t_127 = new Compound(ClosureCache.z1238731, (Compound)(Compound.nil));
            ClosureCache.m238732 = t_127;
        }
        // The value bound to m238708 in the extended environment is applied here with exp null.
        return t_126.apply(t_127, null, globals);
    }
    public override ClosureAtom getcopy(Environment env)
    {
        // Copies only the id; globals is passed as null because the constructor does not keep it.
        return new MappingClosure1(closureid,env, null);
    }


}

}
