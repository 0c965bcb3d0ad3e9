/*
 * Implements a two-operand operation node for the rule engine. LogicTypeConstructor.match binds
 * the two operands as A and B. execbody then fills the node's environment with methods, type
 * variables and caches. BuiltinClosure is a single class whose closureid picks one of four
 * actions, all run against the environment the closure captured: computing A's type, computing B's
 * type, building a string from A and B, and replacing Type. Operand types are computed lazily and
 * cached in AType and BType, so the closures depend on A and B being bound in that environment
 * before they are applied.
 */
namespace Zenletia.VBUpgrade.Rules 
{ 
     
	/// <summary>
	/// Callable atom whose behaviour is chosen by closureid: 0 yields AType, 1 yields BType, 2
	/// yields the formatted string and 3 assigns Type. Every action reads and writes variables of
	/// the environment the closure was created with, so closures built over the same environment
	/// share one set of caches.
	/// </summary>
	[System.Serializable]
    public class BuiltinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Argument matcher for action 3. It succeeds only for a list of exactly one element and
		/// returns a new frame binding NewType to that element. An empty list, or one with two or
		/// more elements, yields theEmptyStream, which apply treats as a failed match. For example,
		/// the args (Integer) produce the frame {NewType: Integer}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
		    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
		    { 
		        // The cast assumes the single argument is also a Flowable. The frame itself is the
		        // match result, and apply later takes its head to extend the environment.
		        oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
		        return oframe; 
		    } 
		    else 
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Body of action 3: it copies the NewType value, supplied by the frame that apply adjoins,
		/// into the Type variable and returns whatever setVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    return env.setVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Type, env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.NewType)); 
		} 
                     
		/// <summary>
		/// Body of action 2: it runs A and B through the callable that MUtils.the_sexecuting
		/// derives from GetExpr and FormatExpression. It then calls StringAppend with three
		/// elements: formatted A, the constant m69864, and formatted B, in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    // crossCons prepends onto a list, so each operand is wrapped as a one-element list for
		    // the formatter. The outer argument list is built from the right as formattedA ::
		    // (m69864 :: (formattedB :: nil)).
		    return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Rules.CommonSymbols.GetExpr, env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.FormatExpression)).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.m69864).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Rules.CommonSymbols.GetExpr, env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.FormatExpression)).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals); 
		} 
                  
		/// <summary>
		/// Body of action 1: BType is computed only when IsNull on the cached value does not return
		/// FALSE, so a call that finds BType still in its empty state does the work and later calls
		/// reuse the cache. The TRUE branch stands for the already-computed case, and
		/// forceAllSolutions makes ComputeBType's stream run fully before the cache is read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetBTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    (((env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.IsNull).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.BType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ComputeBType(env, globals)))).forceAllSolutions(); 
		    // The value is read back through lookup rather than taken from ComputeBType, so the
		    // cached path and the freshly computed path return the same variable.
		    return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.BType); 
		} 
                     
		/// <summary>
		/// Two steps for operand B: store GetDefaultPropsToScalar(B) in ExpandedB, then resolve the
		/// type from that expansion and store it in BType. The order matters because ResolveBType
		/// reads ExpandedB from the environment instead of receiving it as a parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeBType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    // forceAllSolutions evaluates the assignment fully here, so ExpandedB holds the
		    // expansion before ResolveBType looks it up.
		    env.setVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ExpandedB, env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions(); 
		    return env.setVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.BType, ResolveBType(env, globals)); 
		} 

		/// <summary>
		/// Takes the head of GetOnlyType applied to ExpandedB and tries two patterns in order. The
		/// first is an AmpFunType expression with exactly two arguments whose second is an empty
		/// segment, which yields its first argument. Otherwise the expression itself is used. For
		/// example, AmpFunType(T, &lt;empty segment&gt;) resolves to T, and a plain T resolves to
		/// T. An AmpFunType whose second argument is not empty falls to the default and resolves to
		/// the whole expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetOnlyType).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ExpandedB).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead(); 
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
		    // Each matcher returns a frame on success or theEmptyStream on failure. On success the
		    // frame is adjoined and TheType is looked up in the extended environment, which is how
		    // the matcher's binding becomes the result.
		    if ((result = MatchBTypeFunType(exp, oframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		    { 
		        env = env.adjoin(result.getHead()); 
		        return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType); 
		    } 
		    else if ((result = BindBTypeDefault(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		    { 
		        env = env.adjoin(result.getHead()); 
		        return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType); 
		    } 
		    else 
		        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomConstants.m68898); 
		} 

		    /// <summary>
		    /// Fallback pattern: accepts any expression and binds TheType to it unchanged in
		    /// cframe.
		    /// </summary>
		    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBTypeDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		    {
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType, expr)); 
		        return cframe; 
		    } 
		
		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression returns non-null for AmpFunType. It then
		/// passes that compound's cdr, the argument list after the functor, to the argument
		/// matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBTypeFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Rules.CommonSymbols.AmpFunType)) != null) 
		        return MatchBTypeFunTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
		} 
		
				    /// <summary>
				    /// Requires exactly two arguments. It binds TheType to the first and accepts
				    /// the second only if it is a SegmentAtom whose isEmpty reports true. Any other
				    /// length or second argument returns theEmptyStream, so ResolveBType falls back
				    /// to the default binding.
				    /// </summary>
				    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBTypeFunTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				    { 
				        if (exp.Length() == 2) 
				        { 
				            // The binding is added before the second argument is checked. On
				            // failure theEmptyStream is returned instead of cframe, so this
				            // partial binding is dropped.
				            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType, exp.car)); 
				            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr; 
				            if ((exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).isEmpty())) 
				            { 
				                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr; 
				                return cframe; 
				            }
				            else 
				                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				        }
				        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				    } 
                 
		/// <summary>
		/// Body of action 0, the A counterpart of GetBTypeBody: AType is computed from A only when
		/// IsNull on it does not return FALSE, and the cached AType is then returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetATypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    (((env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.IsNull).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ComputeAType(env, globals)))).forceAllSolutions(); 
		    return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AType); 
		} 
                     
		/// <summary>
		/// Stores GetDefaultPropsToScalar(A) in ExpandedA first, because ResolveAType reads
		/// ExpandedA from the environment. The resolved type is then written to AType, where later
		/// GetATypeBody calls find it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeAType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    env.setVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ExpandedA, env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions(); 
		    return env.setVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AType, ResolveAType(env, globals)); 
		} 

		/// <summary>
		/// Same two-pattern resolution as ResolveBType but over ExpandedA. An AmpFunType with
		/// exactly two arguments and an empty segment second yields its first argument; anything
		/// else yields the whole head of GetOnlyType's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetOnlyType).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ExpandedA).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead(); 
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
		    if ((result = MatchATypeFunType(exp, oframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		    { 
		        env = env.adjoin(result.getHead()); 
		        return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType); 
		    } 
		    else if ((result = BindATypeDefault(exp, oframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		    { 
		        env = env.adjoin(result.getHead()); 
		        return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType); 
		    } 
		    else 
		        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomConstants.m68898); 
		} 

		    /// <summary>
		    /// Fallback pattern for A: binds TheType to the expression unchanged, so it matches any
		    /// input.
		    /// </summary>
		    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindATypeDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		    {
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType, expr)); 
		        return cframe; 
		    } 
		
		/// <summary>
		/// Recognises an AmpFunType expression through wfeFunctorCheckExpression and matches its
		/// argument list after the functor. A non-null result is required; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchATypeFunType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Rules.CommonSymbols.AmpFunType)) != null) 
		        return MatchATypeFunTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
		} 
		
				    /// <summary>
				    /// Accepts exactly two arguments, binding TheType to the first, and requires
				    /// the second to be an empty SegmentAtom. All other shapes return
				    /// theEmptyStream.
				    /// </summary>
				    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchATypeFunTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				    { 
				        if (exp.Length() == 2) 
				        { 
				            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.TheType, exp.car)); 
				            exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr; 
				            if ((exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).isEmpty())) 
				            { 
				                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr; 
				                return cframe; 
				            }
				            else 
				                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				        }
				        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				    } 

			/// <summary>Encoding the action of the closure using ints rather than strings for the
			/// sake of performance</summary> 
			public int closureid = 0; 
			/// <summary>
			/// Stores the action selector. The environment goes to the base ClosureAtom, whose env
			/// field apply later reads and adjoins to; globals is not kept.
			/// </summary>
			public BuiltinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
			{ 
			        closureid = cid; 
			} 

			/// <summary>
			/// Dispatches on closureid: action 3 needs exactly one argument, and actions 0 to 2
			/// need none. A matched call adjoins the match frame to the captured environment and
			/// runs the body. When the arguments do not fit, oframe is theEmptyStream and the
			/// outcome depends on exp: theEmptyStream for Callxoperator, exp itself when it is a
			/// SymbolAtom, and OutOfTheLanguageException otherwise. For example, a GetStr closure
			/// called with one argument and a symbol exp returns that symbol.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
			        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
			        // Holds the match frame on success and theEmptyStream on failure. The final
			        // check tells these apart only by comparing with theEmptyStream.
			        Zenletia.Kablok.Runtime.evaluator.streams.Flowable oframe = null; 

