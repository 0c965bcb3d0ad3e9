/*
 * Rewrites one matched expression into a new call expression by trying two structural patterns in
 * turn. apply binds its argument list under xxxx.z11017 with MUtils.mmpat and passes the resulting
 * environment to z11211. z11211 takes the head of that binding and tries z11213 first, then
 * z11219, each starting from the empty PairFrame.nil. A successful match yields a frame of
 * bindings, which is adjoined to the environment before the replacement list is built and handed
 * to the executor from MUtils.the_sexecuting. The second pattern checks its two arguments in
 * sequence, and call runs the continuation that checks the second one.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
[Serializable]
public class MSFlexGridLib_MSFlexGrid_CellFontName : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

    /// <summary>
    /// The environment passed here goes to the ClosureAtom base, and apply extends that inherited
    /// env with the argument binding.
    /// </summary>
    public MSFlexGridLib_MSFlexGrid_CellFontName (Kablok.Runtime.evaluator.environments.Environment env):base(env)
    {
    }

    /// <summary>
    /// *
    /// An apply to start the method calling.
    /// @param the list of expressions with the method's name expression and the parameter expressions
    /// @param the previous expression
    /// @param the available globals
    /// *
    /// </summary>
    public override Kablok.Runtime.evaluator.streams.Flowable apply (Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
    {
        Kablok.Runtime.evaluator.environments.Environment env00417cmd = null;
        {
            // The incoming argument list is bound under xxxx.z11017 in a new environment; z11211
            // reads it back through that same name.
            env00417cmd = Kablok.Runtime.matcher.MUtils.mmpat (xxxx.z11017, args, env);
        }
        return z11211 (env00417cmd, globals);
    }

    public Kablok.Runtime.evaluator.streams.Flowable z11211 (Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // Only the head of the bound value is matched, so any further arguments in the list are
        // not examined.
        Kablok.Runtime.parser.sexpressions.Sexp bodyExp = env.lookupVariable (xxxx.z11017).getHead ();
        Kablok.Runtime.evaluator.streams.Flowable temp = null;
        // cframe is never reassigned here, so both attempts start from the same empty frame.
        Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Checked by reference against the empty-stream sentinel; for example (z11023 a b) matches
        // here and binds z1949 to a and m1020 to b.
        if ((temp = z11213 (bodyExp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Adjoining the match frame makes z1949 and the other bound names visible to the
            // lookups in the call built below.
            env = env.adjoin ((Kablok.Runtime.evaluator.environments.Frame)temp.getHead ());
            // Builds the list (z11131, m1000 applied to the value of z1949, m1214), where each
            // crossCons prepends one element to a list ending in Compound.nil.
            return Kablok.Runtime.matcher.MUtils.the_sexecuting (xxxx.z11129, env.lookupVariable (xxxx.m1130)).apply (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11131).crossCons (env.lookupVariable (xxxx.m1000).apply (env.lookupVariable (xxxx.z1949).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m1214).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        // Reached only when the first pattern fails; because it is tried second, an input that
        // fits both patterns always takes the first branch.
        if ((temp = z11219 (bodyExp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env = env.adjoin ((Kablok.Runtime.evaluator.environments.Frame)temp.getHead ());
            // Same shape as the first branch, with m1220 in place of m1214 and a fourth element:
            // m1000 applied to the value bound to m1032.
            return Kablok.Runtime.matcher.MUtils.the_sexecuting (xxxx.z11129, env.lookupVariable (xxxx.m1130)).apply (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11131).crossCons (env.lookupVariable (xxxx.m1000).apply (env.lookupVariable (xxxx.z1949).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m1220).crossCons (env.lookupVariable (xxxx.m1000).apply (env.lookupVariable (xxxx.m1032).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        // When neither pattern matches, Compound.nil is returned rather than the empty stream.
        return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }

    public Kablok.Runtime.evaluator.streams.Flowable z11219 (Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // A non-null result is treated as a compound whose cdr holds the arguments that follow the
        // functor.
        if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z11035)) != null)
        {
            return m1218 (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Matches the first argument with z11217, then feeds each frame it yields to the continuation
    /// for the remaining arguments.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable m1218 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // The GenericInternalFunction carries label 0 and the state array [rest, env,
            // globals], and call unpacks it in that order.
            return z11217 (exp.car, cframe, env, globals).flatmap ((Kablok.Runtime.evaluator.streams.InternalFunction)new Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object []
                {
                    exp.cdr, env, globals
                }));
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Succeeds only when exactly one argument remains; for example (x) binds m1032 to x, while ()
    /// or (x y) give the empty stream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable z11215 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        {
            cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (xxxx.m1032, exp.car));
        }
        return cframe;
    }

    /// <summary>
    /// Applies the same functor test and two-argument check as z11213, here to the first argument
    /// of a z11035 expression.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable z11217 (Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z11023)) != null)
        {
            return m1216 (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Kablok.Runtime.evaluator.streams.Flowable m1216 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // Requiring exactly two elements guarantees that car and cdr.car both exist before they
        // are read.
        if (exp.Length () == 2)
        {
            cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (xxxx.z1949, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (xxxx.m1020, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }

    public Kablok.Runtime.evaluator.streams.Flowable z11213 (Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // Succeeds only for a z11023 expression with exactly two arguments, checked by m1212.
        if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z11023)) != null)
        {
            return m1212 (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Kablok.Runtime.evaluator.streams.Flowable m1212 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // For (a b) this binds z1949 to a and m1020 to b; lists of any other length produce the
        // empty stream.
        if (exp.Length () == 2)
        {
            cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (xxxx.z1949, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (xxxx.m1020, exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Resumes continuations created by flatmap, where arg is the frame produced by the preceding
    /// match step.
    /// </summary>
    public override Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Kablok.Runtime.evaluator.streams.Flowable returnValue00418 = null;
        int label00418 = label;
        switch (label00418)
        {
            case 0:
                // The state slots must stay in the order m1218 stores them: the remaining
                // compound, then the environment, then the globals; a label other than 0 returns
                // null.
                returnValue00418 = z11215 ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state [0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state [(int)1], (Kablok.Runtime.evaluator.Globals)state [(int)2]);
                break;
        }
        return returnValue00418;
    }
}
}
