/*
 * Rewrites one matched expression into a new call expression by trying two structural patterns in
 * turn. apply binds its argument list under xxxx.z11017 with MUtils.mmpat, and z11225 matches the
 * head of that binding first with z11227, then with z11233, each from the empty PairFrame.nil. The
 * frame from the first success is adjoined to the environment, and a replacement list is built and
 * passed to the executor from MUtils.the_sexecuting. In the second branch, the value bound to
 * m1032 is combined with the zero-argument result of z11235 through m1146. call runs the
 * continuation that checks the second argument of the z11035 pattern.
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
public class MSFlexGridLib_MSFlexGrid_CellFontSize : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

    /// <summary>
    /// The environment passed here goes to the ClosureAtom base; apply extends that inherited env
    /// with the argument binding.
    /// </summary>
    public MSFlexGridLib_MSFlexGrid_CellFontSize (Kablok.Runtime.evaluator.environments.Environment env):base(env)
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
        Kablok.Runtime.evaluator.environments.Environment env00419cmd = null;
        {
            // The argument list is bound under xxxx.z11017, the same name z11225 reads back when
            // it fetches the expression to match.
            env00419cmd = Kablok.Runtime.matcher.MUtils.mmpat (xxxx.z11017, args, env);
        }
        return z11225 (env00419cmd, globals);
    }

    public Kablok.Runtime.evaluator.streams.Flowable z11225 (Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // Only the head of the bound value is matched; any further arguments in the list are not
        // examined.
        Kablok.Runtime.parser.sexpressions.Sexp bodyExp = env.lookupVariable (xxxx.z11017).getHead ();
        Kablok.Runtime.evaluator.streams.Flowable temp = null;
        // cframe is not reassigned in this method, so a failed first match leaves nothing in the
        // frame used by the second.
        Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // For example (z11023 a b) matches here, binding z1949 to a and m1020 to b; the
        // empty-stream sentinel is compared by reference.
        if ((temp = z11227 (bodyExp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            // Adjoining the match frame lets the lookups of z1949 and m1032 below resolve to the
            // matched parts.
            env = env.adjoin ((Kablok.Runtime.evaluator.environments.Frame)temp.getHead ());
            // Builds the list (z11131, m1000 applied to the value of z1949, m1228) by prepending
            // with crossCons onto Compound.nil, then applies the executor to it.
            return Kablok.Runtime.matcher.MUtils.the_sexecuting (xxxx.z11129, env.lookupVariable (xxxx.m1130)).apply (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11131).crossCons (env.lookupVariable (xxxx.m1000).apply (env.lookupVariable (xxxx.z1949).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m1228).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        // Tried only after the first pattern fails, so an input that fits both always takes the
        // first branch.
        if ((temp = z11233 (bodyExp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
            env = env.adjoin ((Kablok.Runtime.evaluator.environments.Frame)temp.getHead ());
            // The fourth element is m1146 applied to a two-element list: z11235 applied with no
            // arguments, followed by the value bound to m1032.
            return Kablok.Runtime.matcher.MUtils.the_sexecuting (xxxx.z11129, env.lookupVariable (xxxx.m1130)).apply (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11131).crossCons (env.lookupVariable (xxxx.m1000).apply (env.lookupVariable (xxxx.z1949).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m1234).crossCons (env.lookupVariable (xxxx.m1146).apply (env.lookupVariable (xxxx.z11235).apply (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons (env.lookupVariable (xxxx.m1032).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        // With no match, Compound.nil is returned instead of the empty stream.
        return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }

    public Kablok.Runtime.evaluator.streams.Flowable z11233 (Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // A non-null result is cast to a compound, and its cdr gives the arguments after the
        // functor.
        if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z11035)) != null)
        {
            return m1232 (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Matches the first argument with z11231 and flatmaps each resulting frame into the check of
    /// the remaining arguments.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable m1232 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            // Label 0 and the state [rest, env, globals] are what call uses to reach z11229.
            return z11231 (exp.car, cframe, env, globals).flatmap ((Kablok.Runtime.evaluator.streams.InternalFunction)new Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object []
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
    /// Only a single remaining argument passes: (x) binds m1032 to x, while () and (x y) both yield
    /// the empty stream.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable z11229 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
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
    /// Applies the same test as z11227: functor z11023 with exactly two arguments, here applied to
    /// the first argument of a z11035 expression.
    /// </summary>
    public Kablok.Runtime.evaluator.streams.Flowable z11231 (Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z11023)) != null)
        {
            return m1230 (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Kablok.Runtime.evaluator.streams.Flowable m1230 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // Checking the length first ensures car and cdr.car exist before they are bound.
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

    public Kablok.Runtime.evaluator.streams.Flowable z11227 (Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // Succeeds only for a z11023 expression; m1226 then requires exactly two arguments.
        if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z11023)) != null)
        {
            return m1226 (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Kablok.Runtime.evaluator.streams.Flowable m1226 (Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
    {
        // For (a b) this binds z1949 to a and m1020 to b; any other length returns the empty
        // stream.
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
    /// Invoked for continuations created by flatmap in m1232; arg is the frame produced by z11231.
    /// </summary>
    public override Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Kablok.Runtime.evaluator.streams.Flowable returnValue00420 = null;
        int label00420 = label;
        switch (label00420)
        {
            case 0:
                // The casts rely on the state order used in m1232 (compound, environment,
                // globals); any label other than 0 leaves the result null.
                returnValue00420 = z11229 ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state [0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state [(int)1], (Kablok.Runtime.evaluator.Globals)state [(int)2]);
                break;
        }
        return returnValue00420;
    }
}
}