if (closureid == 3)
                {
                    oframe = MatchSetTypeArgs(args, env, globals); 
                    if (oframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = SetTypeBody(env.adjoin(oframe.getHead()), globals); 
                    }
                }
			if (closureid == 2)
                {
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // PairFrame.nil is an empty frame, so adjoining it gives the body an
                        // environment with no added bindings.
                        oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                        result =  GetStrBody(env.adjoin(oframe.getHead()), globals); 
                    }
                    else
                        oframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
			if (closureid == 1)
                {
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                        result =  GetBTypeBody(env.adjoin(oframe.getHead()), globals); 
                    }
                    else
                        oframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
			if (closureid == 0)
                {
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
                        result =  GetATypeBody(env.adjoin(oframe.getHead()), globals); 
                    }
                    else
                        oframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                }
					        // oframe equals theEmptyStream only after an argument mismatch,
					        // because each successful branch leaves a frame in it.
					        if (oframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					        { 
					            // exp is compared by reference with Callxoperator; that case
					            // yields an empty stream instead of an exception.
					            if (exp == Zenletia.VBUpgrade.Rules.CommonSymbols.Callxoperator)
					                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
					            else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					                result = exp; 
					            else 
					                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 
					        } 
					        return result; 
		   }

		/// <summary>
		/// Creates a closure with the same closureid bound to the given environment instead of the
		/// captured one.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{ 
	        return new BuiltinClosure(closureid, env, null); 
	    } 

    }
 
    /// <summary>
    /// Type constructor for the AmpMinus operation over two operands. match binds them as A and B,
    /// and execbody fills the node's environment with the closures and variables that the
    /// BuiltinClosure actions read.
    /// </summary>
    [System.Serializable]
    public class LogicTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
		/// <summary>
		/// Registers a fresh constructor under functor in env. The constructor itself also defines
		/// VbOperation in its own env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    return env.defineVariable(functor, new LogicTypeConstructor(env, globals)); 
		} 

			/// <summary>
			/// Methods are defined only when IsInitialized reports false. The variables below are
			/// redefined on every call, which resets Type, TargetType, TargetTypeOverriden and the
			/// operand caches to their starting values.
			/// </summary>
			public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{ 
			    if (!env.IsInitialized()) 
			    { 
			        // Closure 2 formats A and B, and closure 3 replaces Type. Both capture env, so
			        // they see the variables defined below.
			        env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.GetStr, new BuiltinClosure(2, env, globals)); 
			        env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.SetType, new BuiltinClosure(3, env, globals)); 
			        // z169867 instances are registered the same way, with ids 0 to 3.
			        env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.GetType, new z169867(0, env, globals)); 
			        env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.ConstExpression, new z169867(1, env, globals)); 
			        env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.SetTargetType, new z169867(2, env, globals)); 
			        env.defineMethod(Zenletia.VBUpgrade.Rules.CommonSymbols.ToRes, new z169867(3, env, globals)); 
			    } 
			    // Type starts as the constant m68434 until the SetType closure overwrites it.
			    env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Type, AtomConstants.m68434); 
			    // TargetType is the result of applying AmpDouble to an empty argument list, and
			    // TargetTypeOverriden starts as FALSE.
			    env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.TargetType, env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)); 
			    env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.TargetTypeOverriden, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE); 
			 // Evaluates the stream that InitializeVariables returns now, so the last definition
			 // is also in place when execbody returns.
			 InitializeVariables(env, globals).forceAllSolutions(); 
			} 
                     
		/// <summary>
		/// Puts ExpandedA, ExpandedB, AType and BType back to nil, the empty state that
		/// GetATypeBody and GetBTypeBody test with IsNull. It then binds GetAType and GetBType to
		/// closures 0 and 1 over env. Each earlier definition is forced on its own line, and only
		/// the last one's stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ExpandedA, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions(); 
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ExpandedB, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions(); 
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions(); 
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.BType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions(); 
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetAType, new BuiltinClosure(0, env, globals))).forceAllSolutions(); 
		    return env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetBType, new BuiltinClosure(1, env, globals)); 
		} 

		    
		/// <summary>
		/// Accepts exactly two operands, binding the first to A and the second to B in a new frame;
		/// any other count gives theEmptyStream. For example, (x, 1) yields {A: x, B: 1}, while (x)
		/// or (x, 1, 2) fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame oframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
		    if (exp.Length() == 2) 
		    { 
		        oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.A, exp.car)); 
		        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr; 
		        oframe = oframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.B, exp.car)); 
		        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr; 
		        return oframe; 
		    }
		    else 
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
		} 

		/// <summary>
		/// Passes AmpMinus to the base TypeConstructor, stores e and g, sets type to VbOperation,
		/// and defines VbOperation in env pointing at this node.
		/// </summary>
		public LogicTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpMinus) 
		{ 
		    this.env = e; 
		    this.globals = g; 
		    this.type = Zenletia.VBUpgrade.Rules.CommonSymbols.VbOperation;
                    // Uses the env field, so it must come after env is assigned from e.
                    env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.VbOperation, this); 
		} 
    }
     
} 
