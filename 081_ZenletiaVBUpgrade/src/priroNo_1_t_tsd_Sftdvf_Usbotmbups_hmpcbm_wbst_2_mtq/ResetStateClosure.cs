/*
 * Provides a callable whose behaviour is chosen by the closureid fixed at construction. Id 0
 * accepts only an empty argument list and assigns fresh values to a long run of environment
 * variables. Id 1 accepts exactly one argument and yields the empty list. apply matches the
 * arguments, runs the chosen body in env adjoined with the match frame, and on a mismatch falls
 * back to a result based on exp or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_hmpcbm_wbst_2_mtq{

[System.Serializable]
public class ResetStateClosure : ClosureAtom
{
    /// <summary>
    /// Succeeds only for a one-element list. For example, (x) yields a frame binding z1397 to x,
    /// while () or (x y) yield KStream.theEmptyStream, which apply treats as no match.
    /// </summary>
    public Flowable MatchSingleArgument (Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if (exp != Compound.nil && exp.cdr == Compound.nil)
        {
            frame = frame.addBinding (new Binding (SymbolTable3.z1397, exp.car))
            ;
     return frame;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// The id 1 body ignores the bound argument and returns the empty list.
    /// </summary>
    public Flowable EmptyResult (Environment env, Globals globals)
    {
        return Compound.nil;
    }

    /// <summary>
    /// The steps depend on their order: z1371 is defined near the end and must exist before the
    /// m372 call reads it.
    /// </summary>
    public Flowable ResetState (Environment env, Globals globals)
    {
        Flowable resetFunction = env.lookupVariable (SymbolTable3.m282);
        // The one-element list (FALSE) is built on the first reset only and kept in a static
        // field, so every instance and every later reset passes the same Compound to m282.
        if (MigrationConstants.z1283 == null)
        {
            MigrationConstants.z1283 = new Compound ((Sexp)Globals.FALSE, Compound.nil);
        }
        env.setVariable (SymbolTable3.z1281,resetFunction.apply(MigrationConstants.z1283,null,globals))
        .forceAllSolutions ();
        MUtils.the_sexecuting(SymbolTable3.m390, env.lookupVariable (SymbolTable3.m286)).apply(Compound.nil,null,globals).forceAllSolutions ();
        // Each of these variables gets its own call to m74 with no arguments rather than sharing
        // one result. m230 and m392 are the exceptions: they take a constant and the empty list.
        env.setVariable (SymbolTable3.z1229, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m230, MigrationConstants.z1391).forceAllSolutions ();
        env.setVariable (SymbolTable3.m232, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.z1341, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m346, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.z1347, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m348, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.z1349, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m350, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.z1351, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m352, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.z1353, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m354, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.z1355, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m356, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.z1357, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals)).forceAllSolutions ();
        env.setVariable (SymbolTable3.m392, Compound.nil).forceAllSolutions ();
        ((Sexp)env.defineVariable (SymbolTable3.z1371, Compound.nil)).forceAllSolutions ();
        // z1371 was bound to the empty list just above, and crossCons with Compound.nil turns its
        // value into the argument list for m372.
        env.lookupVariable (SymbolTable3.m372).apply(env.lookupVariable (SymbolTable3.z1371).crossCons(Compound.nil),null,globals).forceAllSolutions ();
        // The method returns the Flowable that setVariable gives back for m374.
        return env.setVariable (SymbolTable3.m374, env.lookupVariable (SymbolTable3.m74).apply(Compound.nil,null,globals));
    }

    public int closureid=0;
    /// <summary>
    /// globals is accepted but not stored: only the id and env, which is passed to the base, are
    /// kept.
    /// </summary>
    public ResetStateClosure(int cid, Environment env, Globals globals) : base(env) {
        closureid=cid;
    }

    public override Flowable apply (Compound args, Flowable exp,
    Globals globals)
    {
        Flowable result = null;
        Flowable frameStream = null;    
        // Any id other than 0 or 1 matches no case, leaving frameStream and result at null.
        switch(closureid)    {

            case 1: 
                frameStream = MatchSingleArgument(args, env, globals);
                if (frameStream != KStream.theEmptyStream)            {
                    result = EmptyResult(env.adjoin((Frame)frameStream.getHead()), globals);
                }    
                break;

            case 0: 
                // Clause 0 matches only an empty argument list. Any argument sets frameStream to
                // the empty stream, so the fallback below runs.
                if (args == Compound.nil)            {
                    frameStream = PairFrame.nil;
                    result = ResetState(env.adjoin((Frame)frameStream.getHead()), globals);
                }    
                else                 {
                 frameStream = KStream.theEmptyStream;   
                }
                break;
        }

        // No clause matched. If exp equals m398 the result is the empty stream, a SymbolAtom is
        // returned unchanged, and anything else throws OutOfTheLanguageException, including a null
        // exp that does not equal m398.
        if (frameStream == KStream.theEmptyStream)     {
            if (exp == SymbolTable3.m398)
            {
                result = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                result = exp;
            }    
            else
            {
                throw new OutOfTheLanguageException(exp);
            }
        }

        return result;
    }

    public override ClosureAtom getcopy(Environment env) {
        // The constructor ignores its globals argument, so passing null changes nothing, and the
        // copy differs from this instance only in env.
        return new ResetStateClosure(closureid, env, null);
    }

}

}
