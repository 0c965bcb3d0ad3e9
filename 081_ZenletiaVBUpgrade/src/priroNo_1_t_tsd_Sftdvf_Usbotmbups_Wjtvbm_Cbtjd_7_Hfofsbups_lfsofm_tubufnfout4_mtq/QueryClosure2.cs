/*
 * Defines a closure whose apply runs one of four bodies, chosen by closureid, in the closure's
 * captured environment extended with a frame built from the arguments. Ids 2 and 3 accept only an
 * empty argument list. Id 0 binds exactly three arguments to three symbols. Id 1 checks that
 * exactly three arguments each have a fixed nested shape, chaining the per-argument matchers
 * through flatmap and the call dispatcher. The match chain passes one Frame through stream
 * flatmaps, while GenericInternalFunction carries the remaining arguments, env and globals in a
 * state array that call unpacks by label. When no frame results, apply returns the empty stream,
 * returns exp itself, or throws, depending on exp.
 */
#pragma warning disable 1591

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// Serializable closure atom that keeps only its closureid itself; the captured environment
	/// goes to the ClosureAtom base, and apply, call and getcopy all read it through the inherited
	/// env member.
	/// </summary>
	[System.Serializable]
	public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	    /// <summary>
	    /// Selects the body apply runs: 0, 1, 2 or 3. getcopy passes it on, so a copy runs the same
	    /// body.
	    /// </summary>
	    public int closureid = 0;
	    /// <summary>
	    /// Stores cid and hands env to ClosureAtom; globals is accepted but never read here, which
	    /// is why getcopy can pass null for it.
	    /// </summary>
	    public QueryClosure2 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    	:  base(env)
	    {
	      closureid = cid;
	    }
	    
	    /// <summary>
	    /// Body for closureid 3: looks up z112401 in env and applies it to two values. The first is
	    /// the result of m12402 applied to the one-element constant list (z112403); the second is
	    /// the result of m12450 applied to no arguments. Every inner apply gets a null exp.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyNoArgs (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // The ?? assignment builds the (z112403) list on first use and reuses the cached
	        // AtomConstants.m12404 afterwards; EvaluateNestedBodyNoArgs and
	        // EvaluateThreeArgumentBody share the same cache. Each crossCons chain ending in
	        // Compound.nil forms one argument list.
	        return (env.lookupVariable(SymbolNames.z112401).apply(env.lookupVariable(SymbolNames.m12402).apply((AtomConstants.m12404 ?? (AtomConstants.m12404 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z112403, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(SymbolNames.m12450).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
	    }
	    
	    /// <summary>
	    /// Body for closureid 2: repeats the whole EvaluateBodyNoArgs expression inline rather than
	    /// calling it. That result and m12422 applied to the cached list (z112451) go to z112449.
	    /// m12448 is then applied to the pair of z112449's result and z112405 applied to no
	    /// arguments. Because the inner expression is duplicated, editing EvaluateBodyNoArgs does
	    /// not change this method.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedBodyNoArgs (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // AtomConstants.m12452 caches the (z112451) list on first use, the same way m12404
	        // caches (z112403).
	        return (env.lookupVariable(SymbolNames.m12448).apply(env.lookupVariable(SymbolNames.z112449).apply(env.lookupVariable(SymbolNames.z112401).apply(env.lookupVariable(SymbolNames.m12402).apply((AtomConstants.m12404 ?? (AtomConstants.m12404 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z112403, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(SymbolNames.m12450).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(SymbolNames.m12422).apply((AtomConstants.m12452 ?? (AtomConstants.m12452 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z112451, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(SymbolNames.z112405).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
	    }
	    
	    /// <summary>
	    /// Entry point of the closureid 1 matcher: matches the first argument starting from
	    /// PairFrame.nil, then flatmaps each resulting frame into call label 1 to handle the rest.
	    /// Trace for args (A B C): MatchFirstArgument(A) yields the frame. Label 1 runs
	    /// MatchSecondAndRest((B C)), whose flatmap into label 0 runs MatchLastArgument((C)). A
	    /// matching C returns the same frame.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // No step of the chain adds a binding, so a successful match hands back this same
	        // empty frame.
	        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	        if (!(exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
	        {
	            // The state order (rest, env, globals) must match how call casts state[0],
	            // state[1] and state[2] for label 1.
	            return (((MatchFirstArgument(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
	                    exp.cdr,
	                    env,
	                    globals
	                }))));
	        }
	        else
	        {
	            // An empty argument list can never have the three-argument shape, so it fails at
	            // once.
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Reached through call label 1 with the frame from the first argument. It matches the head
	    /// of the remaining list as the second argument and flatmaps into label 0 with the tail.
	    /// With args (A) the list here is nil and the result is empty. With (A B) the tail sent to
	    /// label 0 is nil, which MatchLastArgument rejects.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAndRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (!(exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
	        {
	            // Same state layout as in MatchArguments; call label 0 reads it.
	            return (((MatchSecondArgument(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
	                    exp.cdr,
	                    env,
	                    globals
	                }))));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Requires exactly one argument left: exp must be non-nil and its cdr nil. With four or
	    /// more arguments the list here has two or more elements, so too many arguments are
	    /// rejected as well as too few.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // The negated OR reads as: exp is not nil and exp.cdr is nil.
	        if (!((exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !(exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
	        {
	            return (MatchThirdArgument(exp.car, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Runs WfeHelper.wfeFunctorCheckExpression on the third argument against m12434; a
	    /// Compound result sends its cdr to MatchThirdArgumentParts. The three argument chains are
	    /// identical except for the leading atom their Parts step expects: z112431 for the first,
	    /// m12438 for the second and z112443 for the third.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // exp is overwritten with the checked result, and the as-cast turns any non-Compound
	        // result into null, which takes the empty branch.
	        if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((exp) = (((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.m12434)) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) null)))
	        {
	            return (MatchThirdArgumentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// The list must start with an atom equalp to z112443 and then hold exactly one more
	    /// element, which MatchThirdArgumentInner checks. A missing or different leading atom, or
	    /// zero or several trailing elements, gives the empty stream.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArgumentParts (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.car.equalp(AtomConstants.z112443)))
	        {
	            // Drops the matched atom so the next check sees only what follows it.
	            exp = exp.cdr;
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	        // Same exactly-one-element test as in MatchLastArgument, applied after the leading
	        // atom.
	        if (!((exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !(exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
	        {
	            return (MatchThirdArgumentInner(exp.car, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// The remaining element must pass the functor check against m12430; its cdr then goes to
	    /// MatchThirdArgumentEnd.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArgumentInner (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((exp) = (((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.m12430)) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) null)))
	        {
	            return (MatchThirdArgumentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Succeeds only when the inner compound's cdr is nil, returning cframe itself as the
	    /// Flowable result; any leftover element gives the empty stream.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArgumentEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	        {
	            return (cframe);
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Same check as MatchThirdArgument, against m12434, applied to the second argument.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((exp) = (((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.m12434)) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) null)))
	        {
	            return (MatchSecondArgumentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Same as MatchThirdArgumentParts, except the leading atom must be equalp to m12438.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgumentParts (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.car.equalp(AtomConstants.m12438)))
	        {
	            exp = exp.cdr;
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	        if (!((exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !(exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
	        {
	            return (MatchSecondArgumentInner(exp.car, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Same functor check against m12430 as MatchThirdArgumentInner, for the second argument.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgumentInner (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((exp) = (((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.m12430)) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) null)))
	        {
	            return (MatchSecondArgumentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// The second argument matches only when nothing follows the inner compound's head; cframe
	    /// passes through unchanged.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgumentEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	        {
	            return (cframe);
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Same check as MatchThirdArgument, against m12434, applied to the first argument.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((exp) = (((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.m12434)) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) null)))
	        {
	            return (MatchFirstArgumentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Same as MatchThirdArgumentParts, except the leading atom must be equalp to z112431.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgumentParts (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.car.equalp(AtomConstants.z112431)))
	        {
	            exp = exp.cdr;
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	        if (!((exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !(exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
	        {
	            return (MatchFirstArgumentInner(exp.car, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Same functor check against m12430, for the first argument.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgumentInner (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((exp) = (((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.m12430)) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) null)))
	        {
	            return (MatchFirstArgumentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Ends the first argument's check; its frame then feeds call label 1 through the flatmap
	    /// in MatchArguments.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgumentEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	        {
	            return (cframe);
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Body for closureid 1: applies m12422 to the one-element list (z112423), cached in
	    /// AtomConstants.m12424. The matcher adds no bindings to the frame this runs in, so
	    /// matching only decides whether this body runs and, through flatmap, how many times.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return (env.lookupVariable(SymbolNames.m12422).apply((AtomConstants.m12424 ?? (AtomConstants.m12424 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z112423, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
	    }
	    
	    /// <summary>
	    /// Binding step for closureid 0. When args has exactly three elements, it binds z112407,
	    /// m12408 and z112409 to the first, second and third argument in that order, casting each
	    /// Sexp to Flowable, and returns the frame. Any other length returns theEmptyStream. For
	    /// args (x y z), z112407 gets x, m12408 gets y and z112409 gets z. For (x y) the length
	    /// check fails and apply falls back on exp.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        Zenletia.Kablok.Runtime.evaluator.environments.Frame newArpChildFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	        if ((exp.Length()) == 3)
	        {
	            // The result of addBinding is assigned back, so each later binding is added to the
	            // frame the previous call returned.
	            newArpChildFrame = (newArpChildFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112407, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
	            // Moves to the next argument before it is bound.
	            exp = exp.cdr;
	            newArpChildFrame = (newArpChildFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.m12408, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
	            exp = exp.cdr;
	            newArpChildFrame = (newArpChildFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112409, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
	            exp = exp.cdr;
	            return (newArpChildFrame);
	        }
	        else
	        {
	            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	        }
	    }
	    
	    /// <summary>
	    /// Body for closureid 0: applies z112401 to two values. The first is m12402's result on the
	    /// cached (z112403) list. The second is z112405's result on three values, each m12406
	    /// applied to one bound symbol's value: z112407, then m12408, then z112409. Those lookups
	    /// find the bindings BindThreeArguments made, through the frame adjoined in apply.
	    /// </summary>
	    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThreeArgumentBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return (env.lookupVariable(SymbolNames.z112401).apply(env.lookupVariable(SymbolNames.m12402).apply((AtomConstants.m12404 ?? (AtomConstants.m12404 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z112403, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(SymbolNames.z112405).apply(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.z112407).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.m12408).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.z112409).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
	    }
	    
	    /// <summary>
	    /// Continuation dispatcher called by the GenericInternalFunction instances this class
	    /// creates; the label picks the step and state holds what was captured at creation. Labels
	    /// 1 and 0 read state as (rest args, env, globals) and arg as the frame, and label 2 reads
	    /// only globals from state[0]. Any other label leaves result null.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	    {
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	        switch (label)
	        {
	            case 2 :
	
	            // Label 2 runs the closureid 1 body for one matched frame, adjoining the head of
	            // arg onto the closure's own env. The adjoined environment is also stored in the
	            // static InternalFunction.addjoinresult, which is shared rather than per call.
	            result = EvaluateMatchedBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead())), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
	            break;
	
	            case 1 :
	
	            result = MatchSecondAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
	            break;
	
	            case 0 :
	
	            result = MatchLastArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
	            break;
	
	        }
	        return (result);
	
	    }
	    
	    /// <summary>
	    /// Runs the body selected by closureid. Each case builds argList from args and, on success,
	    /// evaluates its body in the closure's env adjoined with the head of argList cast to Frame.
	    /// exp matters only in closureid 1, where it chooses between one frame and all frames, and
	    /// in the fallback after the switch.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
	        Zenletia.Kablok.Runtime.evaluator.streams.Flowable argList = null;
	        switch ( closureid )
	        {
	            case 3 :
	
	            // Ids 3 and 2 take no arguments: an empty args list gives the nil frame, and any
	            // other list sets argList to theEmptyStream for the fallback below.
	            if ((args == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
	            {
	                argList = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	                r = EvaluateBodyNoArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argList.getHead())), globals);
	            }
	            else
	            {
	                argList = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	            }
	            break;
	
	            case 2 :
	
	            // Same empty-args rule as closureid 3, but with the nested body.
	            if ((args == ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
	            {
	                argList = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	                r = EvaluateNestedBodyNoArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argList.getHead())), globals);
	            }
	            else
	            {
	                argList = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	            }
	            break;
	
	            case 1 :
	
	            // argList is compared by reference to theEmptyStream, so only that exact instance
	            // counts as a failed match.
	            argList = MatchArguments(args, env, globals);
	            if ((argList != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
	            {
	                // When exp is not z112395, only the head of argList is used and the body runs
	                // once. When it is z112395, flatmap with label 2 runs the body for every frame
	                // and merges the results.
	                if ((exp != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) SymbolNames.z112395)))
	                {
	                    r = EvaluateMatchedBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argList.getHead())), globals);
	                }
	                else
	                {
	                    r = (((argList).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
	                            globals
	                        }))));
	                }
	            }
	            break;
	
	            case 0 :
	
	            // Any length other than three makes argList theEmptyStream and sends the call to
	            // the fallback.
	            argList = BindThreeArguments(args, env, globals);
	            if ((argList != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
	            {
	                r = EvaluateThreeArgumentBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argList.getHead())), globals);
	            }
	            break;
	
	        }
	        // Fallback when argList is theEmptyStream: with exp equal to z112395 the result is the
	        // empty stream, a SymbolAtom exp is returned as is, and any other exp throws
	        // OutOfTheLanguageException carrying exp.
	        if ((argList == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
	        {
	            if ((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) SymbolNames.z112395)))
	            {
	                r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	            }
	            else
	            {
	                if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
	                {
	                    r = exp;
	                }
	                else
	                {
	                    throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
	                }
	            }
	        }
	        return (r);

	    }
	    
	    /// <summary>
	    /// Makes a new closure with the same closureid bound to the given env, so the copy runs the
	    /// same body in another environment; globals is null because the constructor does not read
	    /// it.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	    {
	        return (new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq.QueryClosure2(closureid, env, null));
	    }
	}
}
#pragma warning restore 1591
