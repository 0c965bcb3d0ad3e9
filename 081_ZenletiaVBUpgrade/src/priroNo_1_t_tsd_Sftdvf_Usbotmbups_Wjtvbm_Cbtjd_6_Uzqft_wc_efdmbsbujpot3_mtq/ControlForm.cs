/*
 * Matches and evaluates forms for a closure atom in the Kablok runtime. The Process methods test
 * an expression's functor with WfeHelper, walk its argument list and bind z182475 in a Frame,
 * while the Evaluate and Compute methods read and write variables in a shared Environment.
 * Matching results are Flowable streams, and every failed functor check or wrong argument count
 * returns KStream.theEmptyStream, so a mismatch yields no solutions rather than an error.
 * Sequences match their first argument and hand each resulting frame, through flatmap, to a
 * GenericInternalFunction that carries the remaining arguments, env and globals. The evaluation
 * methods force each statement with forceAllSolutions so defines and sets land in env in written
 * order, and they choose branches by comparing a head with Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
public partial class ControlForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Runs four forced steps in order. First it defines m82614 by applying m82378 to a list:
    /// z182357 when m82382's head is Globals.FALSE and z182379 otherwise, then
    /// KnownSymbols.DotSeparator, then the result of m82640 applied to z182475. The define is
    /// forced at once because the later ResultKey call reads m82614 from env, so it must be in
    /// place before z182413 is set.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82614,env.lookupVariable(SymbolCatalog.m82378).apply(((env.lookupVariable(SymbolCatalog.m82382).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.z182357):env.lookupVariable(SymbolCatalog.z182379)).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82640).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
        ;
        // Copies the current value of z182615 into z182411, which becomes the third argument of
        // the final m82430 call.
        env.setVariable(SymbolCatalog.z182411,env.lookupVariable(SymbolCatalog.z182615)).forceAllSolutions();
        ;
        // Sets z182413 to m82604 applied to z182475 and to ResultKey of the freshly defined
        // m82614; swapping this step with the define above would read m82614 before it exists.
        env.setVariable(SymbolCatalog.z182413,env.lookupVariable(SymbolCatalog.m82604).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m82614).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
        ;
        // Builds the arguments for m82430: the m82378 result on (z182379 DotSeparator z182475),
        // then m82616 on z182413 appended to nil, then z182411, with z182413 appended to nil as
        // the tail. For example, if that append gives (a b), m82430 receives five arguments: the
        // m82378 result, the m82616 result, z182411, a and b.
        return env.lookupVariable(SymbolCatalog.m82430).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m82616).apply(env.lookupVariable(SymbolCatalog.z182413).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z182411).crossCons(env.lookupVariable(SymbolCatalog.z182413).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
    }
    
    /// <summary>
    /// Accepts only an expression whose functor wfeFunctorCheckExpression recognises as m82512; the
    /// check returns null otherwise, and the method yields the empty stream. On a match the
    /// returned value replaces exp, and its cdr, the argument list, goes to ProcessSequence.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m82512)) != null) 
        {
            return ProcessSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Matches only the first argument with ProcessBindingForm and defers the rest. flatmap passes
    /// each frame from that match to a GenericInternalFunction holding this instance, m, the
    /// remaining arguments, env and globals. An empty argument list gives the empty stream, so a
    /// form with no arguments has no solutions.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        {
            ControlForm self=this;
            // The value is passed unchanged to GenericInternalFunction with self;
            // ProcessNegatedSequence passes 18 in the same position.
            int m=19;
            return ProcessBindingForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,m,new object[]{exp.cdr,env,globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Passes cframe through unchanged only when exp holds exactly one element. For example, (x)
    /// returns cframe, while () and (x y) both return the empty stream. The Frame is returned
    /// directly as the Flowable result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The negated or-expression reads as: exp is not nil and exp.cdr is nil.
        if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Matches one argument of a sequence: its functor must be z182499, and the arguments after it
    /// go to AddSingleBinding2. Any other functor gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z182499)) != null) 
        {
            return AddSingleBinding2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds z182475 to the single argument in cframe and returns the frame. It uses the same
    /// one-element test as ResolveSingleFrame: for (v), z182475 is bound to v, while () or (v w)
    /// bind nothing and yield the empty stream. A z182499 form with zero or two arguments therefore
    /// fails to match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
        {
            // Reassigning cframe to addBinding's result makes the returned frame the one that
            // carries the new binding.
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475,exp.car));
            ;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Runs five forced steps on env, then returns what the function from MUtils.the_sexecuting
    /// gives for five arguments. Both tests read z182603. While its head is not FALSE, each test
    /// sends z182475 to z182611 instead of a Compute method.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Records the current z182475 in z182621 before any branch runs.
        env.setVariable(SymbolCatalog.z182621,env.lookupVariable(SymbolCatalog.z182475)).forceAllSolutions();
        // Next, z182651 is defined from z182475. m82654 is applied to z182475 and
        // KnownSymbols.UnderscoreSeparator, that result is passed with KnownSymbols.UnderscoreChar
        // to z182653, and the outcome is given to m82652. The second test reads z182651, so this
        // define must come before it.
        ;
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z182651,env.lookupVariable(SymbolCatalog.m82652).apply(env.lookupVariable(SymbolCatalog.z182653).apply(env.lookupVariable(SymbolCatalog.m82654).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(KnownSymbols.UnderscoreSeparator.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(KnownSymbols.UnderscoreChar.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
        // The first test is true only when z182641 applied to z182475 has a head other than FALSE
        // and z182603's head is FALSE; then ComputeAlternative runs, otherwise z182611 is applied
        // to z182475. For example, a non-FALSE z182641 result with a FALSE z182603 calls
        // ComputeAlternative, while a FALSE z182641 result calls z182611 whatever z182603 holds.
        ;
        (((env.lookupVariable(SymbolCatalog.z182641).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((env.lookupVariable(SymbolCatalog.z182603).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
            env.lookupVariable(SymbolCatalog.z182611).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals): 
            ComputeAlternative(env,globals)).forceAllSolutions();
        // In the second test, the inner conditional inverts z182381 applied to z182651 and
        // z182475. The test is true only when that call returns a FALSE head and z182603's head is
        // FALSE; then ComputeResult runs, otherwise z182611 is applied to z182475. The two tests
        // are evaluated independently, so z182611 can be applied zero, one or two times.
        ;
        (((((env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182651).crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((env.lookupVariable(SymbolCatalog.z182603).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
            env.lookupVariable(SymbolCatalog.z182611).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals): 
            ComputeResult(env,globals)).forceAllSolutions();
        ;
        // Applies m82642 to z182643, the m82378 result on (z182379 DotSeparator z182475) and
        // m82644; this runs after both tests have been forced.
        env.lookupVariable(SymbolCatalog.m82642).apply(env.lookupVariable(SymbolCatalog.z182643).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m82644).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).forceAllSolutions();
        ;
        // Applies the function that MUtils.the_sexecuting returns for z182593 and m82530's value
        // to the list (z182475 m82414 m82360 FALSE z182573). Globals.FALSE is passed directly as
        // the fourth argument.
        return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182593,env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82414).crossCons(env.lookupVariable(SymbolCatalog.m82360).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolCatalog.z182573).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
    }
    
    /// <summary>
    /// Follows the same four steps as ComputeAlternative and differs only in the value placed after
    /// DotSeparator when m82614 is defined. Here that value is m82652 of z182653 of m82654 on
    /// (z182475 UnderscoreSeparator) with UnderscoreChar, the same chain of calls that
    /// EvaluateConditionalBranch uses to define z182651, recomputed from z182475 at call time.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82614,env.lookupVariable(SymbolCatalog.m82378).apply(((env.lookupVariable(SymbolCatalog.m82382).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.z182357):env.lookupVariable(SymbolCatalog.z182379)).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82652).apply(env.lookupVariable(SymbolCatalog.z182653).apply(env.lookupVariable(SymbolCatalog.m82654).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(KnownSymbols.UnderscoreSeparator.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(KnownSymbols.UnderscoreChar.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
        ;
        // z182411 takes z182615's current value and sits third in the m82430 argument list.
        env.setVariable(SymbolCatalog.z182411,env.lookupVariable(SymbolCatalog.z182615)).forceAllSolutions();
        ;
        // z182413 becomes m82604 of z182475 and ResultKey of m82614. The return uses it twice:
        // once wrapped by m82616, and once appended to nil as the tail of the list.
        env.setVariable(SymbolCatalog.z182413,env.lookupVariable(SymbolCatalog.m82604).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m82614).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
        ;
        // This builds the same argument list shape as in EvaluateBody.
        return env.lookupVariable(SymbolCatalog.m82430).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m82616).apply(env.lookupVariable(SymbolCatalog.z182413).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z182411).crossCons(env.lookupVariable(SymbolCatalog.z182413).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
    }
    
    /// <summary>
    /// Matches EvaluateBody step for step: m82614 is built from m82640 applied to z182475, with
    /// z182357 or z182379 chosen by whether m82382's head is FALSE. EvaluateConditionalBranch calls
    /// it when its first test holds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m82614,env.lookupVariable(SymbolCatalog.m82378).apply(((env.lookupVariable(SymbolCatalog.m82382).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.z182357):env.lookupVariable(SymbolCatalog.z182379)).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82640).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
        ;
        // Forced before z182413 is set, so z182411 already holds z182615's value when the return
        // list is built.
        env.setVariable(SymbolCatalog.z182411,env.lookupVariable(SymbolCatalog.z182615)).forceAllSolutions();
        ;
        // Depends on the m82614 define above, which ResultKey reads.
        env.setVariable(SymbolCatalog.z182413,env.lookupVariable(SymbolCatalog.m82604).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m82614).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
        ;
        // The final m82430 call receives the m82378 result, the m82616 result, z182411 and then
        // the elements of z182413 appended to nil.
        return env.lookupVariable(SymbolCatalog.m82430).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m82616).apply(env.lookupVariable(SymbolCatalog.z182413).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z182411).crossCons(env.lookupVariable(SymbolCatalog.z182413).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
    }
    
    /// <summary>
    /// Mirrors ProcessSequenceForm for the functor m82502. On a match the argument list goes to
    /// ProcessNegatedSequence, and any other expression yields the empty stream. No step in this
    /// chain inverts a result; frames flow through just as on the m82512 path.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNegatedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m82502)) != null) 
        {
            return ProcessNegatedSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Uses the same first-argument-then-continuation scheme as ProcessSequence, with
    /// ProcessNegatedBinding matching the first argument and m set to 18. An empty list gives the
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNegatedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        {
            ControlForm self=this;
            int m=18;
            return ProcessNegatedBinding(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self,m,new object[]{exp.cdr,env,globals}));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Returns cframe only for a one-element exp such as (x); () and (x y) give the empty stream,
    /// exactly as in ResolveSingleFrame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegatedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Checks for the same z182499 functor as ProcessBindingForm and hands its arguments to
    /// AddNegatedBinding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNegatedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z182499)) != null) 
        {
            return AddNegatedBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Binds the same z182475 symbol as AddSingleBinding2 to the sole argument and returns the
    /// resulting frame. Zero or several arguments give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddNegatedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) 
        {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475,exp.car));
            ;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Shares the opening and closing steps of EvaluateConditionalBranch but has a single test and
    /// no z182651 define. z182475 is copied into z182621, the test may call EvaluateFixpoint, and
    /// then m82642 and the_sexecuting run as there.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.setVariable(SymbolCatalog.z182621,env.lookupVariable(SymbolCatalog.z182475)).forceAllSolutions();
        // The test is true only when z182641 of z182475 is non-FALSE and z182603 is FALSE; then
        // EvaluateFixpoint runs, otherwise z182611 is applied to z182475. For example, with
        // z182603 non-FALSE, z182611 is called whatever z182641 returns.
        ;
        (((env.lookupVariable(SymbolCatalog.z182641).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?((env.lookupVariable(SymbolCatalog.z182603).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE):Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
            env.lookupVariable(SymbolCatalog.z182611).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals): 
            EvaluateFixpoint(env,globals)).forceAllSolutions();
        ;
        // Applies m82642 to z182643, the m82378 result on (z182379 DotSeparator z182475) and
        // m82644, after the test above has been forced.
        env.lookupVariable(SymbolCatalog.m82642).apply(env.lookupVariable(SymbolCatalog.z182643).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m82644).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).forceAllSolutions();
        ;
        // Returns the same five-argument the_sexecuting call as EvaluateConditionalBranch, built
        // from z182475, m82414, m82360, FALSE and z182573.
        return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182593,env.lookupVariable(SymbolCatalog.m82530)).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82414).crossCons(env.lookupVariable(SymbolCatalog.m82360).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolCatalog.z182573).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
    }
}
}
